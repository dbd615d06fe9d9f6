using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BarMekkoChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public BarMekkoChartPolicy(BarMekkoChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(BarMekkoChartPolicy));
        }

        public BarMekkoChartPolicy()
        {
        }
    }
}
