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
        /// A copy of the given one (its fields).
        /// </summary>
        public ClusterBarLineChartPolicy(ClusterBarLineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(ClusterBarLineChartPolicy));
        }

        /// <summary>
        /// A chart read back: its line styles, bar sort order and marker setting.
        /// </summary>
        protected ClusterBarLineChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            useLineStyles = info.GetBoolean("UseLineStyles");
            BarSortOrder = (SortTypeEnum)info.GetValue("BarSortOrder", typeof(SortTypeEnum));
            useMarkersOnly = info.GetBoolean("UseMarkersOnly");
        }
    }
}
