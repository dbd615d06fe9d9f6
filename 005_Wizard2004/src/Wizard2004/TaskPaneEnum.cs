namespace Wizard2004
{
    /// <summary>
    /// Names the task pane to open; the order is implicit from zero.
    /// </summary>
    public enum TaskPaneEnum
    {
        Refresh,
        DataEditor,
        LabelManager,
        Format,
        FormatChart,
        FormatGanttChart,
        FormatChartValues,
        FormatAxes,
        FormatBarsSeries,
        FormatSeries,
        FormatBars,
        FormatLegend,
        FormatAverageLine,
        FormatGrowthLine,
        FormatBarComparisonLine,
        FormatSegmentComparisonLine,
        ExcelLinkMgr,
        FormatVerticalLine,
        FormatSegment
    }
}
