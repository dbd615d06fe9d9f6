using System.Globalization;
using System.Drawing.Drawing2D;
using NewGantt;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
    public partial class Settings
    {
        /// <summary>
        /// MixedLanguageTextAlignment, computed on first read.
        /// </summary>
        private int? mixedLanguageTextAlignment;

        /// <summary>
        /// The settings in force, made by InitializeUsing.
        /// </summary>
        public static Settings Current
        {
            get { return current; }
        }

        /// <summary>
        /// The chart appearance the settings define (draw orders, chart lines).
        /// </summary>
        public ChartAppearance ChartAppearance { get; set; } = new ChartAppearance();

        private float a4FullPageHeight;
        private float a4FullPageLeft;
        private float a4FullPageWidth;
        private float a4HalfPageLeft;
        private float a4HalfPageWidth;
        private Dictionary<DimensionEnum, AxisTitleSetting> axisTitlePreferences = new Dictionary<DimensionEnum, AxisTitleSetting>();
        private BorderDashStyle barAltBorderStyle;
        private float barAltBorderWidth;
        private MarkerStyleEnum barAltEndMarker;
        private float barAltHeight;
        private bool barAltShowEndTip;
        private bool barAltShowStartTip;
        private MarkerStyleEnum barAltStartMarker;
        private float barAltTipWidth;
        private BorderDashStyle barBorderStyle;
        private float barBorderWidth;
        private MarkerStyleEnum barEndMarker;
        private float barHeight;
        private bool barShowEndTip;
        private bool barShowStartTip;
        private float barTipWidth;
        private DashStyle bracketAltDashStyle;
        private bool bracketAltIsUp;
        private float bracketAltLineWidth;
        private DashStyle _bracketDashStyle;
        private bool bracketIsUp;
        private float _bracketLineWidth;
        private float bracketMarkerSize;
        private float bulletsTextIndent;
        private string dataEditorType;
        private int dateCultureID;
        private DatePatternEnum dateFormatPattern;
        private string dateFormatString;
        private MarkerStyleEnum datelineAltBottomMarker;
        private DashStyle datelineAltDashStyle;
        private float datelineAltMarkerSize;
        private MarkerStyleEnum datelineAltTopMarker;
        private MarkerStyleEnum datelineBottomMarker;
        private DashStyle datelineDashStyle;
        private float datelineMarkerSize;
        private MarkerStyleEnum datelineTopMarker;
        private float datelineWidth;
        private float dateshadingAltBorderWidth;
        private bool dateshadingAltShowOnFront;
        private float dateshadingAltTransparency;
        private float dateshadingBorderWidth;
        private bool dateshadingShowOnFront;
        private float dateshadingTransparency;
        private bool disableRefreshAfterWindowsSelection;
        private bool disableShapesOnSlideSelection;
        private bool disableSlideSelection;
        private bool disableWindowsSelection;
        private Color emptyAutoRangeColor;
        private bool enableApplyPMandRunFitTest;
        private bool enableUpdateBordersAllCharts;
        private bool forceNumberFormat;
        private float ganttBorderWidth;
        private TimelineStyle ganttDefaultTimeline;
        private Color highlightColor;
        private float highlightPathInflate;
        private bool leftInnerMarginAutoAdjust;
        private CheckingFrequency legacyEditorWarningFrequency;
        private float letterFullPageHeight;
        private float letterFullPageLeft;
        private float letterFullPageTop;
        private float letterFullPageWidth;
        private float letterHalfPageHeight;
        private float letterHalfPageLeft;
        private float letterHalfPageTop;
        private float letterHalfPageWidth;
        private DashStyle lineAltDashStyle;
        private MarkerStyleEnum lineAltEndMarker;
        private float lineAltMarkerSize;
        private float lineAltWidth;
        private DashStyle _lineDashStyle;
        private MarkerStyleEnum _lineStartMarker;
        private static string loadingLocation;
        private int maxExcelNames;
        private int maxExcelShapesPerWorkSheet;
        private MarkerStyleEnum milestoneAltMarker;
        private float milestoneAltMarkerSize;
        private MarkerStyleEnum milestoneMarker;
        private float _milestoneMarkerSize;
        private Color paddingColor;
        private BorderDashStyle processAltBorderStyle;
        private float processAltBorderWidth;
        private MarkerStyleEnum processAltEndMarker;
        private float processAltHeight;
        private bool processAltShowEndTip;
        private bool processAltShowStartTip;
        private MarkerStyleEnum processAltStartMarker;
        private float processAltTipWidth;
        private BorderDashStyle processBorderStyle;
        private float processBorderWidth;
        private MarkerStyleEnum processEndMarker;
        private float processHeight;
        private bool processShowEndTip;
        private bool processShowStartTip;
        private MarkerStyleEnum processStartMarker;
        private float processTipWidth;
        private bool resizeFontSize;
        private bool resizeLineWidth;
        private bool saveChartAsGrouped;
        private Color selectionColor;
        private int selectionOpacity;
        private float selectionPathInflate;
        private bool showExtraColumn1;
        private bool showExtraColumnsOnTheRight;
        private bool showMargins;
        private TaskColumnHeaderStyle _taskColumnHeaderStyle;
        private float taskHighlightPathInflate;
        private float taskSelectionPathInflate;
        private TasksAreaStyle tasksStyle;
        private int textIndentInBoxes;
        private Color timeMarkerColor;
        private float tipsDistance;
        private bool useSystemDateSettings;
        private bool useSystemWeekFirstDay;
        private DayOfWeek weekFirstDay;
        private CalendarWeekRule weekNumberingRule;
        private string weekendDays;
        private float widescreenFullPageHeight;
        private float widescreenFullPageWidth;
        private float widescreenHalfPageHeight;
        private float widescreenHalfPageLeft;
        private float widescreenHalfPageTop;
        private float widescreenHalfPageWidth;
        private float a4FullPageTop;
        private float a4HalfPageHeight;
        private float a4HalfPageTop;
        private MarkerStyleEnum barStartMarker;
        private float bracketAltMarkerSize;
        private float bulletsLevelIndent;
        private bool calculateWeekNumberingRule;
        private ColoringMode _coloringMode;
        private float datelineAltWidth;
        private BorderDashStyle dateshadingAltBorderStyle;
        private BorderDashStyle dateshadingBorderStyle;
        private bool disableRefreshAfterWindowsActivate;
        private bool disableWindowsActivate;
        private bool enableLegacyEditor;
        private int ganttFontSize;
        private Dictionary<MarginType, double> ganttMargins = new Dictionary<MarginType, double>();
        private MarkerStyleEnum lineAltStartMarker;
        private MarkerStyleEnum _lineEndMarker;
        private float lineMarkerSize;
        private float _lineWidth;
        private bool openFormatChartForNewChart;
        private MarkerStyleEnum outsideLeftMarker;
        private float outsideMarkerSize;
        private MarkerStyleEnum outsideRightMarker;
        private int paddingOpacity;
        private float paddingWidth;
        private bool showExtraColumn2;
        private OrientationEnum verticalAxisTitleOrientation;
        private float widescreenFullPageLeft;
        private float widescreenFullPageTop;
    }
}
