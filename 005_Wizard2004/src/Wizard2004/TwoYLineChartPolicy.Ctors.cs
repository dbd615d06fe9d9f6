using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TwoYLineChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public TwoYLineChartPolicy(TwoYLineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(TwoYLineChartPolicy));
        }

        /// <summary>
        /// A new chart with its default second Y axis.
        /// </summary>
        public TwoYLineChartPolicy()
        {
            y2Axis = DefaultY2Axis();
        }
    }
}
