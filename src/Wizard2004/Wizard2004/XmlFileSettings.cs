/*
 * Turns a settings string into an XML tree and then loads the wizard's shared chart settings into
 * the current object and into static collections. XApply parses the string, unless ShellApp
 * reports one of its binary formats, and renames a legacy "Wizard" child of the root to
 * "SlideWizard", with "Machine" becoming "MachineName". LoadSettingsFor stores that tree, lets the
 * base class lay down defaults, then replaces the palette, patterns, lines, markers, units and
 * currencies and reads many options by name. The statics it assigns on WizColor, PatternStyle,
 * LineStyle, MarkerStyle and NumberFormat are shared, so each load replaces them for every user of
 * those types.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Wizard2004;

namespace Wizard2004
{
	public partial class XmlFileSettings : Settings
	{
		#region Private Fields

		/// <summary>
		/// Holds the string last passed to XApply, which is the XML text itself, not a path; it is
		/// set before parsing, so it keeps the input even when the parse fails.
		/// </summary>
		private string XmlFileName;

		/// <summary>
		/// This field stores the XML document Root pointer
		/// </summary>
		private System.Xml.Linq.XDocument SettingsXDocumentRoot;

		private static string activeAppStyle;
		private static string StyleType;

		private const int START_MARKER = 20;

		private const int COMPONENT_MARKER = 3;

		/// <summary>
		/// Three distinct status codes, 1 to 3, so none of them equals the zero default of an unset
		/// int.
		/// </summary>
		private const int UNKNOWN = 1;
		private const int INVALID = 2;
		private const int VALID = 3;

		private const string addInPath = "\\AddIn";
		private const string commentBoxPath = "\\CommentBox";
		private const string languagesPath = "\\Languages";
		private const string defaultOfficePath = "\\Default Office";
		private const string defaultPresentationPath = "\\Default Presentation";
		private const string defaultPresentationTypePath = "\\Presentation Types";
		private const string templateSettingsPath = "\\Template Settings";
		private const string globalSettingPath = "\\Global";
		private const string regionsPath = "\\Regions";
		private const string officePath = "\\Offices";
		private const string externalImagesPath = "\\External Images";
		private const string stylesPath = "\\Styles";
		private const string stylesDefaultPath = "\\Styles\\Defaults";

		#endregion

		#region Constants

		/// <summary>
		/// Unlike most of the paths in the region above, these end in a backslash, so a name can be
		/// appended directly after them.
		/// </summary>
		private const string colorsPath = "\\Colors\\";
		private const string markersPath = "\\Markers\\";
		private const string bordersPath = "\\Borders\\";
		private const string patternsPath = "\\Patterns\\";
		private const string linesPath = "\\Lines\\";
		private const string fitTestPath = "\\Fit Test Parameters\\";
		private const string drawOrdersPath = "\\Draw Orders\\";
		private const string unitsPath = "\\Units\\";
		private const string currenciesPath = "\\Currencies\\";
		private const string legendsPath = "\\Legends\\";
		private const string numberFormatPath = "\\Number Format";
		private const string ganttChartPath = "\\GanttChart";
		private const string verticalAxisTitlePath = "\\Axes Titles\\Vertical Axis";
		private const string secondVerticalAxisTitlePath = "\\Axes Titles\\Second Vertical Axis";
		private const string presentationTemplatePath = "\\Presentation Templates";
		private const string outputFontNamePath = "\\Font\\Output Font Name";
		private const string inputFontNamePath = "\\Font\\Input Font Name";
		private const string farEastOutputFontNamePath = "\\Font\\FarEast Output Font Name";

		/// <summary>
		/// This path and the "Bars &amp; Bubbles", "Data Set Markers" and "Lines" paths below have
		/// no leading backslash, unlike the rooted paths around them.
		/// </summary>
		private const string dataSetMarkersPath = "Data Set Markers\\";

		private const string NONE_COLOR_NAME = "No Shading Color";

		private const string LOGO_GANTT_KEY = "Gantt Colors";
		private const string LGH_HEADER_BACKGROUND = "Header Background";
		private const string LGH_TASK_SHADING = "Task Shading";
		private const string LGH_TIME_PERIOD_SHADING = "Time Period Highlight";
		private const string TIME_SHADING_COLOR_NAME = "Time Shading";
		private const string DATE_SHADING_COLOR_NAME = "Date Shading";
		private const string DATE_SHADING_BORDER_COLOR_NAME = "Date Shading Border";
		private const string TASK_SEPARATOR_COLOR_NAME = "Task Separators";
		private const string TASK_LIST_COLOR_NAME = "Task List";
		private const string GRIDLINE_COLOR_NAME = "Task Gridlines";
		private const string LGH_TIME_SEPARATORS = "Time Separators";

		private const string LGH_PROCESS_PRIMARY_INTERIOR = "Process Background";
		private const string LGH_PROCESS_PRIMARY_BORDER = "Process Border";

		private const string LGH_BAR_PRIMARY_INTERIOR = "Bar Background";
		private const string LGH_BAR_PRIMARY_BORDER = "Bar Border";

		private const string LGH_PROCESS_ALT_INTERIOR = "Process Background Alt";
		private const string LGH_PROCESS_ALT_BORDER = "Process Border Alt";

		private const string LGH_BAR_ALT_INTERIOR = "Bar Background Alt";
		private const string LGH_BAR_ALT_BORDER = "Bar Border Alt";

		private const string LGH_LINE_BRACKETS = "Line and Bracket";
		private const string LGH_MILESTONES = "Milestone";
		private const string LGH_DATELINE = "Dateline";

		private const string LGH_LINE_BRACKETS_ALT = "Line and Bracket Alt";
		private const string LGH_MILESTONES_ALT = "Milestone Alt";
		private const string LGH_DATELINE_ALT = "Dateline Alt";
		private const string LGH_DATE_SHADING_ALT = "Date Shading Alt";
		private const string LGH_DATE_SHADING_BORDER_ALT = "Date Shading Border Alt";

		private const string LCC_BORDER_AND_LINES = "BorderAndLines";

		private const string MiscDrawOrdersPath = "\\Draw Orders\\Misc\\";

		private const string NetLineColor = "NetLineColor";
		private const string AxesLinesColor = "AxesLinesColor";
		private const string AdornmentLinesColor = "AdornmentLinesColor";
		private const string SegmentBorderColor = "SegmentBorderColor";

		private const string ChartBorderColor = "ChartBorderColor";
		private const string BubblesScattersBackgroundColor = "BubblesScattersBackgroundColor";	

		/// <summary>
		/// A value name rather than a path, like the record keys that follow.
		/// </summary>
		private const string COL_MIN_THE_SAME_PATTERNS_KEY = "MinTheSamePatterns";

		private const string BARS_BUBBLES_COLOR_PATH		= "Bars & Bubbles\\Color Draw Order";
		private const string BARS_BUBBLES_BW_PATH			= "Bars & Bubbles\\B&W Draw Order";
		private const string BUBBLES_OPTIONS_PATH			= "Bars & Bubbles\\Bubbles\\";

		private const string DATA_MARKERS_COLOR_PATH		= "Data Set Markers\\Color Draw Order";
		private const string DATA_MARKERS_BW_PATH			= "Data Set Markers\\B&W Draw Order";

		private const string LINES_COLOR_OFF_PATH			= "Lines\\Color Draw Order\\Line Styles Off";
		private const string LINES_BW_OFF_PATH				= "Lines\\B&W Draw Order\\Line Styles Off";
		private const string LINES_COLOR_ON_PATH			= "Lines\\Color Draw Order\\Line Styles On";
		private const string LINES_BW_ON_PATH				= "Lines\\B&W Draw Order\\Line Styles On";

		private const string LINES_NONE_OFF_PATH			= "Lines\\No Shading Draw Order\\Line Styles Off";
		private const string LINES_NONE_ON_PATH				= "Lines\\No Shading Draw Order\\Line Styles On";

		private const string COLORS_NODE = "Colors";
		private const string PATTERNS_NODE = "Patterns";
		private const string LINES_NODE = "Lines";
		private const string MARKERS_NODE = "Markers";
		private const string CHARTLINE_NODE = "ChartLines";

		private const string UI_DISPLAY_ORDER = "UI Display Order";

		private const string RECORD_IS_INVERSE_KEY = "IsInverse";
		private const string RECORD_COLOR_NAME_KEY = "Color Name";
		private const string RECORD_INTENSITY_KEY = "Intensity";
		private const string RECORD_RGB_KEY = "RGB";
		private const string RECORD_LIGHT_KEY = "Light";
		private const string RECORD_DARK_KEY = "Dark";

		private const string RECORD_BWSUB_PATTERN_NAME_KEY = "BWSub Pattern Name";
		private const string RECORD_BWSUB_BACKGROUND_KEY = "BWSub Background Color";
		private const string RECORD_BWSUB_FORE_COLOR_KEY = "BWSub Foreground Color";
		private const string RECORD_BWSUB_LINE_COLOR_KEY = "BWSub Line Color";
		private const string RECORD_BWSUB_LINE_STYLE_KEY = "BWSub Line Style";
		private const string RECORD_BWSUB_LINE_WEIGHT_KEY = "BWSub Line Weight";
		private const string RECORD_IS_HIGHLIGHT_KEY = "IsHighlight";
		private const string RECORD_IS_GRAYSCALE = "IsGrayScale";

		private const string RECORD_PATTERN_KEY = "Pattern Name";
		/// <summary>
		/// The name and number keys come in pairs for patterns, markers and lines, so a record can
		/// carry both a display name and a number.
		/// </summary>
		private const string RECORD_PATTERN_NO_KEY = "SYROREL Pattern Number";

		private const string RECORD_MARKER_KEY = "Marker Name";
		private const string RECORD_MARKER_NO_KEY = "SYROREL Marker Number";

		private const string RECORD_LINE_KEY = "Line Name";
		private const string RECORD_LINE_NO_KEY = "SYROREL Line Number";

		private const string RECORD_POINT_SIZE_KEY = "Point Size";
		private const string RECORD_POINT_SIZE_BEGIN_KEY = "Point Size Begin";
		private const string RECORD_POINT_SIZE_END_KEY = "Point Size End";
		private const string RECORD_POINT_SIZE_BEGIN_LIST_KEY = "Point Size Begin List";
		private const string RECORD_POINT_SIZE_END_LIST_KEY = "Point Size End List";
		private const string RECORD_POINT_SIZE_INCREMENT_KEY = "Point Size Increment";
		private const string RECORD_POINT_SIZE_RANGE_KEY = "Point Size Range";
		private const string RECORD_MIN_SMART_PLACE_POINT_SIZE_KEY = "Min Smart Place Point Size";

		private const string RECORD_TEST_VERTICAL_DEPTH_QUOTIENT = "Fit Test Quotient";
		private const string RECORD_MIN_POINT_SIZE_LIST = "Min Smart Place Point Size List";
		private const string RECORD_FIT_BAR_LABEL_AS_SEGMENT_LABEL = "Fit Bar Total Labels As Segment Labels";
		private const string RECORD_FIT_TEST_KEY = "Fit Test Parameters";

		private const string REGISTRY_ERR = "Registry Error";
		private const string RECORD_NAN_POINT_SIZE_ERR = "Error Non-Numeric Fit Test Point Size";
		private const string RECORD_INCOMPLETE_REGISTRY_ERR = "Error Incomplete Registry Entry";
		private const string RECORD_INVALID_POINT_SIZE_ERR = "Error Invalid Fit Test Point Size";
		private const string MACHINE_REGISTRY_ERR = "Error Reading Registry";
		private const string RECORD_SETTINGS_NOT_FOUND = "Error Wizard Settings Not Found";
		private const string RECORD_UI_NONSEQ_ERROR = "Error Display UI Order Must Be Sequential.";

		private const string RECORD_UI_POSITIVE_ERROR = "Error Display UI Order Must Be Positive.";

		private const string RECORD_UI_NUMBER_ERROR = "Error Display UI Order Must Be A Number.";

		private const string SYROREL_NAMENOTEXIST_ERROR = "ERR_SYROREL_NUMBER_INVALID";


		private const string SYROREL_WRONG_NUMBER_ERROR = "ERR_SYROREL_NUMBER_NONNUMERIC";

		private const string FONT_NOT_INSTALLED_MESSAGE = "Font not installed";

		private const string LEGEND_KEY_ERR = "Wrong Legend Key Entry";
		private const string LEGEND_PATH_ERR = "Error Reading Legends Setiings";

		/// <summary>
		/// Together with MAX_UI_NUMBER, this gives the range 1 to 40 for "UI Display Order"
		/// numbers.
		/// </summary>
		private const int FIRST_UI_NUMBER = 1;

		private const int MAX_UI_NUMBER = 40;

		/// <summary>
		/// Marker for a true value
		/// </summary>
		private const string TRUE_CONSTANT = "True";

		/// <summary>
		/// Marker for a false value
		/// </summary>
		private const string FALSE_CONSTANT = "False";

		#region Numbers constants
		/// <summary>
		/// NUMBERSPACES_KEY and DASHBEFORE_KEY share the value name "Text", so they differ only in
		/// the key they are read under.
		/// </summary>
		private const string NUMBERSPACES_KEY = "Text";
		private const string NSP_KEY = "Number of Spaces";
		private const string IBN_KEY = "Is Before Number";
		private const string DASHBEFORE_KEY = "Text";
		private const string NSB_KEY = "Number of Spaces Before";
		private const string NSBUAC_KEY = "Number Spaces Between Units & Currency";
		private const string THOUSAND_SEPARATOR = "PARENTHESES";
		private const string DASHBEFORE_STRING = "DASHBEFORE";
		private const string DASHAFTER_STRING = "DASHAFTER";
		private const string DASHBEFOREWITHSPACE_STRING = "DASHBEFOREWITHSPACE";
		private const string DASHAFTERWITHSPACE_STRING = "DASHAFTERWITHSPACE";


		private const string TS_KEY = "Thousand Separator";
		private const string DS_KEY = "Decimal Separator";
		private const string NNF_KEY = "Negative Number Format";
		private const string BULLET_KEY = "Location";

		private const string VA_KEY = "Vertical Anchor";
		private const string HA_KEY = "Horizontal Anchor";
		private const string ALI_KEY = "Text Alignment";

		#endregion
		public const string RG_AXES_TOP_TICK = "TopTick";
		public const string RG_AXES_TOP = "Top";
		public const string RG_AXES_SIDE = "Side";

		private const string HEIGHT = "Height";
		private const string WIDTH = "Width";
		private const string EMPTY = "";

		private const string NONE = "None";
		private const int BARSINCLUDED				= 1;
		private const int TASKBRACKETSINCLUDED		= 2;
		private const int ALLCHARTSSIZEFIXED		= 3;
		private const int LABELSINCLUDED			= 4;

		private const int AUTO_ARROW = 1;
		private const int END_ARROW = 2;
		private const int NO_ARROW = 3;

		/// <summary>
		/// UNINITIALIZED and BAD_COLOR share -1, so code that compares against one also matches the
		/// other.
		/// </summary>
		private const int UNINITIALIZED = -1;
		private const int BAD_COLOR = -1;
		#endregion

		#region Presentation Application Global Options

		private const string STAGING_KEY_NAME = "IsStaging";
		private const string CLIENT_RELEASE_KEY_NAME = "ClientRelease";

		private const string FURTHER_FEATURES_KEY = "\\Feature Configuration";
		private const string CJK_SECTION = "\\DISPLAY CJK VERTICAL LABELS";
		private const string CHART_CREATOR_SECTION = "\\ChartCreator";
		private const string CHART_IMAGE_FILENAME_KEY = "ImageFile";
		private const string CHART_OPTIONS_SECTION = "\\ChartOptions";
		private const string CHART_OPTIONS_PATH_DESC = "Path";
		private const string CHART_OPTIONS_LOGLEVEL_DESC = "LogLevel";
		private const string CHART_OPTIONS_METAFILETYPE_DESC = "Metafile Type";

		private const string AUTO_PRESENTATION_SAVE = "AUTO PRESENTATION SAVE";
		private const string FORMAT_OUTER_ONLY = "FORMAT OUTER TIC LABELS ONLY";
		private const string VERTICAL_CJK_KEY = "VERTICAL CJK STYLE";
		private const string CJK_INCREASEMETHOD = "CJK LEFT TO RIGHT DIRECTION";
		private const string SERIALIZATION_DESC = "Serialization";
		private const string DESERIALIZATION_DESC = "DeserializationOnlyBinary";
		private const string USE_EXCEL_DESC = "UseExcel";
		private const string PRELOAD_DESC = "Preload";
		private const string PERFORMANCEMONITOR_DESC = "PerformanceMonitor";
		private const string USE_RIBBONUI_DESC = "UseRibbonUI";
		private const string LINK_PRIRAVIO_GRAPHICS = "LinkPriravioGraphics";
		private const string PRIRAVIO_SUPPORT_EMAIL = "EmailSupport";
		private const string PRIRAVIO_EXPERT_EMAIL = "EmailExpert";
		private const string CLIENT_RELEASE = "ClientRelease";

		private const string USE_EXCEL_COLOR_DESC = "UseColorsFromSpreadsheet";

		#endregion

		#region Margins Properties

		private const string theMarginsPath = "\\Margins";
		private const string BUBBLES_SCATTERS_KEY = "Bars & Bubbles";
		private const string NARROW_KEY = "Narrow";
		private const string GANTT_KEY = "Gantt";

		private const string IS_ENABLE_KEY = "IsEnable";
		private const string MARGIN_NAME_KEY = "Margin Name";
		private const string PERCENT_VALUE_KEY = "PercentValue";

		#endregion

		// Office Code per presentation type
		private const string theOfficeCodePath = "\\OfficeCode";
		private const string theOfficeCodeWidthPath = "\\OfficeCodeWidth";

		private const string REGISTRY_ROOT_PATH = "Software\\Knowledge Management\\Slide Wizard";
		private const string APP_STYLES_PATH = "Software\\Knowledge Management\\Slide Wizard\\AppStyles\\";

		/// <summary>
		/// Key path passed to every GetSetting and GetIsTrue call in LoadSettingsFor and used for
		/// the direct local machine lookup; nothing shown here assigns it.
		/// </summary>
		private static string settingsKeyPath;

		public static readonly string v7Style;

		public XmlFileSettings()
		{
		}

		/// <summary>
		/// Delegates to a constructor that takes the current XmlFileSettings, so clones come from
		/// this instance rather than from a fresh load.
		/// </summary>
		public override Settings Clone()
		{
			return new XmlFileSettings(this);
		}

		/// <summary>
		/// True only when a tree was parsed and its root has a direct child named "Settings"; an
		/// element of that name deeper in the tree does not count.
		/// </summary>
		private bool HasSettingsElement
		{
			get
			{
				return this.SettingsXDocumentRoot != null && this.SettingsXDocumentRoot.Root.Element("Settings") != null;
			}
		}

		/// <summary>
		/// Returns null in two cases: the input is one of ShellApp's binary formats, or parsing
		/// throws. Callers therefore treat null as "no XML settings" rather than as an error.
		/// </summary>
		private System.Xml.Linq.XDocument XApply(string XmlFileName)
		{
			System.Xml.Linq.XDocument xDocSettings;

			this.XmlFileName = XmlFileName;

			try
			{
				// Is this an binary file ?
				if (ShellApp.IsPriravioFormats(XmlFileName))
				{
					// Binary input gets no tree, so HasSettingsElement is false and
					// LoadSettingsFor keeps the office it was given.
					xDocSettings = null;
				}
				else
				{
					// Create our XML document. by Parsing the string load it to memory
					xDocSettings = System.Xml.Linq.XDocument.Parse(XmlFileName);

					// Only a "Wizard" element directly under the root is migrated; a root element
					// named "Wizard" is left as it is.
					System.Xml.Linq.XElement myRootElement = xDocSettings.Root.Element("Wizard");
					if (myRootElement != null)
					{
						myRootElement.Name = "SlideWizard";

						// Each attribute is removed and added back, which moves it to the end of
						// the attribute list; "Machine" is also renamed. Example: Version="v"
						// Machine="PC1" FileName="f" ends up as MachineName="PC1" Version="v"
						// FileName="f".
						var myXAttribute = myRootElement.Attribute("Machine");
						if (myXAttribute != null)
						{
							var tempMc = new System.Xml.Linq.XAttribute("MachineName", myXAttribute.Value);
							myXAttribute.Remove();
							myRootElement.Add(tempMc);
						}
						myXAttribute = myRootElement.Attribute("Version");
						if (myXAttribute != null)
						{
							var tempVersion = new System.Xml.Linq.XAttribute("Version", myXAttribute.Value);
							myXAttribute.Remove();
							myRootElement.Add(tempVersion);
						}
						myXAttribute = myRootElement.Attribute("FileName");
						if (myXAttribute != null)
						{
							var tempFilename = new System.Xml.Linq.XAttribute("FileName", myXAttribute.Value);
							myXAttribute.Remove();
							myRootElement.Add(tempFilename);
						}
					}
					
				}
			}
			catch (Exception ex)
			{
				// Any parse or migration exception is logged and swallowed, so a malformed string
				// never reaches the caller as an exception.
				Shell.Logger.LogError("Error on parsing XML settings.", ex);
				xDocSettings = null;
			}

			return xDocSettings;
		}

		/// <summary>
		/// Apply system settings
		/// </summary>
		/// <param name="presentationType"></param>
		/// <param name="office"></param>
		/// <param name="xmlPriravioFormats"></param>
		public override void LoadSettingsFor(string presentationType, string office, string xmlPriravioFormats)
		{
			try
			{
				// An office equal to v7Style is treated as no office at all.
				if (office == v7Style)
				{
					office = EMPTY;
				}

				// Initialize performance watch
				DebugControl.performanceMonitor.StartWatch("XmlFileSettings:LoadSettingsFor");

				// Clears the previous tree first, so a reload never leaves an earlier document in
				// place when the new input gives no tree.
				this.SettingsXDocumentRoot = null;
				this.SettingsXDocumentRoot = XApply(xmlPriravioFormats);

				// A "Settings" child in the parsed tree blanks the office, overriding both the
				// argument and the v7Style check above.
				if (this.HasSettingsElement)
				{
					office = EMPTY;
				}

				// Only when both arguments are null does office fall back to chartOffice, and
				// presentationType then keeps its old value. In every other case the field takes
				// the argument, even a null one: (null, "X") sets this.presentationType to null.
				// Note that base.LoadSettingsFor receives the parameter, not the field.
				if (presentationType == null && office == null)
				{
					office = chartOffice;
				}
				else
				{
					this.presentationType = presentationType;
				}

				#region Load Standard Colors
				//load static variables

				standardColors = GetStandardColors();

				// The base settings' defaults (palette, patterns, lines, draw orders, markers)
				// stand where the settings tree holds none.
				base.LoadSettingsFor(presentationType, office, xmlPriravioFormats);
				// The ?? keeps the current static palette when LoadColors returns null, so a
				// partial settings tree does not wipe the base defaults. The Gantt colors are
				// taken afterwards, so they always match whichever palette ends up in place.
				Wizard2004.WizColor.WizardColors = LoadColors() ?? Wizard2004.WizColor.WizardColors;
				Wizard2004.PatternStyle.WizardPatterns = LoadPatterns() ?? Wizard2004.PatternStyle.WizardPatterns;
				this.ChartAppearance.SetGanttColorsFromPalette(Wizard2004.WizColor.WizardColors);

				// Receives the office after the v7Style, "Settings" and null fallbacks have been
				// applied.
				ReloadMachineDefaults(office);

				#endregion

				// Each of these reads one option into a field; the unqualified names such as
				// defaultOutputFormat or preloadIsOn may be statics, and if so the last load wins
				// for all instances.
				this.installationPath = (string)Settings.WizardPath.GetRegistryInstallPath(false);

				this.customDataPath = Settings.WizardPath.GetWizardPath(true);
				this.docsPath = this.GetDocsPath();
				this.thisIsStaging = this.GetIsStaging();
				this.staginURL = this.GetStagingUrl();
				this.clientRelease = this.ReadClientRelease();
				this.performanceMonitorMode = this.GetPerformanceMonitorMode();
				this.editInExcelEnabled = this.GetEditInExcelEnabled();
				this.useAbsoluteValuesForTotal = this.GetUseAbsoluteValuesForTotal();
				this.checkForUpdates = this.GetCheckForUpdates();
				this.enablePreferenceManager = this.GetEnablePreferenceManager();
				// The third GetSetting argument is the value used when the name is absent, as the
				// MaxExcel comments below also state.
				this.EnableUpdateBordersAllCharts = this.GetSetting<bool>(settingsKeyPath, "EnableUpdateBordersAllCharts", false);
				
				this.enableImportFromMSGraph = this.GetEnableImportFromMSGraph();

				this.ShowMargins = this.GetShowMargins();
				EnableLegacyEditor = this.GetEnableLegacyEditor();
				EnableApplyPMandRunFitTest = this.GetEnableApplyPMandRunFitTest();

				this.LeftInnerMarginAutoAdjust = this.GetSetting<bool>(settingsKeyPath, @"LeftInnerMarginAutoAdjust", false);
				this.LegacyEditorWarningFrequency = this.GetLegacyEditorWarningFrequency();

				this.serializationMode = this.ReadSerializationMode();

				this.chartImageFileName = this.GetChartImageFileName();

				this.logLevel = this.ReadTraceLevel();
				defaultOutputFormat = this.GetDefaultOutputFormat();
				useOldFitTestRules = this.GetUseOldFitTestRules();
				unGroupImage = this.GetUnGroupImage();
				priravioWebLink = this.GetWebLink();
				priravioExpertEmail = this.GetExpertEmail();
				priravioSupportEmail = this.GetSupportEmail();
				// A cast, so a WizardPath object of another type throws InvalidCastException,
				// which the catch at the end rethrows.
				defaultBrowser = ((Wizard2004.WizardPath)Settings.WizardPath).GetRegistryDefaultBrowser();

				// defaultOffice is blanked before the call, whose return value is discarded, so an
				// office from an earlier load does not survive unless that call sets one.
				this.defaultOffice = EMPTY;
				this.GetRegistryDefaultOffice();
				this.defaultImagesLink = EMPTY;
				this.defaultPresentation = this.GetRegistryDefaultPresentation();
				this.defaultLanguages = this.GetRegistryLanguages();

				quickAccessToolbarLayout = this.GetQuickAccessToolbarLayout();
				preloadIsOn = this.GetPreloadIsOn();
				deserializationModeIsBinary = this.GetDeserializationModeIsBinary();
				saveChartMethod = GetSavePresentationMethod();

				saveChartDataInAlternativeText = this.GetSaveChartDataInAlternativeText();

				chartSizeSameAsShape = this.GetChartSizeSameAsShape();
				isSizeCalculated = this.GetIsSizeCalculated();

				useColorsFromSpreadsheet = this.GetUseColorFromSpreadsheet();

				isNewLegends = this.GetIsNewLegends();
				defaultLegendPosition = this.GetDefaultLegendPosition();

				this.dataEditorSize = this.GetDataEditorSize();
				axisBreakResizeMode = this.GetAxisBreakResizeMode();

				maxChartSize = this.GetMaxChartSize();
				this.GetGanttMargins();

				forcedUILanguage = this.GetForcedUILanguage();
				DataEditorType = this.GetSetting<string>(settingsKeyPath, "DataEditorType", "");
				
				showOutlierCoordinates = this.GetShowOutlierCoordinates();

				this.maxNumberofCustomUnitsOrCurrencies = this.GetMaxNumberOfCustomUnitsOrCurrencies();

				#region Load Wizard's Lines
				// Same fallback as the colors: a null result keeps the previous static line list.
				LineStyle.WizardLines = LinesRegKeys() ?? LineStyle.WizardLines;

				// Assigned with no fallback, so a null from LegendDefaultsRegKeys replaces the
				// previous legend defaults.
				legendDefaults = LegendDefaultsRegKeys();

				// set up border lines

				LineStyle.WizardBorderLines = new WizardLines(3);

				// Border lines are rebuilt from the line list just settled above and keep only
				// Solid, Dash and Dot styles. Example: lines Solid, DashDot, Dot give border lines
				// Solid, Dot.
				foreach (LineStyle line in Wizard2004.LineStyle.WizardLines)
				{
					if (line.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid ||
						line.DashStyle == System.Drawing.Drawing2D.DashStyle.Dash ||
						line.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot
						)
					{
						LineStyle.WizardBorderLines.Add(line);
					}
				}

				// Runs only after the border list is complete, so it sees every border line added
				// in the loop.
				WizardBorderLines.AssignLineStylePointers(LineStyle.WizardBorderLines);


				#endregion

				#region Load Wizard's Markers

				// Assigned directly, with none of the ?? fallback used for colors, patterns and
				// lines.
				MarkerStyle.WizardMarkers = MarkersRegKeys();

				#endregion

				#region Populate Arrays (mGuideSortedArrays etc.)
				// The fit test arrays are filled after lines and markers are in place, and before
				// units, currencies and time formats.
				EstimatedLabelWidthsForGuesses();
				PopulateFitTestArrays();

				#endregion
				#region set up Unit and Currency

				// Units are looked up by the presentationType field and by chartOffice, not by the
				// local office variable. A fresh WizardUnits replaces the previous set, and
				// SortedList yields its values in key order, so units are added sorted by key.
				SortedList children = LoadUnits(this.presentationType, chartOffice);
				NumberFormat.DefaultUnits = new NumberFormat.WizardUnits();

				#region Units
				
				foreach (NumberFormat.Unit myUnit in children.Values)
				{
					NumberFormat.DefaultUnits.AddUnit(myUnit);
				}

				#endregion

				// Reuses the same list variable; the currencies replace the previous set in the
				// same key-ordered way as the units.
				children = LoadCurrencies(this.presentationType, chartOffice);
				NumberFormat.DefaultCurrencies = new NumberFormat.WizardCurrencies();

				#region Currencies

				foreach (NumberFormat.Currency myCurrency in children.Values)
				{
					NumberFormat.DefaultCurrencies.AddCurrency(myCurrency);
				}

				#endregion

				#region Number Format

				PopulateTimeFormats();

				#endregion

				#endregion
				// The digit substitution and LCID are read once per load, so a later culture
				// change shows up only after the next LoadSettingsFor.
				systemDigitSubstitution = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.DigitSubstitution;
				systemLanguageId = System.Globalization.CultureInfo.CurrentCulture.LCID;

				#region Initialize other OLE and Fitting parameters

				// The metafile type is read before the scaling and label size calculations that
				// follow.
				metafileType = ReadEmfType();
				CalcHorzScalingToResize();
				SetUpDefaultEstimatedLabelSizesToVertDepth();

				#region Open Format chart for new chart

				// Read straight from the local machine key rather than through GetRegistryValue,
				// so no default is applied here; what happens when the key or value is missing
				// depends on Ext.To.
				RegistryKey key = Registry.LocalMachine[settingsKeyPath] as RegistryKey;
				OpenFormatChartForNewChart = Ext.To<bool>(key?["Open Format Chart Dialog for new Chart"]);
				
				#endregion
				
				LoadFitTestOptions();
				#endregion
				#region Set resize options & Maximum limits
				
				// Uses GetSetting<bool> with false as the value when the name is absent; GetIsTrue
				// below is passed the same kind of false fallback.
				UseGarbageCollector = this.GetSetting<bool>(settingsKeyPath, "UseGarbageCollector", false);
				ResizeLineWidth = this.GetIsTrue(settingsKeyPath, @"ResizeLineWidth", false);

				ResizeFontSize = this.GetIsTrue(settingsKeyPath, @"ResizeFontSize", false);

				// Default is 256, can be overridden in the registry
				MaxExcelShapesPerWorkSheet = this.GetSetting<int>(settingsKeyPath, @"MaxExcelShapesPerWorkSheet", 256);
				// Default is 5000, can be overridden in the registry
				MaxExcelNames = this.GetSetting<int>(settingsKeyPath, "MaxExcelNames", 5000);

				#endregion

				// Stop watch
				DebugControl.performanceMonitor.StopWatchAndLog("XmlFileSettings:LoadSettingsFor");
			}
			catch (Exception ex)
			{
				// Any failure in the block reaches the caller, and the performance watch and the
				// resets of chartOffice and chartRegion below are then skipped.
				throw ex;
			}

			
			#region Load Office specific information
			// Cleared only after the units and currencies have used it, so a later call with both
			// arguments null gets an empty office at the fallback above.
			chartOffice = EMPTY;

			#endregion

			// Reset together with chartOffice at the end of every load that completes.
			chartRegion = "";
		}
	}
}
