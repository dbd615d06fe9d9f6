using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Drawing;
using PriravioUI;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Excel;
using System.ComponentModel;
using System.Security.Permissions;
using Wizard2004;
using Logger = SYROREL.Utils.Debugging.Logger;

namespace WizardAddin
{
    public sealed partial class MainExcelAddIn : Microsoft.Office.Tools.AddInBase
    {
        ///
        /// This class implements the main functionality for the Excel connector (Excel "AddIn")
        /// A single instance is started automatically by the Excel "host"
        /// This is the "main" of the application.
        ///

        private void Application_WorkbookAfterSave(Excel.Workbook Wb, bool Success)
        {
            // To keep all the excel names up to date
            if (passiveMode) return;

            List<string> NameToCreate, NameToUpdate;
            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkWorkbookName, Wb, null, null, out NameToCreate,
                out NameToUpdate, false, true);
            bool ppBusy = false;

            // If there are names to recreate or update then we need to check if something uses them and change the ranges in that object.
            if (((NameToCreate != null) && (NameToCreate.Count > 0)) || ((NameToUpdate != null) && (NameToUpdate.Count > 0)))
            {
                // Each list is handled separately because NameToCreate carries renamed ranges and
                // NameToUpdate carries ranges whose data changed; either one may be null or empty
                // on its own.
                if ((NameToCreate != null) && (NameToCreate.Count > 0))
                    this.ExecutePriravioRangesChanges(NameToCreate);
                if ((NameToUpdate != null) && (NameToUpdate.Count > 0))
                    this.ExecutePriravioRangesChanges(NameToUpdate);

                dynamic pp = PowerPointConnector.getPPPriravioAddIn(false, out ppBusy);
                if (ppBusy)
                {
                    updateTimerList(NameToCreate, NameToUpdate);
                    // Names are not sent while the presentation add-in is busy; they are queued
                    // with updateTimerList and later passed on from there instead of being lost.
                    return;
                }
                // pp can be null when the presentation add-in is not running, in which case only
                // the local range changes above are applied.
                if (pp != null && NameToCreate != null && NameToCreate.Count > 0)
                    pp.ExcelUpdateRangeNames(NameToCreate);
                if (pp != null && NameToUpdate != null && NameToUpdate.Count > 0)
                    pp.ExcelUpdateRangeData(NameToUpdate);
            }
        }

        private void Application_WorkbookOpen(Excel.Workbook Wb)
        {
            if (!passiveMode) TrySubclassSheetWindow(null);

            List<string> NameToCreate, NameToUpdate;
            bool ppBusy = false;
            if (Wb != null)
            {
                try
                {
                    // Drops any cached range manager for this path so that reopening a workbook
                    // that was closed and opened again rebuilds its ranges from scratch. A failure
                    // here is ignored so the refresh below still runs.
                    PriravioRangeManager.RemoveRangeManager(Wb.FullName);
                }
                catch { };
            }
            // The refresh always runs, even in passive mode, so the range list stays current; only
            // the push to the presentation add-in is held back in passive mode.
            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.getAllWorkbookRanges, Wb, null, null, out NameToCreate,
                out NameToUpdate, false, true);

