/*
 * Handles requests raised by hosted task pane controls, subclasses one task pane window, saves and
 * restores a layout XML file, and runs a periodic timer tick that keeps charts and named ranges in
 * sync. SaveLayoutM6 and LoadLayoutM6 mirror each other: the elements and attributes one writes
 * are the XPath paths and attributes the other reads, so a change to one side must be made on
 * both. The timer tick works across two calls. A tick with no pending changes calls
 * RefreshPriravioRanges, which replaces globalRangesWithDataChanges and
 * globalRangesWithNameChanges through out parameters. The next tick sees non-empty lists, applies
 * them, sends them to a PowerPoint add-in if one is found, and clears them. fInTimer,
 * ExcludeStage, LastColorCheckTime and LongTimerLogCounter carry timer state between ticks.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Resources;


using Microsoft.Office.Tools;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Excel = Microsoft.Office.Interop.Excel;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using Wizard2004;
using SYROREL.Utils.Debugging;

using System.Management;
using System.Runtime.Versioning;
using DebugControl = Wizard2004.DebugControl;

namespace WizardAddin
{
    [StartupObject(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class MainExcelAddIn : AddInBase
    {
        #region RenreTra Event Handlers

        /// <summary>
        /// Finds the pane whose hosted control is the sender. For a chart editor control it also
        /// drops the control's entry from taskPanes, then removes the pane from CustomTaskPanes. If
        /// no pane hosts the sender, nothing happens.
        /// </summary>
        void MainAddIn_CloseTaskPaneRequest(object sender, EventArgs e)
        {
            // Casting to object forces a reference comparison, so only the exact control instance
            // that raised the event matches.
            CustomTaskPane TaskPane =
            (from CustomTaskPane p in this.CustomTaskPanes
             where ((object)p.Control == sender)
             select p).FirstOrDefault();

            if (TaskPane != null)
            {
                if (TaskPane.Control is IChartEditorTaskPaneControl)
                {
                    IChartEditorTaskPaneControl ctrl =
                        TaskPane.Control as IChartEditorTaskPaneControl;


                    // The key is the TaskPaneID as text, so it must match the format of the keys
                    // stored in taskPanes for the entry to be found and removed.
                    string taskPaneKey = ctrl.TaskPaneID.ToString();
                    if (taskPanes.ContainsKey(taskPaneKey))
                    {
                    	taskPanes.Remove(taskPaneKey);
                    }
                }
                this.CustomTaskPanes.Remove(TaskPane);
            }
        }


        void MainAddIn_OpenTaskPaneRequest(object sender, OpenTaskPaneRequestEventArgs e)
        {
            this.ShowTaskPane(e.TaskPane, false);
        }

        /// <summary>
        /// The command's text goes to the chart form's ribbon command handler first. A string
        /// command that contains '%' additionally triggers a color refresh of the chart.
        /// </summary>
        void MainAddIn_CommandRequest(object sender, CommandRequestEventArgs e)
        {
            chartEditor.ChartForm.PriravioChartRibbonCommands(e.Command.ToString(), true);
            if(e.Command is string && e.Command.ToString().Contains('%'))
            {
            	// refresh the chart after extended set color
            	chartEditor.UpdatePriravioColors();
            }
        }

        /// <summary>
        /// Replaces the window procedure of at most one window at a time. Calling it with the
        /// handle already subclassed returns early, which keeps the saved previous procedure from
        /// being overwritten with this class's own procedure. Passing IntPtr.Zero only restores the
        /// earlier window and subclasses nothing.
        /// </summary>
        public void SubclassTaskPaneWindowClass(IntPtr hWnd)
        {
            if (SubclassedTaskPaneClassHwnd == hWnd)
                return;

            if (oldTaskPaneWndProc != IntPtr.Zero)
            {
                // Restores the first window's original procedure before another window is
                // subclassed, so only one window is redirected at any time.
                Win32.SetWindowLongPtr(SubclassedTaskPaneClassHwnd, Win32.GWLP_WNDPROC, oldTaskPaneWndProc);
                oldTaskPaneWndProc = IntPtr.Zero;
                SubclassedTaskPaneClassHwnd = IntPtr.Zero;
            }

            if (hWnd != IntPtr.Zero)
            {
                // The delegate is kept in a field because native code holds only a function
                // pointer to it. Without the field, the garbage collector could collect the
                // delegate while Windows still calls it.
                newTaskPaneClassWndProc = new Win32.Win32WndProc(PriravioTaskPaneclassWndProc);
                // SetWindowLongPtr returns the procedure it replaced. That value is kept for
                // chaining messages and for restoring the window later.
                oldTaskPaneWndProc = Win32.SetWindowLongPtr(hWnd, Win32.GWLP_WNDPROC, newTaskPaneClassWndProc);
                SubclassedTaskPaneClassHwnd = hWnd;
            }
        }
        /// <summary>
        /// Passes every message unchanged to the saved original procedure, so the subclass
        /// currently changes no behavior.
        /// </summary>
        int PriravioTaskPaneclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
        {
            return Win32.CallWindowProc(oldTaskPaneWndProc, hWnd, Msg, wParam, lParam);
        }


        #endregion RenreTra Event Handlers
        #region Layout
        /// <summary>
        /// Writes a Layout root with the resize mode and link connector flag as attributes, then
        /// Windows, CustomColorsMRU and ColorsPatternsMRU sections in that order. Nothing is
        /// written when ChartView is null. Exceptions are logged rather than rethrown. The finally
        /// block flushes and closes the writer whenever it was created.
        /// </summary>
        public void SaveLayoutM6()
        {
            string layoutPath = Settings.Current.MGFiles.LayoutExcelFileNameM6;

            XmlTextWriter xmlWriter = null;
            try
            {
                if (SessionUI.ChartView == null)
                    return;

                // Constructing the writer with a path creates the file, or truncates an existing
                // layout file, before any content is written.
                xmlWriter = new XmlTextWriter(layoutPath, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartElement("Layout");
                // The resize mode is stored under the attribute name ShowMargins, which
                // LoadLayoutM6 reads back into SessionUI.ResizeMode.
                xmlWriter.WriteAttributeString("ShowMargins", (SessionUI.ChartView?.ResizeMode ?? SessionUI.ResizeMode).ToString());
                xmlWriter.WriteAttributeString("ShowLinksConnector", SessionUI.ShowManualLinkConnectors.ToString());
                xmlWriter.WriteStartElement("Windows");

                // LoadLayoutM6 selects Layout/Windows/TaskPane, so each location's XML must use a
                // TaskPane element to round-trip.
                foreach (var loc in taskPanesLocations.Values)
                {
                    loc.ToXML(xmlWriter);
                }
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("CustomColorsMRU");
                CustomColorsMRUToXML(xmlWriter);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColorsPatternsMRU");
                ColorsPatternsMRUToXML(xmlWriter);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();
            }
            catch (Exception e)
            {
                Logger.LogError("SaveLayout", e);
            }
            finally
            {
                if (xmlWriter != null)
                {
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }
        }
        /// <summary>
        /// The resize mode is set from settings before anything else. A missing file, or a failure
        /// during reading, therefore still leaves a defined mode. Values read from the file then
        /// override it section by section.
        /// </summary>
        public void LoadLayoutM6()
        {
            string layoutPath = Settings.Current.MGFiles.LayoutExcelFileNameM6;

            SessionUI.ResizeMode = Settings.Current.ShowMargins;
            try
            {
                if (!File.Exists(layoutPath))
                    return;

                XPathDocument document;
                // DTDs are ignored and no resolver is set, so the reader loads no external
                // entities or documents.
                using (XmlReader reader = XmlReader.Create(layoutPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    document = new XPathDocument(reader);
                XPathNavigator navigator = document.CreateNavigator();
                XPathNodeIterator iterator = navigator.Select("Layout");
                if (iterator.MoveNext())
                {
                    SessionUI.ResizeMode = iterator.Current.Get("ShowMargins", Settings.Current.ShowMargins);
                    SessionUI.ShowManualLinkConnectors = iterator.Current.Get("ShowLinksConnector", true);
                }
                // Both margin menu items are synced even when the file has no Layout element, in
                // which case they show the settings default.
                ToolBarManager.SetToolChecked("menuMargins", SessionUI.ResizeMode);
                ToolBarManager.SetToolChecked("menuMargins2", SessionUI.ResizeMode);

                iterator = navigator.Select("Layout/Windows/TaskPane");
                while (iterator.MoveNext())
                {
                    TaskPaneLocation loc = TaskPaneLocation.FromXML(iterator.Current);
                    // Null locations are skipped. Only the first location for each TaskPaneID is
                    // kept, so entries already in the dictionary win over the file, and later
                    // duplicates in the file are ignored.
                    if (loc != null && !taskPanesLocations.ContainsKey(loc.TaskPaneID))
                    {
                        taskPanesLocations.Add(loc.TaskPaneID, loc);
                    }
                }

                iterator = navigator.Select("Layout/CustomColorsMRU/Color");
                // The recent color list is cleared only when the file holds at least one Color. An
                // empty or missing section keeps the in-memory list.
                if (iterator.Count > 0)
                {
                    ColorOptions.RecentCustomColors.Clear();
                    while (iterator.MoveNext())
                    {
                        string s = iterator.Current.GetAttribute("aRGB", string.Empty);
                        int aRGB = 0;
                        try
                        {
                            // The value was written as two's-complement hex, so "FFFF0000" parses
                            // back to -65536, which is opaque red. A missing or malformed value
                            // leaves aRGB at 0.
                            aRGB = int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);
                        }
                        catch
                        {
                        }

                        s = iterator.Current.GetAttribute("Intensity", string.Empty);
                        ColorIntensityEnum intensity = ColorIntensityEnum.regular;
                        try
                        {
                            // Enum.Parse accepts the numeric text that the save side writes, for
                            // example "1". An empty or unknown value throws here and leaves the
                            // intensity at regular.
                            intensity = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), s);
                        }
                        catch
                        {
                        }

                        WizColor wizColor = new WizColor(aRGB);
                        wizColor.Intensity = intensity;
                        wizColor.Name = WizColor.GetCustomColorName(wizColor);
                        ColorOptions.RecentCustomColors.Add(wizColor);
                    }
                }
                // Runs whether or not colors were loaded, so the custom color list is rebuilt from
                // whatever RecentCustomColors now holds.
                ColorOptions.InitCustomColorsList();

                // Each Button is read as a pattern, a built-in color, or a custom color. The first
                // non-blank attribute among Pattern, Color and aRGB decides which.
                iterator = navigator.Select("Layout/ColorsPatternsMRU/Button");
                while (iterator.MoveNext())
                {
                    string s;
                    string ID = iterator.Current.GetAttribute("ID", string.Empty);
                    s = iterator.Current.GetAttribute("Pattern", string.Empty);
                    if (s.Trim() != string.Empty)
                    {
                        // "Auto" is stored as a null entry, mirroring the save side, which writes
                        // "Auto" when no MRU pattern is set.
                        if (s == "Auto")
                            ToolBarManager.MRU_Patterns[ID] = null;
                        else
                        {
                            int iPat = 0;
                            if (int.TryParse(s, out iPat))
                            {
                                try
                                {
                                    // The number is the DisplayOrderUI written by the save side. A
                                    // non-numeric value, or a lookup that throws, leaves this
                                    // button's pattern entry untouched.
                                    PatternStyle pat = PatternStyle.WizardPatterns.GetByDisplayOrderUI(iPat);
                                    ToolBarManager.MRU_Patterns[ID] = pat.Name;
                                }
                                catch
                                { /* may be it was deleted ??? */ }
                            }
                        }
                    }
                    else
                    {
                        s = iterator.Current.GetAttribute("Color", string.Empty);
                        if (s.Trim() != string.Empty)
                        {
                            if (s == "Auto")
                                ToolBarManager.MRU_Colors[ID] = null;
                            else
                            {
                                int iClr = -1;
                                if (int.TryParse(s, out iClr))
                                {
                                    // This lookup has no local try. If it throws, the outer catch
                                    // logs the error and the remaining buttons in the file are not
                                    // read.
                                    WizColor wizColor = WizColor.WizardColors.GetByDisplayOrderUI(iClr);
                                    ToolBarManager.MRU_Colors[ID] = wizColor.Name;
                                }
                            }
                        }
                        else
                        {
                            // With neither Pattern nor Color present, the button holds a custom
                            // color. It is parsed the same way as the recent colors, and the entry
                            // stores its derived name.
                            s = iterator.Current.GetAttribute("aRGB", string.Empty);
                            int aRGB = 0;
                            try
                            {
                                aRGB = int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                            catch
                            {
                            }

                            s = iterator.Current.GetAttribute("Intensity", string.Empty);
                            ColorIntensityEnum intensity = ColorIntensityEnum.regular;
                            try
                            {
                                intensity = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), s);
                            }
                            catch
                            {
                            }

                            WizColor wizColor = new WizColor(aRGB);
                            wizColor.Intensity = intensity;
                            wizColor.Name = WizColor.GetCustomColorName(wizColor);
                            ToolBarManager.MRU_Colors[ID] = wizColor.Name;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("LoadLayout", e);
            }
        }

        /// <summary>
        /// Writes one Window element holding the name and the four integer coordinates, each as
        /// decimal text.
        /// </summary>
        private void WindowPosToXML(XmlTextWriter xmlWriter, string name, System.Drawing.Point location, System.Drawing.Size size)
        {
            xmlWriter.WriteStartElement("Window");
            xmlWriter.WriteAttributeString("Name", name);
            xmlWriter.WriteAttributeString("X", location.X.ToString());
            xmlWriter.WriteAttributeString("Y", location.Y.ToString());
            xmlWriter.WriteAttributeString("Height", size.Height.ToString());
            xmlWriter.WriteAttributeString("Width", size.Width.ToString());
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Color buttons are written before pattern buttons. An ID present in both dictionaries
        /// produces two Button elements, which the loader handles separately by their attributes.
        /// </summary>
        private void ColorsPatternsMRUToXML(XmlTextWriter xmlWriter)
        {
            foreach (var key in ToolBarManager.MRU_Colors.Keys)
            {
                xmlWriter.WriteStartElement("Button");
                xmlWriter.WriteAttributeString("ID", key);
                WizColor mruColor = ToolBarManager.GetMRUColorFor(key);
                // A null color is written as "Auto". An Index of 0 or more is saved by its display
                // position. Any other color is saved as raw ARGB plus intensity.
                if (mruColor == null)
                    xmlWriter.WriteAttributeString("Color", "Auto");
                else if (mruColor.Index >= 0)   // is this a wizard color 
                    xmlWriter.WriteAttributeString("Color", mruColor.DisplayOrderUI.ToString());
                else
                {
                    // ToString("X") on a negative int gives its 32-bit two's-complement hex, so
                    // -65536 becomes "FFFF0000", which the loader parses back.
                    xmlWriter.WriteAttributeString("aRGB", mruColor.Color.ToArgb().ToString("X"));
                    // The "d" format writes the enum's numeric value rather than its name.
                    // Enum.Parse in LoadLayoutM6 accepts that form.
                    xmlWriter.WriteAttributeString("Intensity", mruColor.Intensity.ToString("d"));
                }
                xmlWriter.WriteEndElement();
            }
            foreach (var key in ToolBarManager.MRU_Patterns.Keys)
            {
                xmlWriter.WriteStartElement("Button");
                xmlWriter.WriteAttributeString("ID", key);
                PatternStyle mruPat = ToolBarManager.GetMRUPatternFor(key);
                xmlWriter.WriteAttributeString("Pattern", mruPat == null ? "Auto" : mruPat.DisplayOrderUI.ToString());
                xmlWriter.WriteEndElement();
            }

        }
        private void CustomColorsMRUToXML(XmlTextWriter xmlWriter)
        {
            foreach (var recentColor in ColorOptions.RecentCustomColors)
            {
                xmlWriter.WriteStartElement("Color");
                xmlWriter.WriteAttributeString("aRGB", recentColor.Color.ToArgb().ToString("X"));
                // Casting to int before formatting yields the same numeric text as the enum "d"
                // format used for the MRU buttons.
                xmlWriter.WriteAttributeString("Intensity", ((int)recentColor.Intensity).ToString("d"));
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// Records both the floating geometry and the docked size, plus the dock style, index and
        /// visibility as text.
        /// </summary>
        private void DockPanelLayoutToXML(XmlTextWriter xmlWriter, DockPanel panel)
        {
            xmlWriter.WriteStartElement("DockPanel");
            xmlWriter.WriteAttributeString("Name", panel.Name);
            xmlWriter.WriteAttributeString("DockStyle", panel.Dock.ToString());
            xmlWriter.WriteAttributeString("X", panel.FloatLocation.X.ToString());
            xmlWriter.WriteAttributeString("Y", panel.FloatLocation.Y.ToString());
            xmlWriter.WriteAttributeString("FloatHeight", panel.FloatSize.Height.ToString());
            xmlWriter.WriteAttributeString("FloatWidth", panel.FloatSize.Width.ToString());
            xmlWriter.WriteAttributeString("Height", panel.Height.ToString());
            xmlWriter.WriteAttributeString("Width", panel.Width.ToString());
            xmlWriter.WriteAttributeString("Index", panel.Index.ToString());
            xmlWriter.WriteAttributeString("Visibility", panel.Visibility.ToString());
            xmlWriter.WriteEndElement();
        }

        #endregion Layout

        /// <summary>
        /// Returns at once when the feature is off, while a range is being edited in an open chart
        /// editor, or while a previous tick is still running. Otherwise the tick does one thing. It
        /// updates a chart shape found on the active sheet, or it flushes pending range changes, or
        /// it refreshes ranges to collect new changes.
        /// </summary>
        private void PPUpdateTimer_Tick(Object sender, EventArgs e)
        {
            if (!PriravioOn)
                return;

            if (chartEditor != null && chartEditor.IsFormOpened() && ChartEditor.RangeEditing)
                return;

            // fInTimer is set inside the try and cleared in finally. Early returns and exceptions
            // later in the tick therefore never leave it set.
            if (fInTimer)
                return;
            DateTime dtTimerStart = DateTime.Now;
            bool refreshNonActiveWB = false;
            try
            {
                fInTimer = true;
                DebugControl.performanceMonitor.StartWatch("TimerPP");

                // A chart sheet or other non-worksheet gives null here. The tick then returns, and
                // finally still runs.
                Worksheet activeSheet = apEx.ActiveSheet as Worksheet;
                if (activeSheet == null)
                    return;

                Workbook activeWorkBook = apEx.ActiveWorkbook;

                Shape priravioShape = null;
                SetPriravioChartSelectedFlag();

                if (!chartEditor.IsFormOpened())
                {
                    // The scan is skipped when the sheet has MaxExcelShapesPerWorkSheet shapes or
                    // more. Each shape that is not the chart is released at once. The matching
                    // shape is kept, not released.
                    if (activeSheet.Shapes.Count < Settings.Current.MaxExcelShapesPerWorkSheet)
                    {
                    	// we don't want to enumrate to many shapes - it is too expensive
                        foreach (Shape shape in activeSheet.Shapes)
                        {
	                    	// A shape qualifies when its alternative text carries the
	                    	// "mkkoexcel__" marker but not "CreatedInExcel".
	                    	if (shape.AlternativeText.Contains("mkkoexcel__") && !shape.AlternativeText.Contains("CreatedInExcel"))
	                    	{
	                            priravioShape = shape;
	                            break;
	                    	}
                        	PriravioExcelRibbon.ForceReleaseComObject(shape, false);
                        }
                    }

                    if (priravioShape != null)
                    {
                        try
                        {
                            // With data attached, the chart is updated in place. If the update
                            // fails, the alternative text is cleared so later ticks no longer pick
                            // this shape. Without data, EditChartDo runs through the undo
                            // mechanism, and the tick returns without subclassing.
                            ExcelData eData = ChartEditor.getExcelDataFromShape(priravioShape);
                            if (eData != null)
                            {
                                chartEditor.ParentSheet = activeSheet;
                                Excel.Shape paramUsedShape = null;
                                if (!chartEditor.UpdateChart(priravioShape, ref paramUsedShape, false, true))
                                	priravioShape.AlternativeText = string.Empty;
                            }
                            else
                            {
                                UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(EditChartDo), null,
                                                        new object[] { priravioShape, activeWorkBook, activeSheet, true });
                                return;
                            }
                        }
                        catch
                        {
                        }
                        // Reached after an update attempt, even a failed one. The tick ends here,
                        // so range syncing waits for a later tick.
                        Globals.MainExcelAddIn.TrySubclassSheetWindow(null);
                        return;
                    }

                    // Range checks are skipped entirely while HasTooManyNames is true.
                    if (HasTooManyNames)
                        return;

                    // These lists were filled by RefreshPriravioRanges on an earlier tick. Data
                    // changes are applied locally first, then sent to PowerPoint. The finally
                    // block clears both lists so the same changes are never sent twice, even when
                    // applying or sending fails.
                    if ((globalRangesWithDataChanges != null && globalRangesWithDataChanges.Count > 0)
                                    || (globalRangesWithNameChanges != null && globalRangesWithNameChanges.Count > 0))
                    {
                        try
                        {
                            try
                            {
                                if (globalRangesWithDataChanges != null && globalRangesWithDataChanges.Count > 0)
                                {
                                    Globals.MainExcelAddIn.ExecutePriravioRangesChanges(globalRangesWithDataChanges);
                                }
                            }
                            catch
                            {
                            }


                            ///
                            /// Sync data and names with PPT
                            /// 
                            bool bIsExcel;
                            // The add-in object is dynamic, so ExcelUpdateRangeData and
                            // ExcelUpdateRangeNames are resolved only at run time.
                            dynamic ppPriravio = PowerPointConnector.getPPPriravioAddIn(false, out bIsExcel);
                            if (ppPriravio != null && !PowerPointConnector.fTestingPPT)
                            {
                                if (globalRangesWithDataChanges != null && globalRangesWithDataChanges.Count > 0)
                                {
                                    // Excel data has changed - notify PPT
                                    ppPriravio.ExcelUpdateRangeData(globalRangesWithDataChanges);
                                }

                                if (globalRangesWithNameChanges != null && globalRangesWithNameChanges.Count > 0)
                                {
                                    // Excel names has been changed notify PPT
                                    ppPriravio.ExcelUpdateRangeNames(globalRangesWithNameChanges);
                                }
                            }
                        }
                        finally
                        {
                            globalRangesWithDataChanges.Clear();
                            globalRangesWithNameChanges.Clear();
                        }
                    }
                    else
                    {
                        Workbook nonActiveWB = Application.ActiveWorkbook;

                        // Color checking is enabled only while ExcludeStage is 0, and then at most
                        // once per 30 seconds. For example, a check 31 seconds ago sets
                        // refreshNonActiveWB and resets the timestamp.
                        if (this.ExcludeStage == 0)
                        {
                            if ((DateTime.Now - LastColorCheckTime).TotalSeconds > 30)
                            {
                                refreshNonActiveWB = true;
                                LastColorCheckTime = DateTime.Now;
                            }
                        }
                        // The out parameters replace both change lists. A later tick finds them
                        // non-empty and takes the flush branch above.
                        PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkValues,
                                            nonActiveWB, null, null,
                                            out globalRangesWithNameChanges,
                                            out globalRangesWithDataChanges,
                                            true, refreshNonActiveWB);
            			// we are checking names at this point
                        PriravioRangeManager.CheckExcelNames(nonActiveWB);

                        // Releases the COM workbook reference obtained for this tick.
                        SessionUI.ForceReleaseComObject(nonActiveWB, false);


                    }
                }
            }
            catch
            {
            }
            finally
            {
                DebugControl.performanceMonitor.FixWatchInLog("TimerPP");
                TimeSpan exectime = DateTime.Now - dtTimerStart;
                // A color-checking tick longer than 400 ms sets ExcludeStage to 1, which stops
                // further color checks. For example, 450 ms turns checking off. Other ticks over
                // 200 ms are only logged, up to LongTimerLogCounterMAX times.
                if (refreshNonActiveWB && exectime.TotalMilliseconds > 400)
                {
                    this.ExcludeStage = 1;
                    Logger.LogInfo("Timer", "Timer Tick is executing too long (" + exectime.TotalMilliseconds.ToString() + " ms). Color checking turned OFF.");
                }
                if (!refreshNonActiveWB && exectime.TotalMilliseconds > 200 && LongTimerLogCounter < LongTimerLogCounterMAX)
                {
                	LongTimerLogCounter++;
                    Logger.LogInfo("Timer", "Timer Tick is executing too long (" + exectime.TotalMilliseconds.ToString() + " ms)");
                }
                fInTimer = false;
            }
        }

    }
}
