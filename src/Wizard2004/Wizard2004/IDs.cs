namespace Wizard2004
{
    /// <summary>
    /// Names of the border, sort and visibility tools of the chart window.
    /// </summary>
    public static class IDs
    {
        public const string PIE_BORDER_STYLE = "PIE_BORDER_STYLE";
        public const string INCLUDE_IN_SORT = "INCLUDE_IN_SORT";
        public const string SORT_EXCLUDED_TOP = "SORT_EXCLUDED_TOP";
        public const string SORT_EXCLUDED_BOTTOM = "SORT_EXCLUDED_BOTTOM";
        public const string PIE_BORDER_STYLE_ALL = "PIE_BORDER_STYLE_ALL";
        public const string PIE_BORDER_STYLE_TOP = "PIE_BORDER_STYLE_TOP";
        public const string PIE_BORDER_STYLE_BOTTOM = "PIE_BORDER_STYLE_BOTTOM";
        public const string PIE_BORDER_STYLE_LEFT = "PIE_BORDER_STYLE_LEFT";
        public const string PIE_BORDER_STYLE_RIGHT = "PIE_BORDER_STYLE_RIGHT";
        public const string PIE_BORDER_WIDTH_FRAME = "PIE_BORDER_WIDTH_FRAME";
        public const string SHOW_ON_BOTTOM_OR_LEFT = "SHOW_ON_BOTTOM_OR_LEFT";
        public const string IId = "IId";
        public const string PARTIAL_BORDER_TOOLBAR = "PARTIAL_BORDER_TOOLBAR";
        public const string PARTIAL_BORDER_MENU = "PARTIAL_BORDER_MENU";
        public const string PARTIAL_BORDER_SEPARATOR = "PARTIAL_BORDER_SEPARATOR";
        public const string VISIBILITY_TOPLINE = "VISIBILITY_TOPLINE";
        public const string PIE_CHART_VISIBLE_AND_BELOW = "PIE_CHART_VISIBLE_AND_BELOW";
        public const string PIE_CHART_TABULAR_VALUES_AND_BELOW = "PIE_CHART_TABULAR_VALUES_AND_BELOW";
        public const string AREA_BORDER_STYLE = "AREA_BORDER_STYLE";
        public const string AREA_BORDER_LEVEL = "AREA_BORDER_LEVEL";
        public const string AREA_BORDER_WIDTH_TOOLBAR = "AREA_BORDER_WIDTH_TOOLBAR";
        public const string AREA_BORDER_STYLE_TOP = "AREA_BORDER_STYLE_TOP";
        public const string AREA_BORDER_STYLE_BOTTOM = "AREA_BORDER_STYLE_BOTTOM";
        public const string AREA_BORDER_STYLE_LEFT = "AREA_BORDER_STYLE_LEFT";
        public const string AREA_BORDER_STYLE_RIGHT = "AREA_BORDER_STYLE_RIGHT";
        public const string AREA_BORDER_WIDTH_1 = "AREA_BORDER_WIDTH_1";
        public const string AREA_BORDER_WIDTH_2 = "AREA_BORDER_WIDTH_2";
        public const string AREA_BORDER_WIDTH_7 = "AREA_BORDER_WIDTH_7";
        public const string AREA_BORDER_WIDTH_COLOR = "AREA_BORDER_WIDTH_COLOR";
        public const string AREA_BORDER_WIDTH_FRAME = "AREA_BORDER_WIDTH_FRAME";
        public const string PIE_BORDER_LEVEL = "PIE_BORDER_LEVEL";
        public const string PIE_BORDER_WIDTH_TOOLBAR = "PIE_BORDER_WIDTH_TOOLBAR";
        public const string PIE_BORDER_WIDTH_COLOR = "PIE_BORDER_WIDTH_COLOR";
        public const string PIE_BORDER_SIDES = "PIE_BORDER_SIDES";
        public const string SEPARATION_COLOR = "SEPARATION_COLOR";
        public const string BORDER_WIDTH = "BORDER_WIDTH";
        public const string SHOW_HIDE_ON_GRAPH = "SHOW_HIDE_ON_GRAPH";
        public const string SHOW_HIDE_ON_TEXT = "SHOW_HIDE_ON_TEXT";
        public const string SHOW_ON_TOP_OR_RIGHT = "SHOW_ON_TOP_OR_RIGHT";
        public const string CHART_VISIBLE_AND_BELOW = "CHART_VISIBLE_AND_BELOW";
        public const string ADD_IN_SUM_TOP = "ADD_IN_SUM_TOP";
        public const string USE_START_ANGLE = "USE_START_ANGLE";
        public const string BAR_MANAGE_CODES = "BAR_MANAGE_CODES";
        public const string BAR_SORT = "BAR_SORT";
        public const string BAR_USER_WIDTHS = "BAR_USER_WIDTHS";
    }
}
