using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ClusterBar
    {
        /// <summary>
        /// Where the given series' segment starts in this bar's stack: its stacked value less its
        /// own value (0 when the bar shows no segment of the series).
        /// </summary>
        public double GetStackedValueMaxMin(ISeries series)
        {
            foreach (IBarSegment segment in VisibleSegments)
            {
                if (segment.Series == series)
                    return segment.StackedValue - segment.Value;
            }
            return 0;
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ClusterBar(ClusterBar other)
        {
            FieldCopy.CopyAll(this, other, typeof(ClusterBar));
        }

        public ClusterBar()
        {
        }

        /// <summary>
        /// A bar of the given column with the default border, included in the sort, showing its
        /// segment labels, with no comparison lines attached yet.
        /// </summary>
        public ClusterBar(string name, int columnIndex, bool horizontal)
            : base(name, columnIndex, horizontal)
        {
            style = new AreaStyle(1.0f);
            includeInSort = true;
            showBarSegmentLabels = true;
            attachedBarComparisonLines = new ArrayList();
        }

        /// <summary>
        /// A bar read back with the default border, no segments shown and no comparison lines
        /// attached yet: its width, whether it is a placeholder, is included in the sort and shows
        /// its segment labels.
        /// </summary>
        protected ClusterBar(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            style = new AreaStyle(1.0f);
            barsSegmentsDisplayOrder = new ArrayList();
            attachedBarComparisonLines = new ArrayList();
            widthPct = info.GetDouble("WidthPct");
            isPlaceholderBar = info.GetBoolean("IsPlaceholderBar");
            includeInSort = info.GetBoolean("IncludeInSort");
            showBarSegmentLabels = info.GetBoolean("ShowBarSegmentLabels");
        }
    }
}
