using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class PieChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public PieChartPolicy(PieChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(PieChartPolicy));
        }

        public PieChartPolicy()
        {
        }
    }
}
