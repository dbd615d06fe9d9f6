namespace Wizard2004
{
    /// <summary>
    /// Names of the settings file's values.
    /// </summary>
    public static class InterfaceStatics
    {
        public const string GANTT_OFFSET_VALUE_NAME = "GANTT_OFFSET_VALUE_NAME";
        public const string PERCENTVALUE = "PERCENTVALUE";
        public const string NUMBER_FORMATS_VALUE_NAME = "NUMBER_FORMATS_VALUE_NAME";
        public const string DECIMAL_SEPARATOR_VALUE_NAME = "DECIMAL_SEPARATOR_VALUE_NAME";
        public const string THOUSAND_SEPARATOR_VALUE_NAME = "THOUSAND_SEPARATOR_VALUE_NAME";
        public const string NEGATIVE_NUMBER_FORMAT_VALUE_NAME = "NEGATIVE_NUMBER_FORMAT_VALUE_NAME";
        public const string NEGATIVE_NUMBER_FORMAT_PARENTHESES = "NEGATIVE_NUMBER_FORMAT_PARENTHESES";
        public const string NEGATIVE_NUMBER_FORMAT_DASH_BEFORE = "NEGATIVE_NUMBER_FORMAT_DASH_BEFORE";
        public const string NEGATIVE_NUMBER_FORMAT_DASH_AFTER = "NEGATIVE_NUMBER_FORMAT_DASH_AFTER";
        public const string NEGATIVE_NUMBER_FORMAT_DASH_BEFORE_WITH_SPACE = "NEGATIVE_NUMBER_FORMAT_DASH_BEFORE_WITH_SPACE";
        public const string NEGATIVE_NUMBER_FORMAT_DASH_AFTER_WITH_SPACE = "NEGATIVE_NUMBER_FORMAT_DASH_AFTER_WITH_SPACE";
        public const string GANTT_MARGINS_VALUE_NAME = "GANTT_MARGINS_VALUE_NAME";
        public const string TOP_MARGIN_VALUE_NAME = "TOP_MARGIN_VALUE_NAME";
        public const string BOTTOM_MARGIN_VALUE_NAME = "BOTTOM_MARGIN_VALUE_NAME";
        public const string LEFT_MARGIN_VALUE_NAME = "LEFT_MARGIN_VALUE_NAME";
        public const string RIGHT_MARGIN_VALUE_NAME = "RIGHT_MARGIN_VALUE_NAME";
        public const string HEADER_HEIGHT_VALUE_NAME = "HEADER_HEIGHT_VALUE_NAME";
        public const string TASK_COLUMN_RIGHT_VALUE_NAME = "TASK_COLUMN_RIGHT_VALUE_NAME";
        public const string TASK_LEVEL_1_VALUE_NAME = "TASK_LEVEL_1_VALUE_NAME";
        public const string TASK_LEVEL_2_VALUE_NAME = "TASK_LEVEL_2_VALUE_NAME";
        public const string EXTRA_COLUMN_1_VALUE_NAME = "EXTRA_COLUMN_1_VALUE_NAME";
        public const string EXTRA_COLUMN_2_VALUE_NAME = "EXTRA_COLUMN_2_VALUE_NAME";
        public const string MARKER_UNITS_VALUE_NAME = "MARKER_UNITS_VALUE_NAME";
        public const string BARS_BUBBLES_VALUE_NAME = "BARS_BUBBLES_VALUE_NAME";
        public const string GANTT_VALUE_NAME = "GANTT_VALUE_NAME";
        public const string NARROW_VALUE_NAME = "NARROW_VALUE_NAME";
        public const string ENABLED_VALUE_NAME = "ENABLED_VALUE_NAME";
    }
}
