using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class HorizontalStackedBarChartPolicy
    {
        /// <summary>
        /// A new chart with the default axes of horizontal bars.
        /// </summary>
        public HorizontalStackedBarChartPolicy()
        {
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public HorizontalStackedBarChartPolicy(HorizontalStackedBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(HorizontalStackedBarChartPolicy));
        }
    }
}
