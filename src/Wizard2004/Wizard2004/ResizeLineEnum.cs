/*
 * Names resize lines for margins, chart area, axis titles, data rows and columns, resource column,
 * header and legend, numbered 0 to 13 in order.
 */
namespace Wizard2004
{
    public enum ResizeLineEnum
    {
        TopMargin,
        TopChartArea,
        BottomChartArea,
        BottomAxisTitle,
        BottomDataRow,
        LeftMargin,
        LeftChartArea,
        RightChartArea,
        RightAxisTitle,
        RightDataColumn,
        LeftResourceColumn,
        LeftHeader,
        BottomLegend,
        FirstSeriesOffsetStart
    }
}
