/*
 * Supplies Excel with its custom ribbon and answers the ribbon's callbacks. GetCustomUI builds the
 * ribbon XML from embedded resources. On the full path it scans the sample-chart folder on disk
 * and removes insert buttons that have no matching sample files. Label, tip, image and visibility
 * callbacks read resource strings, the sample-file maps and the add-in's chart-editor state. The
 * insert actions check the Excel selection and send the chart to Excel or to PowerPoint. Office
 * has to call GetCustomUI before the callbacks that read appVersion or the sample maps, because
 * those fields stay empty or null until then; Ribbon_Load then stores the interface that
 * RefreshRibbon uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using SYROREL.Utils.Debugging;

using Wizard2004;
using Microsoft.Win32;
using System.Globalization;

using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Gantt = NewGantt;

namespace WizardAddin
{
    [ComVisible(true)]
    public partial class PriravioExcelRibbon : Office.IRibbonExtensibility
    {
        // Sample Chart Short Name Constant
        const string SAMPLE_SHORT_NAME = "Priravio Graphics Example Charts";
        const string HELP_FILE_NAME = "Priravio_Graphics_Help.chm";

        // Chart size constants
        public const float GRAPH_WIDTH = 400;
        public const float GRAPH_HEIGHT = 300;


        /// <summary>
        /// Read only by GetCustomUI. When it is false, the reduced tabDeactivatedPriravio layout is
        /// built instead of the full ribbon.
        /// </summary>
        public bool passSecurityCheck = true;
        /// <summary>
        /// Cache filled on the first read of ChartFontSizes and reused afterwards; it stays empty
        /// until that getter runs.
        /// </summary>
        private List<string> fontSizes = new List<string>();

        // Ribbon controls
        /// <summary>Office.IRibbonUI interface of this object</summary>
        private Office.IRibbonUI ribbon;

        /// <summary>List if available languages in object</summary>			
        public SortedList languages = null;

        /// <summary>Index of selected language</summary>
        public int selectedLanguageIndex = 0;

        private string OfficeCustomUINameSpace = @"http://schemas.microsoft.com/office/2006/01/customui";
        private string Office07CustomUINameSpace = @"http://schemas.microsoft.com/office/2006/01/customui";
        private string Office10CustomUINameSpace = @"http://schemas.microsoft.com/office/2009/07/customui";
        /// <summary>
        /// Keyed by the file-name part before the first hyphen (for example "3.02") and mapped to
        /// the file's full path. The images map holds non-.xml files and the other map holds .xml
        /// chart definitions. Both are null until getSamplesFileInformation runs, so the callbacks
        /// that read them need the ribbon to be built first.
        /// </summary>
        Dictionary<string, string> SampleChartImages;
        Dictionary<string, string> SampleChartXmls;
        /// <summary>
        /// Stays null when the sample folder has no description.xml; getInsertChartInfoFromTag then
        /// falls back to text taken from the file name.
        /// </summary>
        XmlDocument xmlDescriptions;
        /// <summary>
        /// Excel's version string, set while the ribbon XML is built. getEdtChartLabel and
        /// getPriravioGraphicsLabel parse it as a number, so they need it set first; the empty
        /// initial value does not parse.
        /// </summary>
        private string appVersion = "";
        /// <summary>
        /// Selections with at least this many rows, or at least maxColumnsInRange columns, are
        /// refused by IsRangeSelectionValid before any chart is made. The constructor assigns the
        /// same values again.
        /// </summary>
        private readonly int maxRowsInRange = 3000;
        private readonly int maxColumnsInRange = 500;

        private List<string> zoomList = new List<string> { "100%", "150%", "200%", "300%", "400%" };
        private string selectedZoom = "100%";

        /// <summary>
        /// Builds the deactivated layout the same way GetDeactivatedPriravioExcelRibbon does,
        /// except that it leaves appVersion unset. If loading or merging throws, the exception is
        /// logged and its message is returned in place of XML.
        /// </summary>
        private string GetDeactivatedPriravioRibbon()
        {
            XmlDocument xmlDoc;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(GetResourceText("RibbonStructure.xml").Replace(Office07CustomUINameSpace, OfficeCustomUINameSpace));
                mergeRibbonXml(ref xmlDoc, "tabDeactivatedPriravio.xml", "tab", "tabs");
                // Remove context menu from XmlDocument as it is not needed
                RemoveNodeFromXml(ref xmlDoc, "contextMenus");
                // Remove unused context menu from XmlDocument
                RemoveNodeFromXml(ref xmlDoc, "contextualTabs");
                return xmlDoc.OuterXml;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Get Custom UI Ribbon", error);
                return error.Message;
            }
        }

        // Back stage Harvey Balls
        public string getHarveyBallLabelName(Office.IRibbonControl control)
        {
            return Wizard2004.Resources.Harvey_Balls;
        }

        /// <summary>
        /// Dynamic-menu content for A4 sizes. Each button sends its tag to ResizeChart: 2 for full
        /// width and 1 for half width. The letter menu uses 4 and 3, so the tag alone tells
        /// ResizeChart both the page format and the width. The menu namespace must match the
        /// ribbon's namespace, or Office will not accept the content.
        /// </summary>
        public string menuResizeA4_GetContent(Office.IRibbonControl control)
        {
            StringBuilder menu = new StringBuilder(@"<menu xmlns=""" + OfficeCustomUINameSpace + @""" >");
            // Full width
            menu.Append(@"<button id=""btnFull"" getLabel=""getLabelById"" tag=""2"" onAction=""ResizeChart"" />");
            // Half width
            menu.Append(@"<button id=""btnHalf"" getLabel=""getLabelById"" tag=""1"" onAction=""ResizeChart"" />");
            menu.Append("</menu>");
            return menu.ToString();
        }

        /// <summary>
        /// Same ids as the A4 menu, so getLabelById gives both menus the same labels; only the tags
        /// (4 full, 3 half) tell them apart.
        /// </summary>
        public string menuResizeLetter_GetContent(Office.IRibbonControl control)
        {
            StringBuilder menu = new StringBuilder(@"<menu xmlns=""" + OfficeCustomUINameSpace + @""" >");
            // Full width
            menu.Append(@"<button id=""btnFull"" getLabel=""getLabelById"" tag=""4"" onAction=""ResizeChart"" />");
            // Half width
            menu.Append(@"<button id=""btnHalf"" getLabel=""getLabelById"" tag=""3"" onAction=""ResizeChart"" />");
            menu.Append("</menu>");
            return menu.ToString();
        }

        // Drawing Tools Format Tab visibility
        public bool IsTabDrawingToolsFormatVisible(Office.IRibbonControl control)
        {
            // Hidden when no chart editor exists. Also hidden once the editor sets
            // HideTabDrawingToolsFormat, which IsTabDrawingToolsEditChartVisible does when its
            // form is open.
            return Globals.MainExcelAddIn.chartEditor != null && !Globals.MainExcelAddIn.chartEditor.HideTabDrawingToolsFormat;
        }

        public bool IsPriravioChartInactive(Office.IRibbonControl control)
        {
            // True only when the add-in reports msoTrue for the chart selection; msoFalse and any
            // other tri-state value give false.
            return Globals.MainExcelAddIn.PriravioChartSelected == MsoTriState.msoTrue;
        }

        public bool IsPriravioChartInactive1(Office.IRibbonControl control)
        {
            return Globals.MainExcelAddIn.PriravioChartSelected == MsoTriState.msoTrue;
        }

        public bool IsPriravioChartInactiveAndLite(Office.IRibbonControl control)
        {
            // Always false, so any control bound to this callback stays in its false state.
            return false;
        }

        private void ActivateEditTab()
        {
        }

        // Drawing Tools Edit Chart Tab visibility
        public bool IsPriravioChartRegroup(Office.IRibbonControl control)
        {
            // True only when the add-in reports an ungrouped chart as selected (msoTrue).
            return Globals.MainExcelAddIn.UngroupedPriravioChartSelected == MsoTriState.msoTrue;
        }

        public bool IsTabDrawingToolsEditChartVisible(Office.IRibbonControl control)
        {
            // Shows the edit tab only while the editor form is open. The first time this is seen,
            // the method sets HideTabDrawingToolsFormat and invalidates the ribbon, so Office
            // re-queries and hides the format tab. The flag is set before RefreshRibbon; on the
            // next round the condition is false and no further invalidation follows.
            if (Globals.MainExcelAddIn.chartEditor != null && Globals.MainExcelAddIn.chartEditor.IsFormOpened())
            {
                ActivateEditTab();
                if (!Globals.MainExcelAddIn.chartEditor.HideTabDrawingToolsFormat)
                {
                    Globals.MainExcelAddIn.chartEditor.HideTabDrawingToolsFormat = true;
                    RefreshRibbon();
                }
                return true;
            }
            return false;
        }

        public bool IsInsertChartTypeVisible(Office.IRibbonControl control)
        {
            string tag = control.Tag;
            // A type control is shown only when a sample image file with that prefix was found.
            // For example, tag "3.0" needs a file such as "3.0-Name.png" in the samples folder.
            return SampleChartImages.ContainsKey(tag);
        }

        /// <summary>
        /// Label, screentip and supertip all come from getInsertChartInfoFromTag, using the element
        /// names "Label", "ToolTip" and "SuperTip" under the tag's description item.
        /// </summary>
        public string getInsertPriravioChartTypeLabel(Office.IRibbonControl control)
        {
            return getInsertChartInfoFromTag(control.Tag, "Label");
        }

        public string getInsertPriravioChartTypeScreentip(Office.IRibbonControl control)
        {
            return getInsertChartInfoFromTag(control.Tag, "ToolTip");
        }

        public string getInsertPriravioChartScreentip(Office.IRibbonControl control)
        {
            return getInsertChartInfoFromTag(control.Tag, "SuperTip");
        }
        public string getInserPriravioChartMenuSupertip(Office.IRibbonControl control)
        {
            return getInsertChartInfoFromTag(control.Tag, "SuperTip");
        }
        /// <summary>
        /// Loads the sample image for the control's tag from disk. A missing key gives null, and so
        /// does a file that cannot be loaded, because the catch swallows the error; Office then
        /// shows no image.
        /// </summary>
        public Bitmap getInserPriravioChartSubTypeimage(Office.IRibbonControl control)
        {
            try
            {
                if (SampleChartImages.ContainsKey(control.Tag))
                {
                    return new Bitmap(SampleChartImages[control.Tag]);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public Bitmap getInserPriravioChartTypeimage(Office.IRibbonControl control)
        {
            try
            {
                if (SampleChartImages.ContainsKey(control.Tag))
                {
                    return new Bitmap(SampleChartImages[control.Tag]);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public bool getChartSubTypeVisible(Office.IRibbonControl control)
        {
            string tag = control.Tag;
            return SampleChartImages.ContainsKey(tag);
        }

        public string getInsertPriravioChartSubTypeLabel(Office.IRibbonControl control)
        {
            return getInsertChartInfoFromTag(control.Tag, "Label");
        }

        public string getEdtChartLabel(Office.IRibbonControl control)
        {
            // Version strings such as "15.0" are parsed with the invariant culture, so the decimal
            // point is read the same in every locale. Only a major version of 15 (15.0 up to but
            // not including 16) gets the upper-case tab name; 14.0 or 16.0 keep the name as
            // written.
            double appVersionNumber = Convert.ToDouble(appVersion, CultureInfo.InvariantCulture);

            if (appVersionNumber >= 15 && appVersionNumber < 16)
            {
                return EDIT_CHART_TAB_NAME.ToUpper();
            }
            else
            {
                return EDIT_CHART_TAB_NAME;
            }

        }

        public string getPriravioGraphicsLabel(Office.IRibbonControl control)
        {
            // Same version rule as getEdtChartLabel: "15.0" gives the upper-case graphics tab name
            // and any other version keeps the original case.
            double appVersionNumber = Convert.ToDouble(appVersion, CultureInfo.InvariantCulture);

            if (appVersionNumber >= 15 && appVersionNumber < 16)
            {
                return PRIRAVIO_GRAPHICS_TAB_NAME.ToUpper();
            }
            else
            {
                return PRIRAVIO_GRAPHICS_TAB_NAME;
            }

        }

        public string getLabelById(Office.IRibbonControl control)
        {
            // Looks up "label_" plus the control id, for example "label_btnFull". A missing
            // resource gives null and therefore an empty label.
            string label = Wizard2004.Resources.ResourceManager.GetString("label_" + control.Id);
            if (label != null)
            {
                // Keeps only the text before the first opening parenthesis: "Resize (A4)" becomes
                // "Resize " with its trailing space. Text without a parenthesis is returned
                // unchanged.
                return label.Split('(')[0];
            }
            else
            {
                return "";
            }
        }

        public string getPriravioOnOffLabel(Office.IRibbonControl control)
        {
            // The add-in's on/off state picks the resource key: "label_PriravioOn" or
            // "label_PriravioOff". The same parenthesis trimming as getLabelById follows.
            string label = Wizard2004.Resources.ResourceManager.GetString(string.Format("label_{0}", Globals.MainExcelAddIn.PriravioOn ? "PriravioOn" : "PriravioOff"));
            if (label != null)
            {
                return label.Split('(')[0];
            }
            else
            {
                return "";
            }
        }

        public Bitmap getPriravioOnOffImage(Office.IRibbonControl control)
        {
            Bitmap img = null;
            try
            {
                // The image follows the same on/off flag. A failed lookup or cast leaves img null,
                // which the method returns.
                string imgName = (Globals.MainExcelAddIn.PriravioOn) ? "addin_enabled" : "addin_disabled";
                img = (Bitmap)WizardAddIn.Properties.Resources.ResourceManager.GetObject(imgName);
            }
            catch
            {
            }
            return img;
        }

        public String getSupertipById(Office.IRibbonControl control)
        {
            // ResourceManager.GetString returns null for a missing key, so this and the other tip,
            // keytip and description getters below return null when no resource exists for the
            // control id.
            return Wizard2004.Resources.ResourceManager.GetString("supertip_" + control.Id);
        }

        public String getScreentipById(Office.IRibbonControl control)
        {
            return Wizard2004.Resources.ResourceManager.GetString("screentip_" + control.Id);
        }

        public String getRibbonScreentipById(Office.IRibbonControl control)
        {
            return Wizard2004.Resources.ResourceManager.GetString("label_" + control.Id);
        }

        public string getScreenTipFormatBarsSeries(Office.IRibbonControl control)
        {
            // Needs chartEditor to be non-null, since its ChartForm is read. With no form open the
            // combined bars/series label is shown. With a form open, that label is shown only when
            // the session's chart policy implements both IFormatBars and ISeriesChart; otherwise
            // the plain series label is used.
            if (Globals.MainExcelAddIn.chartEditor.ChartForm == null)
            {
                return Wizard2004.Resources.label_wmf_FormatBarsSeries;
            }

            IChartPolicy chartPolicy = Session.ChartPolicy;

            if (chartPolicy is IFormatBars && chartPolicy is ISeriesChart)
            {
                return Wizard2004.Resources.label_wmf_FormatBarsSeries;
            }
            else
            {
                return Wizard2004.Resources.label_wmf_FormatSeries;
            }
        }

        public String getKeytipById(Office.IRibbonControl control)
        {
            return Wizard2004.Resources.ResourceManager.GetString("keytip_" + control.Id);
        }

        public String getDescriptionById(Office.IRibbonControl control)
        {
            return Wizard2004.Resources.ResourceManager.GetString("description_" + control.Id);
        }

        protected List<String> ChartLatinFonts
        {
            get
            {
                // Passes straight through to the chart editor's form, so the font lists below can
                // be read only while an editor with a form exists.
                return Globals.MainExcelAddIn.chartEditor.ChartForm.ChartLatinFonts;
            }
        }

        protected List<String> ChartAsianFonts
        {
            get
            {
                return Globals.MainExcelAddIn.chartEditor.ChartForm.ChartAsianFonts;
            }
        }

        protected List<String> ChartFontSizes
        {
            get
            {
                // Built once and cached. The loop runs from the minimum font size up to, but not
                // including, the maximum, both truncated to int.
                if (fontSizes.Count == 0)
                {
                    for (int size = (int)WizLabel.MinimumFontSize; size < (int)WizLabel.MaximumFontSize; size++)
                    {
                        fontSizes.Add(size.ToString());
                        // The extra increments widen the step as sizes grow. Starting at 10, the
                        // loop adds 10, 11 and 12. At 12 the extra 1 plus the loop's ++ give 14,
                        // then 16, 18 and 20. At 20 both extras apply (20+1+2, then ++), giving
                        // 24, then 28, and so on: steps of 1 below 12, 2 from 12, and 4 from 20.
                        if (size >= 12) { size += 1; }
                        if (size >= 20) { size += 2; }
                    }
                }
                return fontSizes;
            }
        }

        protected Gantt.AbsoluteGantChartPolicy_New gantt
        {
            get
            {
                // The cast gives null when the session chart is not a Gantt policy. The
                // day-to-year header properties below index into it directly, so they need a Gantt
                // chart to be active.
                Wizard2004.IChartPolicyBase ig = Wizard2004.Session.Chart;
                return (ig as Gantt.AbsoluteGantChartPolicy_New);
            }
        }

        private Gantt.TimelinesHeaderRow days
        {
            get
            {
                // Each of these accessors returns the timeline header row for one interval type:
                // day, working week, month, quarter or year.
                return gantt.TimelinesHeader[Gantt.IntervalType.Day];
            }
        }

        private Gantt.TimelinesHeaderRow weeks
        {
            get
            {
                return gantt.TimelinesHeader[Gantt.IntervalType.Working_Week];
            }
        }

        private Gantt.TimelinesHeaderRow months
        {
            get
            {
                return gantt.TimelinesHeader[Gantt.IntervalType.Month];
            }
        }

        private Gantt.TimelinesHeaderRow quarters
        {
            get
            {
                return gantt.TimelinesHeader[Gantt.IntervalType.Quarter];
            }
        }

        private Gantt.TimelinesHeaderRow years
        {
            get
            {
                return gantt.TimelinesHeader[Gantt.IntervalType.Year];
            }
        }

        #region IRibbonExtensibility Members
        public PriravioExcelRibbon()
        {
            // Both limits are readonly and are assigned here again with the same values as their
            // field initialisers: 3000 rows and 500 columns.
            this.maxColumnsInRange = 500;
            this.maxRowsInRange = 3000;
        }

        /// <summary>Loads custom ribbon from resources</summary>
        /// <param name="ribbonID">ID of ribbon</param>
        /// <returns></returns>
        public string GetCustomUI(string ribbonID)
        {
            // Sets the UI culture first. The resource strings, and the choice of a language
            // subfolder for the samples, then follow the add-in's language.
            Globals.MainExcelAddIn.SetPriravioUICulture();

            // Chooses between the full ribbon, which loads sample files and prunes the insert
            // buttons, and the reduced deactivated ribbon.
            if (passSecurityCheck)
            {
                return GetPriravioExcelRibbon();
            }
            else
            {
                return GetDeactivatedPriravioExcelRibbon();
            }
        }
        /// <summary>Save Office.IRibbonUI interface</summary>
        /// <param name="ribbonUI">Office.IRibbonUI interface</param>
        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            // Office calls this through the ribbon's onLoad attribute. Until it does, ribbon stays
            // null and RefreshRibbon does nothing.
            this.ribbon = ribbonUI;
        }

        /// <summary>Retrieves picture by name</summary>
        /// <param name="imageName">Name of the picture</param>
        /// <returns></returns>
        public Bitmap SetWizardImages(string imageName)
        {
            Bitmap picture = null;
            try
            {
                // Names that start with a digit are parsed as ButtonImage values and turned into
                // member names. For example, "3" becomes the name of the member whose value is 3
                // (or "3" itself if no member has that value). Any failure, including an empty
                // name, is swallowed and null is returned.
                if (Char.IsDigit(imageName[0]))
                {
                    imageName = ((ButtonImage)Enum.Parse(typeof(ButtonImage), imageName)).ToString();
                }
                picture = (Bitmap)WizardAddIn.Properties.Resources.ResourceManager.GetObject(imageName);
            }
            catch
            {
            }
            return picture;
        }
        #endregion

        #region Helpers
        /// <summary>Returns custom Ribbon in text format</summary>
        /// <returns></returns>
        private string GetPriravioExcelRibbon()
        {
            XmlDocument xmlDoc;
            try
            {
                xmlDoc = new XmlDocument();
                // appVersion is stored before the label callbacks run. getSamplesFileInformation
                // must run before the tabPriravio merge, because adjustPriravioRibbon reads the
                // sample maps it fills. If any step throws, the error is logged and its message is
                // returned in place of XML.
                appVersion = Globals.MainExcelAddIn.Application.Version;
                xmlDoc.LoadXml(GetResourceText("RibbonStructure.xml").Replace(Office07CustomUINameSpace, OfficeCustomUINameSpace));
                // Load File and get paths
                getSamplesFileInformation();
                // Menu Ribbon Priravio
                mergeRibbonXml(ref xmlDoc, @"tabPriravio.xml", "tab", "tabs");
                // Tab context menu Ribbon Priravio
                mergeRibbonXml(ref xmlDoc, @"TabContextualPictureTools.xml", "tabSet", "contextualTabs");
                // Remove context menu from XmlDocument as it is not needed
                RemoveNodeFromXml(ref xmlDoc, "contextMenus");
                return xmlDoc.OuterXml;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Get Custom UI Ribbon", error);
                return error.Message;
            }
        }

        private string GetDeactivatedPriravioExcelRibbon()
        {
            XmlDocument xmlDoc;
            try
            {
                xmlDoc = new XmlDocument();
                appVersion = Globals.MainExcelAddIn.Application.Version;
                xmlDoc.LoadXml(GetResourceText("RibbonStructure.xml").Replace(Office07CustomUINameSpace, OfficeCustomUINameSpace));
                // Menu Ribbon Priravio
                mergeRibbonXml(ref xmlDoc, @"tabDeactivatedPriravio.xml", "tab", "tabs");
                // Remove context menu from XmlDocument as it is not needed
                RemoveNodeFromXml(ref xmlDoc, "contextMenus");
                // Remove unused context menu from XmlDocument
                RemoveNodeFromXml(ref xmlDoc, "contextualTabs");
                return xmlDoc.OuterXml;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Get Custom UI Ribbon", error);
                return error.Message;
            }
        }

        public void getSamplesFileInformation()
        {
            string samplesDir = Path.Combine(Wizard2004.Settings.Current.InstallationPath, "ExcelSampleCharts");
            // Uses a subfolder named by the two-letter UI language (for example "de") when one
            // exists; otherwise the base ExcelSampleCharts folder is used.
            if (Directory.Exists(Path.Combine(samplesDir, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)))
            {
                samplesDir = Path.Combine(samplesDir, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            }

            DirectoryInfo localExamplesFolder = new DirectoryInfo(samplesDir);
            // The maps are replaced on every call, so a rebuilt ribbon reflects the current folder
            // contents.
            SampleChartImages = new Dictionary<string, string>();
            SampleChartXmls = new Dictionary<string, string>();

            if (localExamplesFolder != null && Directory.Exists(samplesDir))
            {
                try
                {
                    FileInfo[] Files = localExamplesFolder.GetFiles();
                    foreach (FileInfo file in Files)
                    {
                        string fn = file.Name;
                        // Only names with a hyphen after the first character are indexed.
                        // "3.02-Stacked.png" gives key "3.02". A name with several hyphens keeps
                        // only the part before the first one.
                        if (fn.IndexOf("-") > 0)
                        {
                            string[] prefix = fn.Split('-');
                            // The extension check is case-sensitive, so ".XML" files go to the
                            // image map. When two files share a prefix, the one GetFiles lists
                            // first wins.
                            if (file.Extension == ".xml")
                            {
                                if (!SampleChartXmls.ContainsKey(prefix[0]))
                                {
                                    SampleChartXmls.Add(prefix[0], file.FullName);
                                }
                            }
                            else
                            {
                                if (!SampleChartImages.ContainsKey(prefix[0]))
                                {
                                    SampleChartImages.Add(prefix[0], file.FullName);
                                }
                            }
                        }
                        else if (fn.ToLower() == "description.xml")
                        {
                            // A file named description.xml (any case, no hyphen) becomes the label
                            // and tip source for getInsertChartInfoFromTag.
                            xmlDescriptions = new XmlDocument();
                            xmlDescriptions.Load(file.FullName);
                            SYROREL.Utils.Debugging.Logger.LogInfo("Sample Charts Information", "Charts description loaded");
                        }
                    }
                    SYROREL.Utils.Debugging.Logger.LogInfo("Sample Charts Information", string.Format("Sample charts information loaded ({0} Xml files and {1} chart images)", SampleChartXmls.Count, SampleChartImages.Count));
                }
                catch (Exception error)
                {
                    // Didn't Read xml for Example Charts: it is possible it doesn't exist
                    SYROREL.Utils.Debugging.Logger.LogError("Sample Charts Information", error);
                }
            }
            else
            {
                // The DirectoryInfo constructor returns an object or throws, so in practice this
                // branch logs the missing-directory case.
                if (localExamplesFolder == null)
                {
                    SYROREL.Utils.Debugging.Logger.LogError("Sample Charts Information", "Invalid directory information: " + samplesDir);
                }
                else
                {
                    SYROREL.Utils.Debugging.Logger.LogError("Sample Charts Information", "Sample Charts directory doesn't exist: " + samplesDir);
                }
            }
        }

        /// <summary>
        /// Gets The Text Of A Resource File
        /// </summary>
        /// <param name="resourceName">String containing ribbon xml</param>
        /// <returns>Ribbon In Text Format</returns>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                // Matches the first manifest resource whose full name ends with the given name,
                // for example "Something.RibbonStructure.xml" for "RibbonStructure.xml". When
                // nothing matches, null is returned and the caller's Replace throws; the caller's
                // catch handles that.
                if (resourceNames[i].EndsWith(resourceName))
                {

                    using (StreamReader resourceReader = new StreamReader(
                               asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>Merges ribbon XML stating by root 'parentNodeName' and 'tagNodeName' stating tag</summary>
        /// <param name="mainDoc">Main ribbon ref</param>
        /// <param name="fileName">File containing xml to merge</param>
        /// <param name="tagNodeName">name of tag to get xml from</param>
        /// <param name="parentNodeName">Parent node root name</param>
        /// <returns>true if successful</returns>
        private bool mergeRibbonXml(ref XmlDocument mainDoc, string fileName, string tagNodeName, string parentNodeName)
        {
            try
            {
                XmlDocument subDoc = new XmlDocument();
                subDoc.LoadXml(GetResourceText(fileName).Replace(Office07CustomUINameSpace, OfficeCustomUINameSpace));
                // Only the main tab file is pruned against the sample files. The contextual and
                // deactivated tabs are merged as they are.
                if (fileName == "tabPriravio.xml")
                {
                    adjustPriravioRibbon(ref subDoc);
                }
                return mergeRibbonXml(ref mainDoc, subDoc, tagNodeName, parentNodeName);
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", error);
                return false;
            }
        }

        /// <summary>Function used to remove unused buttons from Menu:</summary>
        private bool adjustPriravioRibbon(ref XmlDocument subDoc)
        {
            try
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(subDoc.NameTable);
                nsmgr.AddNamespace("tns", OfficeCustomUINameSpace);
                // Checks chart groups 1 to 12. Each group's split button has id
                // "InsertPriravioWithData_N" and needs an image keyed "N.0". For example, group 3
                // needs a file such as "3.0-Name.png".
                for (int chartid = 1; chartid < 13; chartid++)
                {
                    // Split Button
                    string tagSubMenu = "InsertPriravioWithData_" + chartid.ToString();
                    string tagChartType = String.Format("{0:D}.0", chartid);

                    XmlNode node = subDoc.SelectSingleNode("//tns:splitButton[@id='" + tagSubMenu + "']", nsmgr);
                    if (node != null)
                    {
                        // If the group image exists, the group stays and its subtype buttons are
                        // pruned one by one. Otherwise the whole split button is removed.
                        if (SampleChartImages.ContainsKey(tagChartType))
                        {
                            // Remove unused elements
                            for (int subtypeid = 1; subtypeid < 13; subtypeid++)
                            {
                                // Button in split button
                                tagSubMenu = String.Format("InsertPriravioWithData_{0:D}.{1:D2}", chartid, subtypeid); ;
                                // Subtypes use two-digit numbers: group 3, subtype 2 gives button
                                // id "InsertPriravioWithData_3.02" and sample key "3.02".
                                tagChartType = String.Format("{0:D}.{1:D2}", chartid, subtypeid); ;
                                XmlNode node2 = subDoc.SelectSingleNode("//tns:button[@id='" + tagSubMenu + "']", nsmgr);
                                // A subtype button is removed when no .xml chart definition with
                                // its key exists, so every remaining button has an XML file that
                                // InsertPriravioShapeWithDataInPP can read.
                                if (node2 != null && !SampleChartXmls.ContainsKey(tagChartType))
                                {
                                    node2.ParentNode.RemoveChild(node2);
                                }
                            }
                        }
                        else
                        {
                            // If SampleChartImages is still null, the ContainsKey above throws;
                            // the error is caught, logged and false is returned, and the
                            // sub-document is merged without pruning.
                            node.ParentNode.RemoveChild(node);
                        }
                    }
                }
                return true;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", error);
                return false;
            }
        }
        /// <summary>Merges a specific XML</summary>
        /// <param name="mainDoc">Main XML document</param>
        /// <param name="subDoc">XML document to merge</param>
        /// <param name="tagNodeName">name of tag to get xml from</param>
        /// <param name="parentNodeName">Parent node root name</param>
        /// <returns>true if successful</returns>
        private bool mergeRibbonXml(ref XmlDocument mainDoc, XmlDocument subDoc, string tagNodeName, string parentNodeName)
        {
            try
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(mainDoc.NameTable);
                nsmgr.AddNamespace("tns", OfficeCustomUINameSpace);
                // Imports the first tagNodeName element from subDoc, with all its descendants, and
                // appends it under the first parentNodeName element in mainDoc. If either element
                // is missing, the null reference is caught and false is returned, leaving mainDoc
                // unchanged.
                mainDoc.SelectSingleNode("//tns:" + parentNodeName, nsmgr).AppendChild(
                                                                        mainDoc.ImportNode(subDoc.SelectSingleNode("//tns:" + tagNodeName, nsmgr), true));
                return true;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", error);
                return false;
            }
        }
        private bool RemoveNodeFromXml(ref XmlDocument mainDoc, string NodeName)
        {
            try
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(mainDoc.NameTable);
                nsmgr.AddNamespace("tns", OfficeCustomUINameSpace);
                // Removes only the first element with the given name. An absent element causes a
                // caught exception and a false result.
                mainDoc.SelectSingleNode("//tns:" + NodeName, nsmgr).ParentNode.RemoveChild(
                    mainDoc.SelectSingleNode("//tns:" + NodeName, nsmgr));
                return true;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Merge Ribbon Xml", error);
                return false;
            }
        }


        private string getInsertChartInfoFromTag(string tag, string propName)
        {
            try
            {
                // Looks for an "item" element whose id equals the tag under the root "xml"
                // element. A null xmlDescriptions or a missing property element throws; the empty
                // catch below swallows that and the method falls back to the file name.
                XmlNode nd = xmlDescriptions.SelectSingleNode("xml").SelectSingleNode("item[@id='" + tag + "']");

                if (nd == null)
                {
                    return "";
                }
                else
                {
                    XmlNode prop = nd.SelectSingleNode(propName);
                    // An empty property text also falls through to the file-name fallback.
                    if (prop.InnerText != "")
                    {
                        return prop.InnerText;
                    }
                }
            }
            catch
            { ; }

            // The fallback takes the text between the last hyphen and the last dot of the image
            // path. For example, "...\3.02-Stacked Bar.png" gives "Stacked Bar" and
            // "...\3.02-a-b.png" gives "b". An unknown tag gives an empty string.
            if (SampleChartImages.ContainsKey(tag))
            {
                string fSampleName = SampleChartImages[tag];
                return fSampleName.Substring(
                    fSampleName.LastIndexOf("-") + 1, fSampleName.LastIndexOf(".") - fSampleName.LastIndexOf("-") - 1);
            }
            else
            {
                return "";
            }
        }
        public bool GetInsertChatEnabled(IRibbonControl control)
        {
            // Enabling the insert controls uses exactly the same rule as GetPriravioEnabled.
            return GetPriravioEnabled(control);
        }

        /// <summary>Determines if the range is OK to Create chart</summary>
        /// <param name="chartGroup">Depending on the Group we will check for a valid range selection</param>
        /// <returns>true if it is a valid range selection</returns>
        private bool IsRangeSelectionValid(int chartGroup)
        {
            Excel.Range rng = null;
            Excel.Application app = Globals.MainExcelAddIn.Application;
            Excel.Worksheet ws = (Excel.Worksheet)app.ActiveSheet;
            Excel.Window window = app.ActiveWindow;
            // Group 6 (bubble charts) needs more than 3 columns and its own error message; every
            // other group needs more than 1 column.
            int minColRng = chartGroup == 6 ? 3 : 1;
            string invalidRangeError = chartGroup == 6 ? Wizard2004.Resources.Please_select_a_valid_bubble_range : Wizard2004.Resources.Please_select_a_valid_range;
            try
            {
                // Reading Selection can fail, and it may not be a Range (for example when a shape
                // is selected); both cases leave rng null, and the selection is then refused.
                if (app.Selection is Excel.Range)
                {
                    rng = (Excel.Range)app.Selection;
                }
            }
            catch
            {
            }
            if (rng != null)
            {
                // The size limit is checked before the shape test. At 3000 rows or 500 columns the
                // selection is refused, so 2999 rows by 499 columns is the largest accepted.
                if (rng.Rows.Count >= this.maxRowsInRange || rng.Columns.Count >= this.maxColumnsInRange)
                {
                    string invalidRangeError2 = Wizard2004.Resources.Please_select_a_valid_range2;
                    // The limits are filled in only when both "{0}" and "{1}" appear after the
                    // first character of the message; otherwise it is shown as written.
                    if (invalidRangeError2.IndexOf("{0}") > 0 && invalidRangeError2.IndexOf("{1}") > 0)
                    {
                        invalidRangeError2 = string.Format(invalidRangeError2, this.maxRowsInRange, this.maxColumnsInRange);
                    }
                    MessageBox.Show(invalidRangeError2, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            // A selection with several areas always passes the shape test. A single area needs at
            // least 2 rows and more columns than minColRng. For example, A1:B2 passes for group 1,
            // while group 6 needs at least A1:D2.
            bool isValidSelection = rng != null && (rng.Areas.Count > 1 || ((rng.Rows.Count > 1) && (rng.Columns.Count > minColRng)));

            if (!isValidSelection)
            {
                MessageBox.Show(invalidRangeError, Wizard2004.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return isValidSelection;
        }

        public void RefreshRibbon()
        {
            // Invalidate makes Office call every get* callback again, so labels, images and
            // visibility catch up with the add-in's state. With no stored ribbon it does nothing.
            ExcelAddInUtilities.CallGC();
            if (ribbon != null)
            {
                ribbon.Invalidate();
            }

            ExcelAddInUtilities.CallGC();
        }

        #region Insert Priravio Actions
        public void InsertPriravioTagShapeWithData(IRibbonControl control)
        {
            // Hands the real work, InsertPriravioTagShapeWithDataDo, and the control to
            // UndoEntry.ExecuteMethod rather than calling it directly.
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(this.InsertPriravioTagShapeWithDataDo), control);
        }

        /// <summary>Logic to insert Priravio chart, with data, in PowerPoint</summary>
        /// <param name="control">Ribbon control used to insert with</param>
        public void InsertPriravioShapeWithDataInPP(IRibbonControl control)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool appOpened = false;
            // Gets the PowerPoint add-in as a late-bound dynamic object. The calls made on it are
            // resolved at run time, so a missing member throws and ends up in the catch below.
            dynamic ppApp = PowerPointConnector.getPPPriravioAddIn(true, out appOpened);

            bool PowerpointIsOpen = false;
            try
            {
                // If SupportExcel throws, PowerpointIsOpen stays false and the method returns
                // early. The finally block still closes the session.
                try { PowerpointIsOpen = (bool)ppApp.SupportExcel(); }
                catch { }
                if (!PowerpointIsOpen) { return; }
                // Only tags with a sample .xml chart definition can be inserted. The definition is
                // read in full from disk.
                if (!SampleChartXmls.ContainsKey(control.Tag)) { return; }

                string imgPath = Wizard2004.Settings.Current.ChartImageFileName;
                string fContent = System.IO.File.ReadAllText(SampleChartXmls[control.Tag]);
                // Removes each CRLF followed by four spaces, which strips one level of line breaks
                // and indentation from the file text before it is sent.
                fContent = fContent.Replace("\r\n    ", "");

                Window ws = Globals.MainExcelAddIn.Application.ActiveWindow;

                // Get range in scope
                string openWS;
                // GetSelectedRange also returns the worksheet name through openWS. A null scope
                // ends the method quietly.
                PriravioRange scope = PriravioRange.CreatePriravioRange(GetSelectedRange(out openWS), openWS);

                if (scope == null)
                {
                    return;
                }

                // Makes Office re-read the "cmbrng" control's callbacks, so it reflects the range
                // just used.
                ribbon.InvalidateControl("cmbrng");

                // Sends the chart XML together with the range's long-form text, then makes
                // PowerPoint visible.
                ppApp.CreateChartFromExcel(fContent, null, scope.ToLongString());
                PowerPointConnector.SetPPVisible(true);
                return;
            }
            catch (Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Add Chart With Data", error);
            }
            finally
            {
                // Runs on every exit, including the early returns: the dynamic reference is
                // dropped and the PowerPoint session is closed.
                ppApp = null;

                PowerPointConnector.CloseSessionWithPP();
            }
        }
        /// <summary>Logic to insert Priravio chart, with data, in Excel</summary>
        /// <param name="control">Ribbon control used to insert with</param>
        public void InsertPriravioTagShapeWithDataDo(IRibbonControl control)
        {
            // Ignores the click while a chart is being created or while the chart editor form is
            // open.
            if (Globals.MainExcelAddIn.creatingchart)
                return;
            if (Globals.MainExcelAddIn.chartEditor != null && Globals.MainExcelAddIn.chartEditor.IsFormOpened())
            {
                return;
            }

            double tagStdLanguage;
            // Tags are parsed with the invariant culture, so "3.02" parses as 3.02 in every
            // locale.
            if (double.TryParse(control.Tag, NumberStyles.Any, CultureInfo.InvariantCulture, out tagStdLanguage))
            {
                // Convert.ToInt32 rounds to the nearest whole number, so "3.02" gives group 3 and
                // "6.01" gives group 6 (bubble).
                int chartGroup = Convert.ToInt32(tagStdLanguage);
                // Check Range is valid.
                if (chartGroup != 7)
                {
                    if (!IsRangeSelectionValid(chartGroup))
                    {
                        return;
                    }
                }
                // Check if insert with data should be in PowerPoint or Excel
                if (Globals.MainExcelAddIn.PlaceChartInPP)
                {
                    // Group 7 skips the range check above. Every other group reaches this point
                    // only with a valid selection, and the add-in's PlaceChartInPP setting picks
                    // PowerPoint or Excel as the target.
                    this.InsertPriravioShapeWithDataInPP(control);
                }
                else
                {
                    this.InsertPriravioShapeWithDataInExcel(control);
                }
            }
            else
            {
                // A tag that does not parse as a number is only logged, and no chart is inserted.
                Shell.Logger.LogError("Parsing error", string.Format("Value: {0}", control.Tag));
            }
        }
        #endregion
        #endregion
    }
}
