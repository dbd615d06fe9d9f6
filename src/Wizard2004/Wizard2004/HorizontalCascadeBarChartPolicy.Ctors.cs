using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class HorizontalCascadeBarChartPolicy
    {
        /// <summary>
        /// A new chart with the default axes of horizontal bars.
        /// </summary>
        public HorizontalCascadeBarChartPolicy()
        {
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public HorizontalCascadeBarChartPolicy(HorizontalCascadeBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(HorizontalCascadeBarChartPolicy));
        }
    }
}
