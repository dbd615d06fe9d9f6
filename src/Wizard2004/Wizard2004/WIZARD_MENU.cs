namespace Wizard2004
{
    /// <summary>
    /// Names of the View menu's items.
    /// </summary>
    public static class WIZARD_MENU
    {
        public const string VIEW__DATA_MENU = "VIEW__DATA_MENU";
        public const string VIEW__SERIES__AS_NET_LINE = "VIEW__SERIES__AS_NET_LINE";
        public const string VIEW__REGRESSION = "VIEW__REGRESSION";
        public const string VIEW__QUADRANTS = "VIEW__QUADRANTS";
        public const string VIEW__NORMATIVE_BAND = "VIEW__NORMATIVE_BAND";
        public const string VIEW__GROWTH_SHARE = "VIEW__GROWTH_SHARE";
        public const string VIEW__VERTICAL_AXIS = "VIEW__VERTICAL_AXIS";
        public const string VIEW__AXIS__VERTICAL_LINES = "VIEW__AXIS__VERTICAL_LINES";
        public const string VIEW__LINES__VERTICAL_LINES = "VIEW__LINES__VERTICAL_LINES";
        public const string VIEW__LINES__SEPARATOR1 = "VIEW__LINES__SEPARATOR1";
        public const string VIEW__LINES__SEPARATOR2 = "VIEW__LINES__SEPARATOR2";
        public const string VIEW__LINES__GROWTH = "VIEW__LINES__GROWTH";
        public const string VIEW__MARKER__SEPARATOR2 = "VIEW__MARKER__SEPARATOR2";
        public const string VIEW__MARKER__SYMBOLS = "VIEW__MARKER__SYMBOLS";
        public const string VIEW__COMPARISON = "VIEW__COMPARISON";
        public const string VIEW__COMPARISON__SEGMENT_COMPARISON = "VIEW__COMPARISON__SEGMENT_COMPARISON";
        public const string VIEW__SERIES__SEPARATOR1 = "VIEW__SERIES__SEPARATOR1";
        public const string VIEW__SERIES = "VIEW__SERIES";
        public const string VIEW__SERIES__SEPARATOR2 = "VIEW__SERIES__SEPARATOR2";
        public const string VIEW__SERIES__ITEMS = "VIEW__SERIES__ITEMS";
        public const string VIEW__SERIES__DISPLAY = "VIEW__SERIES__DISPLAY";
        public const string VIEW__SERIES__COMPARISON = "VIEW__SERIES__COMPARISON";
        public const string VIEW__MARKER__SEPARATOR1 = "VIEW__MARKER__SEPARATOR1";
        public const string VIEW__SERIES__NET_LINE_AXIS = "VIEW__SERIES__NET_LINE_AXIS";
        public const string VIEW__DATA_LABELS = "VIEW__DATA_LABELS";
        public const string VIEW__FORMAT_SELECTED_SERIES = "VIEW__FORMAT_SELECTED_SERIES";
        public const string VIEW__FORMAT = "VIEW__FORMAT";
        public const string VIEW__DATA_TABLE = "VIEW__DATA_TABLE";
        public const string VIEW__DATA_TABLE_BY_SELECTED_SERIES = "VIEW__DATA_TABLE_BY_SELECTED_SERIES";
        public const string VIEW__CHART__AXIS_BREAKS = "VIEW__CHART__AXIS_BREAKS";
    }
}
