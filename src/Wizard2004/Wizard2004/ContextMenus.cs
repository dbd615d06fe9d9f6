/*
 * Collects in one class the string names of the program's context menus, one per chart element,
 * line type or editor view, as public constants with no behavior of their own.
 */
namespace Wizard2004
{
	/// <summary>
	/// Being const, each value is compiled into every assembly that references it, so changing a
	/// value means rebuilding those assemblies as well as this one.
	/// </summary>
	public class ContextMenus
	{
		public const string REFERENCE_BUBBLE = "pMenuRefBubble";
		public const string AXIS_CONTEXTMENU = "pMenuAxis";
		public const string LEGEND_CONTEXTMENU = "pMenuLegend";
		public const string LEGENDITEM_CONTEXTMENU = "pMenuLegendItem";
		public const string LEGENDLABEL_CONTEXTMENU = "pMenuLegendLabel";
		public const string SERIES_CONTEXTMENU = "pMenuSeries";
		public const string NET_LINE_CONTEXTMENU = "pMenuNetLine";
		public const string LABEL_CONTEXTMENU = "pMenuLabel";
		public const string DATASET_CONTEXTMENU = "pMenuDataSet";
		public const string REGRESSIONLINE_CONTEXTMENU = "pMenuRegressionLine";
		public const string SEGMENT_CONTEXTMENU = "pMenuSegment";
		public const string CHART_CONTEXTMENU = "pMenuChart";
		/// <summary>
		/// Unlike the other values, this one starts with pmMargin rather than pMenu.
		/// </summary>
		public const string MARGIN_CONTEXTMENU = "pmMargin";
		public const string AVERAGELINE_CONTEXTMENU = "pMenuAverageLine";
		public const string SEGMENTLINKS_CONTEXTMENU = "pMenuSegmentLink";
		public const string INPLACE_EDIT_CONTEXTMENU = "pMenuInPlaceEdit";
		/// <summary>
		/// The two Label Manager views have separate menus whose values differ only by the trailing
		/// 2.
		/// </summary>
		public const string LABEL_MANAGER_SERIES_VIEW_CONTEXTMENU = "pMenuLabelManager";
		public const string LABEL_MANAGER_MISC_VIEW_CONTEXTMENU = "pMenuLabelManager2";
		public const string PANEL_FUNCTION_CONTEXTMENU = "pMenuSpreadsheetFunction";
		public const string PERIOD_CONTEXTMENU = "pMenuTimePeriod";
		public const string MILESTONE_CONTEXTMENU = "pMenuMilestone";
		public const string TIMELINE_CONTEXTMENU = "pMenuTimeline";
		public const string DATELINE_CONTEXTMENU = "pMenuDateLine";
		public const string GROWTHLINE_CONTEXTMENU = "pMenuGrwLine";
		public const string AXIS_BREAK_CONTEXTMENU = "pMenuAxisBreak";
		public const string BAR_COMPARISON_LINE_CONTEXTMENU = "pMenuBarComparisonLine";
		public const string VERTICALLINE_CONTEXTMENU = "pMenuVerticalLine";
		public const string SEGMENT_COMPARISON_LINE_CONTEXTMENU = "pMenuSegmentComparisonLine";
	}
}
