/*
 * Defines string identifiers for commands and controls as public constants grouped by feature:
 * file and help commands, views, Excel links, zoom and margins, formatting of chart parts, several
 * families of annotated lines, labels, legend layout, alignment and spacing, and view filters. The
 * class holds no state and no methods. Each member is a compile-time constant, so C# copies its
 * value into every assembly that references it, and a changed value reaches those callers only
 * after they are rebuilt. Most values begin with "menu". The two combo boxes use "cmb", and a few
 * values use "mn", "mnu_" or "subMenu".
 */
namespace Wizard2004
{
    /// <summary>
    /// Holds only const fields, which are static by language rule and are reached through the type
    /// name, for example MenuItems.CLOSE, never through an instance.
    /// </summary>
    public class MenuItems
    {
        /// <summary>
        /// Refer to these constants instead of retyping the strings, so that each value is edited
        /// in one place only.
        /// </summary>
        public const string CLOSE = "menuClose";

        /// <summary>
        /// Values are case-sensitive: a Dictionary with the default comparer, like the one
        /// UIToolItemsCollection builds, treats "menuUndo" and "menuundo" as two different keys.
        /// </summary>
        public const string UNDO = "menuUndo";
        public const string REDO = "menuRedo";

        /// <summary>
        /// The constant CONTENT holds "menuContents" with a plural the name lacks, so when tracing
        /// an identifier, search by its value as well as by its constant name.
        /// </summary>
        public const string HELP = "menuHelp";
        public const string ABOUT = "menuAbout";
        public const string REGISTER = "menuRegister";
        public const string CONTENT = "menuContents";

        /// <summary>
        /// In the view group the values reword the constant names, e.g. VIEW_LABEL_MANAGER is
        /// "menuLabelManager", without "View".
        /// </summary>
        public const string CHANGE_CHART_TYPE = "menuChangeChart";
        public const string VIEW_LABEL_MANAGER = "menuLabelManager";
        public const string VIEW_SPREADSHEET = "menuViewSpreadsheet";

        /// <summary>
        /// Three default-view identifiers, for data, format and all, share the "menuDefault"
        /// prefix.
        /// </summary>
        public const string DEFAULT_DATA_VIEW = "menuDefaultDataView";
        public const string DEFAULT_FORMAT_VIEW = "menuDefaultFormatView";
        public const string DEFAULT_VIEW_ALL = "menuDefaultViewAll";

        /// <summary>
        /// The value is "menuSaveClose", without the "And" of the constant name.
        /// </summary>
        public const string SAVE_AND_CLOSE = "menuSaveClose";

        public const string SPELL_CHECK = "menuSpellCheck";

        /// <summary>
        /// Uses the "cmb" prefix rather than "menu", as ZOOM_FACTOR_COMBO does further down; these
        /// are the only two "cmb" values in the class.
        /// </summary>
        public const string LANGUAGE_COMBO = "cmbLanguage";

        /// <summary>
        /// Four Excel link identifiers, for create, remove, refresh and open the linked file, each
        /// with "Excel" in its value.
        /// </summary>
        public const string LINK_TO_EXCEL = "menuLinkToExcel";
        public const string REMOVE_EXCEL_LINK = "menuRemoveExcelLink";
        public const string REFRESH_EXCEL_LINK = "menuRefreshExcelLink";
        public const string OPEN_LINKED_EXCEL_FILE = "menuOpenLinkedExcelFile";

        public const string CHART_PROPERTIES = "menuChartProperties";
        /// <summary>
        /// The value is singular, "menuAutoRecalcFitTest", so a text search for the plural constant
        /// name will not find it by value.
        /// </summary>
        public const string AUTO_RECALC_FIT_TESTS = "menuAutoRecalcFitTest";
        public const string BEST_FIT_FONT = "menuBestFitFont";

        public const string ZOOM_IN = "menuZoomIn";
        public const string ZOOM_OUT = "menuZoomOut";
        public const string MARGINS = "menuMargins";

        /// <summary>
        /// The value is MARGINS's value with "2" appended, so the two identifiers share a base name
        /// yet never compare equal.
        /// </summary>
        public const string MARGINS_CONTEXT = "menuMargins2";

