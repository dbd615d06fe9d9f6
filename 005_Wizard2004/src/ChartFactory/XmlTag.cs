namespace ChartFactory
{
    /// <summary>
    /// Names of the chart XML's line, number-format and growth-line items.
    /// </summary>
    public static class XmlTag
    {
        public const string NUMBER_FORMAT_WORKSHEET = "NUMBER_FORMAT_WORKSHEET";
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
        public const string GROWTH_ARROW_HEIGHT = "GROWTH_ARROW_HEIGHT";
        public const string GROWTH_LINE_STATUS = "GROWTH_LINE_STATUS";
        public const string GROWTH_LINE_DELTA_X = "GROWTH_LINE_DELTA_X";
        public const string GROWTH_LINE_DELTA_Y = "GROWTH_LINE_DELTA_Y";
        public const string GROWTH_LABEL_OFFSET = "GROWTH_LABEL_OFFSET";
        public const string GROWTH_START_BAR_NUMBER = "GROWTH_START_BAR_NUMBER";
        public const string GROWTH_END_BAR_NUMBER = "GROWTH_END_BAR_NUMBER";
        public const string GROWTH_START_CHART_NUMBER = "GROWTH_START_CHART_NUMBER";
        public const string GROWTH_END_CHART_NUMBER = "GROWTH_END_CHART_NUMBER";
        public const string GROWTH_CAGR = "GROWTH_CAGR";
        public const string GROWTH_YEAR = "GROWTH_YEAR";
        public const string GROWTH_TITLE_IN_LABEL = "GROWTH_TITLE_IN_LABEL";
        public const string GROWTH_VALUE_IN_LABEL = "GROWTH_VALUE_IN_LABEL";
        public const string REPLACE_LABEL_TEXT = "REPLACE_LABEL_TEXT";
        public const string GROWTH_PERCENT_CALCULATION = "GROWTH_PERCENT_CALCULATION";
        public const string GROWTH_TITLE = "GROWTH_TITLE";
        public const string GROWTH_PERCENT_NUMBER_FORMAT = "GROWTH_PERCENT_NUMBER_FORMAT";
        public const string PERCENT_FORMAT_FOLLOWS_DEFAULTS = "PERCENT_FORMAT_FOLLOWS_DEFAULTS";
        public const string VALUE_FORMAT_FOLLOWS_DEFAULTS = "VALUE_FORMAT_FOLLOWS_DEFAULTS";
        public const string CHART_LABEL = "CHART_LABEL";
    }
}
