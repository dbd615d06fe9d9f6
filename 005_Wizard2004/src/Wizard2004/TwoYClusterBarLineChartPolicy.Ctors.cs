using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TwoYClusterBarLineChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public TwoYClusterBarLineChartPolicy(TwoYClusterBarLineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(TwoYClusterBarLineChartPolicy));
        }

        /// <summary>
        /// A new chart with no line series shown yet.
        /// </summary>
        public TwoYClusterBarLineChartPolicy()
        {
            lineSeriesForDisplay = new ArrayList();
        }
    }
}
