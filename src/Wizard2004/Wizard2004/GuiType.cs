namespace Wizard2004
{
    /// <summary>
    /// The editor control of a ChartProperty.
    /// </summary>
    public enum GuiType
    {
        NONE,
        LEGEND,
        SERIES,
        NUMBERFORMAT,
        SHOW_LABELS,
        SHOW_LABELS_VALUE,
        SHOW_LABELS_SERIES_TEXT,
        SHOW_LABELS_VALUE_PART,
        SHOW_LABELS_PERCENT_PART,
        SHOW_LINE_SEGMENT_VALUES,
        SHOW_LABELS_AS_PERCENT,
        FLOAT,
        AVG_LINE,
        VT_LINE
    }
}
