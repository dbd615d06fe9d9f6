using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// Margins, plot area, zoom and custom layout of the chart.
    /// </summary>
    public interface IChartLayout
    {
        /// <summary>
        /// Gets the chart's layout
        /// </summary>
        ChartLayout ChartLayout { get; }
        /// <summary>
        /// Set the chart's layout to default sizes
        /// </summary>
        void SetDefaultLayoutMargins();
        /// <summary>
        /// Set the chart's layout to layout which must be a default layout
        /// </summary>
        void SetMarginsLayouts(MarginsLayoutEnum layout);
        /// <summary>
        /// Method that checks y axis labels and axis title size in order to update layout margins
        /// </summary>
        /// <param name="originalLayout">if not null contains the original layout of a custom chart</param>
        void UpdateMarginLines(ChartLayout originalLayout);

        /// <summary>
        /// Plot area and whole chart rectangles computed from the layout margins.
        /// </summary>
        RectangleF ChartPlotAreaRect { get; }
        RectangleF ChartRect { get; }

        float TopInnerMarginChartValue { get; }
        float LeftInnerMarginChartValue { get; }
        float RightInnerMarginChartValue { get; }
        float BottomInnerMarginChartValue { get; }

        float TopOuterMarginChartValue { get; }
        float LeftOuterMarginChartValue { get; }
        float RightOuterMarginChartValue { get; }
        float BottomOuterMarginChartValue { get; }

        /// <summary>
        /// Expressed as a percentage.
        /// </summary>
        double ZoomPercentage { get; set; }
    
        /// <summary>
        /// All arguments are percentages; isCustom marks the layout as user set, as CustomLayout
        /// reports.
        /// </summary>
        void SetChartLayout(bool isCustom, double xChartOriginPct, double yChartOriginPct, double xExtentPct, double yExtentPct, double rightColWidthPct, double bottomRowWidthPct);
        bool CustomLayout { get; set; }
        void UserResizedChart();
    }
}
