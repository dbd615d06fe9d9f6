using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TwoYClusterBarLineChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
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

        /// <summary>
        /// A chart read back, with no line series shown yet: its line styles and marker setting.
        /// </summary>
        protected TwoYClusterBarLineChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            lineSeriesForDisplay = new ArrayList();
            useLineStyles = info.GetBoolean(Prefixes.Serialization + "useLineStyles");
            useMarkersOnly = info.GetBoolean(Prefixes.Serialization + "UseMarkersOnly");
        }
    }
}