        public const string ZOOM_FACTOR_COMBO = "cmbZoomFactor";
        /// <summary>
        /// RESET_MARGINS_NARROW appends "Narrow" to RESET_MARGINS's value.
        /// </summary>
        public const string RESET_MARGINS = "menuResetMargins";
        public const string RESET_MARGINS_NARROW = "menuResetMarginsNarrow";
        /* Line changes */
        public const string USE_LINE_STYLES = "menuUseLineStyles";
        /* Chart Background */
        public const string USE_CHART_BACKGROUND = "menuUseBackground";
        public const string CHART_TRANSPARENT_BACKGROUND = "menuTransparentBacground";
        /* FORMAT Items */
        public const string FORMAT_CHART = "menuFormatChart";
        /// <summary>
        /// Format identifiers for chart parts, mostly "menuFormat" followed by the part name.
        /// </summary>
        public const string FORMAT_BARS = "menuFormatBars";
        public const string FORMAT_SERIES = "menuFormatSeries";
        public const string FORMAT_AXES = "menuFormatAxes";
        public const string FORMAT_LEGEND = "menuFormatLegend";
        /// <summary>
        /// Differs from FORMAT_LEGEND only by the "Popup" suffix. The same suffix pairs up values
        /// for average lines and legend item keys, and FORMAT_GROWTH_LINES also ends in "Popup".
        /// </summary>
        public const string FORMAT_LEGEND_POPUP = "menuFormatLegendPopup";
        public const string FORMAT_NUMBERS = "menuFormatNumbers";
        public const string FORMAT_MILESTONES = "menuFormatMilestones";
        public const string FORMAT_HEADERS = "menuFormatHeaders";
        public const string FORMAT_TASKS = "menuFormatTasks";
        public const string FORMAT_TIMESEGMENTS = "menuFormatTimeSegments";
        /// <summary>
        /// Breaks the "menuFormat" pattern: the value starts "menuBarsFormat".
        /// </summary>
        public const string FORMAT_BARS_TOTALS = "menuBarsFormatTotalsShow";
        /* FORMAT growth lines */
        public const string FORMAT_GROWTH_LINES = "menuFormatGrowthLinesPopup";
        /// <summary>
        /// FORMAT_GROWTH_LINES above ends in "Popup" and this singular form does not, so the plural
        /// and singular names map to unrelated values.
        /// </summary>
        public const string FORMAT_GROWTH_LINE = "menuFormatGrowthLine";
        public const string RESTORE_GROWTH_LINE = "menuGrowthLineRestore";
        public const string CHANGE_DIRECTION_GROWTH_LINE = "menuGrowthLineChangeDirection";  //ex: Line Type 'Arrow 2'
        public const string REMOVE_GROWTH_LINE = "menuGrowthLineRemove";
        public const string REMOVE_ALL_GROWTH_LINES = "menuGrowthLineRemoveAll";
        public const string RESTORE_ALL_GROWTH_LINES = "menuGrowthLineRestoreAll";
        public const string INSERT_GROWTH_LINE = "menuGrowthLineInsert";
        public const string INSERT_CUSTOM_GROWTH_LINE = "menuGrowthLineInsertCustom";
        /// <summary>
        /// These three values abbreviate growth as "Grwth", unlike the other growth-line values,
        /// which spell out "GrowthLine".
        /// </summary>
        public const string SHOW_GROWTH_TITLE_AND_VALUE = "menuShowGrwthLineTitleAndValue";
        public const string SHOW_GROWTH_LINE_VALUE = "menuShowGrwthLineValue";
        public const string SHOW_GROWTH_LINE_TITLE = "menuShowGrwthLineTitle";
        public const string CHANGE_GROWTH_LINE_CALCULATION = "menuGrowthLineCAGR";  //Menu when right click then format
        public const string FORMAT_NUMBERS_GROWH_LINE = "menuFormatNumbersGrwLines";    // Format growth lines ... - {CAGR} format number...
        /// <summary>
        /// Six display options come from two choices: number, percent or both, each with or without
        /// the title. For example, the NUMBER_AND_PERCENT_NO_TITLE value appends "NoTitle" to the
        /// NUMBER_AND_PERCENT value. The bar comparison and segment comparison groups repeat this
        /// scheme.
        /// </summary>
        public const string SHOW_GROWTH_LINE_NUMBER_ONLY = "menuGrowthLineShowNumber";
        public const string SHOW_GROWTH_LINE_PERCENT_ONLY = "menuGrowthLineShowPercent";
        public const string SHOW_GROWTH_LINE_NUMBER_AND_PERCENT = "menuGrowthLineShowNumberAndPercent";
        public const string SHOW_GROWTH_LINE_NUMBER_ONLY_NO_TITLE = "menuGrowthLineShowNumberNoTitle";
        public const string SHOW_GROWTH_LINE_PERCENT_ONLY_NO_TITLE = "menuGrowthLineShowPercentNoTitle";
        public const string SHOW_GROWTH_LINE_NUMBER_AND_PERCENT_NO_TITLE = "menuGrowthLineShowNumberAndPercentNoTitle";
        /* FORMAT Average lines */
        public const string SHOW_LINE_TITLE_AND_VALUE = "menuLineShowTitleAndValue";
        public const string SHOW_LINE_LINE_VALUE = "menuLineShowValueOnly";
        public const string SHOW_LINE_LINE_TITLE = "menuLineShowTitleOnly";
        /// <summary>
        /// Here names and values do not line up: SHOW_LINE_NUMBER_ONLY is
        /// "menuLineShowNumberTitleAndValue", and the NO_TITLE variants end in "ValueOnly" instead
        /// of "NoTitle".
        /// </summary>
        public const string SHOW_LINE_NUMBER_ONLY = "menuLineShowNumberTitleAndValue";
        public const string SHOW_LINE_PERCENT_ONLY = "menuLineShowPercentTitleAndValue";
        public const string SHOW_LINE_NUMBER_AND_PERCENT = "menuLineShowNumberAndPercentTitleAndValue";
        public const string SHOW_LINE_NUMBER_ONLY_NO_TITLE = "menuLineShowNumberValueOnly";
        public const string SHOW_LINE_PERCENT_ONLY_NO_TITLE = "menuLineShowPercentValueOnly";
        public const string SHOW_LINE_NUMBER_AND_PERCENT_NO_TITLE = "menuLineShowNumberAndPercentValueOnly";
        /// <summary>
        /// Remove, remove-all and edit identifiers for average lines; the remove-all value keeps
        /// the singular "Line".
        /// </summary>
        public const string REMOVE_AVERAGE_LINE = "menuRemoveAverageLine";
        public const string REMOVE_ALL_AVERAGE_LINE = "menuRemoveAllAverageLine";
        public const string EDIT_AVERAGE_LINE = "menuEditAverageLine";

