using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TwoYClusterBarChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public TwoYClusterBarChartPolicy(TwoYClusterBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(TwoYClusterBarChartPolicy));
        }

        /// <summary>
        /// A new chart with its default second Y axis.
        /// </summary>
        public TwoYClusterBarChartPolicy()
        {
            y2Axis = DefaultY2Axis();
        }
    }
}
