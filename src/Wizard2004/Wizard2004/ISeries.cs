/*
 * Defines a chart series: a named collection of segments that can be cloned and serialized. It
 * carries visibility, inclusion in totals, custom data, a named range, a sort order and a font.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;


namespace Wizard2004
{
    public interface ISeries : ICloneable, ISerializable, IDataTableEntryParent, ICellData
    {
		string Name { get; set; }
		bool Visible { get; set; }
		string Description { get; }
		/// <summary>
		/// The SortedList is untyped, so callers must cast its elements.
		/// </summary>
		SortedList SegmentList { get; }
		int VisibleSegmentsCount { get; }
		ArrayList VisibleSegments { get; }
		void ClearSegmentList();
		/// <summary>
		/// Takes an ISegment, while SegmentList exposes the stored segments only as untyped
		/// entries.
		/// </summary>
		void AddSegmentToSeries(ISegment sgmt);
		bool HasDrawableData();
		bool HasSegmentsVisibleOnChart();
		void RefreshSeriesData();
		bool IncludeInTotal { get; set; }
	DataTableSeries DataTableSeriesEntry { get; }
	bool HasCustomData { get; set; }
		string NamedRange { get; set; }
		int CustomSortOrder { get; set; }
		DefaultFontWithAttributes CustomFont { get; set; }
    }
}