        public const string FORMAT_AVERAGELINE = "menuFormatAverageLines";
        public const string FORMAT_AVERAGELINE_POPUP = "menuFormatAverageLinesPopup";
        /// <summary>
        /// INSERT_AVERAGE_LINE_AT is "menuAverageLineInsert", the MAINFORM variant is
        /// "menuInsertAverageLineAt", and INSERT_AVERAGE_LINE is a third, different value.
        /// </summary>
        public const string INSERT_AVERAGE_LINE_AT = "menuAverageLineInsert";
        public const string INSERT_AVERAGE_LINE_AT_MAINFORM = "menuInsertAverageLineAt";
        public const string INSERT_AVERAGE_LINE = "menuInsertAverageLine";
        public const string RESTORE_AVERAGE_LINE = "menuRestoreAverageLine";
        public const string RESTORE_ALL_AVERAGE_LINE = "menuRestoreAllAverageLine";
        /// <summary>
        /// These three values contain no "Line", so they stay distinct from
        /// SHOW_LINE_TITLE_AND_VALUE and its siblings, e.g. "menuShowValue" against
        /// "menuLineShowValueOnly".
        /// </summary>
        public const string SHOW_TITLE_AND_VALUE = "menuShowTitleAndValue";
        public const string SHOW_LINE_VALUE = "menuShowValue";
        public const string SHOW_LINE_TITLE = "menuShowTitle";
        public const string SET_AS_COMPUTED_AVERAGE_LINE = "menuAverageLineComputedAverage";
        public const string FORMAT_NUMBERS_AVERAGE_LINE = "menuFormatNumbersAverageLines";
        /* FORMAT Vertical lines */
        public const string INSERT_VERTICAL_LINE = "menuVerticalLineInsert";
        /// <summary>
        /// The vertical line identifiers cover insert, edit and format. Restore and remove each
        /// come in a single-line and an all-lines form.
        /// </summary>
        public const string RESTORE_ALL_VERTICAL_LINE = "menuRestoreAllVerticalLines";
        public const string RESTORE_VERTICAL_LINE = "menuRestoreVerticalLine";
        public const string REMOVE_ALL_VERTICAL_LINE = "menuRemoveAllVerticalLine";
        public const string FORMAT_VERTICAL_LINE = "menuFormatVerticalLines";
        public const string EDIT_VERTICAL_LINE = "menuEditVerticalLine";
        public const string REMOVE_VERTICAL_LINE = "menuRemoveVerticalLine";
        /* FORMAT Bar Comparison lines */
        public const string REMOVE_BCLINE = "menuRemovebcLine";
        public const string CHANGE_DIRECTION_BCLINE = "menubcLineChangeDirection";  //ex: Line Type 'UP/DOWN/BIDIRECTIONAL'
        public const string FORMAT_BCLINE = "menuFormatbcLine";
        public const string RESTORE_BCLINE = "menuRestorebcLine";
        /// <summary>
        /// There are three insert identifiers for bar comparison lines: this generic one, one with
        /// the "mn" prefix named for the ribbon, and one named for the chart menu. The segment
        /// group mirrors these.
        /// </summary>
        public const string INSERT_BCLINE = "menuBCLineInsert";
        public const string INSERT_BCLINE_FROM_RIBBON = "mnBCLines";
        public const string INSERT_BCLINE_FROM_CHARTMENU = "menuBCLineInsertChartMenu";
        public const string INSERT_CUSTOM_BCLINE = "menuBCLineInsertCustom";
        public const string REMOVE_ALL_BCLINE = "menuBCLineRemoveAll";
        public const string RESTORE_ALL_BCLINE = "menuBCLineRestoreAll";
        public const string SHOW_BCLINE_TITLE_AND_VALUE = "menuShowBCLineTitleAndValue";
        public const string SHOW_BCLINE_VALUE = "menuShowBCLineValue";
        public const string SHOW_BCLINE_TITLE = "menuShowBCLineTitle";
        public const string CHANGE_NUMBER_PCNT = "menuBCNumPcnt";  //Menu when right click then format
        public const string FORMAT_BAR_COMPARISON_LINES = "menuFormatBCLines";    // Format bar comparison lines ... - {BCLINE} format number...
        public const string FORMAT_NUMBERS_BAR_COMPARISON_LINE = "menuFormatNumbersBCLines";    // Format bar comparison lines ... - {BCLINE} format number...
        public const string SHOW_BCLINE_NUMBER_ONLY = "menuBCLineShowNumber";
        public const string SHOW_BCLINE_PERCENT_ONLY = "menuBCLineShowPercent";
        public const string SHOW_BCLINE_NUMBER_AND_PERCENT = "menuBCLineShowNumberAndPercent";
        public const string SHOW_BCLINE_NUMBER_ONLY_NO_TITLE = "menuBCLineShowNumberNoTitle";
        public const string SHOW_BCLINE_PERCENT_ONLY_NO_TITLE = "menuBCLineShowPercentNoTitle";
        public const string SHOW_BCLINE_NUMBER_AND_PERCENT_NO_TITLE = "menuBCLineShowNumberAndPercentNoTitle";
        /* FORMAT Segment Compariaon lines*/
        public const string REMOVE_SGMT_LINE = "menuRemoveSgmtLine";
        public const string CHANGE_DIRECTION_SGMT_LINE = "menuSgmtLineChangeDirection";  //ex: Line Type 'UP/DOWN/BIDIRECTIONAL'
        /// <summary>
        /// Segment lines have two change-direction identifiers, with "Sgmt" and "SgmtC" in their
        /// values.
        /// </summary>
        public const string CHANGE_DIRECTION_SGMTC_LINE = "menuSgmtCLineChangeDirection";  //ex: Line Type 'UP/DOWN/BIDIRECTIONAL'
        public const string FORMAT_SGMT_LINE = "menuFormatSgmtLine";
        public const string RESTORE_SGMT_LINE = "menuRestoreSgmtLine";
        public const string INSERT_SGMT_LINE = "menuSgmtLineInsert";
        /// <summary>
        /// Like INSERT_BCLINE_FROM_RIBBON, this uses the short "mn" prefix instead of "menu".
        /// </summary>
        public const string INSERT_SGMT_LINE_FROM_RIBBON = "mnSgmtLines";
        public const string INSERT_SGMT_LINE_FROM_CHARTMENU = "menuSgmtLineInsertChartMenu";
        public const string REMOVE_ALL_SGMT_LINE = "menuSgmtLineRemoveAll";
        public const string RESTORE_ALL_SGMT_LINE = "menuSgmtLineRestoreAll";
        public const string SHOW_SGMT_LINE_TITLE_AND_VALUE = "menuShowSgmtLineTitleAndValue";
        public const string SHOW_SGMT_LINE_VALUE = "menuShowSgmtLineValue";
        public const string SHOW_SGMT_LINE_TITLE = "menuShowSgmtLineTitle";
        public const string CHANGE_SGMT_LINE_NUMBER_PCNT = "menuSgmtNumPcnt";  //Menu when right click then format
        public const string FORMAT_SGMT_COMPARISON_LINES = "menuFormatSgmtLines";
        public const string SHOW_SGMT_LINE_NUMBER_ONLY = "menuSgmtLineShowNumber";
        public const string SHOW_SGMT_LINE_PERCENT_ONLY = "menuSgmtLineShowPercent";
        public const string SHOW_SGMT_LINE_NUMBER_AND_PERCENT = "menuSgmtLineShowNumberAndPercent";
        public const string SHOW_SGMT_LINE_NUMBER_ONLY_NO_TITLE = "menuSgmtLineShowNumberNoTitle";
        public const string SHOW_SGMT_LINE_PERCENT_ONLY_NO_TITLE = "menuSgmtLineShowPercentNoTitle";
        public const string SHOW_SGMT_LINE_NUMBER_AND_PERCENT_NO_TITLE = "menuSgmtLineShowNumberAndPercentNoTitle";
        /* FORMAT Style lines */
        public const string CHART_STYLE_MULTI_COLOR = "menuChartStyleMultiColor";
        /// <summary>
        /// The multi-color style has one menu identifier and two "subMenu" identifiers; the second
        /// ends in "_DefaultMultiColor".
        /// </summary>
        public const string CHART_STYLE_MULTI_COLOR_SUBMENU = "subMenuChartStyleMultiColor";
        public const string CHART_STYLE_MULTI_COLOR_SUBMENU_DEFAULT = "subMenuColorStyle_DefaultMultiColor";
        public const string CHART_STYLE_BW = "menuChartStyleBlackAndWhite";
        public const string CHART_STYLE_NO_SHADING = "menuChartStyleNoShading";
        /* FORMAT Labels */
        public const string EDIT_DATA_VALUE = "menuEditDataValue";
        /// <summary>
        /// Segment label values reword their names, e.g. SEGMENT_VALUES is "menuShowValues" and
        /// SEGMENT_VALUES_SERIES_NAME is "menuShowSeriesText".
        /// </summary>
        public const string SEGMENT_TEXT = "menuShowSegmentText";
        public const string SEGMENT_VALUES = "menuShowValues";
        public const string SEGMENT_VALUES_AND_TEXT = "menuShowValueAndText";
        public const string SEGMENT_VALUES_SERIES_NAME = "menuShowSeriesText";
        public const string SEGMENT_VALUE_ONLY = "menuShowValueOnly";
        public const string SEGMENT_PERCENT_ONLY = "menuShowPercentOnly";
        public const string SEGMENT_VALUE_AND_PERCENT = "menuShowValueAndPercent";
        public const string LINE_SEGMENT_VALUES = "menuShowLineSegmentValues";
        public const string NET_LINE_SEGMENT_VALUES = "menuIncludeNetLineValues";

