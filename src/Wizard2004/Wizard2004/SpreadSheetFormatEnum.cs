/*
 * Spreadsheet formats with explicit codes 0 to 5. Gantt through SpiderChart continue at 6 to 12
 * and are distinct from the earlier, similarly named values.
 */
namespace Wizard2004
{
    public enum SpreadSheetFormatEnum
    {
        DefaultExcel = 0,
        BarCharts = 1,
        BubbleCharts = 2,
        GanttCharts = 3,
        ScatterCharts = 4,
        RadarCharts = 5,
        Gantt,
        Scatter,
        Bar,
        Bubble,
        Spider,
        BubbleChart,
        SpiderChart
    }
}
