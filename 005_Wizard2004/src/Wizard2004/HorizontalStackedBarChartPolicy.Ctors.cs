using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class HorizontalStackedBarChartPolicy
    {
        public HorizontalStackedBarChartPolicy()
        {
        }

        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public HorizontalStackedBarChartPolicy(HorizontalStackedBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(HorizontalStackedBarChartPolicy));
        }
    }
}
