/*
 * Connects a chart-formatting view to a presentation object. The constructor subscribes one
 * private handler to each change event the view raises. Each handler reads the view's current
 * value when the event fires and passes it to the matching apply method on targetPresentation, so
 * data flows from the view to targetPresentation one setting at a time. In the other direction,
 * SetViewLayoutAndValues refreshes the view from Presentation. It rebuilds the layout only when
 * the presentation's flag asks for it, then refreshes values and the series-control size.
 */
using System;

namespace Wizard2004 {
	/// <summary>
	/// Forwards each format change from the view to targetPresentation; when that is null every
	/// handler does nothing.
	/// </summary>
	public class FormatSegmentViewController : ViewControllerBase<FormatSegmentPresentation, IFormatSegmentView> {
		/// <summary>
		/// Subscribes after the base constructor has run, because the handlers are attached to
		/// View. Nothing in this class removes the subscriptions.
		/// </summary>
		public FormatSegmentViewController(FormatSegmentPresentation presentation, IFormatSegmentView view)
			: base(presentation, view) {
			// Segment settings come in pairs: a value event and an IsAuto event. Each event is
			// wired to its own handler.
			View.SegmentColorChanged += View_SegmentColorApply;
			View.SegmentColorIsAutoChanged += View_SegmentColorIsAutoApply;
			View.SegmentPatternChanged += View_SegmentPatternApply;
			View.SegmentPatternIsAutoChanged += View_SegmentPatternIsAutoApply;
			View.SegmentBorderChanged += View_SegmentBorderApply;
			View.SegmentBorderIsAutoChanged += View_SegmentBorderIsAutoApply;
			// Series settings use the same value and IsAuto pairing as segments. After them come
			// the marker, line and font events, which follow their own pattern.
			View.SeriesColorChanged += View_SeriesColorApply;
			View.SeriesColorIsAutoChanged += View_SeriesColorIsAutoApply;
			View.SeriesPatternChanged += View_SeriesPatternApply;
			View.SeriesPatternIsAutoChanged += View_SeriesPatternIsAutoApply;
			View.SeriesBorderChanged += View_SeriesBorderApply;
			View.SeriesBorderIsAutoChanged += View_SeriesBorderIsAutoApply;
			View.SeriesMarkerStyleChanged += View_SeriesMarkerStyleApply;
			View.SeriesMarkerSizeChanged += View_SeriesMarkerSizeApply;
			// The marker's IsAuto event is routed to an IsCustom handler. That handler passes no
			// value from the view.
			View.SeriesMarkerIsAutoChanged += View_SeriesMarkerIsCustomApply;
			// The line-style event feeds the dash-style apply. The line-width event is handled
			// separately.
			View.SeriesLineStyleChanged += View_SeriesLineDashStyleApply;
			View.SeriesLineWidthChanged += View_SeriesLineWidthApply;
			View.SeriesLineIsAutoChanged += View_SeriesLineIsCustomApply;
			View.SeriesFontChanged += View_SeriesFontApply;
			// Bar settings cover only color and pattern, each with an IsAuto switch.
			View.BarColorChanged += View_BarColorApply;
			View.BarColorIsAutoChanged += View_BarColorIsAutoApply;
			View.BarPatternChanged += View_BarPatternApply;
			View.BarPatternIsAutoChanged += View_BarPatternIsAutoApply;
		}

		/// <summary>
		/// Nothing is read from the view in bulk here. Each value is read by its own handler at the
		/// moment its event fires.
		/// </summary>
		protected override void GetViewValues() {}

		protected override void SetViewLayoutAndValues() {
			// Layout is rebuilt only when the presentation flags it, then cleared so later
			// refreshes update values alone.
			if (Presentation.LayoutNeedsUpdate) {
				SetViewLayout();
				Presentation.LayoutNeedsUpdate = false;
			}
			SetViewValues();
			// Run last, after values are set, so the size reflects the current content.
			View.CalculateSeriesControlSize();
		}

