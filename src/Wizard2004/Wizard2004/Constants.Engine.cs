namespace Wizard2004
{
    /// <summary>
    /// Names of the engine's menu items and of the legend's chart XML items.
    /// </summary>
    internal partial class Constants
    {
        public const string MENU_LABELS = "MENU_LABELS";
        public const string MENU_LABELS_BAR_CLEAR_SELECTION = "MENU_LABELS_BAR_CLEAR_SELECTION";
        public const string MENU_LABELS_BAR_LOCK_LABEL_POSITIONS = "MENU_LABELS_BAR_LOCK_LABEL_POSITIONS";
        public const string MENU_LABELS_BAR_SERIES_COMPARE_LINE = "MENU_LABELS_BAR_SERIES_COMPARE_LINE";
        public const string MENU_LABELS_BAR_TOTALS = "MENU_LABELS_BAR_TOTALS";
        public const string MENU_LABELS_GANTT_BAR_START = "MENU_LABELS_GANTT_BAR_START";
        public const string MENU_LABELS_GANTT_CATEGORY = "MENU_LABELS_GANTT_CATEGORY";
        public const string MENU_LABELS_GANTT_MILESTONES = "MENU_LABELS_GANTT_MILESTONES";
        public const string MENU_LABELS_GANTT_SCALE_AXIS = "MENU_LABELS_GANTT_SCALE_AXIS";
        public const string MENU_LABELS_GANTT_SCALE_FIRST_INCREMENT = "MENU_LABELS_GANTT_SCALE_FIRST_INCREMENT";
        public const string MENU_LABELS_GANTT_SCALE_LAST_INCREMENT = "MENU_LABELS_GANTT_SCALE_LAST_INCREMENT";
        public const string MENU_LABELS_GANTT_SCALE_MAJOR_INCREMENT = "MENU_LABELS_GANTT_SCALE_MAJOR_INCREMENT";
        public const string MENU_LABELS_GANTT_SCALE_UNITS = "MENU_LABELS_GANTT_SCALE_UNITS";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_DAY = "MENU_LABELS_GANTT_SCALE_UNITS_DAY";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_HOUR = "MENU_LABELS_GANTT_SCALE_UNITS_HOUR";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_MILLISECOND = "MENU_LABELS_GANTT_SCALE_UNITS_MILLISECOND";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_MINUTE = "MENU_LABELS_GANTT_SCALE_UNITS_MINUTE";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_MONTH = "MENU_LABELS_GANTT_SCALE_UNITS_MONTH";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_SECOND = "MENU_LABELS_GANTT_SCALE_UNITS_SECOND";
        public const string MENU_LABELS_GANTT_SCALE_UNITS_YEAR = "MENU_LABELS_GANTT_SCALE_UNITS_YEAR";
        public const string MENU_LABELS_GANTT_TODAY_DATE = "MENU_LABELS_GANTT_TODAY_DATE";
        public const string MENU_LABELS_GANTT_USER_DATE = "MENU_LABELS_GANTT_USER_DATE";
        public const string MENU_LABELS_GANTT_USER_DATES_PATTERNS = "MENU_LABELS_GANTT_USER_DATES_PATTERNS";
        public const string MENU_LABELS_HORZ_FIRST_POINT = "MENU_LABELS_HORZ_FIRST_POINT";
        public const string MENU_LABELS_HORZ_TICK_MARK_LABELS = "MENU_LABELS_HORZ_TICK_MARK_LABELS";
        public const string MENU_LABELS_HORZ_TICK_MARK_LABEL_LOCATION = "MENU_LABELS_HORZ_TICK_MARK_LABEL_LOCATION";
        public const string MENU_LABELS_HORZ_TICK_MARK_LABEL_PATTERN = "MENU_LABELS_HORZ_TICK_MARK_LABEL_PATTERN";
        public const string MENU_LABELS_HORZ_TICK_MARK_LABEL_SEPCHAR = "MENU_LABELS_HORZ_TICK_MARK_LABEL_SEPCHAR";
        public const string MENU_LABELS_JOIN_LINE_TO_POINT_LABEL = "MENU_LABELS_JOIN_LINE_TO_POINT_LABEL";
        public const string MENU_LABELS_NUMERIC_LEGEND_LOCATION = "MENU_LABELS_NUMERIC_LEGEND_LOCATION";
        public const string MENU_LABELS_SEGMENT_CATEGORY_LABELS = "MENU_LABELS_SEGMENT_CATEGORY_LABELS";
        public const string MENU_LABELS_SEGMENT_CATEGORY_LABEL_PATTERN = "MENU_LABELS_SEGMENT_CATEGORY_LABEL_PATTERN";
        public const string MENU_LABELS_SEGMENT_REMOVE_ALL_LINES = "MENU_LABELS_SEGMENT_REMOVE_ALL_LINES";
        public const string MENU_LABELS_SEGMENT_UNLINK = "MENU_LABELS_SEGMENT_UNLINK";
        public const string MENU_LABELS_SEGMENT_VALUES_PATTERNS = "MENU_LABELS_SEGMENT_VALUES_PATTERNS";
        public const string MENU_LABELS_SEGMENT_VALUE_AXIS = "MENU_LABELS_SEGMENT_VALUE_AXIS";
        public const string MENU_LABELS_SEGMENT_VALUE_LABELS = "MENU_LABELS_SEGMENT_VALUE_LABELS";
        public const string MENU_LABELS_SEGMENT_VALUE_LABEL_PATTERN = "MENU_LABELS_SEGMENT_VALUE_LABEL_PATTERN";
        public const string MENU_LABELS_SERIES_VALUES_FIRST_UNIT = "MENU_LABELS_SERIES_VALUES_FIRST_UNIT";
        public const string MENU_LABELS_SERIES_VALUES_MAJOR_UNIT = "MENU_LABELS_SERIES_VALUES_MAJOR_UNIT";
        public const string MENU_LABELS_SERIES_VALUES_PATTERN = "MENU_LABELS_SERIES_VALUES_PATTERN";
        public const string MENU_LABELS_SERIES_VALUES_SOLID = "MENU_LABELS_SERIES_VALUES_SOLID";
        public const string MENU_LABELS_SERIES_VALUES_SOLID_AUTO = "MENU_LABELS_SERIES_VALUES_SOLID_AUTO";
        public const string MENU_LABELS_SERIES_VALUES_SOLID_DEGREE = "MENU_LABELS_SERIES_VALUES_SOLID_DEGREE";
        public const string MENU_LABELS_SERIES_VALUES_SOLID_STAIR1 = "MENU_LABELS_SERIES_VALUES_SOLID_STAIR1";
        public const string MENU_LABELS_SERIES_VALUES_SOLID_STAIR2 = "MENU_LABELS_SERIES_VALUES_SOLID_STAIR2";
        public const string MENU_LABELS_SERIES_VALUES_SOLID_VERT = "MENU_LABELS_SERIES_VALUES_SOLID_VERT";
        public const string MENU_LABELS_SERIES_VALUE_PATTERN = "MENU_LABELS_SERIES_VALUE_PATTERN";
        public const string MENU_LABELS_VERT_FIRST_POINT = "MENU_LABELS_VERT_FIRST_POINT";
        public const string MNU_CHART_BACKGROUND = "MNU_CHART_BACKGROUND";
        public const string MNU_CHART_OPAQUE_GRIDLINES = "MNU_CHART_OPAQUE_GRIDLINES";
        public const string MNU_CHART_USE_LINE_STYLES = "MNU_CHART_USE_LINE_STYLES";
        public const string MNU_FORMAT_AXES_DIMENSIONS = "MNU_FORMAT_AXES_DIMENSIONS";
        public const string MNU_FORMAT_AXES_GANTT = "MNU_FORMAT_AXES_GANTT";
        public const string MNU_FORMAT_AXES_HORIZ_AXIS = "MNU_FORMAT_AXES_HORIZ_AXIS";
        public const string MNU_FORMAT_AXES_HORIZ_FIRST_POINT = "MNU_FORMAT_AXES_HORIZ_FIRST_POINT";
        public const string MNU_FORMAT_AXES_HORIZ_TICK_UNITS = "MNU_FORMAT_AXES_HORIZ_TICK_UNITS";
        public const string MNU_FORMAT_AXES_PROPERTIES = "MNU_FORMAT_AXES_PROPERTIES";
        public const string MNU_FORMAT_AXES_SCALE = "MNU_FORMAT_AXES_SCALE";
        public const string MNU_FORMAT_AXES_VERT_AXIS = "MNU_FORMAT_AXES_VERT_AXIS";
        public const string MNU_FORMAT_AXES_VERT_FIRST_POINT = "MNU_FORMAT_AXES_VERT_FIRST_POINT";
        public const string MNU_FORMAT_AXES_VERT_SCALE = "MNU_FORMAT_AXES_VERT_SCALE";
        public const string MNU_FORMAT_AXES_VERT_TICK_UNITS = "MNU_FORMAT_AXES_VERT_TICK_UNITS";
        public const string MNU_FORMAT_BARS_GAP_SIZE = "MNU_FORMAT_BARS_GAP_SIZE";
        public const string MNU_FORMAT_BARS_PROPERTIES = "MNU_FORMAT_BARS_PROPERTIES";
        public const string MNU_FORMAT_BARS_SCALE = "MNU_FORMAT_BARS_SCALE";
        public const string MNU_FORMAT_FOREGROUND_COLORING = "MNU_FORMAT_FOREGROUND_COLORING";
        public const string sMkXmlAttr4AutofitHide = "AutofitHide";
        public const string sMkXmlAttr4EnforceFixedFontFitTest = "EnforceLegendFont";
        public const string sMkXmlAttr4EnforceFontFamily = "FontFamilyIsModified";
        public const string sMkXmlAttr4ExcelMetricsBorder = "SmE3WUlwbyI0bphsWgX";
        public const string sMkXmlAttr4ItemBorder = "SmE3WUlwbyI0bphsWgX";
        public const string sMkXmlAttr4ItemBorderUserdefined = "fRLwMhfKRtzTVW757pr";
        public const string sMkXmlAttr4ItemBorderUserwidth = "EqOqsHioS0YQ2KdGWUL";
        public const string sMkXmlAttr4ItemDisplayIndex = "ItemDisplayIndex";
        public const string sMkXmlAttr4ItemStyle = "Js52006RNADBBm7v8vp";
        public const string sMkXmlAttr4LegendBoldfont = "IsBold";
        public const string sMkXmlAttr4LegendBorder = "HasBorder";
        public const string sMkXmlAttr4LegendBorderStyle = "BorderStyle";
        public const string sMkXmlAttr4LegendCjkvFamily = "CJKVFontFamily";
        public const string sMkXmlAttr4LegendCjkvUseCJKV = "IsCJKVFamilyChanged";
        public const string sMkXmlAttr4LegendDefaultPosition = "BorderStyle";
        public const string sMkXmlAttr4LegendEnabled = "IsVisible";
        public const string sMkXmlAttr4LegendFitTestFixedFont = "FitTestFixedFont";
        public const string sMkXmlAttr4LegendFontFamily = "FontFamily";
        public const string sMkXmlAttr4LegendHideInvisibleItems = "IsInvisible";
        public const string sMkXmlAttr4LegendHorizontalAnchor = "HorizontalAnchor";
        public const string sMkXmlAttr4LegendItalicFont = "IsItalic";
        public const string sMkXmlAttr4LegendItemAutoArrangeGroup = "AutomaticItemPosition";
        public const string sMkXmlAttr4LegendItemAutoArrangeSpacing = "AutomaticItemSpacing";
        public const string sMkXmlAttr4LegendItemKey = "Key";
        public const string sMkXmlAttr4LegendItemPosition = "LegendItemPosition";
        public const string sMkXmlAttr4LegendItemSize = "LegendItemSize";
        public const string sMkXmlAttr4LegendItemVisibility = "LegendItemVisibility";
        public const string sMkXmlAttr4LegendOrder = "LegendItemOrder";
        public const string sMkXmlAttr4LegendPosition = "Location";
        public const string sMkXmlAttr4LegendPositionSmart = "DefaultPosition";
        public const string sMkXmlAttr4LegendSize = "LegendSize";
        public const string sMkXmlAttr4LegendStrikeout = "IsStrikeout";
        public const string sMkXmlAttr4LegendTransparent = "Transparent";
        public const string sMkXmlAttr4LegendUnderlineFont = "IsUnderlined";
        public const string sMkXmlAttr4LegendVerticalAnchor = "VerticalAnchor";
        public const string sMkXmlAttr4LegendsDisplayOrder = "DisplayOrder";
        public const string sMkXmlAttr4LegendsHAlign = "LegendItemsHAlignment";
        public const string sMkXmlAttr4LegendsVAlign = "LegendItemsVAlignment";
        public const string sMkXmlAttr4TrendLineWidth = "v9Yvbr8Rgrfzt30IVnu";
        public const string sMkXmlAttr4userDefinedBorderStyle = "xgYdceTIfjCHsFcAl2S";
        public const string sMkXmlNodeItemColor = "h0OF5dC1UFhbgU83";
        public const string sMkXmlNodeLegend = "Legend";
        public const string sMkXmlNodeLegendItem = "LegendItem";
        public const string sMkXmlNodeLegendTextColor = "Color";
        public const string sPointSeparator = ";";

        // Stages the chart start reports, performance-monitor watches, and the chart XML's top
        // element and chart-type attribute (as GanttChartXmlConverter writes them; the editor
        // looks for ChartType="35").
        public const string WIZARD_STAGE_PREPARE_AND_LINK2_DATA = "Preparing and linking the data";
        public const string WIZARD_STAGE_RECALCULATE = "Recalculating";
        public const string WIZARD_STAGE_STOP_EVENT_COMPLETE = "Complete";
        public const string PerformanceSR_WIZARD_INIT_CHART = "InitChart";
        public const string PerformanceSR_WIZARD_INIT_CHART_DATA = "InitChartData";
        public const string XPATH_LM_CHART = "/*";
        public const string TAG_CHARTTYPE = "ChartType";

        // A start failure whose message names the runtime: the text shown and the runtime's
        // installer under the installation folder.
        public const string SIGN_DOT_NET_FRAMEWORK = ".NET Framework";
        public const string NET_FRAMEWORK_4_5 = "NET_Framework_4_5";
        public const string DOT_NET_FRAMEWORK_INSTALLER_PATH = @"\dotNetFx\setup.exe";

        /// <summary>
        /// Names of the context menus of the chart's elements.
        /// </summary>
        public static class ElementContextMenus
        {
            public const string BarSegment = "BarSegment";
        }
    }
}
