/*
 * Builds collections of chart colors either from registry subkeys or from an XML settings
 * document, with a block of constant key and value names that spell out registry paths. The
 * constructor composes the registry paths this instance keeps and reloads the registry key files.
 * GetRegistryColorData reads each custom color subkey through CreateWizColor. GetXMLColorData
 * walks WizardColor elements and fills each WizColor field by field, switching on the child
 * element's local name. Both loaders swallow every exception and return null instead of a partial
 * list, so callers must handle a null result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows;
using System.Xml.XPath;
using System.Xml.Serialization;
using Wizard2004;

namespace SYROREL
{
    /// <summary>
    /// Handles registry access by loading the necessary objects for the colors, patterns, lines, and other SYROREL objects from the current system XML file.
    /// All existing data is cleared and repopulated each time a registry entry is edited.
    /// </summary>
    public partial class DataAccess 
    {
        //reference path names (public so they can be accessed by other objects)
        private const string REGISTRY_MISC = "\\Misc\\";
        /// <summary>
        /// Folder for color palette files, built by plain string concatenation, so InstallationPath
        /// must already end with a path separator for the result to be a valid folder path.
        /// </summary>
        public static string ColorPaletteFolder
		{
			// Read from the current settings on each access rather than cached, so a change to
			// InstallationPath shows up on the next read.
			get{ return Settings.Current.InstallationPath + "Color Palettes\\";}
		}

        /// <summary>
        /// Registry path of the template settings key, composed once in the constructor from the
        /// wizard root path.
        /// </summary>
        string m_registry;
        /// <summary>
        /// Registry path of the ribbon settings under the Global key, composed in the constructor.
        /// </summary>
        string m_uiPath;
        /// <summary>
        /// Registry path of the presentation templates key, nested under the template settings key.
        /// </summary>
        string m_startupPath;

        /// <summary>
        /// Key and subkey name fragments; the ones starting with a backslash are appended straight
        /// onto a parent path, and the ones ending with a backslash expect a child name to follow.
        /// </summary>
        private const string KEY_WIZARD = "Software\\Knowledge Management\\Slide Wizard";
        private const string SUBKEY_LANGUAGES = "\\Languages";
        private const string SUBKEY_OFFICE = "\\Default Office";
        private const string SUBKEY_PRESENTATION = "\\Default Presentation";
        private const string SUBKEY_PRESENTATIONTYPE = "\\Presentation Types";
        private const string SUBKEY_BOARDWHITE = "\\BoardWhite";
        private const string SUBKEY_TEMPLATE = "\\Template Settings";
        private const string SUBKEY_GLOBAL = "\\Global";
        private const string SUBKEY_REGION = "\\Regions";
        private const string SUBKEY_OFFICESUBREGION = "\\Offices";
        private const string SUBKEY_STYLES = "\\Styles";
        private const string SUBKEY_COLORS = "\\Colors\\";
        private const string SUBKEY_MARKERS = "\\Markers\\";
        private const string SUBKEY_BORDERS = "\\Borders\\";
        private const string SUBKEY_PATTERNS = "\\Patterns\\";
        private const string SUBKEY_LINES = "\\Lines\\";
        private const string SUBKEY_FITTESTPARAMETERS = "\\Fit Test Parameters\\";
        private const string SUBKEY_DRAWORDERS = "\\Draw Orders\\";
        private const string SUBKEY_UNITS = "\\Units\\";
        private const string SUBKEY_CURRENCIES = "\\Currencies\\";
        private const string SUBKEY_LEGEND = "\\Legend";
        private const string SUBKEY_NUMBERFORMAT = "\\Number Format";
        private const string SUBKEY_AXISTITLESYES = "\\Axes Titles\\Vertical Axis";
        private const string SUBKEY_AXISTITLESTWO = "\\Axes Titles\\Second Vertical Axis";
        private const string SUBKEY_CHARTSETTINGS = "\\Presentation Templates";
        private const string SUBKEY_OUTPUTFONT = "\\Font\\Output Font Name";
        private const string SUBKEY_INPUTFONT = "\\Font\\Input Font Name";
        private const string SUBKEY_FAREASTOUTPUTFONT = "\\Font\\FarEast Output Font Name";

        /// <summary>
        /// Draw order subkey paths are relative, with no leading backslash, so they must be joined
        /// to a parent path that already ends in a separator.
        /// </summary>
        private const string SUBKEY_BARCOLORDRAW = @"Bars & Bubbles\Color Draw Order";
        private const string SUBKEY_MARKCOLORDRAW = @"Data Set Markers\Color Draw Order";

        private const string SUBKEY_LINECOLORDRAW = @"Lines\Color Draw Order";
        private const string SUBKEY_LINECOLORDRAW_LINESOFF = @"Lines\Color Draw Order\Line Styles Off";
        private const string SUBKEY_LINECOLORDRAW_LINESON = @"Lines\Color Draw Order\Line Styles On";
        private const string SUBKEY_LINEBWDRAW_LINESOFF = @"Lines\No Shading Draw Order\Line Styles Off";
        private const string SUBKEY_LINEBWDRAW_LINESON = @"Lines\No Shading Draw Order\Line Styles On";
        private const string SUBKEY_BWDRAW = @"Bars & Bubbles\B&W Draw Order";

        /// <summary>
        /// Value names read from the color, pattern, line and marker registry entries.
        /// </summary>
        private const string VALUENAME_COLORS = "Colors";
        private const string VALUENAME_PATTERNS = "Patterns";
        private const string VALUENAME_LINES = "Lines";
        private const string VALUENAME_MARKERS = "Markers";

		private const string VALUENAME_UIDISPLAYORDER = "UI Display Order";
        private const string VALUENAME_COLORNAME = "Color Name";
        private const string VALUENAME_INTENSITY = "Intensity";
        private const string VALUENAME_RGB = "RGB";
        private const string RG_COLOR_INTENSITY_LIGHT = "Light";
        public const string RG_COLOR_INTENSITY_DARK = "Dark";

        /// <summary>
        /// Value names for the black and white substitutes of a color, the same set that
        /// GetXMLColorData fills from the Sub...BW elements.
        /// </summary>
        private const string VALUENAME_SUBPATTERNBW = "BWSub Pattern Name";
        private const string VALUENAME_SUBBACKGROUNDCOLORBW = "BWSub Background Color";
        private const string VALUENAME_SUBFOREGROUNDCOLORBW = "BWSub Foreground Color";
        private const string VALUENAME_SUBLINECOLORBW = "BWSub Line Color";
        private const string VALUENAME_SUBLINESTYLEBW = "BWSub Line Style";
        private const string VALUENAME_SUBLINEWEIGHTBW = "BWSub Line Weight";
        private const string VALUENAME_ISHIGHLIGHTCOLOR = "IsHighlight";

        private const string VALUENAME_ISGRAYSCALECOLOR = "IsGrayScale";

        private const string VALUENAME_POINTSIZEBEGIN = "Point Size Begin";
        private const string VALUENAME_POINTSIZEEND = "Point Size End";
        private const string VALUENAME_MINSMARTPLACEPOINTSIZE = "Min Smart Place Point Size";
        private const string VALUENAME_POINTSIZERANGE = "Point Size Range";
        /// <summary>
        /// Inclusive bounds of the allowed point size range, from 1 to 40.
        /// </summary>
        private const int VALUE_POINTSIZERANGEMIN = 1;
        private const int VALUE_POINTSIZERANGEMAX = 40;

        /// <summary>
        /// Boolean registry values are stored as the text "True" or "False" and compared as
        /// strings.
        /// </summary>
        private const string VALUE_ISTRUE = "True";
        private const string VALUE_ISFALSE = "False";
        
        private const string VALUENAME_VERTANCHOR = "Vertical Anchor";
        private const string VALUENAME_HORIZANCHOR = "Horizontal Anchor";
        private const string VALUENAME_TEXTALIGN = "Text Alignment";
        private const string VALUENAME_LOCATION = "Location";
        private const string VALUENAME_LOCATIONTOP = "Top";
        private const string VALUENAME_LOCATIONSIDE = "Side";
        private const string VALUENAME_HEIGHT = "Height";
        private const string VALUENAME_WIDTH = "Width";
        public const string RG_LEFT = "Left";
        public const string RG_RIGHT = "Right";
        public const string RG_CENTER = "Center";
        public const string RG_TOP = "Top";
        public const string RG_BOTTOM = "Bottom";

        private const string VALUENAME_DEFAULT = "Default";
        private const string VALUENAME_NONE = "None";
        
        /// <summary>
        /// Integer codes for the red, green and blue channels; NOCOLOR uses -1 to mean that no
        /// color is set.
        /// </summary>
        public const int CL_RED = 1;
        public const int CL_GREEN = 2;
        public const int CL_BLUE = 3;
        private const int NOCOLOR = -1;

        private const int REF_DWGID = -1;

        private const string VALUE_FORMAT_OUTER_TIC_LABELS = "Format Outer Tic Labels Only";
        private const string KEY_FEATURECONFIGURATION = "\\Feature Configuration";
        private const string KEY_ChartCreator = "\\ChartCreator";
        private const string VALUENAME_Path = "Path";
        private const string SUBKEY_ChartLines = "ChartLines";
        private const string SUBKEY_GanttColors = "Gantt Colors";
        private const string VALUENAME_GanttHeaderBG = "Header Background";
        private const string VALUENAME_GanttBorderAndLines = "BorderAndLines";
        private const string VALUENAME_GanttTaskShading = "Task Shading";
        private const string VALUENAME_GanttHighlight = "Time Period Highlight";
        private const string VALUENAME_GanttTimeShading = "Time Shading";
        private const string VALUENAME_GanttDateShading = "Date Shading";
        private const string VALUENAME_GanttDateShadingBorder = "Date Shading Border";
        private const string VALUENAME_GanttTaskSeparators = "Task Separators";
        private const string VALUENAME_GanttTaskList = "Task List";
        private const string VALUENAME_GanttTaskGridlines = "Task Gridlines";
        private const string VALUENAME_GanttTimeSeparators = "Time Separators";
        private const string VALUENAME_ProcessBackGround = "Process Background";
        private const string VALUENAME_ProcessBorder = "Process Border";
        private const string VALUENAME_BarBackground = "Bar Background";
        private const string VALUENAME_BarBorder = "Bar Border";
        private const string VALUENAME_ProcessBackGroundAlt = "Process Background Alt";
        private const string VALUENAME_ProcessBorderAlt = "Process Border Alt";
        private const string VALUENAME_BarBackgroundAlt = "Bar Background Alt";
        private const string VALUENAME_BarBorderAlt = "Bar Border Alt";
        private const string VALUENAME_LineAndBracket = "Line and Bracket";
        private const string VALUENAME_Milestone = "Milestone";
        private const string VALUENAME_Dateline = "Dateline";
        private const string VALUENAME_LineAndBracketAlt = "Line and Bracket Alt";
        private const string VALUENAME_MilestoneAlt = "Milestone Alt";
        private const string VALUENAME_DatelineAlt = "Dateline Alt";
        private const string VALUENAME_DateShadingAlt = "Date Shading Alt";
        private const string VALUENAME_DateShadingBorderAlt = "Date Shading Border Alt";

        private const string BWNOSHADING_COLOR = "No Shading Color";
        private const string BWNOSHADING_RANGEKEY = "Data Set Markers\\No Shading Color";

        /// <summary>
        /// Relative path of the merged defaults key, together with the value names read under it.
        /// </summary>
        private const string MERGED_DEFAULTS = "\\Styles\\Defaults";
        private static string _mergedDefaultsPath;
        private const string MERGED_DEFAULTCHARTTYPE = "DefaultChartStyle";
        private const string MERGED_PATTERNALGO = "PatternAlgorithm";
        private const string MERGED_ISMEKKO5 = "ThisIsMekko5";
        private const string MERGED_USEUI = "UseRibbonUI";
        private const string MERGED_ALLOWEXPORTTHEMLE = "AllowExportTheme";

        /// <summary>
        /// Margin subkey and the value names for each chart and Gantt margin.
        /// </summary>
        private const string SUBKEY_MARGIN = "\\Margins\\";
        public const string MARGIN_BOTTOM_AXIS_TITLE = "BottomAxisTitle";
        public const string MARGIN_BOTTOM_INNER = "BottomInner";
        public const string MARGIN_BOTTOM_LEGEND = "BottomLegend";
        public const string MARGIN_BOTTOM_OUTER = "BottomOuter";
        public const string MARGIN_LEFT_INNER = "LeftInner";
        public const string MARGIN_HALF_CHART_LEFT_INNER = "HalfChartLeftInner";
        public const string MARGIN_LEFT_OUTER = "LeftOuter";
        public const string MARGIN_RIGHT_AXIS_TITLE = "RightAxisTitle";
        public const string MARGIN_RIGHT_INNER = "RightInner";
        public const string MARGIN_RIGHT_OUTER = "RightOuter";
        public const string MARGIN_TOP_INNER = "TopInner";
        public const string MARGIN_TOP_OUTER = "TopOuter";
        public const string MARGIN_LEFT = "Left";
        public const string MARGIN_TOP = "Top";
        public const string MARGIN_HEADER = "Header";
        public const string MARGIN_BOTTOM = "Bottom";
        public const string MARGIN_TASK = "Task";

        public const string MARGIN_RIGHT = "Right";
        public const string MARGIN_RESOURCE = "Resource";

        private const string VALUENAME_BARS = @"Bars & Bubbles";
        private const string VALUENAME_GANTT = @"Gantt";

        private const string VALUENAME_ISENABLE = "IsEnable";
        private const string VALUENAME_PERCENTVALUE = "PercentValue";

        static Thread _thread;
        private const string VALUENAME_MARGINNAME = "Margin Name";

        static CultureInfo _MekkoInvariant;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataAccess()
        {
            // All three paths hang off Settings.WizardPath.REGISTRY_PATH, so that root must be set
            // before a DataAccess is constructed.
            m_uiPath = Settings.WizardPath.REGISTRY_PATH + "\\Global\\Ribbon";
            m_registry = Settings.WizardPath.REGISTRY_PATH + SUBKEY_TEMPLATE;
            m_startupPath = Settings.WizardPath.REGISTRY_PATH + SUBKEY_TEMPLATE + SUBKEY_CHARTSETTINGS;
            // Reloads the registry key files at the end of construction, so every new instance
            // reads current data rather than earlier cached state.
            Registry.ReloadRegistryKeyFiles();
        }

        #region registry 
        /// <summary>
        /// Retrieves all color data from registry, including the user's custom colors
        /// </summary>
        /// <returns>The list of all registry colors</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizardColors GetRegistryColorData()
        {
            // Every exception in the body, whether from opening the key or from reading its
            // subkeys, falls through to the catch and gives null, never a half-filled list.
            try
            {
                string currentKey;
                RegistryKey colorKey;
                WizardColors colors;
                WizColor wColor;

                //get registry colors
                currentKey = Settings.WizardPath.REGISTRY_PATH + "\\Global\\Custom Colors";
                if (currentKey == "")
                    return null;

                // Opens the custom colors key; if the open does not give a usable key, the
                // SubKeyCount access on the next line throws and the method returns null.
                colorKey = Settings.WizardPath.WizardOpenSubKey(currentKey, false, false);
                // The collection is sized from the number of subkeys, one for each custom color.
                colors = new WizardColors(colorKey.SubKeyCount);

                //add user colors to color list - the user's color's display order will account for the registry colors
                foreach (string customColor in colorKey.GetSubKeyNames())
                {
                    // Each subkey name is joined to the parent path with a backslash; for example,
                    // a subkey "Teal" gives the full path of the custom colors key followed by
                    // "\Teal".
                    wColor = CreateWizColor(currentKey + "\\" + customColor);
                    // Subkeys for which CreateWizColor returns null are skipped, so the count can
                    // be lower than SubKeyCount.
                    if (wColor != null)
                        colors.Add(wColor);
                }
                // Closed only after every subkey has been read, because CreateWizColor gets full
                // paths and does not use this key handle.
                colorKey.Close();

                return colors;
            }
            catch
            {
                return null;
            }
        }

        //This Function is called when the color picker is selecting a new color to apply
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizardColors GetXMLColorData(XPathDocument xmldoc)
        {
            // Any parse failure in any color, such as a bad number or a short RGB list, aborts the
            // whole load and gives null.
            try
            {
                WizardColors colors;
                XPathNodeIterator data;

                XPathNavigator nav = xmldoc.CreateNavigator();

                //only go with the colors that are under "Global/Custom Colors"
                nav.MoveToRoot();

                // The wildcard step matches WizardColors lists under any child element of Global,
                // so colors from every such group are gathered into one collection.
                data = nav.Select("//WizardSettings/Global/*/WizardColors/WizardColor");

                // Sized from the number of matched nodes; colors with an empty name are later
                // skipped, so fewer may be added.
                colors = new WizardColors(data.Count);

                // The loop iterates over a clone, so advancing it does not move the data iterator.
                XPathNodeIterator iter = data.Clone();
                WizColor color;
                XPathNavigator navs;
                string navValue;

                while (iter.MoveNext())
                {
                    color = new WizColor();
                    // A separate navigator for each color, so moving through the child elements
                    // does not disturb the outer iterator's position.
                    navs = iter.Current.Clone();
                    navs.MoveToFirstChild();
                    do
                    {
                        navValue = navs.LocalName;

                        // Each child element is matched by local name; elements with any other
                        // name are ignored, and each field is set from a named attribute of its
                        // element.
                        switch (navValue)
                        {
                            case "Name":
                                color.Name = navs.GetAttribute("Name", "");
                                break;
                            case "Intensity":
                                // Light only when the attribute named Light holds exactly "Light";
                                // a missing attribute reads as an empty string and yields Dark.
                                color.Intensity = (navs.GetAttribute("Light", "") == "Light" ? ColorIntensityEnum.Light : ColorIntensityEnum.Dark);
                                break;
                            case "RGB":
                                // The Red attribute holds all three channels separated by single
                                // spaces; for example, "200 30 45" splits into R=200, G=30, B=45,
                                // which go to Color.FromArgb.
                                string[] RGB = navs.GetAttribute("Red", "").Split(new char[] { ' ' });
                                // Convert.ToInt32 parses with the current culture; fewer than
                                // three parts throws IndexOutOfRangeException, and a value outside
                                // 0 to 255 makes FromArgb throw, and either one ends the load with
                                // null.
                                int R = System.Convert.ToInt32(RGB[0]);
                                int G = System.Convert.ToInt32(RGB[1]);
                                int B = System.Convert.ToInt32(RGB[2]);
                                color.Color = System.Drawing.Color.FromArgb(R, G, B);
                                break;
                            case "DisplayOrder":
                                // Int32.Parse also uses the current culture, and a missing UI
                                // attribute gives an empty string, which throws and ends the load.
                                color.DisplayOrderUI = Int32.Parse(navs.GetAttribute("UI", ""));
                                break;
                            case "SubBackgroundColorBW":
                                // Each black and white substitute is a new object with only its
                                // Name set; no other property is filled here.
                                color.SubBackgroundColorBW = new WizColor();
                                color.SubBackgroundColorBW.Name = navs.GetAttribute("Name", "");
                                break;
                            case "SubForegroundColorBW":
                                color.SubForegroundColorBW = new WizColor();
                                color.SubForegroundColorBW.Name = navs.GetAttribute("Name", "");
                                break;
                            case "SubPatternBW":
                                color.SubPatternBW = new PatternStyle();
                                color.SubPatternBW.Name = navs.GetAttribute("Name", "");
                                break;
                            case "SubLineColorBW":
                                color.SubLineColorBW = new WizColor();
                                color.SubLineColorBW.Name = navs.GetAttribute("Name", "");
                                break;
                            case "SubLineStyleBW":
                                color.SubLineStyleBW = new LineStyle();
                                color.SubLineStyleBW.Name = navs.GetAttribute("Name", "");
                                break;
                            case "SubLineWeightBW":
                                // Points are parsed with the invariant culture and rounded to the
                                // nearest even integer on ties: "1.5" gives 2, "2.5" gives 2, and
                                // "2.7" gives 3.
                                color.SubLineWidthBW = (int)Math.Round(float.Parse(navs.GetAttribute("Points", ""), CultureInfo.InvariantCulture));
                                break;
                            case "IsHighlightColor":
                                // Only the exact string "True" sets the flag; "true" or a missing
                                // attribute gives false.
                                color.IsHighlightColor = (navs.GetAttribute("bIsHighlight", "") == "True" ? true : false);

                                //WIZARD 2004 - sets BW groupID for Highlight
                                if (color.IsHighlightColor == true)
                                    color.GroupID = 1;
                                break;
                            case "IsGrayScaleColor":
                                // Group 2 is set only when the highlight flag is still false at
                                // this point, so the result depends on element order: if the
                                // IsHighlightColor element comes later and is "True", it
                                // overwrites GroupID with 1.
                                if (color.IsHighlightColor == false
                                    && navs.GetAttribute("bIsHighlight", "") == "True")
                                {
                                    //WIZARD 2004 - sets BW groupID for Shading
                                    color.GroupID = 2;
                                }
                                break;

                        }
                    }
                    while (navs.MoveToNext());

                    // Colors whose Name attribute read as an empty string are dropped;
                    // GetAttribute gives an empty string when the attribute is missing.
                    if (color.Name != "")
                        colors.Add(color);

                }

                return colors;
            }
            catch
            {
                return null;
            }

        }
        #endregion

		
	}
}