        /// <summary>
        /// The NO_NAME variants drop "Show" from their values.
        /// </summary>
        public const string SEGMENT_VALUE_ONLY_NO_NAME = "menuNumberOnly";
        public const string SEGMENT_PERCENT_ONLY_NO_NAME = "menuPercentOnly";
        public const string SEGMENT_VALUE_AND_PERCENT_NO_NAME = "menuNumberAndPercent";

        public const string BAR_LABELS = "menuShowLabelsBars";
        public const string LABEL_SHOW_ALL = "menuLabelsShowAll";
        public const string LABEL_HIDE_ALL = "menuLabelsHideAll";
        public const string LABEL_SHOW_LEGEND = "menuShowLegend";

        /// <summary>
        /// These two identifiers limit labels to the first or to the last bar, as their values
        /// read.
        /// </summary>
        public const string LABEL_SHOW_FBO = "menuLabelsShowFirstBarOnly";
        public const string LABEL_SHOW_LBO = "menuLabelsShowLastBarOnly";

        public const string LABEL_GANTT_SHOW_ALL = "menuShowGanttAll";
        public const string LABEL_GANTT_HIDE_ALL = "menuHideGanttAll";

        /// <summary>
        /// The CONTEXT_TL_* and CONTEXT_MS_* groups below have different values for related
        /// options, e.g. "menuShowTLStartDate" against "menuTimelineStartDate".
        /// </summary>
        public const string LABEL_TL_END_DATE = "menuShowTLEndDate";
        public const string LABEL_TL_START_DATE = "menuShowTLStartDate";
        public const string LABEL_TL_DURATION = "menuShowTLDuration";
        public const string LABEL_TL_CUSTOM = "menuShowTLCustomLabel";

