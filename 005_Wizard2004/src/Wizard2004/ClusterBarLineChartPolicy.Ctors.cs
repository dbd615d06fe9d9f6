using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ClusterBarLineChartPolicy
    {
        /// <summary>
        /// A new chart with no line series shown yet.
        /// </summary>
        public ClusterBarLineChartPolicy()
        {
            useLineStyles = DefaultUseLineStyles;
            lineSeriesForDisplay = new ArrayList();
        }

        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ClusterBarLineChartPolicy(ClusterBarLineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(ClusterBarLineChartPolicy));
        }
    }
}
