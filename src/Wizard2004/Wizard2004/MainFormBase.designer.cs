namespace Wizard2004
{
    public partial class MainFormBase
    {
        /// <summary>
        /// Copy the relevant button items from the MainForm to the object on the DesignContainer.
        /// </summary>
        public void InitBarButtonItems(ChartFormBBS frm)
        {
            //
            // menuAbout
            // 
            menuAbout = frm.menuAbout;

            // 
            // ChartFormBBS.menuAxisColor
            // 
            menuAxisColor = frm.menuAxisColor;

            // 
            //barLineWidth1
            // 
            menuAxisLineWidth = frm.menuAxisLineWidth;

            // 
            // barSubItem1
            // 
            subMenuChartStyleMultiColor = frm.subMenuChartStyleMultiColor;

            // 
            // ChartFormBBS.menuToggleRefBubbleLabel
            // 
            menuToggleRefBubbleLabel = frm.menuToggleRefBubbleLabel;

            // 
            // ChartFormBBS.pMenuLabel
            // 
            pMenuLabel = frm.pMenuLabel;

            // 
            // ChartFormBBS.pMenuGrwLine
            // 
            pMenuGrwLine = frm.pMenuGrwLine;

            // 
            // ChartFormBBS.pMenuRefBubble
            // 
            pMenuRefBubble = frm.pMenuRefBubble;

            // 
            // ChartFormBBS.grSegmentStyle
            // 
            grSegmentStyle = frm.grSegmentStyle;

            // 
            // ChartFormBBS.grSeriesStyle
            // 
            grSeriesStyle = frm.grSeriesStyle;

            // 
            // ChartFormBBS.barTxtSegment
            // 
            barTxtSegment = frm.barTxtSegment;

            // 
            // ChartFormBBS.barTxtSeries
            // 
            barTxtSeries = frm.barTxtSeries;

            // 
            // ChartFormBBS.grLegendItemStyle
            // 
            grLegendItemStyle = frm.grLegendItemStyle;

            // 
            // ChartFormBBS.grLegendItemStyleScatter
            // 
            grLegendItemStyleScatter = frm.grLegendItemStyleScatter;

            // 
            // ChartFormBBS.grLegendItemStyleLine
            // 
            grLegendItemStyleLine = frm.grLegendItemStyleLine;

            // 
            // ChartFormBBS.groupAlignH
            // 
            groupAlignH = frm.grAlignH;

            // 
            // ChartFormBBS.groupAlignV
            // 
            groupAlignV = frm.grAlignV;

            // 
            // ChartFormBBS.menuFormatNumbers
            // 
            menuFormatNumbers = frm.menuFormatNumbers;
            // 
            // ChartFormBBS.menuGrowthLineRestore
            // 
            menuGrowthLineRestore = frm.menuGrowthLineRestore;

            // 
            // ChartFormBBS.menuFormatGrowthLine
            // 
            menuFormatGrowthLine = frm.menuFormatGrowthLine;

            // 
            // ChartFormBBS.menuGrowthLineRemove
            // 
            menuGrowthLineRemove = frm.menuGrowthLineRemove;

            // 
            // ChartFormBBS.menuFormatGrowthLinesPopup
            // 
            menuFormatGrowthLinesPopup = frm.menuFormatGrowthLinesPopup;

            // 
            // ChartFormBBS.rteGrowthLineTitle
            // 
            rteGrowthLineTitle = frm.rteGrowthLineTitle;

            // 
            // ChartFormBBS.menuGrowthLineTitle
            // 
            menuGrowthLineTitle = frm.menuGrowthLineTitle;

            // 
            // ChartFormBBS.menuGrowthLineCAGR
            // 
            menuGrowthLineCAGR = frm.menuGrowthLineCAGR;

            // 
            // ChartFormBBS.menuEditAverageLine
            // 
            menuEditAverageLine = frm.menuEditAverageLine;

            // 
            // ChartFormBBS.menuRemoveAverageLine
            // 
            menuAverageLineRemove = frm.menuRemoveAverageLine;

            // 
            // ChartFormBBS.menuFormatAverageLinesPopup
            // 
            menuFormatAverageLinesPopup = frm.menuFormatAverageLinesPopup;

            // 
            // ChartFormBBS.pMenuAverageLine
            // 
            pMenuAverageLine = frm.pMenuAverageLine;

            // 
            // ChartFormBBS.pMenuVerticalLine
            // 
            pMenuVerticalLine = frm.pMenuVerticalLine;

            // 
            // ChartFormBBS.menuAverageLineStyle
            // 
            menuAverageLineStyle = frm.menuAverageLineStyle;

            // 
            // ChartFormBBS.menuAverageLineColor
            // 
            menuAverageLineColor = frm.menuAverageLineColor;

            // 
            // ChartFormBBS.menuAverageLineWidth
            // 
            menuAverageLineWidth = frm.menuAverageLineWidth;

            // 
            // ChartFormBBS.menuAverageLineInsert
            // 
            menuAverageLineInsert = frm.menuAverageLineInsert;

            // 
            // ChartFormBBS.menuRestoreAverageLine
            // 
            menuRestoreAverageLine = frm.menuRestoreAverageLine;

            // 
            // ChartFormBBS.menuShowTitleAndValue
            // 
            menuShowTitleAndValue = frm.menuShowTitleAndValue;

            // 
            // ChartFormBBS.menuShowValue
            // 
            menuShowValue = frm.menuShowValue;

            // 
            // ChartFormBBS.menuShowTitle
            // 
            menuShowTitle = frm.menuShowTitle;

            // 
            // ChartFormBBS.menuAverageLineComputedAverage
            // 
            menuAverageLineComputedAverage = frm.menuAverageLineComputedAverage;

            // 
            // ChartFormBBS.rteLineTitle
            // 
            rteLineTitle = frm.rteLineTitle;

            // 
            // ChartFormBBS.menuAvrgLineTitle
            // 
            menuAvrgLineTitle = frm.menuAvrgLineTitle;

            // 
            // ChartFormBBS.pMenuLegendLabel
            // 
            pMenuLegendLabel = frm.pMenuLegendLabel;

            // 
            // ChartFormBBS.pMenuBarComparisonLine
            // 
            pMenuBarComparisonLine = frm.pMenuBarComparisonLine;

            // 
            // ChartFormBBS.menuRemovebcLine
            // 
            menuRemovebcLine = frm.menuRemovebcLine;

            // 
            // ChartFormBBS.menuFormatbcLine
            // 
            menuFormatbcLine = frm.menuFormatbcLine;

            // 
            // ChartFormBBS.menuRestorebcLine
            // 
            menuRestorebcLine = frm.menuRestorebcLine;

            // 
            // ChartFormBBS.mnBCLines
            // 
            mnBCLines = frm.mnBCLines;

            // 
            // ChartFormBBS.menuBCLineColor
            // 
            menuBCLineColor = frm.menuBCLineColor;

            // 
            // ChartFormBBS.menuBCLineStyle
            // 
            menuBCLineStyle = frm.menuBCLineStyle;

            // 
            // ChartFormBBS.menuBCLineWidth
            // 
            menuBCLineWidth = frm.menuBCLineWidth;

            // 
            // ChartFormBBS.menuBCMarkerWeight
            // 
            menuBCMarkerWeight = frm.menuBCMarkerWeight;

            // 
            // ChartFormBBS.menuBCNumPcnt
            // 
            menuBCNumPcnt = frm.menuBCNumPcnt;

            // 
            // ChartFormBBS.rteBCLineTitle
            // 
            rteBCLineTitle = frm.rteBCLineTitle;

            // 
            // ChartFormBBS.menuBCLineTitle
            // 
            menuBCLineTitle = frm.menuBCLineTitle;

            // 
            // ChartFormBBS.menuFormatBCLines
            // 
            menuFormatBCLines = frm.menuFormatBCLines;

            // 
            // ChartFormBBS.menuBCLineInsertChartMenu
            // 
            menuBCLineInsertChartMenu = frm.menuBCLineInsertChartMenu;

            // 
            // ChartFormBBS.pMenuSegmentComparisonLine
            // 
            pMenuSegmentComparisonLine = frm.pMenuSegmentComparisonLine;

            // 
            // ChartFormBBS.submenuSgmtLineLabelDisplay
            // 
            submenuSgmtLineLabelDisplay = frm.submenuSgmtLineLabelDisplay;

            // 
            // ChartFormBBS.submenuSgmtLineLabelDisplayNoTitle
            // 
            submenuSgmtLineLabelDisplayNoTitle = frm.submenuSgmtLineLabelDisplayNoTitle;

            // 
            // ChartFormBBS.menuRestoreSgmtLine
            // 
            menuRestoreSgmtLine = frm.menuRestoreSgmtLine;

            // 
            // ChartFormBBS.menuRemoveSgmtLine
            // 
            menuRemoveSgmtLine = frm.menuRemoveSgmtLine;

            // 
            // ChartFormBBS.menuFormatSgmtLine
            // 
            menuFormatSgmtLine = frm.menuFormatSgmtLine;

            // 
            // ChartFormBBS.menuSgmtLineInsertChartMenu
            // 
            menuSgmtLineInsertChartMenu = frm.menuSgmtLineInsertChartMenu;

            // 
            // ChartFormBBS.menuSgmtLineColor
            // 
            menuSgmtLineColor = frm.menuSgmtLineColor;

            // 
            // ChartFormBBS.menuSgmtLineStyle
            // 
            menuSgmtLineStyle = frm.menuSgmtLineStyle;

            // 
            // ChartFormBBS.menuSgmtLineMarkerWeight
            // 
            menuSgmtLineMarkerWeight = frm.menuSgmtLineMarkerWeight;

            // 
            // ChartFormBBS.menuSgmtLineWidth
            // 
            menuSgmtLineWidth = frm.menuSgmtLineWidth;

            // 
            // ChartFormBBS.menuSgmtLineTitle
            // 
            menuSgmtLineTitle = frm.menuSgmtLineTitle;

            // 
            // ChartFormBBS.rteSgmtLineTitle
            // 
            rteSgmtLineTitle = frm.rteSgmtLineTitle;

            // 
            // barFormatAxes
            // 
            menuFormatAxes = frm.menuFormatAxes;

            // 
            // barFormatBars
            // 
            menuFormatBars = frm.menuFormatBars;

            // 
            // barFormatSeries
            // 
            menuFormatSeries = frm.menuFormatSeries;

            // 
            // barSeriesStyle
            // 
            menuSeriesStyle = frm.menuSeriesStyle;

            // 
            // barFormatLegend
            // 
            menuFormatLegend = frm.menuFormatLegend;

            // 
            // barSegmentColor
            // 
            menuSegmentColor = frm.menuSegmentColor;

            // 
            // barSegmentPattern
            // 
            menuSegmentPattern = frm.menuSegmentPattern;

            // 
            // barSegmentBorderColor
            // 
            menuSegmentBorderColor = frm.menuSegmentBorderColor;

            // 
            // barSegmentBorderStyleAll
            // 
            menuSegmentBorderStyleAll = frm.menuSegmentBorderStyleAll;

            // 
            // barSeriesBorderStyleAll
            // 
            menuSeriesBorderStyleAll = frm.menuSeriesBorderStyleAll;

            // 
            // barSeriesColor
            // 
            menuSeriesColor = frm.menuSeriesColor;

            // 
            // barSeriesPattern
            // 
            menuSeriesPattern = frm.menuSeriesPattern;

            // 
            // barSeriesBorderColor
            // 
            menuSeriesBorderColor = frm.menuSeriesBorderColor;

            // 
            // barTLColor
            // 
            menuTLColor = frm.menuTLColor;

            // 
            // barFontColor
            // 
            menuFontColor = frm.menuFontColor;

            // 
            // barLFontColor
            // 
            menuLFontColor = frm.menuLFontColor;

            // 
            // barSelectedLineSeriesColor
            // 
            menuSelectedLineSeriesColor = frm.menuSelectedLineSeriesColor;

            // 
            // barScatterLineColor
            // 
            menuScatterLineColor = frm.menuScatterLineColor;

            // 
            // barScatterRegressionColor
            // 
            menuScatterRegressionColor = frm.menuScatterRegressionColor;

            // 
            // barBarColor
            // 
            menuBarColor = frm.menuBarColor;

            // 
            // barBarPattern
            // 
            menuBarPattern = frm.menuBarPattern;

            // 
            // barSegmentBorder
            // 
            menuSegmentBorder = frm.menuSegmentBorder;

            // 
            // barSegmentBorderAuto
            // 
            menuSegmentBorderAuto = frm.menuSegmentBorderAuto;

            // 
            // barSegmentBorderTop
            // 
            menuSegmentBorderTop = frm.menuSegmentBorderTop;

            // 
            // barSegmentBorderBottom
            // 
            menuSegmentBorderBottom = frm.menuSegmentBorderBottom;

            // 
            // barSegmentBorderLeft
            // 
            menuSegmentBorderLeft = frm.menuSegmentBorderLeft;

            // 
            // barSegmentBorderRight
            // 
            menuSegmentBorderRight = frm.menuSegmentBorderRight;

            // 
            // barSegmentBorderStyle
            // 
            menuSegmentBorderStyle = frm.menuSegmentBorderStyle;

            // 
            // barSeriesBorder
            // 
            menuSeriesBorder = frm.menuSeriesBorder;

            // 
            // barSeriesBorderAuto
            // 
            menuSeriesBorderAuto = frm.menuSeriesBorderAuto;

            // 
            // barSeriesBorderTop
            // 
            menuSeriesBorderTop = frm.menuSeriesBorderTop;

            // 
            // barSeriesBorderBottom
            // 
            menuSeriesBorderBottom = frm.menuSeriesBorderBottom;

            // 
            // barSeriesBorderLeft
            // 
            menuSeriesBorderLeft = frm.menuSeriesBorderLeft;

            // 
            // barSeriesBorderRight
            // 
            menuSeriesBorderRight = frm.menuSeriesBorderRight;

            // 
            // barSeriesBorderStyle
            // 
            menuSeriesBorderStyle = frm.menuSeriesBorderStyle;

            // 
            // barChartStyleMultiColor
            // 
            menuChartStyleMultiColor = frm.menuChartStyleMultiColor;

            // 
            // barChartStyleBlackAndWhite
            // 
            menuChartStyleBlackAndWhite = frm.menuChartStyleBlackAndWhite;

            // 
            // barChartStyleNoShading
            // 
            menuChartStyleNoShading = frm.menuChartStyleNoShading;

            // 
            // barSeriesSortAsc
            // 
            menuSeriesSortAsc = frm.menuSeriesSortAsc;

            // 
            // barSeriesSortDesc
            // 
            menuSeriesSortDesc = frm.menuSeriesSortDesc;

            // 
            // barSeriesSortNone
            // 
            menuSeriesSortNone = frm.menuSeriesSortNone;

            // menuFormatSeriesLink
            menuFormatSeriesLink = frm.menuFormatSeriesLink;

            // menuSeriesFirstOnTop
            menuSeriesFirstOnTop = frm.menuSeriesFirstOnTop;

            // menuSeriesCustomSort
            menuSeriesCustomSort = frm.menuSeriesCustomSort;

            // menuReverseOrderForNegativeSegments
            menuReverseOrderForNegativeSegments = frm.menuReverseOrderForNegativeSegments;

            // menuSeriesFormatSort
            menuSeriesFormatSort = frm.menuSeriesFormatSort;

            // menuScatterRegressionLabelShow
            menuScatterRegressionLabelShow = frm.menuScatterRegressionLabelShow;

            // menuScatterLineShow
            menuScatterLineShow = frm.menuScatterLineShow;

            // menuScatterLineStyle
            menuScatterLineStyle = frm.menuScatterLineStyle;

            // menuScatterLineRestore
            menuScatterLineRestore = frm.menuScatterLineRestore;

            // barScatterLineWidth
            menuScatterLineWidth = frm.menuScatterLineWidth;

            // barScatterMarkerStyle
            menuScatterMarkerStyle = frm.menuScatterMarkerStyle;

            // barScatterMarkerWeight
            menuScatterMarkerWeight = frm.menuScatterMarkerWeight;

            // barScatterRegressionRestore
            menuScatterRegressionRestore = frm.menuScatterRegressionRestore;

            // barScatterRegressionShow
            menuScatterRegressionShow = frm.menuScatterRegressionShow;

            // barScatterRegressionStyle
            menuScatterRegressionStyle = frm.menuScatterRegressionStyle;

            // barScatterRegressionWidth
            menuScatterRegressionWidth = frm.menuScatterRegressionWidth;

            // menuPlotOn2YAxis
            menuPlotOn2YAxis = frm.menuPlotOn2YAxis;

            // barSeriesShow
            menuSeriesShow = frm.menuSeriesShow;

            // menuSeriesShowOnChart
            menuSeriesShowOnChart = frm.menuSeriesShowOnChart;

            // menuSeriesShowInData
            menuSeriesShowInData = frm.menuSeriesShowInData;

            // menuSelectedLinearRestore
            menuSelectedLinearRestore = frm.menuSelectedLinearRestore;

            // barSeriesShowAsBar
            menuShowAsBar = frm.menuShowAsBar;

            // barShowAsLine
            menuShowAsLine = frm.menuShowAsLine;

            // menuBubbleOrder
            menuBubbleOrder = frm.menuBubbleOrder;

            // menuBubbleOrderSorted
            menuBubbleOrderSorted = frm.menuBubbleOrderSorted;

            // menuBubbleOrderFront
            menuBubbleOrderFront = frm.menuBubbleOrderFront;

            // menuBubbleOrderBack
            menuBubbleOrderBack = frm.menuBubbleOrderBack;

            // barSelectedLineSeriesLineStyle
            menuSelectedLineSeriesLineStyle = frm.menuSelectedLineSeriesLineStyle;

            // barSelectedLineSeriesLineWidth
            menuSelectedLineSeriesLineWidth = frm.menuSelectedLineSeriesLineWidth;

            // barSelectedLineSeriesMarker
            menuSelectedLineSeriesMarker = frm.menuSelectedLineSeriesMarker;

            // barSelectedLineSeriesMarkerWeight
            menuSelectedLineSeriesMarkerWeight = frm.menuSelectedLineSeriesMarkerWeight;

            // barPieSeriesHighlight
            menuPieSeriesHighlight = frm.menuPieSeriesHighlight;

            // barFormatSeriesHighlight
            menuFormatSeriesHighlight = frm.menuFormatSeriesHighlight;

            // menuTLSelectedStartDate
            menuTLSelectedStartDate = frm.menuTLSelectedStartDate;

            // menuTLSelectedEndDate
            menuTLSelectedEndDate = frm.menuTLSelectedEndDate;

            // menuTLSelectedDuration
            menuTLSelectedDuration = frm.menuTLSelectedDuration;

            // menuTLSelectedFreeForm
            menuTLSelectedFreeForm = frm.menuTLSelectedFreeForm;

            // menuMSDate
            menuMSDate = frm.menuMSDate;

            // menuMSFreeForm
            menuMSFreeForm = frm.menuMSFreeForm;

            // menuMSWeight
            menuMSWeight = frm.menuMSWeight;

            // menuTLStartMarkerWeight
            menuTLStartMarkerWeight = frm.menuTLStartMarkerWeight;

            // menuTLEndMarkerWeight
            menuTLEndMarkerWeight = frm.menuTLEndMarkerWeight;

            // menuTLLineWeight
            menuTLLineWeight = frm.menuTLLineWeight;

            // cmbTLStartMarker
            cmbTLStartMarker = frm.cmbTLStartMarker;

            // cmbTLEndMarker
            cmbTLEndMarker = frm.cmbTLEndMarker;

            // cmbTLLineStyle
            cmbTLLineStyle = frm.cmbTLLineStyle;

            // cmbMSMarker
            cmbMSMarker = frm.cmbMSMarker;

            // menuTLRestore
            menuTLRestore = frm.menuTLRestore;

            // menuStartAngle
            menuStartAngle = frm.menuStartAngle;

            // bcmChartColor
            mnu_ChartColor = frm.mnu_ChartColor;

            // bcmChartLines
            mnu_ChartLines = frm.mnu_ChartLines;

            // bcmAvgLines
            mnuAvgLines = frm.mnuAvgLines;

            // bcmGrwLines
            mnuGrwLines = frm.mnuGrwLines;

            // menuGrowthLineInsert
            menuGrowthLineInsert = frm.menuGrowthLineInsert;

            // menuLabelsShowOutside
            menuLabelsShowOutside = frm.menuLabelsShowOutside;

            // menuShowSegmentText
            menuShowSegmentText = frm.menuShowSegmentText;

            // menuShowLabelsBars
            menuShowLabelsBars = frm.menuShowLabelsBars;

            // menuBarShowInData
            menuBarShowInData = frm.menuBarShowInData;

            // menuBarShowInCAGR
            menuBarShowInCAGR = frm.menuBarShowInCAGR;

            // menuBarShowBarLabel
            menuBarShowBarLabel = frm.menuBarShowBarLabel;

            // menuBarIncludedInSort
            menuBarIncludedInSort = frm.menuBarIncludedInSort;

            // menuSeriesIncludedInSort
            menuSeriesIncludedInSort = frm.menuSeriesIncludedInSort;

            // menuIncludeSeriesInTotal
            menuIncludeSeriesInTotal = frm.menuIncludeSeriesInTotal;

            // menuBarTotalCascade
            menuBarTotalCascade = frm.menuBarTotalCascade;

            // menuBarShow
            menuBarShow = frm.menuBarShow;

            // menuBarsFormatPlaceholders
            menuBarsFormatPlaceholders = frm.menuBarsFormatPlaceholders;

            // menuBarsFormatSort
            menuBarsFormatSort = frm.menuBarsFormatSort;

            // menuBarsFormatSortAsc
            menuBarsFormatSortAsc = frm.menuBarsFormatSortAsc;

            // menuBarsFormatSortDesc
            menuBarsFormatSortDesc = frm.menuBarsFormatSortDesc;

            // menuBarsFormatSortNone
            menuBarsFormatSortNone = frm.menuBarsFormatSortNone;

            // menuBarsFirstOnRight
            menuBarsFirstOnRight = frm.menuBarsFirstOnRight;

            // menuBarsCustomSort
            menuBarsCustomSort = frm.menuBarsCustomSort;

            // menuBarsFormatWidths
            menuBarsFormatWidths = frm.menuBarsFormatWidths;

            // menuBarFormatWidthsAuto
            menuBarFormatWidthsAuto = frm.menuBarFormatWidthsAuto;

            // menuBarsFormatLabels
            menuBarsFormatLabels = frm.menuBarsFormatLabels;

            // menuBarsFormatColumns
            menuBarsFormatColumns = frm.menuBarsFormatColumns;

            // menuBarsFormatTotalsShow
            menuBarsFormatTotalsShow = frm.menuBarsFormatTotalsShow;

            // menuBarsFormatSortColumns
            menuBarsFormatSortColumns = frm.menuBarsFormatSortColumns;

            // menuBarsWidestOnRight
            menuBarsWidestOnRight = frm.menuBarsWidestOnRight;

            // menuBarsWidestOnLeft
            menuBarsWidestOnLeft = frm.menuBarsWidestOnLeft;

            // menuSetPreviousBar
            menuSetPreviousBar = frm.menuSetPreviousBar;

            // subMenuPreviousBarNone
            subMenuPreviousBarNone = frm.subMenuPreviousBarNone;

            // menuSeriesFormatOther
            menuSeriesFormatOther = frm.menuSeriesFormatOther;

            // menuSeriesFormatStyle
            menuSeriesFormatStyle = frm.menuSeriesFormatStyle;

            // menuSeriesFormatRegressionLabel
            menuSeriesFormatRegressionLabel = frm.menuSeriesFormatRegressionLabel;

            // menuFormatSeriesShowLines
            menuFormatSeriesShowLines = frm.menuFormatSeriesShowLines;

            // menuFormatSeriesNormativeBand
            menuFormatSeriesNormativeBand = frm.menuFormatSeriesNormativeBand;

            // menuFormatSeriesSet2YAxis
            menuFormatSeriesSet2YAxis = frm.menuFormatSeriesSet2YAxis;

            // menuFormatSeriesShowAsLine
            menuFormatSeriesShowAsLine = frm.menuFormatSeriesShowAsLine;

            // menuFormatSeriesNetLine
            menuFormatSeriesNetLine = frm.menuFormatSeriesNetLine;

            // menuFormatStyle
            menuFormatStyle = frm.menuFormatStyle;

            // menuSeriesFormatOtlier
            menuSeriesFormatOtlier = frm.menuSeriesFormatOtlier;

            // menuSeriesFormatRegression
            menuSeriesFormatRegression = frm.menuSeriesFormatRegression;

            // menuGrowthLineColor
            menuGrowthLineColor = frm.menuGrowthLineColor;

            // menuGrowthLineStyle
            menuGrowthLineStyle = frm.menuGrowthLineStyle;

            // menuGrowthLineWidth
            menuGrowthLineWidth = frm.menuGrowthLineWidth;

            // menuGrowthMarkerWeight
            menuGrowthMarkerWeight = frm.menuGrowthMarkerWeight;

            // menuSegmentLinkColor
            menuSegmentLinkColor = frm.menuSegmentLinkColor;

            // menuSegmentLinkStyle
            menuSegmentLinkStyle = frm.menuSegmentLinkStyle;

            // menuSegmentLinkWidth
            menuSegmentLinkWidth = frm.menuSegmentLinkWidth;

            // menuGrwNumPcnt
            menuGrwNumPcnt = frm.menuGrwNumPcnt;

            // menuAxisBreakInsert
            menuAxisBreakInsert = frm.menuAxisBreakInsert;

            // menuSeriesShowAsNetLine
            menuSeriesShowAsNetLine = frm.menuSeriesShowAsNetLine;

            // menuIncludeNetLineValues
            menuIncludeNetLineValues = frm.menuIncludeNetLineValues;

            // menuSeriesShowAsBar
            menuSeriesShowAsBar = frm.menuSeriesShowAsBar;

            // MenuAxisXVisible
            menuAxisXVisible = frm.menuAxisXVisible;

            // MenuAxisYVisible
            menuAxisYVisible = frm.menuAxisYVisible;

            // MenuAxisY2Visible
            menuAxisY2Visible = frm.menuAxisY2Visible;

            // ChartFormBBS.grAxisItemsVisibility
            grAxisItemsVisibility = frm.grAxisItemsVisibility;

            // ChartFormBBS.menuAxisTMarksVisible
            menuAxisTMarksVisible = frm.menuAxisTMarksVisible;

            // ChartFormBBS.menuAxisLineVisible
            menuAxisLineVisible = frm.menuAxisLineVisible;

            // ChartFormBBS.menuAxisLabelsVisible
            menuAxisLabelsVisible = frm.menuAxisLabelsVisible;

            // ChartFormBBS.menuAxisTitleVisible
            menuAxisTitleVisible = frm.menuAxisTitleVisible;

            // ChartFormBBS.menuAxisVisible;
            menuAxisVisible = frm.menuAxisVisible;

            // ChartFormBBS.menuAxisPcnt
            menuAxisPcnt = frm.menuAxisPcnt;

            // ChartFormBBS.menuAxisTitle
            menuAxisTitle = frm.menuAxisTitle;

            // ChartFormBBS.reAxisTitle
            reAxisTitle = frm.reAxisTitle;

            // ChartFormBBS.menuAxisReset
            menuAxisReset = frm.menuAxisReset;

            // menuAutomaticBarGaps
            menuAutomaticBarGaps = frm.menuAutomaticBarGaps;

            // ChartFormBBS.menuAnnotation
            menuAnnotation = frm.menuAnnotation;

            // ChartFormBBS.menuAnnotateLabel
            menuAnnotateLabel = frm.menuAnnotateLabel;

            // ChartFormBBS.menuAnnotateLabelAsDrop
            menuAnnotateLabelAsDrop = frm.menuAnnotateLabelAsDrop;

            // menuFormatChartRegressionLines
            menuFormatChartRegressionLines = frm.menuFormatChartRegressionLines;

            // menuFormatChartQuadrantLines
            menuFormatChartQuadrantLines = frm.menuFormatChartQuadrantLines;

            // menuFormatChartNormativeBand
            menuFormatChartNormativeBand = frm.menuFormatChartNormativeBand;

            // menuFormatGrowthShareLines
            menuFormatGrowthShareLines = frm.menuFormatGrowthShareLines;

            // menuShowBarAsDataColumn
            menuShowBarAsDataColumn = frm.menuShowBarAsDataColumn;

            // menuShowSeriesAsDataRow
            menuShowSeriesAsDataRow = frm.menuShowSeriesAsDataRow;

            // menuShowBarAs
            menuShowBarAs = frm.menuShowBarAs;

            // menuShowSeriesAs
            menuShowSeriesAs = frm.menuShowSeriesAs;

            // menuBarOnChart
            menuBarOnChart = frm.menuBarOnChart;

            // menuBarAsDataColumn
            menuBarAsDataColumn = frm.menuBarAsDataColumn;

            // menuBarOnChartAndAsDataColumn
            menuBarOnChartAndAsDataColumn = frm.menuBarOnChartAndAsDataColumn;

            // menuBarAsCAGRColumn
            menuBarAsCAGRColumn = frm.menuBarAsCAGRColumn;

            // menuHideBar
            menuHideBar = frm.menuHideBar;

            // menuSeriesOnChart
            menuSeriesOnChart = frm.menuSeriesOnChart;

            // menuSeriesAsDataRow
            menuSeriesAsDataRow = frm.menuSeriesAsDataRow;

            // menuSeriesOnChartAndAsDataRow
            menuSeriesOnChartAndAsDataRow = frm.menuSeriesOnChartAndAsDataRow;

            // menuHideSeries
            menuHideSeries = frm.menuHideSeries;

            // menuReferenceBubbleColor
            menuReferenceBubbleColor = frm.menuReferenceBubbleColor;

            // menuReferenceBubblePattern
            menuReferenceBubblePattern = frm.menuReferenceBubblePattern;

            // menuReferenceBubbleBorderColor
            menuReferenceBubbleBorderColor = frm.menuReferenceBubbleBorderColor;

            // barReferenceBubbleBorderStyle
            menuReferenceBubbleBorderStyle = frm.menuReferenceBubbleBorderStyle;

            // menuReferenceBubbleBorderStyleAll
            menuReferenceBubbleBorderStyleAll = frm.menuReferenceBubbleBorderStyleAll;

            // menuVerticalLineInsert
            menuVerticalLineInsert = frm.menuVerticalLineInsert;

            // menuVerticalLineColor
            menuVerticalLineColor = frm.menuVerticalLineColor;

            // menuVerticalLineWidth
            menuVerticalLineWidth = frm.menuVerticalLineWidth;

            // menuVerticalLineDashStyle
            menuVerticalLineDashStyle = frm.menuVerticalLineDashStyle;

            // menuVerticalLineTitle
            menuVerticalLineTitle = frm.menuVerticalLineTitle;

            // rteVerticalLineTitle
            rteVerticalLineTitle = frm.rteVerticalLineTitle;

            // grOrient
            grOrient = frm.grOrient;

            // menuLabelShowOnOneLine
            menuLabelShowOnOneLine = frm.menuLabelShowOnOneLine;
        }
    }
}