            // If the chart was renamed, this will force PP to update the chart source.
            if (NameToCreate != null && NameToCreate.Count > 0 && !passiveMode)
            {
                dynamic pp = PowerPointConnector.getPPPriravioAddIn(false, out ppBusy);
                // Unlike the save path, this does not return when busy, so the names are queued
                // and are still offered to pp if it was returned.
                if (ppBusy)
                    updateTimerList(NameToCreate, null);
                if (pp != null)
                    pp.ExcelUpdateRangeNames(NameToCreate);
            }
            // This only logs. NumberOfNamedRanges counts the names of the application's active
            // workbook, so the count can come from a workbook other than Wb.
            if (HasTooManyNames && WorkBookContainsPriravio(Wb))
            {
                Logger.LogInfo("WorkbookOpen", "Workbook " + Wb.Name + " has priravio chart and " + NumberOfNamedRanges +
                    " Names. Settings max is set to " + Wizard2004.Settings.Current.MaxExcelNames + ". Chart will not be automatically updated.");
            }
            // Wb is force released, so it must not be touched after this point.
            SessionUI.ForceReleaseComObject(Wb, true);
        }


        private void Application_WorkbookDeactivate(Excel.Workbook Wb)
        {
            // If user changed to another workbook we need to close Priravio editor. In the unlikely scenario that Excel locks on close
            // the APP thread has to close it.
            try
            {
                // The Equals check limits the close to the workbook that is losing focus, so
                // switching between other workbooks leaves the editor open.
                if (!passiveMode && chartEditor != null && chartEditor.IsFormOpened() && chartEditor.ParentSlide.Equals(Wb))
                    SaveAnClose();
            }
            catch { }
        }

        private void Application_WorkbookActivate(Excel.Workbook Wb)
        {
            try
            {
                if (!passiveMode)
                {
                    TrySubclassFormulaEdit(); // make sure sheet formula editing in this workbook is subclassed.
                    TrySubclassSheetWindow(null);
                }
            }
            catch { }
        }

        private void Application_SheetChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
        {
            if (!PriravioOn) return;
            if (undoGates) return; // For when we don't want each chart property to create a new undo item
            if (chartEditor != null && ChartEditor.RangeEditing)// Prevent changes to ranges because we already did them in priravio
                return;

            // Check if the chart editor is open and it's a new worksheet and close the editor.
            Excel.Worksheet workSheet = Sh as Excel.Worksheet;
            if (!passiveMode && workSheet != null)
            {
                Excel.Workbook wb = null;
                try
                {
                    // The COM wrappers are compared by reference, so a different wrapper for the
                    // same sheet also counts as a different sheet and closes the editor.
                    if (chartEditor != null && chartEditor.IsFormOpened() && ((object)chartEditor.ParentSheet != (object)workSheet))
                    {
                        SaveAnClose();
                    }
                }
                catch { }
                finally
                {
                    // wb is never assigned above, so it is still null here.
                    SessionUI.ForceReleaseComObject(wb, true);
                }
            }

            // Perform necessary cleanup on the parameters
            SessionUI.ForceReleaseComObject(Sh, false);
            // Target is released without the forced flag, which leaves other holders of the range
            // wrapper working.
            SessionUI.ForceReleaseComObject(Target, false);
        }
        ///
        /// Creation of custom interface objects (wrappers around Excel COM objects are generated by the platform)
        /// These wrappers raise events that there is no other way to subscribe to...
        ///
        protected override object RequestComAddInAutomationService()
        {
            CommunicationObject = new ExcelAddInUtilities();
            return CommunicationObject;
        }

        ///
        /// Cleans up resources and closes the AddIn (graceful shutdown on Excel close)
        ///
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            // Handlers are stopped before the layout is saved and the logger closed, so no event
            // can log to a closed file.
            StopEventHandlers();
            SaveLayoutExcelAddIn();
            Logger.LogTitleInfo("MG Excel Add In Closed", System.DateTime.Now.ToString());
            Logger.CloseDiagnostics();

            // Release the objects that need to be released. We use force release which ignores reference count.
            SessionUI.ForceReleaseComObject(apEx, true);
        }

        private static bool StartExcelLogger()
        {
            string ownPath = null;
            try
            {
                // The log always goes to a fixed file name under CustomDataPath. An access error
                // is reported to the Windows event log, because the file log cannot be used.
                ownPath = Settings.Current.CustomDataPath + @"\MGExcelAddinDiagnostics.txt";
                Logger.SetTraceLevel(Settings.Current.LogLevel);
                Logger.AppendDiagnosticsFile(ownPath);
                try
                {
                    // A failure to set the performance monitor does not stop logging from
                    // starting.
                    DebugControl.performanceMonitor.Enabled = Settings.Current.PerformanceMonitorMode;
                }
                catch { }
                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                SYROREL.Utils.Debugging.Logger.LogWindowsApplicationEvent("Priravio Graphics: Could not start Excel logger. Access Denied",
                        EventLogEntryType.Error);
                return false;
            }
            catch (Exception x)
            {
                SYROREL.Utils.Debugging.Logger.LogWindowsApplicationEvent("Priravio Graphics: Could not start Excel logger. " + x.GetType().ToString(),
                        System.Diagnostics.EventLogEntryType.Error);
                return false;
            }
        }

        public string AddInLoadingLocation
        {
            // Obtain the folder the assembly was loaded from.
            get
            {
                try
                {
                    // Syntax of the code below requires a "using System.Reflection" to be active
                    return Uri.UnescapeDataString(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath));
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        protected override Office.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // LoadingLocation is set only once; a value that is already there takes priority over
            // the assembly folder.
            if (string.IsNullOrEmpty(Settings.LoadingLocation))
                Wizard2004.Settings.LoadingLocation = AddInLoadingLocation;

            SessionUI.Initialize();
            theRibbon = new PriravioExcelRibbon();

            bool isActivation = false;
            SecurityLibrary.Security security = new SecurityLibrary.Security();
            // Perform security check.
            Logger.LogVerbose("Security Check", "License check needed");
            // The ribbon keeps the licence result so its controls can act on it. A licence that
            // was just activated is passed to the update check.
            theRibbon.passSecurityCheck = security.CheckLicense(false, true);
            if (security.JustActivated)
                isActivation = true;

            // Start Update Manager if needed.
            Version checkVer = UpdatesManager.CheckNewerVersion(isActivation);
            return theRibbon;
        }

        /// <summary>
        /// Number of Excel named ranges in the file.
        /// </summary>
        public int NumberOfNamedRanges
        {
            get
            {
                Excel.Names names = null;
                try
                {
                    names = Globals.MainExcelAddIn.apEx.Names;
                    if (names != null)
                        return names.Count;
                    else
                        return -1;
                }
                catch { return -1; }
                finally
                {
                    SessionUI.ForceReleaseComObject(names, false);
                }
            }
        }

        /// <summary>
        /// True if the app has too many named ranges.
        /// </summary>
        public bool HasTooManyNames
        {
            get
            {
                return (NumberOfNamedRanges > Wizard2004.Settings.Current.MaxExcelNames);
            }
        }

        /// <summary>
        /// True if the workbook contains a Priravio Graphics chart.
        /// </summary>
        public bool WorkBookContainsPriravio(Excel.Workbook wb)
        {
            Excel.Names names = null;
            try
            {
                names = wb.Names;
                if (names != null)
                {
                    foreach (Excel.Name name in names)
                    {
                        try
                        {
                            // A name whose Comment throws is skipped, so one bad name does not
                            // hide later Priravio names.
                            if (name.Comment != null)
                            {
                                if (PriravioRange.isPriravioRangeComment(name.Comment))
                                    return true;
                            }
                        }
                        catch { }
                    }
                    return false;
                }
                return false;
            }
            catch { return false; }
            finally
            {
                SessionUI.ForceReleaseComObject(names, false);
            }
        }

        void SaveLocation(TaskPaneEnum id, Microsoft.Office.Tools.CustomTaskPane pane)
        {
            try
            {
                // Positions are only saved while a chart editor form exists; with no form the
                // saved layout stays as it was.
                if (chartEditor == null || chartEditor.ChartForm == null)
                    return;

                TaskPaneLocation loc;
                if (taskPanesLocations.ContainsKey(id))
                {
                    loc = taskPanesLocations[id];
                }
                else
                {
                    loc = new TaskPaneLocation();
                    loc.TaskPaneID = id;
                    this.taskPanesLocations.Add(id, loc);
                }
                loc.DockPosition = (int)(pane.DockPosition);
                loc.Size = new Size(pane.Width, pane.Height);
                // Only floating panes keep an offset, measured from the Excel main window. For
                // example, a bar at 300,200 in a window at 100,50 is stored as 200,150. Docked
                // panes store 0,0.
                if (pane.DockPosition == Office.MsoCTPDockPosition.msoCTPDockPositionFloating)
                {
                    Win32.RECT rect = new Win32.RECT();
                    Win32.GetWindowRect((IntPtr)(Globals.MainExcelAddIn.Application.Hwnd), out rect);
                    // A floating pane is found through the command bar that has the pane's title.
                    Office.CommandBar bar = Application.CommandBars[pane.Title];
                    int top = bar.Top;
                    int left = bar.Left;
                    loc.Location.X = left - rect.left;
                    loc.Location.Y = top - rect.top;
                }
                else
                {
                    loc.Location.X = 0;
                    loc.Location.Y = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Close the link manager in order to reload it.
        /// </summary>
        public void CloseExcelLinkManager()
        {
            TaskPaneEnum enumEx = TaskPaneEnum.ExcelLinkManager;
            string excelEditorKey = "";
            foreach (KeyValuePair<string, Microsoft.Office.Tools.CustomTaskPane> kvp in taskPanes)
            {
                // Task pane keys can carry a "_window" suffix, so a substring match is used; only
                // the first match is closed.
                if (kvp.Key.IndexOf(enumEx.ToString()) >= 0)
                {
                    this.SaveLocation(enumEx, kvp.Value);
                    excelEditorKey = kvp.Key;
                    break;
                }
            }

            // Close and release the link manager task pane.
            try
            {
                // When no match was found the key stays empty; taskPanes is not expected to hold
                // an empty key, so nothing is removed.
                if (taskPanes.ContainsKey(excelEditorKey))
                {
                    CustomTaskPanes.Remove(taskPanes[excelEditorKey]);
                    taskPanes.Remove(excelEditorKey);
                }
            }
            catch { }
        }

        /// <summary>
        /// Close all the Taskpanes. This is due to the way this add in deals with sheets. Since closing the
        /// chart editor re-enables the sheet, we need to close the taskpanes. Otherwise, they show up disabled.
        /// If calling this with onStart = true make sure chart editor window is set to active before calling.
        /// </summary>
        /// <param name="onStart">If the application was started.</param>
        public void CloseAllTaskPanes(Microsoft.Office.Interop.Excel.Window chartEditorWindow, bool onStart = false)
        {
            List<string> keysToDelete = new List<string>();
            string mainWindowHWND = "";
            try
            {
                int hWindow = Globals.MainExcelAddIn.Application.Hwnd;
                mainWindowHWND = hWindow.ToString();
            }
            catch { }
            // This is based on WorkBook title because taskpanes are floating thus not visible from the worksheet.
            try
            {
                // First save TaskPane Preferences.
                if (!onStart)
                {
                    foreach (KeyValuePair<string, Microsoft.Office.Tools.CustomTaskPane> kvp in taskPanes)
                    {
                        string title = kvp.Key;
                        string windowId = "";
                        // Keys have the form "Title_hwnd". A key without "_", or with "_" at the
                        // start, is treated as belonging to every window.
                        if (title.IndexOf("_") > 0)
                        {
                            windowId = title.Substring(title.IndexOf("_") + 1);
                            title = title.Substring(0, title.IndexOf("_"));
                        }
                        // Panes that belong to another Excel main window are left alone. If the
                        // HWND could not be read, every pane is handled.
                        if ((windowId != "") && mainWindowHWND != "" && (mainWindowHWND != windowId))
                        {
                            continue;
                        }
                        else
                        {
                            TaskPaneEnum enumEx;
            
                            // Keys whose title is not a TaskPaneEnum name are still closed, but
                            // their position is not saved.
                            if (Enum.TryParse(title, out enumEx))
                            {
                                this.SaveLocation(enumEx, kvp.Value);
                            }
                            try
                            {
                                keysToDelete.Add(kvp.Key);
                            }
                            catch
                            {
                                keysToDelete.Add(kvp.Key);
                            }
                        }
                    }
                    if (dataEditorPane != null)
                    {
                        this.SaveLocation(TaskPaneEnum.DataEditor, dataEditorPane);
                    }
                }
                // This runs even when onStart is true, so the data editor is always closed.
                this.CloseDataEditorPane();
            }
            catch { }
            try
            {
                // Close and release the stylesheet task pane.
                foreach (string kKey in keysToDelete)
                {
                    // Removing the entries is done after the loop, because taskPanes cannot change
                    // while it is being enumerated.
                    if (taskPanes.ContainsKey(kKey))
                    {
                        CustomTaskPanes.Remove(taskPanes[kKey]);
                        taskPanes.Remove(kKey);
                    }
                }
            }
            catch { }
            // First close all the taskpanes, hidden and visible (not sure that closed taskpanes are removed from the list properly).
            try
            {
                keysToDelete = new List<string>();
                foreach (KeyValuePair<string, Microsoft.Office.Tools.CustomTaskPane> kvp in taskPanes)
                {
                    string title = kvp.Key;
                    string windowId = "";
                    if (title.IndexOf("_") > 0)
                    {
                        windowId = title.Substring(title.IndexOf("_") + 1);
                        title = title.Substring(0, title.IndexOf("_"));
                    }
                    if (windowId != "" && mainWindowHWND != "" && mainWindowHWND != windowId)
                    {
                        continue;
                    }
                    else
                    {
                        Microsoft.Office.Tools.CustomTaskPane ctp = kvp.Value;
                        try
                        {
                            // Visible docked panes are cleared to NoChartTaskPane instead of being
                            // removed. Floating and hidden panes are not touched.
                            if (ctp.DockPosition != Office.MsoCTPDockPosition.msoCTPDockPositionFloating && ctp.Visible) // Hide docked pane.
                            {
                                IChartEditorTaskPaneControl ceTaskPaneControl = ctp.Control as IChartEditorTaskPaneControl;
                                if (ceTaskPaneControl != null)
                                    ceTaskPaneControl.SetChartPolicy(null, TaskPaneEnum.NoChartTaskPane);
                            }
                        }
                        catch
                        {
                            // A pane that throws when accessed is taken to be gone and is removed
                            // from both collections.
                            keysToDelete.Add(kvp.Key);
                        }
                    }
                }
                try
                {
                    foreach (string kKey in keysToDelete)
                    {
                        if (taskPanes.ContainsKey(kKey))
                        {
                            CustomTaskPanes.Remove(taskPanes[kKey]);
                            taskPanes.Remove(kKey);
                        }
                    }
                }
                catch { }

            }
            catch { }
        }


    }
}
