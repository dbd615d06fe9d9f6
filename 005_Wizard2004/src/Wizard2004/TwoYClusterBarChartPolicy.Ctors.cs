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

        public TwoYClusterBarChartPolicy()
        {
        }
    }
}
