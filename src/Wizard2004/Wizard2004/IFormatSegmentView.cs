/*
 * Declares a formatting view with three groups: segment, series and bar. Each group has write-only
 * setters for visibility, expansion and caption. Most style values come as a value property, an
 * Auto flag and a change event for each, so the owner pushes state into the view and hears edits
 * back through the events. The series line and marker values are nullable.
 */
using System;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	public interface IFormatSegmentView : IPresentationViewBase
	{
		/// <summary>
		/// The group setters are write-only, so group state can't be read back through this
		/// contract.
		/// </summary>
		bool SegmentGroupIsVisible { set; }
		string SegmentGroupText { set; }
		bool SegmentGroupIsExpanded { set; }

		void CalculateSeriesControlSize();
		WizColor SegmentColor { get; set; }
		/// <summary>
		/// Each style value is paired with a Changed event, and each Auto flag with an
		/// IsAutoChanged event.
		/// </summary>
		event EventHandler<EventArgs> SegmentColorChanged;
		bool SegmentColorIsAuto { get; set; }
		event EventHandler<EventArgs> SegmentColorIsAutoChanged;
		event EventHandler<EventArgs> SegmentBorderChanged;
		/// <summary>
		/// Border styles are set-only AreaStyleMuliselect values with no getter, unlike color and
		/// pattern.
		/// </summary>
		AreaStyleMuliselect SegmentBorderAreaStyle { set; }
		event EventHandler<EventArgs> SegmentBorderIsAutoChanged;
		bool SegmentBorderIsAuto { get; set; }

		event EventHandler<EventArgs> SegmentPatternChanged;
		WizColor SegmentPatternForeColor { get; set; }
		PatternStyle SegmentPattern { get; set; }
		event EventHandler<EventArgs> SegmentPatternIsAutoChanged;
		bool SegmentPatternIsAuto { get; set; }

		bool SeriesGroupIsExpanded { set; }
		bool SeriesGroupIsVisible { set; }
		string SeriesGroupText { set; }

		event EventHandler<EventArgs> SeriesColorChanged;
		WizColor SeriesColor { get; set; }
		event EventHandler<EventArgs> SeriesColorIsAutoChanged;
		bool SeriesColorIsAuto { get; set; }

		AreaStyleMuliselect SeriesBorderStyle { set; }
		bool SeriesBorderIsVisible { get; set; }
		bool SeriesBorderIsAuto { get; set; }
		event EventHandler<EventArgs> SeriesBorderChanged;
		event EventHandler<EventArgs> SeriesBorderIsAutoChanged;

		WizColor SeriesPatternForeColor { get; set; }
		PatternStyle SeriesPattern { get; set; }
		/// <summary>
		/// Pattern, border, line and marker sections have readable and writable visibility flags,
		/// unlike the write-only group setters.
		/// </summary>
		bool SeriesPatternIsVisible { get; set; }
		event EventHandler<EventArgs> SeriesPatternChanged;
		event EventHandler<EventArgs> SeriesPatternIsAutoChanged;
		bool SeriesPatternIsAuto { get; set; }

		event EventHandler<EventArgs> SeriesLineStyleChanged;
		event EventHandler<EventArgs> SeriesLineWidthChanged;
		event EventHandler<EventArgs> SeriesLineIsAutoChanged;
		/// <summary>
		/// The line and marker Auto flags, dash style, width, marker style and size are all
		/// nullable, so null is a valid assignment to any of them.
		/// </summary>
		bool? SeriesLineIsAuto { get; set; }
		DashStyle? SeriesLineDashStyle { get; set; }
		float? SeriesLineWidth { get; set; }
		bool SeriesLineStyleIsVisible { get; set; }

		event EventHandler<EventArgs> SeriesMarkerStyleChanged;
		event EventHandler<EventArgs> SeriesMarkerSizeChanged;
		event EventHandler<EventArgs> SeriesMarkerIsAutoChanged;
		MarkerStyleEnum? SeriesMarkerStyle { get; set; }
		float? SeriesMarkerSize { get; set; }
		bool? SeriesMarkerIsAuto { get; set; }
		bool SeriesMarkerStyleIsVisible { get; set; }

		event EventHandler<EventArgs> SeriesFontChanged;
		FontMultiselect SeriesFontMultiselect { get; set; }

		bool BarGroupIsExpanded { set; }
		bool BarGroupIsVisible { set; }
		string BarGroupText { set; }

		/// <summary>
		/// The bar group has only color and pattern members, with no border, line or marker
		/// settings.
		/// </summary>
		event EventHandler<EventArgs> BarColorChanged;
		event EventHandler<EventArgs> BarColorIsAutoChanged;
		event EventHandler<EventArgs> BarPatternChanged;
		event EventHandler<EventArgs> BarPatternIsAutoChanged;
		WizColor BarColor { get; set; }
		PatternStyle BarPattern { get; set; }
		WizColor BarPatternForeColor { get; set; }
		bool BarColorIsAuto { get; set; }
		bool BarPatternIsAuto { get; set; }
	}

}
