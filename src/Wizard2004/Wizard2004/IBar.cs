/*
 * Describes one bar of a chart: its name, visibility, totals, segment collections, display order
 * and sort settings, and calls that clear, add to and refresh its segments. Through its base
 * interfaces it is also cloneable, serializable and comparable, and it carries a row, column and
 * text.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
    public interface IBar: ICloneable, ISerializable, ICellData, IComparable
    {
        string Name { get; set; }
        bool Visible { get; set; }

        double PositiveSegmentsTotal { get; }
        double NegativeSegmentsTotal { get; }
        double AbsoluteTotal { get; }
        double Total { get; }
        /// <summary>
        /// The totals above are get-only, but PrevBarsTotals is settable, so its value is assigned
        /// from outside the bar.
        /// </summary>
        double PrevBarsTotals { get; set; }
        string Description { get; }

        /// <summary>
        /// SegmentList is keyed, while VisibleSegments is a plain ArrayList with its own count.
        /// </summary>
        SortedList SegmentList { get; }
        ArrayList VisibleSegments { get; }
        int VisibleSegmentsCount { get; }

        int DisplayOrder { get; set; }
        int BarCount { get; set; }

        void ClearSegmentList();
        void AddSegmentToBar(ISegment sgmt);
        void RefreshBarData();
        void ResetDataTableForBar();
        bool HasDrawableData();
        string ObjectKey { get; }
        bool Horizontal { get; set; }
        bool HasCustomData { get; set;}
        string NamedRange { get; set; }
        SortTypeEnum SegmentSort { get; set; }
        bool PositiveNumbersReversedOrder { get; set; }
    }
}