        public const string LABEL_MS_CUSTOM = "menuShowMSCustomLabel";
        public const string LABEL_MS_DATE = "menuShowMSDate";

        public const string CONTEXT_TL_START_DATE = "menuTimelineStartDate";
        public const string CONTEXT_TL_END_DATE = "menuTimelineEndDate";
        public const string CONTEXT_TL_DURATION = "menuTimelineDuration";
        /// <summary>
        /// CONTEXT_TL_CUSTOM and CONTEXT_MS_CUSTOM say "FreeForm" in their values instead of
        /// "Custom".
        /// </summary>
        public const string CONTEXT_TL_CUSTOM = "menuTimelineFreeForm";
        public const string CONTEXT_TL_EDIT_DATA = "menuTimelineEditData";
        public const string CONTEXT_TL_STYLE = "menuTimelineStyle";

        public const string CONTEXT_MS_DATE = "menuMilestoneDate";
        public const string CONTEXT_MS_CUSTOM = "menuMilestoneFreeForm";
        public const string CONTEXT_MS_EDIT_DATA = "menuMilestoneEditValue";
        public const string CONTEXT_MS_STYLE = "menuMilestoneStyle";

        public const string CONTEXT_DL_STYLE = "menuDateLineStyle";
        public const string LABEL_SHOW_ALL_OUTSIDE = "menuLabelsShowOutside";
        public const string LABEL_BAR_LABELS = "menuBarLabels";

