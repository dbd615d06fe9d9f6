/*
 * Tracks whether a marked chart shape is selected in Excel, merges changed range names into two
 * lists for a timer, and saves and loads two user settings in an XML layout file. It also sends a
 * selected range to a PowerPoint add-in to build a chart there. The constructor and initialization
 * overrides set field defaults, register the Startup and Shutdown handlers and run the
 * initialization steps in a fixed order. The save and load methods share the ChartDestination and
 * AddInEnabled attribute names. Save writes PlaceChartInPP and PriravioOn to the file, and load
 * sets them from it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using MSWord = Microsoft.Office.Interop.Word;
using MSExcel = Microsoft.Office.Interop.Excel;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using Office = Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Office.Tools.Excel;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using RenreTra;
using Wizard2004;

namespace WizardAddin
{   
    [StartupObject(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class MainExcelAddIn : Microsoft.Office.Tools.AddInBase
    {
        // This method checks if wizard Mekko chart is selected in Excel.
        public void SetPriravioChartSelectedFlag()
        {
            // While the chart editor form is open, the method returns at once and both selection
            // flags keep their previous values.
            if (chartEditor != null && chartEditor.IsFormOpened()) { return; }

            // TypeName returns the COM type name of the selection. Only "Rectangle" or
            // "GroupObject" can count as a chart shape.
            String chart;
            // Get the type name of the current selection
            chart = Microsoft.VisualBasic.Information.TypeName(apEx.Selection);

            // A Mekko chart is a shape that is a group.
            if (chart == "Rectangle" || chart == "GroupObject")
            {
                // Checks if a single shape is selected
                if (apEx.Selection.ShapeRange.Count == 1)
                {
                    // Excel's ShapeRange collection is 1-based, so index 1 is the single selected
                    // shape.
                    Microsoft.Office.Interop.Excel.Shape shape = apEx.Selection.ShapeRange[1];

                    // The alt-text markers are matched with a case-sensitive Contains.
                    if (shape.AlternativeText.Contains("mkkoexcel"))
                    {
                        // The ungrouped marker is checked first. At most one of the two flags is
                        // ever msoTrue.
                        if (shape.AlternativeText.Contains("UngroupedPriravioChart"))
                        {
                            PriravioChartSelected = Office.MsoTriState.msoFalse;
                            UngroupedPriravioChartSelected = Office.MsoTriState.msoTrue;
                        }
                        else
                        {
                            PriravioChartSelected = Office.MsoTriState.msoTrue;
                            UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
                        }
                    }
                    else
                    {
                        // Every branch that finds no marked shape clears both flags, so a true
                        // value from an earlier selection does not remain.
                        PriravioChartSelected = Office.MsoTriState.msoFalse;
                        UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
                    }
                }
                else
                {
                    PriravioChartSelected = Office.MsoTriState.msoFalse;
                    UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
                }
            }
            else
            {
                PriravioChartSelected = Office.MsoTriState.msoFalse;
                UngroupedPriravioChartSelected = Office.MsoTriState.msoFalse;
            }
        }

        /// <summary>
        /// This method updates the lists from the timer object. 
        /// The timer is stopped while the lists are merged and then restarted.
        /// </summary>
        /// <param name="rangesWithName">Ranges whose name has changed.</param>
        /// <param name="rangesWithData">Ranges whose data has changed.</param>
        public void updateTimerList(List<string> rangesWithName, List<string> rangesWithData)
        {
            // Stop and Start bracket the merge, so the timer's interval starts again from this
            // call.
            PPUpdateTimer.Stop();
            if (rangesWithName != null)
            {
                // Union drops duplicates and keeps first-seen order, e.g. [A,B] with [B,C] gives
                // [A,B,C]. The result is a new list assigned to the field. A null argument leaves
                // its list unchanged.
                globalRangesWithNameChanges = globalRangesWithNameChanges.Union(rangesWithName).ToList();
            }
            if (rangesWithData != null)
            {
                globalRangesWithDataChanges = globalRangesWithDataChanges.Union(rangesWithData).ToList();
            }

            PPUpdateTimer.Start();

        }//Closes the updateTimerList

        /// <summary>
        /// Writes the layout/user settings of the Excel add-in to the layout file.
        /// </summary> 
        public void SaveLayoutExcelAddIn()
        {
            // The file name is appended directly to filesPath, so filesPath must end with a
            // directory separator.
            string filename = filesPath + EXCEL_LAYOUT_FILE_NAME;

            XmlTextWriter writer = null;
            try
            {
                // XmlTextWriter creates the file or overwrites an existing one.
                writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                // Write the Root and Settings Elements first.
                writer.WriteStartElement("Layout");
                writer.WriteStartElement("UserSettings");
                // The destination is written as "PowerPoint" or "Excel". The loader upper-cases
                // the value before comparing, so case does not matter.
                writer.WriteAttributeString("ChartDestination", Globals.MainExcelAddIn.PlaceChartInPP ? "PowerPoint" : "Excel");
                // bool.ToString writes "True" or "False", which the loader reads back as a bool.
                writer.WriteAttributeString("AddInEnabled", PriravioOn.ToString());
                writer.WriteEndElement();

                // Finally write the root end element.
                writer.WriteEndElement();
            }

            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the file may be left with only part of
                // its content.
                Logger.LogError(@"SaveLayout", ex);
            }
            finally
            {
                // The writer is null if its constructor threw. Otherwise it is flushed and closed
                // even after a failure, which releases the file for the next save.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }

            }
        }

        /// <summary>
        /// Gets the layout settings from a file into the Excel add-in
        /// </summary>
        internal void LoadLayoutExcelAddIn()
        {
            string filePath = filesPath + EXCEL_LAYOUT_FILE_NAME;
            try
            {
                // If the file is missing, PriravioOn and PlaceChartInPP keep their current values;
                // the constructor sets PriravioOn to true.
                if (!File.Exists(filePath))return;

                XPathDocument doc;
                // DTD processing is prohibited and no resolver is set, so a file containing a DTD
                // throws and is logged by the catch below.
                using (XmlReader reader = XmlReader.Create(filePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    doc = new XPathDocument(reader);
                }
                XPathNavigator nav = doc.CreateNavigator();

                //Navigates to the setting node and gets all the relevant layout/user settings
                XPathNodeIterator it = nav.Select("Layout/UserSettings");

                // Only the first Layout/UserSettings element is read. If there is none, no setting
                // changes.
                if (it.MoveNext())
                {
                    // "POWERPOINT" is passed as the fallback. "PowerPoint" becomes "POWERPOINT"
                    // and gives true, while "Excel" or any other value gives false.
                    string pptDestination = it.Current.Get("ChartDestination", "POWERPOINT").ToUpper();
                    Globals.MainExcelAddIn.PlaceChartInPP = (pptDestination == "POWERPOINT");
                    // True is passed as the fallback for AddInEnabled.
                    PriravioOn = it.Current.Get<bool>("AddInEnabled",true);
                }
            }

            catch (Exception ex)
            {
                // If reading fails partway, any setting already assigned keeps its new value.
                Logger.LogError(@"LoadLayout", ex);
            }
        }//Closes funnctionLoadLayout

        /// <summary>
        /// Creates a Mekko Chart in PowerPoint from the data defined in selected range (including labels)        
        /// </summary>
        /// <returns>Returns 0 on success, 1 if range is not a valid Mekko range, 2 if the PowerPoint add-in is not available.</returns>
        public int CreateChartInPowerPoint(string chartType, MSExcel.Range range)
        {
            // A null result means the range is not valid for a chart, and the method returns 1
            // before the cursor changes.
            PriravioRange mekkoRange = PriravioRange.CreatePriravioRange(range);
            if (mekkoRange == null)
            {
                return 1;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            bool ignored = false;
            // The add-in is a dynamic object, so its methods are bound at run time. This return of
            // 2 happens before the try, so the finally block does not run on this path.
            dynamic PPMekkoAddIn = PowerPointConnector.getPPPriravioAddIn(true, out ignored);

            bool isPPWellInstalled = false;
            if (PPMekkoAddIn == null || ignored)
            {
                return 2;
            }

            try
            {
                try
                {
                    // If SupportExcel throws, for example because the add-in has no such method,
                    // isPPWellInstalled stays false and the method returns 2.
                    isPPWellInstalled = (bool)PPMekkoAddIn.SupportExcel();
                }
                catch
                {
                }

                if (!isPPWellInstalled)
                {
                    // This return is inside the try, so the finally block still closes the
                    // PowerPoint session.
                    return 2;
                }

                // The range is sent as the string produced by ToLongString.
                PPMekkoAddIn.CreateChartFromExcelImmediately(chartType, mekkoRange.ToLongString());                
                PowerPointConnector.SetPPVisible(true);
            }
            catch (Exception e)
            {
                // An exception during chart creation is logged, and the method still returns 0.
                Logger.LogError(@"Add Chart With Data", e);
            }
            finally
            {
                // The add-in reference is dropped and the session closed on every path that
                // entered the try.
                PPMekkoAddIn = null;
                PowerPointConnector.CloseSessionWithPP();
            }

            return 0;
        }

        #region Startup/Shut Down

        /// <summary>
        /// FinishInitialization calls this before OnStartup, so the handlers are attached before
        /// Startup is raised.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(this.ThisAddIn_Shutdown);
        }
        #endregion

        #region Designer generated code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public MainExcelAddIn(Microsoft.Office.Tools.Excel.ApplicationFactory factory, System.IServiceProvider serviceProvider) : base(factory, serviceProvider, @"AddIn", @"ThisAddIn")
        {
            // The saved window-procedure and subclassed-handle fields all start as IntPtr.Zero.
            this.oldMdiclassWndProc = IntPtr.Zero;
            this.SubclassedMdiclassHwnd = IntPtr.Zero;
            this.oldSheetWindowclassWndProc = IntPtr.Zero;
            this.SubclassedSheetWindowclassHwnd = IntPtr.Zero;
            this.oldFormulaWindowclassWndProc = IntPtr.Zero;
            this.SubclassedFormulaWindowclassHwnd = IntPtr.Zero;
            this.cursorName = "";
            this.SubClassedWindowClassName = "PANECLASSDC";
            this.flgClosePrs = true;
            this.MAX_NUMBER_OF_RANGES = 5000;
            this.PriravioOn = true;
            this.LinkedRanges = new System.Collections.Generic.SortedDictionary<string, Wizard2004.ExcelData>();
            // 72 is the number of typographic points in an inch.
            this.pointsPerInch = 72.0;
            this.CommunicationObject = new WizardAddin.ExcelAddInUtilities();
            this.taskPanes = new System.Collections.Generic.Dictionary<string, Microsoft.Office.Tools.CustomTaskPane>();
            this.taskPanesLocations = new System.Collections.Generic.Dictionary<Wizard2004.TaskPaneEnum, Wizard2004.TaskPaneLocation>();
            this.oldTaskPaneWndProc = System.IntPtr.Zero;
            this.SubclassedTaskPaneClassHwnd = System.IntPtr.Zero;
            this.LastColorCheckTime = System.DateTime.Now;
            // Type.Missing is the value passed for omitted optional COM interop arguments.
            this.missing = System.Type.Missing;
            // Globals.Factory is set in the constructor, before Initialize runs.
            Globals.Factory = factory;
        }
         
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void Initialize() {
            // Application and Globals.MainExcelAddIn are set before the Initialize calls below, so
            // those calls can reach the add-in through Globals.
            base.Initialize();
            this.Application = base.GetHostItem<Microsoft.Office.Interop.Excel.Application>(typeof(Microsoft.Office.Interop.Excel.Application), "Application");
            Globals.MainExcelAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();

            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
         
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void FinishInitialization() {
            // InternalStartup must come first, or ThisAddIn_Startup would not be attached when
            // OnStartup raises the event.
            this.InternalStartup();
            this.OnStartup();
        }
         
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void InitializeDataBindings() {
            // BindToData runs between BeginInitialization and EndInitialization, which bracket the
            // data-binding setup.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        #endregion
    }
}
