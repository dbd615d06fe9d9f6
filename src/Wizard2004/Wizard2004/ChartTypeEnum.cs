namespace Wizard2004
{
    /// <summary>
    /// Chart types: the ct* members key the chart-type catalogue (ChartTypes), the others tell
    /// the label manager which kind of chart it shows. Other spellings are aliases at the end.
    /// </summary>
    public enum ChartTypeEnum
    {
        ctBar,
        ctLine,
        ctPie,
        ctArea,
        ctDoughnut,
        ctCol,
        ctMachx,
        ctXY,
        ctBubble,
        ctSurface,
        Bar,
        Line,
        Pie,
        Scatter,
        Bubble,
        Series,
        CategoricalSeries,
        Gantt,
        NorthwestDetails,
        TABLE,
        MAP,

        LINE = Line,
        PIE = Pie,
        SCATTER = Scatter,
        ScatterChart = Scatter,
        BUBBLE = Bubble,
        BubbleChart = Bubble,
        GanttChart = Gantt
    }
}