        /// <summary>
        /// The three debug identifiers use the "mnu_" prefix; DEBUG_SAVE_TEMPLATE's value is
        /// "mnu_CreateTemplate".
        /// </summary>
        public const string DEBUG = "mnu_Debug";
        public const string DEBUG_SAVE_TEMPLATE = "mnu_CreateTemplate";
        public const string DEBUG_COMPARE_TO_TEMPLAE = "mnu_Compare";


        /* FORMAT Style Item */
        public const string SEGMENT_STYLE = "menuSegmentStyle";
        public const string SERIES_STYLE = "menuSeriesStyle";
        public const string SELECT_LABEL = "menuSelectLabel";

        /// <summary>
        /// Word order varies across the segment link values: SEGMENTLINKS_REMOVE ends in "Remove",
        /// while REMOVEALL puts "RemoveAll" before "SegmentLinks".
        /// </summary>
        public const string SEGMENTLINKS_ACTIVATE = "menuActivateSegmentLinkMode";
        public const string SEGMENTLINKS_RESET = "menuResetSegmentLink";
        public const string SEGMENTLINKS_REMOVEALL = "menuRemoveAllSegmentLinks";
        public const string SEGMENTLINKS_REMOVE = "menuSegmentLinksRemove";
        public const string LINK_SERIES_COMPARISON_LINES = "menuLinkSeriesComparisonLines";

        public const string LEGEND_RESET = "menuLegendReset";
        public const string LEGEND_FONT = "menuLegendFont";
        public const string LEGENDITEM_VISIBLE = "menuLegendItemVisible";
        public const string LEGENDITEM_STYLE = "menuFormatLegendItemKey";
        /// <summary>
        /// Eight alignment identifiers: the first seven share the "menuLegendAlign" prefix, and
        /// EQUALSPREAD is "menuLegendEqualSpread".
        /// </summary>
        public const string LEGENDALIGNMENTN_LEFT = "menuLegendAlignLeft";
        public const string LEGENDALIGNMENTN_MIDDLE = "menuLegendAlignMiddle";
        public const string LEGENDALIGNMENTN_RIGHT = "menuLegendAlignRight";
        public const string LEGENDALIGNMENTN_JUSTIFY = "menuLegendAlignJustfify";
        public const string LEGENDALIGNMENTN_TOP = "menuLegendAlignTop";
        public const string LEGENDALIGNMENTN_CENTER = "menuLegendAlignCenter";
        public const string LEGENDALIGNMENTN_BOTTOM = "menuLegendAlignBottom";
        public const string LEGENDALIGNMENTN_EQUALSPREAD = "menuLegendEqualSpread";

