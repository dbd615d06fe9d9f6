using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class HorizontalClusterBarChartPolicy
    {
        /// <summary>
        /// A new chart with the default axes of horizontal bars.
        /// </summary>
        public HorizontalClusterBarChartPolicy()
        {
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public HorizontalClusterBarChartPolicy(HorizontalClusterBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(HorizontalClusterBarChartPolicy));
        }
    }
}
