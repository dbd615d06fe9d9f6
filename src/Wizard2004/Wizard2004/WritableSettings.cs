/*
 * Keeps chart and Gantt style settings as typed properties over a tree of RegistryKey nodes
 * addressed by backslash-separated paths. Load gets the tree from SettingsLoader and takes its
 * AppDefaults and AppStyles subtrees. It then loads chart lines and uses reflection to fill every
 * property that carries exactly one RegistrySetting attribute, from its path or from its default.
 * Last, it reads margins and the fit-test render size. UpdateData walks the same attributes the
 * other way and writes margins back, and SaveToFile runs UpdateData before handing the tree to
 * SettingsLoader. Load must come first, since root, ChartElements and the Gantt margin dictionary
 * stay empty until it runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using SettingsMetadata;
using Microsoft.Win32;
using NewGantt;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// Holds every style and layout setting in plain fields. Load copies values from the settings
    /// tree into the properties, UpdateData copies them back, and SaveToFile writes the tree to a
    /// user file. Properties with a RegistrySetting attribute are mapped automatically by path,
    /// root key and default.
    /// </summary>
    public class WritableSettings
    {
        #region Constants
        /// <summary>
        /// Most RegistrySetting attributes name this prefix, and both reflection loops join it with
        /// a backslash to the attribute's Name to get a full path from root. Load stores the
        /// subtree at this path in the GanttChart field.
        /// </summary>
        private const string AppStylesRootKey = @"Software\Knowledge Management\Slide Wizard\AppStyles";
        /// <summary>
        /// A few attributes use this prefix, such as SegmentBorderStyle, AutoAdjustLeftChartMargin
        /// and GanttDefaultTimeline. Load stores the subtree at this path in ChartElements, and
        /// every margin, chart-line and fit-test path in this class is relative to that subtree
        /// rather than to root.
        /// </summary>
        private const string AppDefaultsRootKey = @"Software\Knowledge Management\Slide Wizard\AppDefaults";
        /// <summary>
        /// This path is relative to ChartElements, not to root. Load first checks that the subtree
        /// exists, then reads the Render Size value beneath it into FTSRSize.
        /// </summary>
        private const string FTRegistryPath = @"Fit Test Parameters\Default\Point Size Range";
        private const string GanttMarginsPath = @"\GanttChart\Margins\";
        #endregion

        #region Variables

        /// <summary>
        /// The settings tree from the last Load. It is null until Load runs, so UpdateData and
        /// SaveToFile must not be called before it.
        /// </summary>
        private RegistryKey root = null;

        /// <summary>
        /// Holds the AppDefaults subtree of root and is replaced on each Load. UpdateData, both
        /// SaveMargins overloads, LoadMargins and Get index it with relative paths such as
        /// TaskColumnMargins plus a value name, and none of them checks it for null first.
        /// </summary>
        private RegistryKey ChartElements = null;
        /// <summary>
        /// Holds the AppStyles subtree of root and is reassigned on each Load together with
        /// ChartElements.
        /// </summary>
        private RegistryKey GanttChart = null;

        /// <summary>
        /// Holds the BarsBubbles and Gantt margin lists. LoadMargins only updates entries already
        /// present by name, so the instance sitting here when Load runs decides which margins get
        /// values. The setter can swap in another instance, and both LoadMargins and the list
        /// SaveMargins use whichever instance is current.
        /// </summary>
        private Margins chartMarginsList = new Margins();
        /// <summary>
        /// Filled only by UpdateGanttMargins during Load. The dictionary instance is never
        /// replaced, so references obtained from GanttMargins stay valid across loads.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<MarginType, double> ganttMargins =
            new Dictionary<MarginType, double>();

        /// <summary>
        /// The line styles Load reads into and UpdateData writes from (ChartLinesController).
        /// </summary>
        private ChartLines chartLines = new ChartLines();

        /// <summary>
        /// These backing fields hold their type's zero value (0, false, null or enum value 0) until
        /// Load runs, not the defaults named in the attributes. Load's reflection loop fills each
        /// attributed field through its property setter.
        /// </summary>
        private MarginsLayoutEnum defaultMarginsLayout;
        private FormatChartStyleEnum defaultChartStyle;
        private PatternAlgorithmEnum patternAlgorithm;
        private ColoringMode coloringMode;
        private int segmentBorderStyle;
        private bool useSystemNumberFormat;
        private NegativeNumberFormatStyleEnum negativeNumberFormat;
        private string decimalSeparator;
        private string thousandsSeparator;
        private int ftMaxSize;
        private int ftMinSize;
        private int ftSPSize;
        /// <summary>
        /// Backs FTSRSize. Load sets it outside the reflection loop, and it ends up as 3 whenever
        /// that separate read fails or finds no value.
        /// </summary>
        private int ftSRSize;
        private bool usePPTThemeLatinFont;
        private string defaultFont;
        private bool useDefaultFarEastFont;
        /// <summary>
        /// Backs the lower-case defaultFarEastFontName property. The value is either one font name
        /// or the semicolon-separated list that the DefaultFarEastFont setter builds.
        /// </summary>
        private string defaultFarEastFontNameValue;
        private bool farEastRotateAndFlipEnabled;
        private bool farEastFontEnabled;
        /// <summary>
        /// Kept as a string, not an enum. YAxisTitleOrientation converts between the two, and only
        /// this string goes into the tree.
        /// </summary>
        private string yAxisTitleLocation;
        private bool formatOuterTicLabelsOnly;
        private bool verticalCJKStyle;
        private bool leftToRightDirection;
        private bool useEmptyNames;
        private bool smartplaceAllUnplaced;
        private float axisLineWidth;
        private float chartBorderLineWidth;
        private float segmentsBorderLineWidth;
        private float lineSeriesWidth;
        private float adornmentLineWidth;
        private float ganttChartBorderLineWidth;
        private bool autoAdjustLeftChartMargin;
        private bool useSystemDateFormat;
        private DatePatternEnum dateFormatPattern;
        private string dateFormatString;
        private int dateFormatCultureID;
        private int ganttFontSize;
        private float ganttBorderWidth;
        private TimelineStyle ganttDefaultTimeline;
        private int textIndentInBoxes;
        private TasksAreaStyle taskStyle;
        private TaskColumnHeaderStyle taskColumnHeaderStyle;
        private bool showExtraColumn1;
        private bool showExtraColumn2;
        private bool showExtraColumnsOnTheRight;
        private string bulletsL2Symbol;
        private string bulletsL2Font;
        private string bulletsL3Symbol;
        private string bulletsL3Font;
        private float bulletsLevelIndentation;
        private float bulletsTextIndentation;
        private bool useSystemFirstDayOfWeek;
        private DayOfWeek firstDayOfTheWeek;
        private string weekendDays;
        private bool calculateCalendarNumberingRule;
        private CalendarWeekRule weekNumberingRule;
        private MarkerStyleEnum outsideLeftMarker;
        private MarkerStyleEnum outsideRightMarker;
        private float outsideMarkerSize;
        private float processHeight;
        private bool processShowStartTip;
        private bool processShowEndTip;
        private float processTipWidth;
        private BorderDashStyle processBorderStyle;
        private float processBorderWidth;
        private MarkerStyleEnum processStartMarker;
        private MarkerStyleEnum processEndMarker;
        private float processAltHeight;
        private bool processAltShowStartTip;
        private bool processAltShowEndTip;
        private float processAltTipWidth;
        private BorderDashStyle processAltBorderStyle;
        private float processAltBorderWidth;
        private MarkerStyleEnum processAltStartMarker;
        private MarkerStyleEnum processAltEndMarker;
        private float barHeight;
        private bool barShowStartTip;
        private bool barShowEndTip;
        private float barTipWidth;
        private BorderDashStyle barBorderStyle;
        private float barBorderWidth;
        private MarkerStyleEnum barStartMarker;
        private MarkerStyleEnum barEndMarker;
        private float barAltHeight;
        private bool barAltShowStartTip;
        private bool barAltShowEndTip;
        private float barAltTipWidth;
        private BorderDashStyle barAltBorderStyle;
        private float barAltBorderWidth;
        private MarkerStyleEnum barAltStartMarker;
        private MarkerStyleEnum barAltEndMarker;
        private float milestoneMarkerSize;
        private MarkerStyleEnum milestoneMarker;
        private float milestoneAltMarkerSize;
        private MarkerStyleEnum milestoneAltMarker;
        private float datelineMarkerSize;
        private MarkerStyleEnum datelineTopMarker;
        private MarkerStyleEnum datelineBottomMarker;
        private DashStyle datelineDashStyle;
        private float datelineWidth;
        private float datelineAltMarkerSize;
        private MarkerStyleEnum datelineAltTopMarker;
        private MarkerStyleEnum datelineAltBottomMarker;
        private DashStyle datelineAltDashStyle;
        private float datelineAltWidth;
        private float bracketLineWidth;
        private float bracketMarkerSize;
        private DashStyle bracketDashStyle;
        private bool bracketIsUp;
        private float bracketAltLineWidth;
        private float bracketAltMarkerSize;
        private DashStyle bracketAltDashStyle;
        private bool bracketAltIsUp;
        private float lineWidth;
        private float lineMarkerSize;
        private DashStyle lineDashStyle;
        private MarkerStyleEnum lineStartMarker;
        private MarkerStyleEnum lineEndMarker;
        private float lineAltWidth;
        private float lineAltMarkerSize;
        private DashStyle lineAltDashStyle;
        private MarkerStyleEnum lineAltStartMarker;
        private MarkerStyleEnum lineAltEndMarker;
        private float dateshadingBorderWidth;
        private float dateshadingTransparency;
        private BorderDashStyle dateshadingBorderStyle;
        private bool dateshadingShowOnFront;
        private float dateshadingAltBorderWidth;
        private float dateshadingAltTransparency;
        private BorderDashStyle dateshadingAltBorderStyle;
        private bool dateshadingAltShowOnFront;
        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the instance itself, so callers edit the same Margins object that
        /// LoadMargins fills and SaveMargins reads. Assigning a new instance changes what both
        /// methods use from then on.
        /// </summary>
        public Margins ChartMarginsList
        {
            get { return chartMarginsList; }
            set { chartMarginsList = value; }
        }

        /// <summary>
        /// After a Load the keys are HeaderHeight, TaskColumnRight, TaskLevel1, TaskLevel2,
        /// ExtraColumn1, ExtraColumn2, Top, Bottom, Left and Right. The parameterless SaveMargins
        /// reads all ten with the indexer, so removing any of them makes UpdateData throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<MarginType, double> GanttMargins
        {
            // There is no setter: callers change margins by editing entries. The whole dictionary
            // is replaced with tree values on the next Load.
            get { return ganttMargins; }
        }


        // New properties

        public ChartLines ChartLines
        {
            // Load and UpdateData both pass this object to ChartLinesController. A ChartLines
            // instance assigned through the setter is therefore the one the next Load fills and
            // the next UpdateData saves.
            get { return chartLines; }
            set { chartLines = value; }
        }

        /// <summary>
        /// Each RegistrySetting supplies a name, a root key and a default. Here Load reads
        /// Margins\DefaultLayout under the AppStyles prefix and uses MarginsLayoutEnum.Normal when
        /// that value is missing or will not convert. UpdateData writes the property back to the
        /// same path.
        /// </summary>
        [RegistrySetting(@"Margins\DefaultLayout", AppStylesRootKey, MarginsLayoutEnum.Normal)]
        public MarginsLayoutEnum DefaultMarginsLayout
        {
            get
            {
                return defaultMarginsLayout;
            }
            set
            {
                defaultMarginsLayout = value;
            }
        }

        /// <summary>
        /// This value sits directly under the AppStyles prefix with no subfolder. MultiColor is the
        /// fallback when it is missing.
        /// </summary>
        [RegistrySetting("DefaultChartStyle", AppStylesRootKey, FormatChartStyleEnum.MultiColor)]
        public FormatChartStyleEnum DefaultChartStyle
        {
            get
            {
                return defaultChartStyle;
            }
            set
            {
                defaultChartStyle = value;
            }
        }

        /// <summary>
        /// Like DefaultChartStyle, this sits directly under AppStyles, and NoPattern is the
        /// fallback.
        /// </summary>
        [RegistrySetting("PatternAlgorithm", AppStylesRootKey, PatternAlgorithmEnum.NoPattern)]
        public PatternAlgorithmEnum PatternAlgorithm
        {
            get
            {
                return patternAlgorithm;
            }
            set
            {
                patternAlgorithm = value;
            }
        }

        /// <summary>
        /// The property has the same name as its enum type. Inside the attribute,
        /// ColoringMode.BeforeSort still resolves to the enum member, so the default is a value of
        /// the property's own type and Load needs no conversion.
        /// </summary>
        [RegistrySetting("ColoringMode", AppStylesRootKey, ColoringMode.BeforeSort)]
        public ColoringMode ColoringMode
        {
            get
            {
                return coloringMode;
            }
            set
            {
                coloringMode = value;
            }
        }

        /// <summary>
        /// Rooted at AppDefaults, so this value lives in the same subtree as ChartElements, next to
        /// the margin and chart-line data. The int default 1 already matches the property type.
        /// </summary>
        [RegistrySetting("BorderStyle", AppDefaultsRootKey, 1)]
        public int SegmentBorderStyle
        {
            get
            {
                return segmentBorderStyle;
            }
            set
            {
                segmentBorderStyle = value;
            }
        }

        /// <summary>
        /// This class loads and saves the separators below whatever this flag says. Nothing here
        /// reads the flag to choose between system and stored formats.
        /// </summary>
        [RegistrySetting(@"Number Format\UseSystemSettings", AppStylesRootKey, true)]
        public bool UseSystemNumberFormat
        {
            get
            {
                return useSystemNumberFormat;
            }
            set
            {
                useSystemNumberFormat = value;
            }
        }

        /// <summary>
        /// Load converts the stored value's ToString form into NegativeNumberFormatStyleEnum
        /// through TryConvert, and falls back to Parentheses when that fails.
        /// </summary>
        [RegistrySetting(@"Number Format\Negative Number Format", AppStylesRootKey, NegativeNumberFormatStyleEnum.Parentheses)]
        public NegativeNumberFormatStyleEnum NegativeNumberFormat
        {
            get
            {
                return negativeNumberFormat;
            }
            set
            {
                negativeNumberFormat = value;
            }
        }

        /// <summary>
        /// Separators are strings, so a stored value of any length round-trips unchanged. The
        /// defaults are a period here and a comma for the thousands separator.
        /// </summary>
        [RegistrySetting(@"Number Format\Decimal Separator", AppStylesRootKey, ".")]
        public string DecimalSeparator
        {
            get
            {
                return decimalSeparator;
            }
            set
            {
                decimalSeparator = value;
            }
        }

        [RegistrySetting(@"Number Format\Thousand Separator", AppStylesRootKey, ",")]
        public string ThousandsSeparator
        {
            get
            {
                return thousandsSeparator;
            }
            set
            {
                thousandsSeparator = value;
            }
        }

        /// <summary>
        /// This reads Point Size Begin with default 12, while FTMinSize reads Point Size End with
        /// default 8. With the defaults, Begin is the larger of the two.
        /// </summary>
        [RegistrySetting(@"Fit Test Parameters\Default\Point Size Begin", AppStylesRootKey, 12)]
        public int FTMaxSize
        {
            get
            {
                return ftMaxSize;
            }
            set
            {
                ftMaxSize = value;
            }
        }

        [RegistrySetting(@"Fit Test Parameters\Default\Point Size End", AppStylesRootKey, 8)]
        public int FTMinSize
        {
            get
            {
                return ftMinSize;
            }
            set
            {
                ftMinSize = value;
            }
        }

        /// <summary>
        /// Defaults to 7, one below FTMinSize's default of 8. It lives in the fit-test subtree
        /// under AppStyles, whereas Load looks up FTSRSize's Render Size under ChartElements, which
        /// is the AppDefaults subtree.
        /// </summary>
        [RegistrySetting(@"Fit Test Parameters\Default\Min Smart Place Point Size", AppStylesRootKey, 7)]
        public int FTSPSize
        {
            get
            {
                return ftSPSize;
            }
            set
            {
                ftSPSize = value;
            }
        }

        /// <summary>
        /// Has no RegistrySetting attribute, so the reflection loops skip it. Load sets it from the
        /// fit-test "Render Size" value or falls back to 3, and UpdateData never writes it.
        /// </summary>
        public int FTSRSize
        {
            get
            {
                return ftSRSize;
            }
            set
            {
                ftSRSize = value;
            }
        }

        /// <summary>
        /// This flag and DefaultFont share the Font\Output Font Name key. The font name is kept in
        /// the value called @.
        /// </summary>
        [RegistrySetting(@"Font\Output Font Name\UsePPTTheme", AppStylesRootKey, true)]
        public bool UsePPTThemeLatinFont
        {
            get
            {
                return usePPTThemeLatinFont;
            }
            set
            {
                usePPTThemeLatinFont = value;
            }
        }

        [RegistrySetting(@"Font\Output Font Name\@", AppStylesRootKey, "Verdana")]
        public string DefaultFont
        {
            get
            {
                return defaultFont;
            }
            set
            {
                defaultFont = value;
            }
        }
        /// <summary>
        /// This is only the UsePPTTheme flag under the far-east key, default true. The font name
        /// itself is carried by defaultFarEastFontName and shown through DefaultFarEastFont.
        /// </summary>
        [RegistrySetting(@"Font\FarEast Output Font Name\UsePPTTheme", AppStylesRootKey, true)]
        public bool UseDefaultFarEastFont
        {
            get
            {
                return useDefaultFarEastFont;
            }
            set
            {
                useDefaultFarEastFont = value;
            }
        }
        /// <summary>
        /// This lower-case property carries the attribute, so it is the far-east font value that
        /// Load and UpdateData move. DefaultFarEastFont is a computed view over it and is never
        /// stored itself.
        /// </summary>
        [RegistrySetting(@"Font\FarEast Output Font Name\@", AppStylesRootKey, "MS Mincho")]
        public string defaultFarEastFontName
        {
            get
            {
                return defaultFarEastFontNameValue;
            }
            set
            {
                defaultFarEastFontNameValue = value;
            }
        }

        /// <summary>
        /// RotateAndFlipEnabled and FontEnabled sit next to the far-east font name under the same
        /// key, and both default to false.
        /// </summary>
        [RegistrySetting(@"Font\FarEast Output Font Name\RotateAndFlipEnabled", AppStylesRootKey, false)]
        public bool FarEastRotateAndFlipEnabled
        {
            get
            {
                return farEastRotateAndFlipEnabled;
            }
            set
            {
                farEastRotateAndFlipEnabled = value;
            }
        }

        [RegistrySetting(@"Font\FarEast Output Font Name\FontEnabled", AppStylesRootKey, false)]
        public bool FarEastFontEnabled
        {
            get
            {
                return farEastFontEnabled;
            }
            set
            {
                farEastFontEnabled = value;
            }
        }

        /// <summary>
        /// This is derived from defaultFarEastFontName and carries no attribute, so only the
        /// underlying name is saved. Setting it rewrites that name in the format shown below.
        /// </summary>
        public string DefaultFarEastFont
        {
            get
            {
                // The stored name may hold several semicolon-separated font names. Only the first
                // is used. For example, "A;B;A;Times New Roman;..." yields "A", which is then
                // localized.
                var fontParameters = defaultFarEastFontName.Split(';')[0];
                // GetLocalizedFontName receives only the first segment. Before Load the backing
                // string is null and Split would throw, so this getter works only after Load has
                // run or after the name has been set.
                return Localization.GetLocalizedFontName(fontParameters);
            }
            set
            {
                // The same input yields both a localized and an ANSI name. Comparing the two
                // decides whether a one-part or a seven-part string is stored.
                var localFont = Localization.GetLocalizedFontName(value);
                var ansiFontName = Localization.GetAnsiFontName(value);

                // When the localized and ANSI names match, a single name is stored with no
                // semicolons.
                if (localFont == ansiFontName)
                {
                    // The assignment goes through the defaultFarEastFontName property, and the
                    // string stored there is what the next UpdateData writes to the tree.
                    defaultFarEastFontName = ansiFontName;
                }
                else
                {
                    // Otherwise a seven-part list is stored: local name, ANSI name, local name
                    // again, then "Times New Roman" four times. For local "L" and ANSI "N" this
                    // gives "L;N;L;Times New Roman;Times New Roman;Times New Roman;Times New
                    // Roman", whose first part the getter reads back.
                    defaultFarEastFontName = string.Format("{0};{1};{0};Times New Roman;Times New Roman;Times New Roman;Times New Roman", localFont, ansiFontName);
                }
            }
        }
        
        /// <summary>
        /// The default is Top, which YAxisTitleOrientation reads as Horizontal.
        /// </summary>
        [RegistrySetting(@"Axes Titles\Vertical Axis\Location", AppStylesRootKey, "Top")]
        public string YAxisTitleLocation
        {
            get { return yAxisTitleLocation; }
            set { yAxisTitleLocation = value; }
        }
        
        /// <summary>
        /// This property has no attribute, so the reflection loops skip it. UpdateData uses it to
        /// set the axis title styles after it has written YAxisTitleLocation.
        /// </summary>
        public OrientationEnum YAxisTitleOrientation
        {
            get
            {
                // "Left" maps to TopTickLabel and "Right" to Vertical. Every other string,
                // including null and "Top", maps to Horizontal.
                if (YAxisTitleLocation == "Left")
                    return OrientationEnum.TopTickLabel;
                // String equality here is ordinal and case-sensitive. A stored location in another
                // letter case, such as all lower case, falls through to Horizontal.
                if (YAxisTitleLocation == "Right")
                    return OrientationEnum.Vertical;
                return OrientationEnum.Horizontal;

            }
            set
            {
                // Trace: setting Vertical stores Right, and the getter then returns Vertical.
                // Setting TopTickLabel stores Left, which the getter maps back to TopTickLabel.
                switch (value)
                {
                    // Any orientation other than Vertical or TopTickLabel, Horizontal included, is
                    // stored as "Top", so the getter and setter round-trip for all three values.
                    default:
                        YAxisTitleLocation = "Top";
                        break;
                    case OrientationEnum.Vertical:
                        YAxisTitleLocation = "Right";
                        break;
                    case OrientationEnum.TopTickLabel:
                        YAxisTitleLocation = "Left";
                        break;
                }
            }
        }

        /// <summary>
        /// This and the Feature Configuration flags that follow are plain booleans. Load and
        /// UpdateData copy them like any other attributed property, and this class does not act on
        /// them.
        /// </summary>
        [RegistrySetting(@"Feature Configuration\Format Outer Tic Labels Only", AppStylesRootKey, true)]
        public bool FormatOuterTicLabelsOnly
        {
            get
            {
                return formatOuterTicLabelsOnly;
            }
            set
            {
                formatOuterTicLabelsOnly = value;
            }
        }

        /// <summary>
        /// Both CJK flags, vertical style and left-to-right direction, default to false.
        /// </summary>
        [RegistrySetting(@"Feature Configuration\Vertical CJK Style", AppStylesRootKey, false)]
        public bool VerticalCJKStyle
        {
            get
            {
                return verticalCJKStyle;
            }
            set
            {
                verticalCJKStyle = value;
            }
        }

        [RegistrySetting(@"Feature Configuration\CJK Left to Right Direction", AppStylesRootKey, false)]
        public bool LeftToRightDirection
        {
            get
            {
                return leftToRightDirection;
            }
            set
            {
                leftToRightDirection = value;
            }
        }

        [RegistrySetting(@"Feature Configuration\Use Empty Names", AppStylesRootKey, false)]
        public bool UseEmptyNames
        {
            get
            {
                return useEmptyNames;
            }
            set
            {
                useEmptyNames = value;
            }
        }

        [RegistrySetting(@"Feature Configuration\Smartplace All Unplaced", AppStylesRootKey, false)]
        public bool SmartplaceAllUnplaced
        {
            get
            {
                return smartplaceAllUnplaced;
            }
            set
            {
                smartplaceAllUnplaced = value;
            }
        }

        /// <summary>
        /// The default is negative. DontSave means this value is read on Load but removed from the
        /// tree on save, and the same holds for the other line widths below.
        /// </summary>
        [RegistrySetting("Axis Line Width", AppStylesRootKey, -1.5)]
        [DontSave]
        public float AxisLineWidth
        {
            get
            {
                return axisLineWidth;
            }
            set
            {
                axisLineWidth = value;
            }
        }

        /// <summary>
        /// The default is a double literal. When the stored value is missing, Load finds that a
        /// boxed double is not an instance of float and calls Convert.ChangeType with the invariant
        /// culture, so -1.5 becomes -1.5f.
        /// </summary>
        [RegistrySetting("Chart Border Line Width", AppStylesRootKey, -1.5)]
        [DontSave]
        public float ChartBorderLineWidth
        {
            get
            {
                return chartBorderLineWidth;
            }
            set
            {
                chartBorderLineWidth = value;
            }
        }

        [RegistrySetting("Segments Border Line Width", AppStylesRootKey, -1.5)]
        [DontSave]
        public float SegmentsBorderLineWidth
        {
            get
            {
                return segmentsBorderLineWidth;
            }
            set
            {
                segmentsBorderLineWidth = value;
            }
        }

        /// <summary>
        /// The default -3.0 becomes -3f by the same conversion. Because of DontSave, UpdateData
        /// then assigns null at this path.
        /// </summary>
        [RegistrySetting("Line Series Width", AppStylesRootKey, -3.0)]
        [DontSave]
        public float LineSeriesWidth
        {
            get { return lineSeriesWidth; }
            set { lineSeriesWidth = value; }
        }

        /// <summary>
        /// The default -2.0 goes through the same ChangeType step and becomes -2f.
        /// </summary>
        [RegistrySetting("Adornment Line Width", AppStylesRootKey, -2.0)]
        [DontSave]
        public float AdornmentLineWidth
        {
            get { return adornmentLineWidth; }
            set { adornmentLineWidth = value; }
        }

        [RegistrySetting("Gantt Chart Border Line Width", AppStylesRootKey, -1.5)]
        [DontSave]
        public float GanttChartBorderLineWidth
        {
            get { return ganttChartBorderLineWidth; }
            set { ganttChartBorderLineWidth = value; }
        }

        /// <summary>
        /// Rooted at AppDefaults, like SegmentBorderStyle and GanttDefaultTimeline. Its full path
        /// is that prefix plus this bare name, with no subfolder.
        /// </summary>
        [RegistrySetting("AutoAdjustLeftChartMargin", AppDefaultsRootKey, false)]
        public bool AutoAdjustLeftChartMargin
        {
            get
            {
                return autoAdjustLeftChartMargin;
            }
            set
            {
                autoAdjustLeftChartMargin = value;
            }
        }

        /// <summary>
        /// The GanttChart prefix in this and the following attributes is relative to AppStyles.
        /// That is a different place from the GanttChart\Margins values GetMargin reads, which are
        /// relative to ChartElements under AppDefaults.
        /// </summary>
        [RegistrySetting(@"GanttChart\DateFormat\UseSystemSettings", AppStylesRootKey, true)]
        public bool UseSystemDateFormat
        {
            get
            {
                return useSystemDateFormat;
            }
            set
            {
                useSystemDateFormat = value;
            }
        }

        [RegistrySetting(@"GanttChart\DateFormat\DatePattern", AppStylesRootKey, DatePatternEnum.ShortDate)]
        public DatePatternEnum DateFormatPattern
        {
            get
            {
                return dateFormatPattern;
            }
            set
            {
                dateFormatPattern = value;
            }
        }

        /// <summary>
        /// The default format string is M/d/yyyy. It is stored as text, and this class never checks
        /// it against DateFormatPattern or UseSystemDateFormat.
        /// </summary>
        [RegistrySetting(@"GanttChart\DateFormat\FormatString", AppStylesRootKey, "M/d/yyyy")]
        public string DateFormatString
        {
            get
            {
                return dateFormatString;
            }
            set
            {
                dateFormatString = value;
            }
        }

        /// <summary>
        /// The default 1033 is an int, matching the property type, so the fallback path skips
        /// conversion.
        /// </summary>
        [RegistrySetting(@"GanttChart\DateFormat\CultureID", AppStylesRootKey, 1033)]
        public int DateFormatCultureID
        {
            get
            {
                return dateFormatCultureID;
            }
            set
            {
                dateFormatCultureID = value;
            }
        }

        /// <summary>
        /// The Gantt font size is an int with default 12. It is stored separately from the fit-test
        /// point sizes.
        /// </summary>
        [RegistrySetting(@"GanttChart\Font\Size", AppStylesRootKey, 12)]
        public int GanttFontSize
        {
            get
            {
                return ganttFontSize;
            }
            set
            {
                ganttFontSize = value;
            }
        }

        /// <summary>
        /// The default 1f is already a float. The IsInstanceOfType check in Load passes, so
        /// ChangeType is skipped and the default is assigned directly.
        /// </summary>
        [RegistrySetting(@"GanttChart\Border\Width", AppStylesRootKey, 1f)]
        public float GanttBorderWidth
        {
            get
            {
                return ganttBorderWidth;
            }
            set
            {
                ganttBorderWidth = value;
            }
        }

        [RegistrySetting("GanttDefaultTimeline", AppDefaultsRootKey, TimelineStyle.Process)]
        public TimelineStyle GanttDefaultTimeline
        {
            get
            {
                return ganttDefaultTimeline;
            }
            set
            {
                ganttDefaultTimeline = value;
            }
        }

        /// <summary>
        /// The indent defaults to 2 and is an int, while the bullet indentations further down are
        /// floats.
        /// </summary>
        [RegistrySetting(@"GanttChart\TextIndent\InBoxes", AppStylesRootKey, 2)]
        public int TextIndentInBoxes
        {
            get
            {
                return textIndentInBoxes;
            }
            set
            {
                textIndentInBoxes = value;
            }
        }

        /// <summary>
        /// Load converts the stored text into TasksAreaStyle and falls back to List when it is
        /// missing or does not convert.
        /// </summary>
        [RegistrySetting(@"GanttChart\Tasks\Style", AppStylesRootKey, TasksAreaStyle.List)]
        public TasksAreaStyle TaskStyle
        {
            get
            {
                return taskStyle;
            }
            set
            {
                taskStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\Tasks\ColumnHeaderStyle", AppStylesRootKey, TaskColumnHeaderStyle.OneColumn)]
        public TaskColumnHeaderStyle TaskColumnHeaderStyle
        {
            get
            {
                return taskColumnHeaderStyle;
            }
            set
            {
                taskColumnHeaderStyle = value;
            }
        }

        /// <summary>
        /// The two extra-column flags default to off, while ColumnsOnTheRight defaults to on. The
        /// widths of those columns live in the margin dictionary as ExtraColumn1 and ExtraColumn2.
        /// </summary>
        [RegistrySetting(@"GanttChart\ExtraColumns\ShowColumn1", AppStylesRootKey, false)]
        public bool ShowExtraColumn1
        {
            get
            {
                return showExtraColumn1;
            }
            set
            {
                showExtraColumn1 = value;
            }
        }

        [RegistrySetting(@"GanttChart\ExtraColumns\ShowColumn2", AppStylesRootKey, false)]
        public bool ShowExtraColumn2
        {
            get
            {
                return showExtraColumn2;
            }
            set
            {
                showExtraColumn2 = value;
            }
        }

        [RegistrySetting(@"GanttChart\ExtraColumns\ColumnsOnTheRight", AppStylesRootKey, true)]
        public bool ShowExtraColumnsOnTheRight
        {
            get
            {
                return showExtraColumnsOnTheRight;
            }
            set
            {
                showExtraColumnsOnTheRight = value;
            }
        }

        /// <summary>
        /// The default is a one-character string, not a char, matching the string property, so no
        /// conversion runs when it is used.
        /// </summary>
        [RegistrySetting(@"GanttChart\Bullets\L2\Symbol", AppStylesRootKey, "•")]
        public string BulletsL2Symbol
        {
            get
            {
                return bulletsL2Symbol;
            }
            set
            {
                bulletsL2Symbol = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bullets\L2\FontFamily", AppStylesRootKey, "Verdana")]
        public string BulletsL2Font
        {
            get
            {
                return bulletsL2Font;
            }
            set
            {
                bulletsL2Font = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bullets\L3\Symbol", AppStylesRootKey, "-")]
        public string BulletsL3Symbol
        {
            get
            {
                return bulletsL3Symbol;
            }
            set
            {
                bulletsL3Symbol = value;
            }
        }

        /// <summary>
        /// Each bullet level has its own symbol and font family. Level 3 defaults to a hyphen and a
        /// different family from level 2.
        /// </summary>
        [RegistrySetting(@"GanttChart\Bullets\L3\FontFamily", AppStylesRootKey, "Times New Roman")]
        public string BulletsL3Font
        {
            get
            {
                return bulletsL3Font;
            }
            set
            {
                bulletsL3Font = value;
            }
        }

        /// <summary>
        /// Both indentation defaults are floats, 4f here and 6f for text indentation, so Load
        /// assigns them directly.
        /// </summary>
        [RegistrySetting(@"GanttChart\Bullets\LevelIndentation", AppStylesRootKey, 4f)]
        public float BulletsLevelIndentation
        {
            get
            {
                return bulletsLevelIndentation;
            }
            set
            {
                bulletsLevelIndentation = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bullets\TextIndentation", AppStylesRootKey, 6f)]
        public float BulletsTextIndentation
        {
            get
            {
                return bulletsTextIndentation;
            }
            set
            {
                bulletsTextIndentation = value;
            }
        }
        /// <summary>
        /// When this is true, FirstDayOfTheWeek is still loaded and saved. This class never chooses
        /// between the two.
        /// </summary>
        [RegistrySetting(@"GanttChart\Weeks\FirstDay\UseSystemSettings", AppStylesRootKey, true)]
        public bool UseSystemFirstDayOfWeek
        {
            get
            {
                return useSystemFirstDayOfWeek;
            }
            set
            {
                useSystemFirstDayOfWeek = value;
            }
        }

        /// <summary>
        /// The default DayOfWeek.Sunday is a boxed enum of the property's type. A stored value
        /// still goes through TryConvert from its string form.
        /// </summary>
        [RegistrySetting(@"GanttChart\Weeks\FirstDay\Day", AppStylesRootKey, DayOfWeek.Sunday)]
        public DayOfWeek FirstDayOfTheWeek
        {
            get
            {
                return firstDayOfTheWeek;
            }
            set
            {
                firstDayOfTheWeek = value;
            }
        }

        /// <summary>
        /// One semicolon-separated string with two day names by default. This class stores it whole
        /// and never splits it.
        /// </summary>
        [RegistrySetting(@"GanttChart\Weeks\WeekendDays\Days", AppStylesRootKey, "Saturday;Sunday")]
        public string WeekendDays
        {
            get
            {
                return weekendDays;
            }
            set
            {
                weekendDays = value;
            }
        }

        [RegistrySetting(@"GanttChart\Weeks\NumberingRule\IsCalculated", AppStylesRootKey, true)]
        public bool CalculateCalendarNumberingRule
        {
            get
            {
                return calculateCalendarNumberingRule;
            }
            set
            {
                calculateCalendarNumberingRule = value;
            }
        }

        /// <summary>
        /// CalendarWeekRule is the System.Globalization enum. FirstDay is used whenever the stored
        /// text does not convert to it.
        /// </summary>
        [RegistrySetting(@"GanttChart\Weeks\NumberingRule\CalendarWeekRule", AppStylesRootKey, CalendarWeekRule.FirstDay)]
        public CalendarWeekRule WeekNumberingRule
        {
            get
            {
                return weekNumberingRule;
            }
            set
            {
                weekNumberingRule = value;
            }
        }

        /// <summary>
        /// The left and right outside indicators default to LeftTriangle and RightTriangle, and
        /// their shared size OutsideMarkerSize defaults to 7f.
        /// </summary>
        [RegistrySetting(@"GanttChart\OutsideIndicators\LeftMarker", AppStylesRootKey, MarkerStyleEnum.LeftTriangle)]
        public MarkerStyleEnum OutsideLeftMarker
        {
            get
            {
                return outsideLeftMarker;
            }
            set
            {
                outsideLeftMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\OutsideIndicators\RightMarker", AppStylesRootKey, MarkerStyleEnum.RightTriangle)]
        public MarkerStyleEnum OutsideRightMarker
        {
            get
            {
                return outsideRightMarker;
            }
            set
            {
                outsideRightMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\OutsideIndicators\MarkerSize", AppStylesRootKey, 7f)]
        public float OutsideMarkerSize
        {
            get
            {
                return outsideMarkerSize;
            }
            set
            {
                outsideMarkerSize = value;
            }
        }

        /// <summary>
        /// Process, Bar, Milestone, Dateline, Bracket, Line and Dateshading each come as a plain
        /// group and an Alt group under their own GanttChart subkey. Within a pair the paths differ
        /// only by the Alt suffix, and some defaults differ, such as Solid here against Dash for
        /// the ProcessAlt border.
        /// </summary>
        [RegistrySetting(@"GanttChart\Process\Height", AppStylesRootKey, 1f)]
        public float ProcessHeight
        {
            get
            {
                return processHeight;
            }
            set
            {
                processHeight = value;
            }
        }

        [RegistrySetting(@"GanttChart\Process\StartTip", AppStylesRootKey, false)]
        public bool ProcessShowStartTip
        {
            get
            {
                return processShowStartTip;
            }
            set
            {
                processShowStartTip = value;
            }
        }

        /// <summary>
        /// Process and ProcessAlt both default to the end tip on and the start tip off. Both Bar
        /// groups default to both tips off.
        /// </summary>
        [RegistrySetting(@"GanttChart\Process\EndTip", AppStylesRootKey, true)]
        public bool ProcessShowEndTip
        {
            get
            {
                return processShowEndTip;
            }
            set
            {
                processShowEndTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\Process\TipWidth", AppStylesRootKey, 5f)]
        public float ProcessTipWidth
        {
            get
            {
                return processTipWidth;
            }
            set
            {
                processTipWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Process\BorderStyle", AppStylesRootKey, BorderDashStyle.Solid)]
        public BorderDashStyle ProcessBorderStyle
        {
            get
            {
                return processBorderStyle;
            }
            set
            {
                processBorderStyle = value;
            }
        }

        /// <summary>
        /// Border widths default to 0.03f and tip widths to 5f. Both are floats, so neither needs
        /// conversion on the fallback path.
        /// </summary>
        [RegistrySetting(@"GanttChart\Process\BorderWidth", AppStylesRootKey, 0.03f)]
        public float ProcessBorderWidth
        {
            get
            {
                return processBorderWidth;
            }
            set
            {
                processBorderWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Process\StartMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum ProcessStartMarker
        {
            get
            {
                return processStartMarker;
            }
            set
            {
                processStartMarker = value;
            }
        }

        /// <summary>
        /// Process defaults to a RightTriangle end marker and no start marker. Bar and BarAlt
        /// default to None at both ends.
        /// </summary>
        [RegistrySetting(@"GanttChart\Process\EndMarker", AppStylesRootKey, MarkerStyleEnum.RightTriangle)]
        public MarkerStyleEnum ProcessEndMarker
        {
            get
            {
                return processEndMarker;
            }
            set
            {
                processEndMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\Height", AppStylesRootKey, 1f)]
        public float ProcessAltHeight
        {
            get
            {
                return processAltHeight;
            }
            set
            {
                processAltHeight = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\StartTip", AppStylesRootKey, false)]
        public bool ProcessAltShowStartTip
        {
            get
            {
                return processAltShowStartTip;
            }
            set
            {
                processAltShowStartTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\EndTip", AppStylesRootKey, true)]
        public bool ProcessAltShowEndTip
        {
            get
            {
                return processAltShowEndTip;
            }
            set
            {
                processAltShowEndTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\TipWidth", AppStylesRootKey, 5f)]
        public float ProcessAltTipWidth
        {
            get
            {
                return processAltTipWidth;
            }
            set
            {
                processAltTipWidth = value;
            }
        }

        /// <summary>
        /// ProcessAlt differs from Process by default only in this border style, Dash instead of
        /// Solid. Every other ProcessAlt default matches Process.
        /// </summary>
        [RegistrySetting(@"GanttChart\ProcessAlt\BorderStyle", AppStylesRootKey, BorderDashStyle.Dash)]
        public BorderDashStyle ProcessAltBorderStyle
        {
            get
            {
                return processAltBorderStyle;
            }
            set
            {
                processAltBorderStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\BorderWidth", AppStylesRootKey, 0.03f)]
        public float ProcessAltBorderWidth
        {
            get
            {
                return processAltBorderWidth;
            }
            set
            {
                processAltBorderWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\StartMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum ProcessAltStartMarker
        {
            get
            {
                return processAltStartMarker;
            }
            set
            {
                processAltStartMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\ProcessAlt\EndMarker", AppStylesRootKey, MarkerStyleEnum.RightTriangle)]
        public MarkerStyleEnum ProcessAltEndMarker
        {
            get
            {
                return processAltEndMarker;
            }
            set
            {
                processAltEndMarker = value;
            }
        }

        /// <summary>
        /// The Bar group uses the same kinds of settings as Process: height, tips, tip width,
        /// border style, border width and two markers.
        /// </summary>
        [RegistrySetting(@"GanttChart\Bar\Height", AppStylesRootKey, 1f)]
        public float BarHeight
        {
            get
            {
                return barHeight;
            }
            set
            {
                barHeight = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\StartTip", AppStylesRootKey, false)]
        public bool BarShowStartTip
        {
            get
            {
                return barShowStartTip;
            }
            set
            {
                barShowStartTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\EndTip", AppStylesRootKey, false)]
        public bool BarShowEndTip
        {
            get
            {
                return barShowEndTip;
            }
            set
            {
                barShowEndTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\TipWidth", AppStylesRootKey, 5f)]
        public float BarTipWidth
        {
            get
            {
                return barTipWidth;
            }
            set
            {
                barTipWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\BorderStyle", AppStylesRootKey, BorderDashStyle.Solid)]
        public BorderDashStyle BarBorderStyle
        {
            get
            {
                return barBorderStyle;
            }
            set
            {
                barBorderStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\BorderWidth", AppStylesRootKey, 0.03f)]
        public float BarBorderWidth
        {
            get
            {
                return barBorderWidth;
            }
            set
            {
                barBorderWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\StartMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum BarStartMarker
        {
            get
            {
                return barStartMarker;
            }
            set
            {
                barStartMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bar\EndMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum BarEndMarker
        {
            get
            {
                return barEndMarker;
            }
            set
            {
                barEndMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\Height", AppStylesRootKey, 1f)]
        public float BarAltHeight
        {
            get
            {
                return barAltHeight;
            }
            set
            {
                barAltHeight = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\StartTip", AppStylesRootKey, false)]
        public bool BarAltShowStartTip
        {
            get
            {
                return barAltShowStartTip;
            }
            set
            {
                barAltShowStartTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\EndTip", AppStylesRootKey, false)]
        public bool BarAltShowEndTip
        {
            get
            {
                return barAltShowEndTip;
            }
            set
            {
                barAltShowEndTip = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\TipWidth", AppStylesRootKey, 5f)]
        public float BarAltTipWidth
        {
            get
            {
                return barAltTipWidth;
            }
            set
            {
                barAltTipWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\BorderStyle", AppStylesRootKey, BorderDashStyle.Dash)]
        public BorderDashStyle BarAltBorderStyle
        {
            get
            {
                return barAltBorderStyle;
            }
            set
            {
                barAltBorderStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\BorderWidth", AppStylesRootKey, 0.03f)]
        public float BarAltBorderWidth
        {
            get
            {
                return barAltBorderWidth;
            }
            set
            {
                barAltBorderWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\StartMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum BarAltStartMarker
        {
            get
            {
                return barAltStartMarker;
            }
            set
            {
                barAltStartMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\BarAlt\EndMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum BarAltEndMarker
        {
            get
            {
                return barAltEndMarker;
            }
            set
            {
                barAltEndMarker = value;
            }
        }

        /// <summary>
        /// Each milestone variant has one marker and a size. The Alt variant defaults to Triangle
        /// instead of SolidDiamond, and both sizes default to 5f.
        /// </summary>
        [RegistrySetting(@"GanttChart\Milestone\Size", AppStylesRootKey, 5f)]
        public float MilestoneMarkerSize
        {
            get
            {
                return milestoneMarkerSize;
            }
            set
            {
                milestoneMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\Milestone\Marker", AppStylesRootKey, MarkerStyleEnum.SolidDiamond)]
        public MarkerStyleEnum MilestoneMarker
        {
            get
            {
                return milestoneMarker;
            }
            set
            {
                milestoneMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\MilestoneAlt\Size", AppStylesRootKey, 5f)]
        public float MilestoneAltMarkerSize
        {
            get
            {
                return milestoneAltMarkerSize;
            }
            set
            {
                milestoneAltMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\MilestoneAlt\Marker", AppStylesRootKey, MarkerStyleEnum.Triangle)]
        public MarkerStyleEnum MilestoneAltMarker
        {
            get
            {
                return milestoneAltMarker;
            }
            set
            {
                milestoneAltMarker = value;
            }
        }

        /// <summary>
        /// Datelines carry separate top and bottom markers, with defaults DownTriangle and
        /// Triangle, and a marker size of 7f shared by both ends.
        /// </summary>
        [RegistrySetting(@"GanttChart\Dateline\MarkerSize", AppStylesRootKey, 7f)]
        public float DatelineMarkerSize
        {
            get
            {
                return datelineMarkerSize;
            }
            set
            {
                datelineMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\Dateline\TopMarker", AppStylesRootKey, MarkerStyleEnum.DownTriangle)]
        public MarkerStyleEnum DatelineTopMarker
        {
            get
            {
                return datelineTopMarker;
            }
            set
            {
                datelineTopMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\Dateline\BottomMarker", AppStylesRootKey, MarkerStyleEnum.Triangle)]
        public MarkerStyleEnum DatelineBottomMarker
        {
            get
            {
                return datelineBottomMarker;
            }
            set
            {
                datelineBottomMarker = value;
            }
        }

        /// <summary>
        /// DashStyle here is the System.Drawing.Drawing2D enum, a different type from the
        /// BorderDashStyle used by the Process, Bar and Dateshading borders. TryConvert is always
        /// handed the type the property declares.
        /// </summary>
        [RegistrySetting(@"GanttChart\Dateline\DashStyle", AppStylesRootKey, DashStyle.Dash)]
        public DashStyle DatelineDashStyle
        {
            get
            {
                return datelineDashStyle;
            }
            set
            {
                datelineDashStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\Dateline\Width", AppStylesRootKey, 1.5f)]
        public float DatelineWidth
        {
            get
            {
                return datelineWidth;
            }
            set
            {
                datelineWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\DatelineAlt\MarkerSize", AppStylesRootKey, 7f)]
        public float DatelineAltMarkerSize
        {
            get
            {
                return datelineAltMarkerSize;
            }
            set
            {
                datelineAltMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\DatelineAlt\TopMarker", AppStylesRootKey, MarkerStyleEnum.DownTriangle)]
        public MarkerStyleEnum DatelineAltTopMarker
        {
            get
            {
                return datelineAltTopMarker;
            }
            set
            {
                datelineAltTopMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\DatelineAlt\BottomMarker", AppStylesRootKey, MarkerStyleEnum.Triangle)]
        public MarkerStyleEnum DatelineAltBottomMarker
        {
            get
            {
                return datelineAltBottomMarker;
            }
            set
            {
                datelineAltBottomMarker = value;
            }
        }

        /// <summary>
        /// DatelineAlt differs from Dateline by default only in dash style, Solid instead of Dash.
        /// Width 1.5f and marker size 7f are the same.
        /// </summary>
        [RegistrySetting(@"GanttChart\DatelineAlt\DashStyle", AppStylesRootKey, DashStyle.Solid)]
        public DashStyle DatelineAltDashStyle
        {
            get
            {
                return datelineAltDashStyle;
            }
            set
            {
                datelineAltDashStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\DatelineAlt\Width", AppStylesRootKey, 1.5f)]
        public float DatelineAltWidth
        {
            get
            {
                return datelineAltWidth;
            }
            set
            {
                datelineAltWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bracket\Width", AppStylesRootKey, 2f)]
        public float BracketLineWidth
        {
            get
            {
                return bracketLineWidth;
            }
            set
            {
                bracketLineWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bracket\MarkerSize", AppStylesRootKey, 5f)]
        public float BracketMarkerSize
        {
            get
            {
                return bracketMarkerSize;
            }
            set
            {
                bracketMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\Bracket\DashStyle", AppStylesRootKey, DashStyle.Solid)]
        public DashStyle BracketDashStyle
        {
            get
            {
                return bracketDashStyle;
            }
            set
            {
                bracketDashStyle = value;
            }
        }

        /// <summary>
        /// Bracket direction is a plain flag, false by default for both variants.
        /// </summary>
        [RegistrySetting(@"GanttChart\Bracket\Up", AppStylesRootKey, false)]
        public bool BracketIsUp
        {
            get
            {
                return bracketIsUp;
            }
            set
            {
                bracketIsUp = value;
            }
        }

        [RegistrySetting(@"GanttChart\BracketAlt\Width", AppStylesRootKey, 2f)]
        public float BracketAltLineWidth
        {
            get
            {
                return bracketAltLineWidth;
            }
            set
            {
                bracketAltLineWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\BracketAlt\MarkerSize", AppStylesRootKey, 5f)]
        public float BracketAltMarkerSize
        {
            get
            {
                return bracketAltMarkerSize;
            }
            set
            {
                bracketAltMarkerSize = value;
            }
        }

        /// <summary>
        /// BracketAlt defaults to a Dash line where Bracket is Solid. Both keep width 2f and marker
        /// size 5f.
        /// </summary>
        [RegistrySetting(@"GanttChart\BracketAlt\DashStyle", AppStylesRootKey, DashStyle.Dash)]
        public DashStyle BracketAltDashStyle
        {
            get
            {
                return bracketAltDashStyle;
            }
            set
            {
                bracketAltDashStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\BracketAlt\Up", AppStylesRootKey, false)]
        public bool BracketAltIsUp
        {
            get
            {
                return bracketAltIsUp;
            }
            set
            {
                bracketAltIsUp = value;
            }
        }

        /// <summary>
        /// Line shares Bracket's default width 2f and marker size 5f, and adds start and end
        /// markers.
        /// </summary>
        [RegistrySetting(@"GanttChart\Line\Width", AppStylesRootKey, 2f)]
        public float LineWidth
        {
            get
            {
                return lineWidth;
            }
            set
            {
                lineWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\Line\MarkerSize", AppStylesRootKey, 5f)]
        public float LineMarkerSize
        {
            get
            {
                return lineMarkerSize;
            }
            set
            {
                lineMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\Line\DashStyle", AppStylesRootKey, DashStyle.Solid)]
        public DashStyle LineDashStyle
        {
            get
            {
                return lineDashStyle;
            }
            set
            {
                lineDashStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\Line\StartMarker", AppStylesRootKey, MarkerStyleEnum.LeftTriangle)]
        public MarkerStyleEnum LineStartMarker
        {
            get
            {
                return lineStartMarker;
            }
            set
            {
                lineStartMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\Line\EndMarker", AppStylesRootKey, MarkerStyleEnum.RightTriangle)]
        public MarkerStyleEnum LineEndMarker
        {
            get
            {
                return lineEndMarker;
            }
            set
            {
                lineEndMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\LineAlt\Width", AppStylesRootKey, 2f)]
        public float LineAltWidth
        {
            get
            {
                return lineAltWidth;
            }
            set
            {
                lineAltWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\LineAlt\MarkerSize", AppStylesRootKey, 5f)]
        public float LineAltMarkerSize
        {
            get
            {
                return lineAltMarkerSize;
            }
            set
            {
                lineAltMarkerSize = value;
            }
        }

        [RegistrySetting(@"GanttChart\LineAlt\DashStyle", AppStylesRootKey, DashStyle.Solid)]
        public DashStyle LineAltDashStyle
        {
            get
            {
                return lineAltDashStyle;
            }
            set
            {
                lineAltDashStyle = value;
            }
        }

        /// <summary>
        /// LineAlt defaults to no start marker, while Line starts with a LeftTriangle. Both end
        /// with RightTriangle.
        /// </summary>
        [RegistrySetting(@"GanttChart\LineAlt\StartMarker", AppStylesRootKey, MarkerStyleEnum.None)]
        public MarkerStyleEnum LineAltStartMarker
        {
            get
            {
                return lineAltStartMarker;
            }
            set
            {
                lineAltStartMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\LineAlt\EndMarker", AppStylesRootKey, MarkerStyleEnum.RightTriangle)]
        public MarkerStyleEnum LineAltEndMarker
        {
            get
            {
                return lineAltEndMarker;
            }
            set
            {
                lineAltEndMarker = value;
            }
        }

        [RegistrySetting(@"GanttChart\Dateshading\BorderWidth", AppStylesRootKey, 2f)]
        public float DateshadingBorderWidth
        {
            get
            {
                return dateshadingBorderWidth;
            }
            set
            {
                dateshadingBorderWidth = value;
            }
        }

        /// <summary>
        /// Transparency defaults to 0.3f for both shading variants, and this class applies no range
        /// check to it.
        /// </summary>
        [RegistrySetting(@"GanttChart\Dateshading\Transparency", AppStylesRootKey, 0.3f)]
        public float DateshadingTransparency
        {
            get
            {
                return dateshadingTransparency;
            }
            set
            {
                dateshadingTransparency = value;
            }
        }

        /// <summary>
        /// Defaults to BorderDashStyle.None while BorderWidth defaults to 2f. The two are loaded
        /// and saved independently of each other.
        /// </summary>
        [RegistrySetting(@"GanttChart\Dateshading\BorderStyle", AppStylesRootKey, BorderDashStyle.None)]
        public BorderDashStyle DateshadingBorderStyle
        {
            get
            {
                return dateshadingBorderStyle;
            }
            set
            {
                dateshadingBorderStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\Dateshading\ShowOnFront", AppStylesRootKey, false)]
        public bool DateshadingShowOnFront
        {
            get
            {
                return dateshadingShowOnFront;
            }
            set
            {
                dateshadingShowOnFront = value;
            }
        }

        [RegistrySetting(@"GanttChart\DateshadingAlt\BorderWidth", AppStylesRootKey, 2f)]
        public float DateshadingAltBorderWidth
        {
            get
            {
                return dateshadingAltBorderWidth;
            }
            set
            {
                dateshadingAltBorderWidth = value;
            }
        }

        [RegistrySetting(@"GanttChart\DateshadingAlt\Transparency", AppStylesRootKey, 0.3f)]
        public float DateshadingAltTransparency
        {
            get
            {
                return dateshadingAltTransparency;
            }
            set
            {
                dateshadingAltTransparency = value;
            }
        }

        [RegistrySetting(@"GanttChart\DateshadingAlt\BorderStyle", AppStylesRootKey, BorderDashStyle.None)]
        public BorderDashStyle DateshadingAltBorderStyle
        {
            get
            {
                return dateshadingAltBorderStyle;
            }
            set
            {
                dateshadingAltBorderStyle = value;
            }
        }

        [RegistrySetting(@"GanttChart\DateshadingAlt\ShowOnFront", AppStylesRootKey, false)]
        public bool DateshadingAltShowOnFront
        {
            get
            {
                return dateshadingAltShowOnFront;
            }
            set
            {
                dateshadingAltShowOnFront = value;
            }
        }
        #endregion

        #region XmlFileMethods

        /// <summary>
        /// NoInlining keeps each of these methods as a separate frame; the attribute has no other
        /// effect on what they compute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(bool mergeWithUserSettings, string userSettingsFile)
        {
            // Merging with user settings goes through LoadPM with the user file. Otherwise Load is
            // called with mergeWithUserSettings false, and root is replaced either way, so any
            // earlier tree and unsaved changes are dropped.
            if (mergeWithUserSettings)
                root = SettingsLoader.LoadPM(userSettingsFile);
            else
                root = SettingsLoader.Load(mergeWithUserSettings, userSettingsFile);

            // ChartElements and GanttChart are taken from the AppDefaults and AppStyles subtrees
            // of the new root. Margin, fit-test and chart-line reads below depend on
            // ChartElements; if that subtree is missing the cast yields null, and the next line's
            // indexer call on it would fail.
            ChartElements = root[AppDefaultsRootKey] as RegistryKey;
            // GanttChart takes the AppStyles subtree, and ChartElements, set on the line before,
            // takes the AppDefaults one. Both are looked up on the new root, so a tree without a
            // subtree leaves that field null.
            GanttChart = root[AppStylesRootKey] as RegistryKey;

            // Chart lines are loaded before the reflection loop. This order does not matter for
            // the loop itself, because ChartLines carries no RegistrySetting attribute.
            ChartLinesController.Load(ChartLines, ChartElements[ChartLinesController.RootKey] as RegistryKey);

            // overwrite constant values from user's Wizard registry
            PropertyInfo[] properties = GetType().GetProperties();
            // GetProperties returns only public properties, so a RegistrySetting attribute on a
            // non-public property would be ignored by both Load and UpdateData.
            for (int i = 0; i < properties.Length; ++i)
            {
                // Each property is set independently, so the order reflection returns them in does
                // not change the result.
                PropertyInfo prop = properties[i];
                // GetType() returns the runtime type, so a subclass's public attributed properties
                // would be mapped the same way.
                object[] attrs = prop.GetCustomAttributes(typeof(RegistrySettingAttribute), false);
                // Only properties with exactly one RegistrySetting attribute take part. A property
                // with no attribute, such as FTSRSize or DefaultFarEastFont, is loaded or derived
                // separately.
                if (1 != attrs.Length)
                    continue;
                // This cast cannot produce null, because GetCustomAttributes was already filtered
                // by this attribute type. setting.GetRootKey() and setting.Name supply the two
                // halves of the path.
                RegistrySettingAttribute setting = attrs[0] as RegistrySettingAttribute;
                // The setting's name is joined to its root key with a backslash, so
                // "Margins\DefaultLayout" under AppStylesRootKey becomes "Software\Knowledge
                // Management\Slide Wizard\AppStyles\Margins\DefaultLayout". A path that resolves
                // to a whole subkey rather than a value is skipped, so the property keeps what it
                // held before Load.
                object valueFromRoot = root[setting.GetRootKey() + @"\" + setting.Name];
                // A plain value of any type passes this check. It reaches TryConvert as text
                // through ToString, so a stored number and a stored numeric string convert the
                // same way.
                if (valueFromRoot is RegistryKey)
                    continue;

                // val starts as the attribute's default and is passed by ref to TryConvert. When
                // the stored value is missing or cannot be converted to the property type, the
                // attribute's default is assigned instead.
                object val = setting.GetDefaultValue();
                // A missing value and an unconvertible one are treated the same way: both set the
                // property to the attribute's default, converted to the property type.
                if (null == valueFromRoot || !valueFromRoot.ToString().TryConvert(prop.PropertyType, ref val))
                {
                    // Resetting val discards whatever TryConvert may have written through ref, so
                    // the fallback always starts from the attribute's own default.
                    val = setting.GetDefaultValue();
                    // A default is converted only when its boxed type differs from the property
                    // type. Example: AxisLineWidth's -1.5 is a double and the property is a float,
                    // so ChangeType yields -1.5f. GanttBorderWidth's 1f is already a float and is
                    // used as is. A null default reaches SetValue unchanged.
                    if (val != null && !prop.PropertyType.IsInstanceOfType(val))
                        val = Convert.ChangeType(val, prop.PropertyType, CultureInfo.InvariantCulture);
                }

                // The value goes through the property setter, not the field. For these properties
                // the setters only assign the backing field.
                prop.SetValue(this, val, null);
            }

            // Margins are read after the property loop. Each margin list is filled only for
            // entries whose Name already exists in the list, so the lists must be populated before
            // Load runs.
            LoadMargins(@"TaskColumnMargins", ChartMarginsList.BarsBubbles);
            // The Gantt list is filled from the subkeys of GanttChart\Margins under ChartElements.
            // The Top, Bottom, Left and Right values of that same key are what UpdateGanttMargins
            // reads right after.
            LoadMargins(@"GanttChart\Margins", ChartMarginsList.Gantt);
            // The Gantt margins dictionary is rebuilt from the tree on every load. Any entry set
            // through GanttMargins before this call is overwritten.
            UpdateGanttMargins();

            // The render size is read last and inside its own try, so a failure here cannot undo
            // the properties and margins already loaded.
            try
            {
                // When the fit-test "Point Size Range" subtree exists, the render size is read
                // from its "Render Size" value. Otherwise a second tree is loaded from the same
                // file just to read "FTSRSize".
                if (ChartElements[FTRegistryPath] != null)
                {
                    // The path is FTRegistryPath plus Render Size under ChartElements. Whatever
                    // Ext.To<int> returns is kept, and if it throws, the catch below sets 3.
                    FTSRSize = Ext.To<int>(ChartElements[FTRegistryPath + @"\Render Size"]);
                }
                else
                {
                    // This loads the settings a second time with the same arguments, separate from
                    // root. Nothing read here is kept except the single FTSRSize value.
                    var wizardSettings = SettingsLoader.Load(mergeWithUserSettings, userSettingsFile);
                    // Looked up by the bare name FTSRSize at the top of the second tree, not under
                    // either root key. When Load was called with mergeWithUserSettings true, this
                    // second tree comes from SettingsLoader.Load with true, not from LoadPM.
                    var value = wizardSettings[@"FTSRSize"];

                    // A missing value gives 3, the same number the catch uses.
                    if (value == null)
                        FTSRSize = 3;
                    else
                        FTSRSize = Ext.To<int>(value);
                }
            }
            catch
            {
                // Any failure while reading or converting the render size, including a conversion
                // exception from Ext.To, leaves FTSRSize at 3 instead of aborting Load.
                FTSRSize = 3;
            }
        }

        
        /// <summary>
        /// Copies the in-memory properties, chart lines, axis title and margins into root without
        /// writing any file. ChartElements must already be set by Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateData()
        {
            // Chart lines are written first, into their subtree of ChartElements. ChartElements is
            // null before Load, so calling UpdateData earlier fails here before anything else is
            // written.
            ChartLinesController.Save(ChartLines, ChartElements[ChartLinesController.RootKey] as RegistryKey);

            // Discovery is the same as in Load, every public property with exactly one
            // RegistrySetting attribute, so the set of properties written equals the set read.
            PropertyInfo[] properties = GetType().GetProperties();
            for (int i = 0; i < properties.Length; ++i)
            {
                PropertyInfo prop = properties[i];
                object[] attrs = prop.GetCustomAttributes(typeof(RegistrySettingAttribute), false);
                if (1 != attrs.Length)
                    continue;
                // meta supplies the same root key and name Load used, so each write lands on the
                // path its value was read from.
                RegistrySettingAttribute meta = attrs[0] as RegistrySettingAttribute;

                // Properties marked DontSave are never written back. Their value is set to null in
                // the tree instead, so the file written by SaveToFile holds no entry for them even
                // when Load read one. The line-width properties marked this way therefore come
                // from the loaded tree or their defaults each time.
                if (prop.GetCustomAttributes(typeof(DontSave), false).Length > 0)
                {
                    // Assigning null here clears the entry rather than storing a null value. This
                    // relies on the indexer's behaviour, which this class does not show.
                    root[meta.GetRootKey() + @"\" + meta.Name] = null;
                    continue;
                }

                // The value is written under the same root key and name that Load reads, so a save
                // followed by a load returns the same value for every attributed property that is
                // not marked DontSave.
                root[meta.GetRootKey() + @"\" + meta.Name] = prop.GetValue(this, null);
            }

            // The vertical-axis title location is also written at the root as
            // "AxisFontVerticalAlignment", alongside its attributed path under AppStyles. It holds
            // "Top", "Right" or "Left" when set through YAxisTitleOrientation.
            root[@"AxisFontVerticalAlignment"] = YAxisTitleLocation;

            // axis title properties (keys of the styles)
            var MultiSeriesAxisTitleReg = root[AppStylesRootKey + @"\MultiSeriesAxisTitle"] as RegistryKey;
            // Both axis title style keys are looked up under AppStyles. Either cast yields null
            // when its path is missing or holds a plain value, and that null is passed to
            // SetAxisTitle as is.
            var MultiSeriesDataTableAxisTitleReg = root[AppStylesRootKey + @"\MultiSeriesDataTableAxisTitle"] as RegistryKey;
            // The orientation passed here is derived from YAxisTitleLocation, so it reflects the
            // location string just saved.
            XmlFileSettings.SetAxisTitle(MultiSeriesAxisTitleReg, MultiSeriesDataTableAxisTitleReg, YAxisTitleOrientation);

            // registry settings
            SaveMargins(@"TaskColumnMargins", ChartMarginsList.BarsBubbles);
            // Only containers already present under each key receive values, as the list overload
            // of SaveMargins below shows.
            SaveMargins(@"GanttChart\Margins", ChartMarginsList.Gantt);
            // The ten dictionary margins are written last, after the container loops, as plain
            // values next to those containers.
            SaveMargins();
        }


        /// <summary>
        /// This is the only method here that writes a file. UpdateData on its own changes only the
        /// in-memory tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(string fileName = null)
        {
            // UpdateData must run first: root holds only what was last copied from the properties,
            // and SaveUserSettings writes root as it stands.
            UpdateData(); // converting the settings from memory to the registry key
            // A null fileName is passed through unchanged; which file that selects is decided by
            // SettingsLoader.
            SettingsLoader.SaveUserSettings(root, fileName); 
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Fills ten fixed keys in place without clearing the dictionary first. Entries that
        /// callers added under other keys stay in place across a Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGanttMargins()
        {
            // Each margin falls back to the given default in inches-agnostic units as stored, e.g.
            // header height 0.12 and outer margins 0.01, whenever the value is missing or
            // unreadable.
            ganttMargins[MarginType.HeaderHeight] = GetMargin(@"TopMargin", 0.12);

            // The tree names differ from the MarginType names: TaskColumnRight is read from
            // LeftMargin, and HeaderHeight above from TopMargin. SaveMargins writes them back
            // under the same tree names.
            ganttMargins[MarginType.TaskColumnRight] = GetMargin(@"LeftMargin", 0.2);
            // Both task levels default to 0.33. Their names are not among the four that GetMargin
            // routes elsewhere, so both are read under TaskColumnMargins.
            ganttMargins[MarginType.TaskLevel1] = GetMargin(@"Level1Margin", 0.33);
            ganttMargins[MarginType.TaskLevel2] = GetMargin(@"Level2Margin", 0.33);

            // The extra-column widths default to 0.2, the same as TaskColumnRight, and are read
            // under TaskColumnMargins.
            ganttMargins[MarginType.ExtraColumn1] = GetMargin(@"ExtraColumn1", 0.2);
            ganttMargins[MarginType.ExtraColumn2] = GetMargin(@"ExtraColumn2", 0.2);

            // Only these four names are routed to GanttChart\Margins by GetMargin, and all four
            // default to 0.01.
            ganttMargins[MarginType.Top] = GetMargin(@"Top", 0.01);
            ganttMargins[MarginType.Bottom] = GetMargin(@"Bottom", 0.01);
            ganttMargins[MarginType.Left] = GetMargin(@"Left", 0.01);
            ganttMargins[MarginType.Right] = GetMargin(@"Right", 0.01);
        }

        /// <summary>
        /// Chooses the subfolder by name: Top, Bottom, Left and Right go to GanttChart\Margins, and
        /// every other name to TaskColumnMargins. Example: Level2Margin with 0.33 reads
        /// TaskColumnMargins\Level2Margin under ChartElements and returns 0.33 if that read fails.
        /// The comparison is case-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetMargin(string subpath, double defaultMargin) { return Get<double>(subpath == "Top" || subpath == "Bottom" || subpath == "Left" || subpath == "Right" ? @"GanttChart\Margins" : "TaskColumnMargins", subpath, defaultMargin); }

        /// <summary>
        /// Writes the dictionary back under the tree names GetMargin reads. Each indexer read needs
        /// its key present, which UpdateGanttMargins ensures after a Load. A missing key throws
        /// KeyNotFoundException and stops UpdateData at this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveMargins()
        {
            // These paths match the ones GetMargin reads, so values saved here are the ones
            // UpdateGanttMargins loads back.
            ChartElements[@"GanttChart\Margins\Top"] = GanttMargins[MarginType.Top];
            ChartElements[@"GanttChart\Margins\Bottom"] = GanttMargins[MarginType.Bottom];
            ChartElements[@"GanttChart\Margins\Left"] = GanttMargins[MarginType.Left];
            ChartElements[@"GanttChart\Margins\Right"] = GanttMargins[MarginType.Right];

            // HeaderHeight goes back to TopMargin, mirroring the read in UpdateGanttMargins.
            ChartElements[@"TaskColumnMargins\TopMargin"] = GanttMargins[MarginType.HeaderHeight];

            // TaskColumnRight goes back to LeftMargin, and the two task levels go back to their
            // own names.
            ChartElements[@"TaskColumnMargins\LeftMargin"] = GanttMargins[MarginType.TaskColumnRight];
            ChartElements[@"TaskColumnMargins\Level1Margin"] = GanttMargins[MarginType.TaskLevel1];
            ChartElements[@"TaskColumnMargins\Level2Margin"] = GanttMargins[MarginType.TaskLevel2];

            ChartElements[@"TaskColumnMargins\ExtraColumn1"] = GanttMargins[MarginType.ExtraColumn1];
            ChartElements[@"TaskColumnMargins\ExtraColumn2"] = GanttMargins[MarginType.ExtraColumn2];
        }


        /// <summary>
        /// Updates existing entries of list from the containers under keyName. Entries without a
        /// matching container keep their current values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadMargins(string keyName, SortedList<string, Margin> list)
        {
            // keyName is relative to ChartElements. When the path is missing or holds a plain
            // value, the cast gives null and the list is left untouched, with nothing logged.
            RegistryKey margins = ChartElements[keyName] as RegistryKey;
            if (margins != null)
            {
                // Each subkey is one margin container. Its "Name" value selects the entry in the
                // list, so container key names themselves do not matter.
                foreach (string containerKeyName in margins.GetSubKeyNames())
                {
                    try
                    {
                        // If a subkey name leads to something that is not a RegistryKey, container
                        // is null and the next line throws. The catch logs that failure and moves
                        // on.
                        RegistryKey container = margins[containerKeyName] as RegistryKey;
                        // A non-string Name becomes null. The SortedList indexer throws
                        // ArgumentNullException for a null key and KeyNotFoundException for an
                        // unknown one, and both are logged the same way.
                        string marginName = container[@"Name"] as string;
                        // A missing PercentValue reads as 0.0 and a missing Enable as true. A Name
                        // not present in the list throws, is logged, and only that container is
                        // skipped.
                        list[marginName].PercentValue = container.Get(@"PercentValue", 0.0);
                        // This assignment compiles only because Margin is a reference type, so the
                        // entry inside the list is changed in place. PercentValue is set before
                        // Enable, so if this line throws, the new percent has already been
                        // applied.
                        list[marginName].Enable = container.Get(@"Enable", true);
                    } 
                    catch (Exception ex)
                    {
                        // Failures are logged per container, and the loop continues with the
                        // remaining margins.
                        Shell.Logger.LogError("Cannot read margins settings", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors LoadMargins with the same key layout. The list supplies the values, and the tree
        /// decides which containers exist to receive them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveMargins(string keyName, SortedList<string, Margin> list)
        {
            // If the subtree is absent nothing is written. New margins in the list get no
            // container created for them.
            RegistryKey margins = ChartElements[keyName] as RegistryKey;
            if (margins != null)
            {
                // Containers are matched by their Name value, as in LoadMargins, so the subkey
                // names themselves never decide which margin a container gets.
                foreach (string containerKeyName in margins.GetSubKeyNames())
                {
                    try
                    {
                        RegistryKey container = margins[containerKeyName] as RegistryKey;

                        string marginName = container[@"Name"] as string;
                        // Only containers that already exist are updated. An unknown Name or a
                        // null container throws and is ignored without logging, leaving that
                        // container unchanged.
                        container[@"PercentValue"] = list[marginName].PercentValue;
                        // PercentValue is written before Enable, as in loading. Both are stored as
                        // whatever types the Margin properties have, not converted to strings.
                        container[@"Enable"] = list[marginName].Enable;
                    }
                    catch 
                    {
                    }
                }
            }       
        }

        /// <summary>
        /// Reads the value at subFolder plus id under ChartElements. In this class only GetMargin
        /// calls it, always with T as double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T Get<T>(string subFolder, string id, T defaultValue)
        {
            // Example: GetMargin called with Top and 0.01 builds GanttChart\Margins\Top here.
            string name = subFolder + @"\" + id;
            try
            {
                // A value that is absent or not stored as a string is treated as empty. It is
                // logged and the default is returned without calling Get.
                if (ChartElements[name] as string == null) // empty value
                {
                    // Each missing value is logged as an error, so a tree without margin values
                    // logs up to ten such lines per Load.
                    Shell.Logger.LogError("Cannot read data from chart styles registry", @"key = " + name);
                    return defaultValue;
                }

                // Reaching here means the raw value is a string. Its conversion to T is left to
                // the Get extension, with defaultValue as the fallback.
                return ChartElements.Get(name, defaultValue);
            }
            catch (Exception ex)
            {
                // Any exception during lookup or conversion is logged with the full path and
                // yields the default, so a margin read never aborts Load.
                Shell.Logger.LogError("Cannot read data from chart styles registry key = " + name, ex);
                // Exceptions from the ChartElements indexer also end here, including the one
                // raised when ChartElements is null, so the caller always gets a number back.
                return defaultValue;
            }
        }

        #endregion
    }
}
