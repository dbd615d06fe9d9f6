namespace Wizard2004
{
    /// <summary>
    /// The chart-XML item a ChartProperty is kept in.
    /// </summary>
    public enum XmlType
    {
        None,
        Legend,
        YSeries,
        SegmentNumberFormat,
        SegmentY2NumberFormat,
        SegmentY2PercentFormat,
        ShowSegmentLabelValues,
        ShowSegmentLabelSeriesText,
        ShowLabelValuePart,
        ShowLabelPercentPart,
        ShowLineSegmentValues,
        ShowSegmentLabelValuesAsPercents,
        UseColorsFromSpreadsheet,
        SeriesLabelDisplay,
        SeriesDisplayOrder,
        AverageLine,
        VerticalLine
    }
}