        /// <summary>
        /// Display order by row or by column, then legend position identifiers running from top to
        /// upper right.
        /// </summary>
        public const string LEGENDDISPLAYORDER_BYROW = "menuLegendByRow";
        public const string LEGENDDISPLAYORDER_BYCOLUMN = "menuLegendByColumn";
        public const string LEGEND_TOP = "menuLegendTop";
        public const string LEGEND_BOTTOM = "menuLegendBottom";
        public const string LEGEND_LEFT = "menuLegendLeft";
        public const string LEGEND_RIGHT = "menuLegendRight";
        public const string LEGEND_ALIGN_TO_CAGR = "menuLegendAlignToCAGR";
        public const string LEGEND_SPREAD_RIGHT = "menuLegendSpreadRight";
        public const string LEGEND_LOWER_LEFT = "menuLegendLowerLeft";
        public const string LEGEND_LOWER_RIGHT = "menuLegendLowerRight";
        public const string LEGEND_UPPER_RIGHT = "menuLegendUpperRight";
        /// <summary>
        /// The value is LEGENDITEM_STYLE's value with "Popup" appended.
        /// </summary>
        public const string LEGENDITEM_STYLE_POPUP = "menuFormatLegendItemKeyPopup";


        public const string DATASET_STYLE = "menuDataSetStyle";
        public const string REGRESSIONLINE_VISIBLE = "menuRegressionLineVisible";
        public const string REGRESSIONLINE_STYLE = "menuRegressionLineStyle";

        /// <summary>
        /// In the annotation group, SHOW_ANNOTATION_LINE is "menuAnnotateLabel" and the AS_DROP
        /// variant appends "AsDrop".
        /// </summary>
        public const string SHOW_ANNOTATION_LINE = "menuAnnotateLabel";
        public const string SHOW_ANNOTATION_LINE_AS_DROP = "menuAnnotateLabelAsDrop";
        public const string INC_ANNOTATION = "menuIncAnnotation";
        public const string DEC_ANNOTATION = "menuDecAnnotation";
        public const string SMART_ANNOTATE = "menuSmartAnnotate";
        public const string SHOW_HIDE_ANNOTATION_LINE = "menuShowHideAnnotation";

        /// <summary>
        /// The value "menuAlign" is a prefix of the six ALIGN_* values that follow, e.g.
        /// "menuAlignLefts". The legend alignment values start with "menuLegendAlign" and do not
        /// share it.
        /// </summary>
        public const string ALIGN_SUBMENU = "menuAlign";
        public const string ALIGN_LEFTS = "menuAlignLefts";
        public const string ALIGN_RIGHTS = "menuAlignRights";
        public const string ALIGN_CENTERS = "menuAlignCenters";
        public const string ALIGN_BOTTOMS = "menuAlignBottoms";
        public const string ALIGN_MIDDLES = "menuAlignMiddles";
        public const string ALIGN_TOPS = "menuAlignTops";

        /// <summary>
        /// The value "menuSpacing" is not a prefix of SPACE_HORIZ or SPACE_VERT, which begin with
        /// "menuSpace".
        /// </summary>
        public const string SPACE_SUBMENU = "menuSpacing";
        public const string SPACE_HORIZ = "menuSpaceHorizontal";
        public const string SPACE_VERT = "menuSpaceVertical";

        /// <summary>
        /// Each view filter value is "menuShow" plus a filter word. VIEW_ALL's "menuShowAll"
        /// differs from LABEL_SHOW_ALL's "menuLabelsShowAll".
        /// </summary>
        public const string VIEW_ALL = "menuShowAll";
        public const string VIEW_PLACED = "menuShowPlaced";
        public const string VIEW_UNPLACED = "menuShowUnplaced";
        public const string VIEW_SMARTPLACED = "menuShowSmartPlaced";
        public const string VIEW_ANNOTATED = "menuShowAnnotated";
        public const string VIEW_IN_OTHER = "menuShowInOther";
        public const string VIEW_MANUAL = "menuShowManual";
        public const string VIEW_EDITED = "menuShowEdited";
        public const string VIEW_HIDDEN = "menuShowHidden";
        public const string VIEW_RESIZED = "menuShowResized";
    }
}
