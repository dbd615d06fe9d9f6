namespace ChartFactory
{
    /// <summary>
    /// Names of the chart XML's line, number-format and growth-line items.
    /// </summary>
    public static class XmlTag
    {
        public const string GROWTH_VALUE_FORMAT_NUMBER = "GROWTH_VALUE_FORMAT_NUMBER";
        public const string GROWTH_PERCENT_FORMAT_NUMBER = "GROWTH_PERCENT_FORMAT_NUMBER";
        public const string COLOR = "COLOR";
        public const string IS_USING_DEFAULT_STYLE = "IS_USING_DEFAULT_STYLE";
        public const string LINE_STYLE = "LINE_STYLE";
        public const string STYLE_WIDTH = "STYLE_WIDTH";
        public const string DEFAULT_STYLE_WIDTH = "DEFAULT_STYLE_WIDTH";
        public const string IS_USING_DEFAULT_WIDTH = "IS_USING_DEFAULT_WIDTH";
        public const string STYLE_PIXEL = "STYLE_PIXEL";
        public const string DEFAULT_COLOR = "DEFAULT_COLOR";
        public const string GROWTH_ARROW_HEIGHT = "ArrowSize";
        public const string GROWTH_LINE_STATUS = "LineStatus";
        public const string GROWTH_LINE_DELTA_X = "OffSetX";
        public const string GROWTH_LINE_DELTA_Y = "OffSetY";
        public const string GROWTH_LABEL_OFFSET = "ForcedOffset";
        public const string GROWTH_START_BAR_NUMBER = "StartBar";
        public const string GROWTH_END_BAR_NUMBER = "EndBar";
        public const string GROWTH_START_CHART_NUMBER = "StartBarSegmentWalkingDirection";
        public const string GROWTH_END_CHART_NUMBER = "EndBarSegmentWalkingDirection";
        public const string GROWTH_CAGR = "ShowCAGR";
        public const string GROWTH_YEAR = "UseBarsAsYears";
        public const string GROWTH_TITLE_IN_LABEL = "IncludeTitleInLabelText";
        public const string GROWTH_VALUE_IN_LABEL = "IncludeValueInLabelText";
        public const string REPLACE_LABEL_TEXT = "IncludeValueInLabelText";
        public const string GROWTH_PERCENT_CALCULATION = "ShowPercentCalculation";
        public const string GROWTH_TITLE = "Title";
        public const string GROWTH_PERCENT_NUMBER_FORMAT = "PercentNumberFormat";
        public const string PERCENT_FORMAT_FOLLOWS_DEFAULTS = "PercentNumberFormatFollowsDefaults";
        public const string VALUE_FORMAT_FOLLOWS_DEFAULTS = "NumberFormatFollowsDefaults";
        public const string CHART_LABEL = "LabelStatus[@DisplayOrder='{0}']";
    }
}