		private void View_SegmentColorApply(object sender, EventArgs e) {
			// The view's segment color is cast explicitly to WizColor before it is passed on. The
			// series and bar color handlers pass their values without a cast.
			targetPresentation?.SegmentColorApply((WizColor)View.SegmentColor);
		}

		private void View_SegmentColorIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.SegmentColorIsAutoApply(View.SegmentColorIsAuto);
		}

		private void View_SegmentPatternApply(object sender, EventArgs e) {
			targetPresentation?.SegmentPatternApply(View.SegmentPattern);
		}

		private void View_SegmentPatternIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.SegmentPatternIsAutoApply(View.SegmentPatternIsAuto);
		}

		private void View_SegmentBorderApply(object sender, EventArgs e) {
			// Border handlers pass no value from the view; the presentation reads what it needs
			// itself.
			targetPresentation?.SegmentBorderApply();
		}

		private void View_SegmentBorderIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.SegmentBorderIsAutoApply(View.SegmentBorderIsAuto);
		}

		private void View_SeriesColorApply(object sender, EventArgs e) {
			targetPresentation?.SeriesColorApply(View.SeriesColor);
		}

		private void View_SeriesColorIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.SeriesColorIsAutoApply(View.SeriesColorIsAuto);
		}

		private void View_SeriesPatternApply(object sender, EventArgs e) {
			targetPresentation?.SeriesPatternApply(View.SeriesPattern);
		}

		private void View_SeriesPatternIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.SeriesPatternIsAutoApply(View.SeriesPatternIsAuto);
		}

		private void View_SeriesBorderApply(object sender, EventArgs e) {
			targetPresentation?.SeriesBorderApply();
		}

		private void View_SeriesBorderIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.SeriesBorderIsAutoApply(View.SeriesBorderIsAuto);
		}

		private void View_SeriesMarkerStyleApply(object sender, EventArgs e) {
			// The style change also carries the current size, so the marker is rebuilt with both
			// settings together.
			targetPresentation?.SeriesMarkerStyleApply(View.SeriesMarkerStyle, View.SeriesMarkerSize);
		}

		/// <summary>
		/// A size change sends only the size. The style is sent, together with the size, only by
		/// the style handler.
		/// </summary>
		private void View_SeriesMarkerSizeApply(object sender, EventArgs e) {
			targetPresentation?.SeriesMarkerSizeApply(View.SeriesMarkerSize);
		}

		private void View_SeriesMarkerIsCustomApply(object sender, EventArgs e) {
			// As with the border handlers, no view value is passed here.
			targetPresentation?.SeriesMarkerIsCustomApply();
		}

		private void View_SeriesLineDashStyleApply(object sender, EventArgs e) {
			targetPresentation?.SeriesLineDashStyleApply(View.SeriesLineDashStyle);
		}

		private void View_SeriesLineWidthApply(object sender, EventArgs e) {
			targetPresentation?.SeriesLineWidthApply(View.SeriesLineWidth);
		}

		private void View_SeriesLineIsCustomApply(object sender, EventArgs e) {
			targetPresentation?.SeriesLineIsCustomApply();
		}

		private void View_SeriesFontApply(object sender, EventArgs e) {
			// The font is passed as the view's SeriesFontMultiselect value.
			targetPresentation?.SeriesFontApply(View.SeriesFontMultiselect);
		}

		private void View_BarColorApply(object sender, EventArgs e) {
			targetPresentation?.BarColorApply(View.BarColor);
		}

		private void View_BarColorIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.BarColorIsAutoApply(View.BarColorIsAuto);
		}

		private void View_BarPatternApply(object sender, EventArgs e) {
			// The view's bar pattern is cast to PatternStyle. The segment and series pattern
			// handlers pass their values without a cast.
			targetPresentation?.BarPatternApply((PatternStyle)View.BarPattern);
		}

		private void View_BarPatternIsAutoApply(object sender, EventArgs e) {
			targetPresentation?.BarPatternIsAutoApply(View.BarPatternIsAuto);
		}
	}
}
