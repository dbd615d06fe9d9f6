namespace Wizard2004
{
	public partial class ChartLayout
	{
		private const string ViewChartLayoutKey = "ViewChartLayout";
		private const string MarginLinesKey = "MarginLines";
		private const string TopInnerMarginKey = "TopInnerMargin";
		private const string LeftInnerMarginKey = "LeftInnerMargin";
		private const string RightInnerMarginKey = "RightInnerMargin";
		private const string BottomInnerMarginKey = "BottomInnerMargin";
		private const string TopOuterMarginKey = "TopOuterMargin";
		private const string LeftOuterMarginKey = "LeftOuterMargin";
		private const string RightOuterMarginKey = "RightOuterMargin";
		private const string BottomOuterMarginKey = "BottomOuterMargin";
		private const string BottomTitleMarginKey = "BottomTitleMargin";
		private const string RightTitleMarginKey = "RightTitleMargin";
		private const string LeftResourceMarginKey = "LeftResourceMargin";
		private const string BottomLegendMarginKey = "BottomLegendMargin";
		private const string CustomLayoutKey = "CustomLayout";
		private const string ShowVerticalDataTableKey = "ShowVerticalDataTable";
		private const string ShowHorizontalDataTableKey = "ShowHorizontalDataTable";
		private const string ChartTypeKey = "ChartType";

		/// <summary>
		/// Top of the chart's visible part: the top outer margin.
		/// </summary>
		public float VisibleChartTop { get { return TopOuterMarginChartValue; } }

		/// <summary>
		/// Whether the chart frame (the layout's margin lines) is shown.
		/// </summary>
		public bool ViewChartFrame
		{
			get { return viewChartLayout; }
			set { viewChartLayout = value; }
		}
	}
}
