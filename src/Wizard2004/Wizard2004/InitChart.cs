/*
 * Builds the chart that a wizard session works on, either as a new chart or from bytes stored with
 * a presentation shape, and then prepares it for editing. The constructor copies the presentation
 * details into fields. Start takes Session.LockObj, calls SerializeChart to build a chart policy
 * or Gantt chart policy into the shared ThreadResult, and then updates, validates and recalculates
 * the chart. Between stages it checks the optional BackgroundWorker for cancellation and reports
 * progress. Start always signals result.evt at the end, whether the load succeeded, failed or was
 * cancelled, so a waiting caller is released.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;
using System.Xml.XPath;
using System.Xml;


namespace Wizard2004
{
    public class InitChart
    {
        /// <summary>
        /// This flag and the one below it are only stored and returned through their properties;
        /// nothing in this class sets or reads them.
        /// </summary>
        private bool UICompletedFlag;
        private bool DataCompletedFlag;

        public bool UICompleted
        {
            set { UICompletedFlag = value; }
            get { return UICompletedFlag; }
        }
        public bool DataCompleted
        {
            set { DataCompletedFlag = value; }
            get { return DataCompletedFlag; }
        }

        /// <summary>
        /// A null or empty array makes SerializeChart create a new chart; otherwise the bytes are a
        /// stored chart, either XML or binary.
        /// </summary>
        internal byte[] serializedChart;
        internal float WidthForHeight = 0.0f;
        /// <summary>
        /// This field holds the constructor's height argument and WidthForHeight holds the width;
        /// both are passed in that order to InitNewChartInfoFromPPT, CalculateChartSize and
        /// PresentationInfoX.
        /// </summary>
        internal float MAX_LABEL_WD = 0.0f;
        internal string pName;
        internal string pPath;
        internal string pVersion;
        internal int pSlideNum;
        internal string presOffice;
        internal long pPPLangID;
        internal string pHostName;
        /// <summary>
        /// Set only by SetRefreshTemplateFlag, and passed to the XML loaders together with
        /// templateForSp.
        /// </summary>
        internal bool refreshTempateFlagSpdSht; // RefreshTempateFlag for spdsht load
        internal string template;

        internal string templateForSp;    // template for sp

        string fullname;
        internal ExcelData excelData;
        internal CultureInfo oldculture;
        string shapeIDs;

        /// <summary>
        /// When this is null, progress reports are skipped and the load can never be cancelled; it
        /// must be assigned before Start for either to work.
        /// </summary>
        public BackgroundWorker bw=null;
        /// <summary>
        /// Shared with the caller: SerializeChart fills in the chart policies and Start signals evt
        /// when it finishes.
        /// </summary>
        public ThreadResult result;

        /// <summary>
        /// Same as the full constructor, with no Excel data source, so an XML-loaded chart keeps
        /// its own source settings.
        /// </summary>
        public InitChart(byte[] inputData, float height, float width, string office, string presentationType, int backgroundColor,
            string backgroundIntensity, string paperSize, string powerpointVersion, long lLanguageID, string fullName, CultureInfo culture, string formatsTag = null)
            : this(inputData, height, width, office, presentationType, backgroundColor, backgroundIntensity, paperSize, powerpointVersion,
                   lLanguageID, fullName, null, culture, formatsTag)
        {
        }

        /// <summary>
        /// fullName may carry the presentation's template after a '*' ("name*template").
        /// </summary>
        public InitChart(byte[] inputData, float height, float width, string office, string presentationType, int backgroundColor,
            string backgroundIntensity, string paperSize, string powerpointVersion, long lLanguageID, string fullName, ExcelData excelData,
            CultureInfo culture, string formatsTag)
        {
            serializedChart = inputData;
            MAX_LABEL_WD = height;
            WidthForHeight = width;
            pName = office;
            pPath = presentationType;
            pSlideNum = backgroundColor;
            presOffice = backgroundIntensity;
            pVersion = paperSize;
            pPPLangID = lLanguageID;
            this.fullname = fullName;
            // A null fullName becomes an empty string. For "a*b*c", pHostName is "a", template is
            // "b", and "c" is ignored; without a '*', template is "".
            string[] names = (fullName ?? "").Split('*');
            pHostName = names[0];
            template = names.Length > 1 ? names[1] : "";
            this.excelData = excelData;
            oldculture = culture;
            shapeIDs = formatsTag;
            result = new ThreadResult();
            result.evt = new AutoResetEvent(false);
        }
        /// <summary>
        /// Only affects a later Start that loads XML, because only the XML loaders read these two
        /// fields; it copies template as it stands at the time of the call.
        /// </summary>
        public void SetRefreshTemplateFlag()
        {
            refreshTempateFlagSpdSht = true;
            templateForSp = template;
        }
        /// <summary>
        /// Reads the BackgroundWorker's CancellationPending, so cancelling only takes effect at the
        /// points where Start checks this property.
        /// </summary>
        private bool IsUserCancelled
        {
            get
            {
                if (bw != null && bw.CancellationPending)
                    return true;
                else
                    return false;
            }

        }

        /// <summary>
        /// The percentage is always 0; only the stage constant is passed to ProgressChanged
        /// handlers.
        /// </summary>
        private void ReportStage(string stage)
        {
            if (bw != null)
                bw.ReportProgress(0, stage);
        }

        public void Start()
        {
            // The whole initialization runs under the session lock, because SerializeChart and the
            // steps after it change the shared Session.Presentation.
            lock (Session.LockObj)
            {
                DebugControl.performanceMonitor.StartWatch(Constants.PerformanceSR_WIZARD_INIT_CHART);

                // Only the UI culture is set, and only when a culture was passed; the thread's
                // CurrentCulture is left unchanged.
                if (oldculture != null)
                {
                    Thread.CurrentThread.CurrentUICulture = oldculture;
                }

                // When the load fails, the logging, update and recalculation are all skipped, but
                // the stage report and the event signal below still run.
                if (SerializeChart())
                {
                    Logger.LogInfo("Office: {0}", Session.Presentation.Office);
                    Logger.LogInfo("Lang: {0}", Session.Presentation.PPLangID.ToString());
                    Logger.LogInfo("Hostname: {0}", Session.Presentation.FullName);
                    Logger.LogInfo("Created: {0}", Session.Presentation.DateCreated.ToString());
                    Logger.LogInfo("Saved: {0}", Session.Presentation.DateModified.ToString());
                    Logger.LogInfo("Template Filename: {0}", result.Chart.Name);
                    Logger.LogInfo("Template ModifiedVersion: {0}", result.Chart.CreatedVersion);

                    // This log line is written only for a stored chart; a new chart has no
                    // serialized version to report.
                    if (serializedChart != null && serializedChart.Length > 0)
                        Logger.LogInfo("Deserializing chart version: {0}", result.Chart.ModifiedVersion);

                    if (!IsUserCancelled)
                    {
                        ReportStage(Constants.WIZARD_STAGE_PREPARE_AND_LINK2_DATA);
                        // When the chart does not implement IChartPolicy, the update, validation
                        // and label-flag steps are skipped, but recalculation still runs.
                        IChartPolicy cp = result.Chart as IChartPolicy;
                        if (cp != null)
                        {
                            cp.UpdateChartObjects();
                            // The data is checked as the data sheet checks what is typed into it (an
                            // area chart draws only data that passed).
                            string message;
                            // The validation message is not used here.
                            cp.ValidateSpreadSheetData(out message);
                        }

                        // A second cancellation check, so a cancel that arrives during the update
                        // and validation skips the recalculation.
                        if (!IsUserCancelled)
                        {
                            ReportStage(Constants.WIZARD_STAGE_RECALCULATE); //fid of the text in the bottom of Wizard while Recalculation
                            result.Chart.RecalculateChart();
                        }

                        // This runs even when recalculation was skipped, as long as the first
                        // cancellation check passed.
                        if (cp != null)
                        {
                            cp.LabelManager.ClearSerializedAsSmartPlaceFlag();
                        }
                    }//if
                }

                // Reported on every outcome, so the UI can tell that initialization has finished.
                ReportStage(Constants.WIZARD_STAGE_STOP_EVENT_COMPLETE);
                DebugControl.performanceMonitor.StopWatchAndLog(Constants.PerformanceSR_WIZARD_INIT_CHART);
                // The AutoResetEvent releases one waiting thread and then resets.
                result.evt.Set();
            }//lock (Session.LockObj)
        }

        private bool SerializeChart()
        {
            try
            {
                // New-chart path: session info is built from the constructor values, the default
                // theme is loaded when one is configured, and then the chart is created, sized,
                // styled and filled with initial data.
                if (serializedChart == null || serializedChart.Length == 0)
                {
                    Session.InitNewChartInfoFromPPT(pName, pPath, pVersion, pSlideNum, presOffice, WidthForHeight, MAX_LABEL_WD, pPPLangID, pHostName, shapeIDs);
                    if (!String.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                    {
                        ChartFactory.ChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);
                    }

                    Session.Presentation.Template = template;

                    ChartFactory.ChartXmlConverter.LoadThemeForTemplate(null);

                    result.chartPolicy = SessionUI.CreateNewChart();

                    // A null result makes Start skip every later step apart from the final stage
                    // report and the event signal.
                    if (result.chartPolicy == null)
                        return false;

                    Logger.LogInfo("Done Reading Chart.  Present at:", DateTime.Now.ToString());
                
                    if (result.chartPolicy != null)
                    {
                        result.chartPolicy.Size = Session.Presentation.CalculateChartSize(WidthForHeight, MAX_LABEL_WD);

                        DebugControl.performanceMonitor.StartWatch("Chart Wizard - Initialize chart data");
                        result.chartPolicy.ChartStyle = Session.Presentation.GetChartStyle(result.chartPolicy.ChartStyle);
                        result.chartPolicy.InitializeChartData();
                        DebugControl.performanceMonitor.StopWatchAndLog("Chart Wizard - Initialize chart data");
                    }
                }
                else
                {
                    // ifSerialized selects the XML loaders, while false selects the binary path;
                    // dateSerialized holds the 8-byte trailer when one is found.
                    bool ifSerialized = false;
                    long dateSerialized = 0;
                    // Three stored layouts are told apart: XML starting with its declaration (the
                    // chart XML as the editor keeps it in the shape's tags), XML ending in
                    // "</chart>" followed by an 8-byte trailer, and anything else, which goes
                    // to the binary path.
                    using (MemoryStream xmlStream = new MemoryStream(serializedChart,
                        0x00, serializedChart.Length))
                    {
                        StreamReader reader = new StreamReader(xmlStream);
                        char[] buffer = new char[11];
                        // The first 11 characters are compared with the start of the XML
                        // declaration, as GetChartDataFromOleObject does.
                        reader.Read(buffer, 0x00, 11);
                        if (new String(buffer).Equals("<?xml versi"))
                        {
                            // Rewinds the stream so the XML parser reads from the declaration.
                            xmlStream.Position = 0;
                            ifSerialized = true;
                        }
                        else if ((!Settings.Current.DeserializationModeIsBinary))
                        {
                            string xmlEnd = "</chart>";
                            StreamReader readEnd = new StreamReader(xmlStream, Encoding.UTF8);
                            // Steps back past the 8-byte trailer plus the closing tag. With
                            // "</chart>" (8 chars) that is 16 bytes from the end, assuming
                            // single-byte characters.
                            xmlStream.Seek(-(xmlEnd.Length + 0x08), System.IO.SeekOrigin.End);

                            char[] buffer2 = new char[xmlEnd.Length];
                            readEnd.Read(buffer2, 0x00, xmlEnd.Length);

                            if (new String(buffer2).Equals(xmlEnd))
                            {
                                // The trailer is read as an Int64 and then cut off with SetLength,
                                // so the parsers see the data only up to "</chart>".
                                xmlStream.Seek(-0x08, System.IO.SeekOrigin.End);
                                dateSerialized = new BinaryReader(xmlStream).ReadInt64();
                                xmlStream.SetLength(xmlStream.Length - 0x08);
                                // The trailer value is used as a byte offset from the start, so
                                // the Gantt check below parses from that position.
                                xmlStream.Seek(dateSerialized, System.IO.SeekOrigin.Begin);
                                ifSerialized = true;
                            }
                        }

                        // Label-change handling is turned off for the load and turned back on once
                        // either path has built its chart.
                        Session.IgnoreOnLabelsChanged = true;
                        if (ifSerialized)
                        {
                            bool isGanttChart = false;
                            XPathNavigator nav = null;
                            try
                            {
                                XmlTextReader xmlReader = new XmlTextReader(xmlStream);
                                // With no resolver, the reader does not fetch external DTDs or
                                // entities that the stored XML refers to.
                                xmlReader.XmlResolver = null;
                                nav = new XPathDocument(xmlReader, XmlSpace.Preserve).CreateNavigator();
                                // Only the first node matching XPATH_LM_CHART is checked; its
                                // chart-type attribute must be a ChartSubTypeEnum name, or
                                // Enum.Parse throws and the general handler below shows the
                                // initialization error.
                                XPathNodeIterator ni = nav.Select(Constants.XPATH_LM_CHART);
                                ni.MoveNext();

                                string chartTypeStr = ni.Current.GetAttribute(Constants.TAG_CHARTTYPE, string.Empty);
                                isGanttChart = ((ChartSubTypeEnum)Enum.Parse(typeof(ChartSubTypeEnum), chartTypeStr)) == ChartSubTypeEnum.Gantt;
                            }
                            finally
                            {
                                nav.MoveToRoot();
                                // Whichever position the Gantt check started from, the loaders
                                // below read the stream from offset 0.
                                xmlStream.Position = 0;
                            }
                            if (isGanttChart)
                            {
                                // Only one of the two policies is left non-null, and the success
                                // check at the end accepts either one.
                                result.chartPolicy = null;
                                result.ganttChartPolicy = GanttChartPolicyFactory.LoadGanttChartFromXml(xmlStream, refreshTempateFlagSpdSht,
                                    templateForSp, new PresentationInfoX(pName, pPath, pVersion, pSlideNum, presOffice,
                                    WidthForHeight, MAX_LABEL_WD, pPPLangID, pHostName, this.template, this.shapeIDs), bw);
                            }
                            else
                            {
                                result.ganttChartPolicy = null;
                                result.chartPolicy = ChartPolicyFactory.LoadChartFromXml(xmlStream, refreshTempateFlagSpdSht,
                                    templateForSp, bw, new PresentationInfoX(pName, pPath, pVersion, pSlideNum, presOffice,
                                    WidthForHeight, MAX_LABEL_WD, pPPLangID, pHostName, this.template, this.shapeIDs));

                                //Set external data source of the chart using workbook file name and output range
                                if (excelData != null)
                                {
                                    // Each Excel string overrides the loaded chart's setting only
                                    // when it is not empty. The auto-update, overwritten and
                                    // outdated flags are copied only when a workbook file name is
                                    // present.
                                    if (excelData.ExcelFileName != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceName = excelData.ExcelFileName;
                                    }
                                    if (excelData.ExcelRangeName != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceRange = excelData.ExcelRangeName;
                                    }
                                    if (excelData.ExcelRangeGUID != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceRangeGUID = excelData.ExcelRangeGUID;
                                    }
                                    if (excelData.ExcelRangeTime != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceRangeTime = excelData.ExcelRangeTime;
                                    }
                                    if (excelData.ExcelFileName != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceAutoUpdate = excelData.ExcelAutoUpdate;
                                    }
                                    if (excelData.ExcelFileName != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceDataOverwritten = excelData.ExcelDataOverwritten;
                                    }
                                    if (excelData.ExcelFileName != "")
                                    {
                                        result.chartPolicy.ExcelDataSourceDataOutdated = excelData.ExcelDataOutdated;
                                    }
                                }
                            }

                        }// End if isGanttChart

                        else
                        {
                            // Binary path: the whole byte array goes to CreateChartPolicy. Unlike
                            // the new-chart path, the default theme is loaded after the chart is
                            // created, and the chart objects are then updated from the
                            // spreadsheet.
                            result.chartPolicy = ChartWizard.CreateChartPolicy(serializedChart,
                            MAX_LABEL_WD, WidthForHeight, pName, pPath, pSlideNum, presOffice, pVersion,
                            pPPLangID, pHostName, template, shapeIDs);
                            if (!String.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                            {
                                ChartFactory.ChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);
                            }
                            
                            if (result.chartPolicy != null)
                            {
                                result.chartPolicy.Size = Session.Presentation.CalculateChartSize(WidthForHeight, MAX_LABEL_WD);

                                DebugControl.performanceMonitor.StartWatch(Constants.PerformanceSR_WIZARD_INIT_CHART_DATA);
                                result.chartPolicy.ChartStyle = Session.Presentation.GetChartStyle(result.chartPolicy.ChartStyle);
                                result.chartPolicy.InitializeChartData();
                                result.chartPolicy.UpdateChartObjectsFromSpreadSheet();
                                DebugControl.performanceMonitor.StopWatchAndLog(Constants.PerformanceSR_WIZARD_INIT_CHART_DATA);
                            }
                        
                        }//End Else isGanttChart

                        Session.IgnoreOnLabelsChanged = false;

                    }
                    //If the template is empty, then it should be updated
                    if (String.IsNullOrEmpty(Session.Presentation.Template))
                    {
                        // A template already set on the session is kept; the constructor's
                        // template only fills in an empty one.
                        Session.Presentation.Template = template;
                    }

                    if (ifSerialized)
                    {
                        Logger.LogInfo("Done Reading Chart.  Present at:", DateTime.Now.ToString());
                    }
                    else
                    {
                        Logger.LogInfo("Done Reading Chart.  Present at:", DateTime.Now.ToString());
                    }

                }
                // Success needs one of the two policies. The session's language and full name are
                // set only then; otherwise the method falls through and returns false.
                if (result.chartPolicy != null || result.ganttChartPolicy != null)
                {
                    Session.Presentation.PPLangID = pPPLangID;
                    Session.Presentation.FullName = pHostName;
                    return true;
                }
            }
            catch (InvalidChartTypeException ioe)
            {
                Logger.LogError("Wizard not supported by Legacy Chart", ioe);
                Shell.SysMessage.DisplayWarningMessage(Resources.Legacy_Gantt_Not_Supported, WizardResourceManager.String((string) Resources.Mekko_Graphics));
                return false;
            }
            catch (Exception he)
            {
                Logger.LogError("Exception while running the ChartWizard.", he);
                // An error message that contains the framework marker offers to run the installer
                // from the installation folder. If starting it fails, the error is logged and the
                // user is told. In every case the load returns false.
                if (he.Message.Contains(Constants.SIGN_DOT_NET_FRAMEWORK))
                {
                    if (RuntimeUserMessage.DisplayUserMessage(BaseResourceStrings.GetString(Constants.NET_FRAMEWORK_4_5), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        try
                        {
                            string localInstallationPath = Settings.Current.InstallationPath + Constants.DOT_NET_FRAMEWORK_INSTALLER_PATH;
                            Logger.LogInfo("Opening .Net-Framework Installer: {0}", localInstallationPath);
                            Process.Start(localInstallationPath);
                        }
                        catch (Exception e)
                        {
                            Logger.LogError("Can not start the installer for .Net Framework 4.0", e);
                            RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Can_not_start_NET_Framework_4_);
                        }
                    }
                    //As the framework version is not supported, the program stops here
                }
                else
                {
                    RuntimeUserMessage.DisplayUserMessage(Logger.ConsultLogInfo, Resources.Initialization_Error_detected);
                }
                return false;
            }
            
            return false;
        }
    }
}
