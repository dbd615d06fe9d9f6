/*
 * Holds the settings state of a partial class: file paths, fonts, update options, chart limits,
 * Gantt and annotation drawing styles, and themes, most of it in plain fields. It also has two
 * methods that turn a series count and a chart style into a SortedList keyed by series index, from
 * 0 to count minus one. SetLineDrawOrder picks an entry from linesRegistryDrawOrders and passes
 * the expansion on to GetLineDrawOrders. SetDataSetMarkerOrder picks an entry from
 * markersRegistryDrawOrders and builds the list itself by cycling that entry's markers and colors.
 * Neither method writes to any field, and they can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace Wizard2004 {
	public partial class Settings {
		private bool initialized;
		/// <summary>
		/// Static, so one value is shared by every Settings instance instead of being held per
		/// object; the same holds for wizardPath and applicationPath below.
		/// </summary>
		protected static Settings current;
		private ChartAppearance chartAppearance;
		private string settingsFilePath;
		private string userSettingsFilePath;
		private bool isDirty;
		protected static WizardPath wizardPath;
		private static string applicationPath;
		/// <summary>
		/// These public constants are compiled into any assembly that reads them, so changing a
		/// value means rebuilding those callers as well.
		/// </summary>
		public const float TickMarkSpace = 303.39f;
		public const float BarSpace = 88.2f;
		public const string RG_LEFT = "Left";
		public const string RG_RIGHT = "Right";
		public const string RG_CENTER = "Center";
		public const string RG_TOP = "Top";
		public const string RG_BOTTOM = "Bottom";
		public const int MaxRowsInChart = 3000;
		public const int MaxColumnsInChart = 500;
		protected string presentationType;
		protected string chartRegion;
		protected string chartOffice;
		protected string installationPath;
		protected string customDataPath;
		protected string docsPath;
		private Dictionary<DimensionEnum, AxisTitleSetting> axisTitleSettings;
		/// <summary>
		/// Created by its initializer, so it is not null once an instance has been built.
		/// </summary>
		protected Margins chartMargins = new Margins();
		protected MarginsLayoutEnum marginsLayout;
		protected Hashtable fitTestParameters;
		protected const string DefaultInputFontName = "Arial";
		protected const string DefaultFontName = "Arial";
		protected const string DefaultFarEastFontName = "MS Mincho";
		protected const string FarEastSpecialCharactersRotateKey = "Rotate Characters";
		protected const string FarEastSpecialCharactersFlipKey = "Flip Characters";
		protected string inputFontName;
		protected string outputFontName;
		protected string farEastOutputFontName;
		protected string defaultOutputFontName;
		protected string defaultFarEastOutputFontName;
		protected bool farEastFontDefined;
		protected List<char> RotateCharacters;
		protected List<char> FlipCharacters;
		protected EmfType metafileType;
		protected bool thisIsStaging;
		protected string staginURL;
		protected MGClientRelease clientRelease;
		protected Color[] standardColors;
		protected bool performanceMonitorMode;
		protected bool editInExcelEnabled;
		protected bool useAbsoluteValuesForTotal;
		protected bool checkForUpdates;
		protected bool enablePreferenceManager;
		protected bool enableImportFromMSGraph;
		protected Features featuresList;
		protected SortedList timeFormats;
		protected ArrayList relativeTimeFormats;
		protected ArrayList absoluteTimeFormats;
		/// <summary>
		/// Starts as an empty array rather than null, so enumerating it before bullets are loaded
		/// yields nothing instead of throwing.
		/// </summary>
		protected Bullet[] bullets = new Bullet[0];
		protected DigitShapes systemDigitSubstitution;
		protected int systemLanguageId;
		protected SerializationMode serializationMode;
		protected const int minTheSamePatterns = 3;
		protected string chartImageFileName;
		protected System.Diagnostics.TraceLevel logLevel;
		protected string defaultOutputFormat;
		protected bool useOldFitTestRules;
		protected bool unGroupImage;
		protected string priravioWebLink;
		protected string priravioExpertEmail;
		protected string priravioSupportEmail;
		protected string defaultBrowser;
		protected string defaultOffice;
		protected string defaultImagesLink;
		protected string defaultPresentation;
		protected SortedList defaultLanguages;
		protected bool showLeftTitleMargin;
		protected bool showRightTitleMargin;
		protected string quickAccessToolbarLayout;
		protected bool preloadIsOn;
		protected bool deserializationModeIsBinary;
		protected FormatChartStyleEnum defaultChartStyle;
		protected PatternAlgorithmEnum patternAlgorithm;
		protected string saveChartMethod;
		protected bool saveChartDataInAlternativeText;
		protected bool chartSizeSameAsShape;
		/// <summary>
		/// Nullable, so null is a third state apart from true and false; readers must check
		/// HasValue before they use Value.
		/// </summary>
		protected bool? enforcedChartSizeSameAsShape;
		protected bool isSizeCalculated;
		protected bool useColorsFromSpreadsheet;
		protected SizeF dataEditorSize;
		protected bool axisBreakResizeMode;
		protected float maxChartSize;
		protected bool isNewLegends;
		protected LegendDefaults legendDefaults;
		protected string defaultLegendPosition;
		protected int forcedUILanguage;
		protected bool showOutlierCoordinates;
		protected int maxNumberofCustomUnitsOrCurrencies;
		protected string[] customDatePatterns;
		private int updateCheckInterval;
		private int updateCheckCounter;
		private bool autoUpdateEnabled;
		private bool notifyAboutUpdates;
		private bool silentUpdate;
		private CheckingFrequency checkingFrequency;
		/// <summary>
		/// Readonly fixes only the reference, which can be set just in an initializer or
		/// constructor; the dictionary's entries can still be added, removed or changed.
		/// </summary>
		private readonly Dictionary<MarginType, double> defaultMargins;
		protected List<char> emptyList;
		protected bool rotateAndFlipEnabled;
		private bool usePatterns;
		private ColoringMode coloringMode;
		private bool showDataLabels;
		private bool showGridlines;
		private string numberFormat;
		private bool ganttShowTaskNames;
		private bool ganttShowDates;
		private bool ganttShowDuration;
		private bool ganttShowProgress;
		private bool ganttShowMilestones;
		private bool ganttShowToday;
		private bool ganttShowWeekends;
		private bool ganttShowGrid;
		private float ganttTimelineHeight;
		private float ganttTimelineFontSize;
		private float ganttTaskHeight;
		private float ganttTaskSpacing;
		private float ganttTaskFontSize;
		private float ganttColumnWidth;
		private float ganttColumnFontSize;
		private float ganttHeaderHeight;
		private float ganttHeaderFontSize;
		private float ganttBarHeight;
		private float ganttBarBorderWidth;
		private float ganttMilestoneSize;
		private float ganttMarginLeft;
		private float ganttMarginRight;
		private float ganttMarginTop;
		private float ganttMarginBottom;
		private float ganttLegendWidth;
		private float ganttLegendHeight;
		private float ganttLegendFontSize;
		private float ganttTodayLineWidth;
		private float ganttGridLineWidth;
		private float ganttLinkLineWidth;
		private float ganttLabelOffset;
		private float ganttTextPadding;
		private int ganttDefaultScale;
		private float ganttMinimumColumnWidth;
		private NewGantt.TimelineStyle timelineStyle;
		private NewGantt.TasksAreaStyle tasksAreaStyle;
		private NewGantt.TaskColumnHeaderStyle taskColumnHeaderStyle;
		private int fiscalYearStartMonth;
		private bool useFiscalYear;
		private DayOfWeek firstDayOfWeek;
		private string dateFormat;
		private CalendarWeekRule calendarWeekRule;
		private bool showWeekNumbers;
		private float rowHeaderWidth;
		private float rowHeight;
		private bool showRowNumbers;
		private bool showTaskBorders;
		private bool showShadows;
		private float todayLineWeight;
		private Color todayLineColor;
		private float gridLineWeight;
		private Color gridLineColor;
		private int gridLineInterval;
		private float separatorLineWeight;
		private float borderLineWeight;
		private Color separatorLineColor;
		private Color borderLineColor;
		private Color backgroundColor;
		private float taskLabelFontSize;
		private int taskLabelMaxLength;
		private float milestoneMarkerSize;
		private MarkerStyleEnum milestoneMarkerStyle;
		private MarkerStyleEnum milestoneAlternateMarkerStyle;
		private bool showMilestoneLabels;
		private string milestoneLabelFormat;
		private int milestoneLabelPosition;
		private DatePatternEnum milestoneDatePattern;
		private float taskBarHeight;
		private float taskBarBorderWidth;
		private bool taskBarShowBorder;
		private bool taskBarRounded;
		private NewGantt.BorderDashStyle taskBarBorderDashStyle;
		private float taskBarTransparency;
		private MarkerStyleEnum taskBarStartMarker;
		private MarkerStyleEnum taskBarEndMarker;
		private float summaryBarHeight;
		private float summaryBarBorderWidth;
		private bool summaryBarShowBorder;
		private bool summaryBarRounded;
		private NewGantt.BorderDashStyle summaryBarBorderDashStyle;
		private float summaryBarTransparency;
		private MarkerStyleEnum summaryBarStartMarker;
		private MarkerStyleEnum summaryBarEndMarker;
		private float progressBarHeight;
		private float progressBarBorderWidth;
		private bool progressBarShowBorder;
		private bool progressBarRounded;
		private NewGantt.BorderDashStyle progressBarBorderDashStyle;
		private float progressBarTransparency;
		private MarkerStyleEnum progressBarStartMarker;
		private MarkerStyleEnum progressBarEndMarker;
		private float baselineBarHeight;
		private float baselineBarBorderWidth;
		private bool baselineBarShowBorder;
		private bool baselineBarRounded;
		private NewGantt.BorderDashStyle baselineBarBorderDashStyle;
		private float baselineBarTransparency;
		private MarkerStyleEnum baselineBarStartMarker;
		private MarkerStyleEnum baselineBarEndMarker;
		private float connectorWidth;
		private float connectorArrowSize;
		private MarkerStyleEnum connectorStartMarker;
		private float connectorMarkerSize;
		private MarkerStyleEnum connectorEndMarker;
		private float lineWidth;
		private MarkerStyleEnum lineStartMarker;
		private MarkerStyleEnum lineEndMarker;
		private System.Drawing.Drawing2D.DashStyle lineDashStyle;
		private float arrowLineWidth;
		private float arrowHeadSize;
		private MarkerStyleEnum arrowStartMarker;
		private MarkerStyleEnum arrowEndMarker;
		private System.Drawing.Drawing2D.DashStyle arrowDashStyle;
		private float bracketLineWidth;
		private float bracketHeight;
		private float bracketOffset;
		private System.Drawing.Drawing2D.DashStyle bracketDashStyle;
		private bool bracketShowLabel;
		private float cagrLineWidth;
		private float cagrOffset;
		private System.Drawing.Drawing2D.DashStyle cagrDashStyle;
		private bool cagrShowLabel;
		private float differenceLineWidth;
		private float differenceOffset;
		private System.Drawing.Drawing2D.DashStyle differenceDashStyle;
		private MarkerStyleEnum differenceStartMarker;
		private MarkerStyleEnum differenceEndMarker;
		private float trendLineWidth;
		private float trendOffset;
		private System.Drawing.Drawing2D.DashStyle trendDashStyle;
		private MarkerStyleEnum trendStartMarker;
		private MarkerStyleEnum trendEndMarker;
		private NewGantt.BorderDashStyle rowBorderDashStyle;
		private float rowBorderWidth;
		private float rowBorderTransparency;
		private bool showRowBorders;
		private NewGantt.BorderDashStyle columnBorderDashStyle;
		private float columnBorderWidth;
		private float columnBorderTransparency;
		private bool showColumnBorders;
		/// <summary>
		/// Nullable, so "no theme selected" (null) stays distinct from a selection of index 0.
		/// </summary>
		private int? selectedThemeIndex;
		protected ThemesList themes;
		private OrientationEnum defaultOrientation;
		private bool orientationLocked;

		/// <summary>
		/// Builds a per-series line draw order. The chart style and the line-style and marker flags
		/// choose one registry entry, and GetLineDrawOrders expands that entry for seriesCount
		/// series using useMarkers and chartLineStyle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Collections.SortedList SetLineDrawOrder(int seriesCount, FormatChartStyleEnum chartStyle, bool useLineStyles, bool useMarkers, ChartLineStyle chartLineStyle) {
			// Returned unchanged when seriesCount is zero or negative, so callers get an empty
			// list rather than null.
			System.Collections.SortedList sortedList = new System.Collections.SortedList();
			if (seriesCount > 0) {
				LinesRegistryDrawOrder linesRegistryDrawOrder;
				switch (chartStyle) {
					case FormatChartStyleEnum.BlackAndWhite:
						linesRegistryDrawOrder = (LinesRegistryDrawOrder)linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesBW_StyleOff];
						// For black-and-white charts only useLineStyles switches to the StyleOn
						// entry; useMarkers alone leaves StyleOff selected.
						if (useLineStyles)
							linesRegistryDrawOrder = (LinesRegistryDrawOrder)linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesBW_StyleOn];
						break;
					case FormatChartStyleEnum.NoShading:
						linesRegistryDrawOrder = (LinesRegistryDrawOrder)linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOff];
						// NoShading follows the same rule as black-and-white: markers on their own
						// do not select the StyleOn entry.
						if (useLineStyles)
							linesRegistryDrawOrder = (LinesRegistryDrawOrder)linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOn];
						break;
					default:
						linesRegistryDrawOrder = (LinesRegistryDrawOrder)linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesColor_StyleOff];
						// Colour charts, meaning every style not matched above, switch to StyleOn
						// when either line styles or markers are wanted.
						if (useLineStyles || useMarkers)
							linesRegistryDrawOrder = (LinesRegistryDrawOrder)linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesColor_StyleOn];
						break;
				}
				// The list from GetLineDrawOrders replaces the empty one made earlier, so the
				// first list is used only in the seriesCount <= 0 case.
				sortedList = GetLineDrawOrders(seriesCount, linesRegistryDrawOrder, useMarkers, chartLineStyle);
			}
			return sortedList;
		}

		/// <summary>
		/// Assigns each series index a colour, a marker and one shared line style from a registry
		/// entry. Entries cycle through that entry's markers and colours until seriesCount entries
		/// exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Collections.SortedList SetDataSetMarkerOrder(int seriesCount, FormatChartStyleEnum chartStyle, ChartLineStyle chartLineStyle) {
			System.Collections.SortedList sortedList = new System.Collections.SortedList();
			// Zero or negative counts return the empty list at once, before any registry lookup.
			if (seriesCount <= 0) {
				return sortedList;
			}
			RegistryDrawOrderEnum key;
			// BlackAndWhite and NoShading both read the MarkerBW entry; every other style reads
			// MarkerColor.
			switch (chartStyle) {
				case FormatChartStyleEnum.BlackAndWhite:
					key = RegistryDrawOrderEnum.MarkerBW;
					break;
				case FormatChartStyleEnum.NoShading:
					key = RegistryDrawOrderEnum.MarkerBW;
					break;
				default:
					key = RegistryDrawOrderEnum.MarkerColor;
					break;
			}
			MarkersRegistryDrawOrder markersRegistryDrawOrder = (MarkersRegistryDrawOrder)markersRegistryDrawOrders[key];
			// Built once from chartLineStyle's width and dash style and passed into every
			// LineDrawOrder, so all series get the same weight and dash pattern.
			LineStyle lineStyle = new LineStyle {
				Weight = chartLineStyle.Width,
				DashStyle = chartLineStyle.DashStyle
			};
			// NoShading ignores the entry's colours: every series gets DataSetsNoShadingColor, and
			// only the marker varies.
			if (chartStyle == FormatChartStyleEnum.NoShading) {
				int i = 0;
				// The outer loop restarts the marker sequence when it runs out. With 3 markers and
				// seriesCount 5 the markers are m0, m1, m2, m0, m1 for keys 0 to 4.
				while (i < seriesCount) {
					foreach (MarkerStyle markerStyle in markersRegistryDrawOrder.Markers.Values) {
						LineDrawOrder value = new LineDrawOrder(WizColor.DataSetsNoShadingColor, lineStyle, markerStyle);
						sortedList.Add(i++, value);
						// Returning as soon as i equals seriesCount makes the keys exactly 0 to
						// seriesCount-1 with no gaps, even in the middle of a marker pass.
						if (i == seriesCount) {
							return sortedList;
						}
					}
				}
			} else {
				// Covers every other style, BlackAndWhite included, which therefore takes its
				// colours from the MarkerBW entry's Colors list.
				int i = 0;
				while (i < seriesCount) {
					foreach (MarkerStyle markerStyle in markersRegistryDrawOrder.Markers.Values) {
						// GetValueList returns the colours in the key order of the Colors
						// SortedList, and the list is fetched again for each marker.
						IList dataSetColors = markersRegistryDrawOrder.Colors.GetValueList();
						// Colour varies fastest and the marker changes only after all colours are
						// used. With 2 markers, 3 colours and seriesCount 4 the result is (m0,c0),
						// (m0,c1), (m0,c2), (m1,c0).
						foreach (WizColor color in dataSetColors) {
							LineDrawOrder value = new LineDrawOrder(color, lineStyle, markerStyle);
							sortedList.Add(i++, value);
							// The count check sits inside the colour loop, so the method can stop
							// partway through a marker's colours.
							if (i == seriesCount) {
								return sortedList;
							}
						}
					}
				}
			}
			return sortedList;
		}
	}
}
