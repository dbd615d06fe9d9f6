/*
 * Manages the chart editor's custom task panes inside Excel: creating them with remembered or
 * default placement, showing the right host pane for a requested section, saving placement before
 * removal, closing them, and moving keyboard focus between them. Startup and shutdown hooks
 * (logging, ribbon and license check) and a sheet-change handler sit alongside. The shared state
 * is the taskPanes dictionary of live panes keyed by string, the taskPanesLocations dictionary of
 * saved placements keyed by TaskPaneEnum, the separate dataEditorPane field and chartEditor. Close
 * paths call SaveLocation before removing a pane, so the next CreateTaskPane can read the
 * placement back through GetLocation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using SYROREL.Utils.Debugging;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;
using System.IO;
using SYROREL.Utils;
using Wizard2004;
using Wizard2004.TaskPane.BarsSeries;
using System.Drawing;
using Wizard2004.TaskPane.Chart;
using System.Reflection;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;

namespace WizardAddin
{
	[Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObject(0)]
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class MainExcelAddIn : AddInBase
    {
        /// <summary>
        /// Excel raises this after cells on a sheet change. It does nothing while the feature is
        /// off, while undoGates is set, or while the chart editor is editing a range. Otherwise it
        /// saves and closes a chart editor form whose parent sheet differs from the changed sheet.
        /// </summary>
        private void Application_SheetChange(object Sh, Excel.Range Target)
        {
            if (!this.PriravioOn)
                return;

            if (undoGates)
                return;

            if (this.chartEditor != null && ChartEditor.RangeEditing)
                return;

            Excel.Worksheet sheet = Sh as Excel.Worksheet;
            if (!passiveMode && sheet != null)
            {
                Excel.Workbook wb = null;
                try
                {
                    // The inner if is the body of the outer one, so IsFormOpened is only called
                    // when chartEditor exists. A form on the same sheet (same COM reference) stays
                    // open. Any exception here is swallowed, so the handler does not throw back
                    // into Excel.
                    if(chartEditor != null)
                    if (chartEditor.IsFormOpened() && !object.ReferenceEquals(chartEditor.ParentSheet, sheet))
                    {
                        SaveAnClose();
                    }
                }
                catch{}
                finally
                {
                    SessionUI.ForceReleaseComObject(wb, true);
                }
            }

            // Sh and Target are released with false rather than true, unlike wb above.
            SessionUI.ForceReleaseComObject(Sh, false);
            SessionUI.ForceReleaseComObject(Target, false);
        }

        /// <summary>
        /// VSTO calls this to obtain the object that Excel exposes to COM callers through the
        /// add-in's Object property. A new ExcelAddInUtilities is created on each call, and the
        /// field holds the latest one.
        /// </summary>
        protected override object RequestComAddInAutomationService()
        {
           CommunicationObject= new ExcelAddInUtilities();
            
            return CommunicationObject;
        }

        /// <summary>
        /// Event handlers are stopped first, so no Excel event runs against panes and objects that
        /// are being saved or released. Layout is saved before the diagnostics log closes, and the
        /// application reference is released last.
        /// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            StopEventHandlers();

            SaveLayoutExcelAddIn();
            SYROREL.Utils.Debugging.Logger.LogTitleInfo("MG Excel Add In Closed", DateTime.Now.ToString());
            SYROREL.Utils.Debugging.Logger.CloseDiagnostics();

            SessionUI.ForceReleaseComObject(apEx, true);
        }

        #region VSTO

        /// <summary>
        /// Creates the log file
        /// </summary>
        /// <returns></returns>
        private static bool StartExcelLogger()
        {
            // Any failure is reported to the Windows application event log instead of the
            // diagnostics file, because that file may be the thing that could not be opened.
            try
            {
                // The log file sits in the custom data folder under a fixed name. The trace level
                // is set before the file is attached.
                string strFileName = Settings.Current.CustomDataPath + "\\" +
                    "MGExcelAddinDiagnostics.txt";
                Logger.SetTraceLevel(Settings.Current.LogLevel);
                Logger.AppendDiagnosticsFile(strFileName);
                // A failure to set performance monitor mode is ignored. The logger still counts as
                // started and the method returns true.
                try
                {
                    DebugControl.performanceMonitor.Enabled = Settings.Current.PerformanceMonitorMode;
                }
                catch (Exception ex)
                {
     
                }
                return true;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                // Access denied gets its own message. Every other exception is logged with its
                // type name only, and both cases return false.
                Logger.LogWindowsApplicationEvent("Priravio Graphics: Could not start Excel logger. Access Denied",
                    EventLogEntryType.Error);
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogWindowsApplicationEvent("Priravio Graphics: Could not start Excel logger. " + ex.GetType().ToString()
                    , EventLogEntryType.Error);
                return false;
            }
        }
        /// <summary>
        /// The loading location of the add-in
        /// </summary>
        public string AddInLoadingLocation
        {
            get
            {
                try
                {
                    // CodeBase is a file URI, so its AbsolutePath is percent-escaped.
                    // GetDirectoryName strips the assembly file name, and UnescapeDataString then
                    // turns escapes such as %20 back into characters. Any failure yields an empty
                    // string.
                    return System.Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(
                        (new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase)).AbsolutePath));
                }
                catch (Exception ex)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// It creates the controls of the PriravioGraphics ribbon
        /// </summary>
        /// <returns></returns>
        protected override Microsoft.Office.Core.IRibbonExtensibility
          CreateRibbonExtensibilityObject()
        {
            // establish loading location
            if (string.IsNullOrEmpty(Settings.LoadingLocation))
                Settings.LoadingLocation = this.AddInLoadingLocation;

            // initialize session
            SessionUI.Initialize();
            // create ribbon
            theRibbon = new PriravioExcelRibbon();
            
            // check for license (just user action at this point)
            bool justActivated = false;
            // The license check runs while the ribbon is being created, before Excel shows it. Its
            // result is stored on the ribbon as passSecurityCheck, and the ribbon is returned
            // whatever that result is.
            SecurityLibrary.Security security = new SecurityLibrary.Security();
            Logger.LogVerbose("Security Check", "License check needed");

            theRibbon.passSecurityCheck = security.CheckLicense(false, true);

            // Whether the license was activated during this check is passed on to the update
            // check.
            if (security.JustActivated)
                justActivated = true;


            Version newVersion = UpdatesManager.CheckNewerVersion(justActivated);

            return theRibbon;
        }

        /// <summary>
        /// Counts the names of the workbook that apEx refers to. It returns -1 when the collection
        /// is null or reading it throws. The Count is evaluated before the finally block releases
        /// the collection.
        /// </summary>
        public int NumberOfNamedRanges
        {
            get
            {
                Excel.Names namesCollection = null;
                try
                {
                    namesCollection = Globals.MainExcelAddIn.apEx.Names;
                    return namesCollection != null ? namesCollection.Count : -1;
                }
                catch
                {
                    return -1;
                }
                finally
                {
                    SessionUI.ForceReleaseComObject(namesCollection, false);
                }
            }
        }

        /// <summary>
        /// Because a failed count returns -1, a failure reports false for any limit of -1 or more.
        /// </summary>
        public bool HasTooManyNames
        {
            get
            {
                return NumberOfNamedRanges > Settings.Current.MaxExcelNames;
            }
        }

        /// <summary>
        /// This method returns true if the workbook contains a priravio range comment. 
        /// </summary>
        /// <param name="wb"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool WorkBookContainsPriravio(Excel.Workbook wb)
        {
            // Returns true at the first workbook name whose comment is recognised as a range
            // comment. Workbooks without names, and any failure reading the collection, return
            // false.
            Excel.Names namesCollection = null;
            try
            {
                namesCollection = wb.Names;
                if (namesCollection != null)
                {
                    foreach (Excel.Name name in namesCollection)
                    {
                        try
                        {
                            // A name whose Comment throws is skipped, so one bad name does not
                            // hide Priravio names after it.
                            if (name.Comment != null && PriravioRange.isPriravioRangeComment(name.Comment))
                                return true;
                        }
                        catch
                        {

                        }
                    }
                    return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                SessionUI.ForceReleaseComObject(namesCollection, false);
            }
        }

        /// <summary>
        /// Records a pane's dock position and size, and for floating panes its offset from Excel's
        /// main window, under the pane's id. Nothing is recorded when no chart editor form exists.
        /// Exceptions are swallowed, so a failure after the size is set leaves the old offset in
        /// place.
        /// </summary>
        private void SaveLocation(TaskPaneEnum id, CustomTaskPane pane)
        {
            try
            {
                if (chartEditor == null || chartEditor.ChartForm == null)
                    return;

                TaskPaneLocation location;
                // The first save for an id creates its entry. Later saves update the same object
                // in place.
                if (taskPanesLocations.ContainsKey(id))
                    location = taskPanesLocations[id];
                else
                {
                    location = new TaskPaneLocation();
                    location.TaskPaneID = id;
                    taskPanesLocations.Add(id, location);
                }
                // The dock position is stored as an int and cast back to MsoCTPDockPosition in
                // CreateTaskPane and GetLocation.
                location.DockPosition = (int)pane.DockPosition;
                location.Size = new Size(pane.Width, pane.Height);
                // A floating pane's position is read from the command bar that has the pane's
                // title. It is stored relative to the Excel window, e.g. bar.Left 900 with window
                // left 100 gives X = 800.
                if (pane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating)
                {
                    Wizard2004.Win32.RECT wndRect = new Wizard2004.Win32.RECT();
                    Wizard2004.Win32.GetWindowRect(
                        (IntPtr)this.Application.Hwnd, out wndRect);

                    CommandBar bar = this.Application.CommandBars[pane.Title];
                    int wndHt = bar.Top;
                    int wndWd = bar.Left;

                    location.Location.X = wndWd - wndRect.left;
                    location.Location.Y = wndHt - wndRect.top;
                }
                else
                {
                    // Docked panes get a zero offset, because Excel positions them itself.
                    location.Location.X = 0;
                    location.Location.Y = 0;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// This method closes Excel's Link Manager editor, save the location, and destroys it unconditionally.
        /// </summary>
        public void CloseExcelLinkManager()
        {
            // Keys are matched by substring, so a key with a window-handle suffix such as
            // "ExcelLinkManager_123" also matches. Only the first match is saved and removed.
            TaskPaneEnum pane = TaskPaneEnum.ExcelLinkManager;
            string keyToRemove = "";

            foreach (KeyValuePair<string, CustomTaskPane> item in taskPanes)
            {
                if (item.Key.IndexOf(pane.ToString()) >= 0)
                {
                    SaveLocation(pane, item.Value);
                    keyToRemove = item.Key;
                    break;
                }
            }

            // keyToRemove stays empty when nothing matched, so ContainsKey fails and nothing is
            // removed.
            try
            {
                if (taskPanes.ContainsKey(keyToRemove))
                {
                    this.CustomTaskPanes.Remove(taskPanes[keyToRemove]);
                    taskPanes.Remove(keyToRemove);
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves and removes every tracked pane, then closes the data editor. With onStart set, the
        /// first pass is skipped and only the data editor is closed.
        /// </summary>
        public void CloseAllTaskPanes(Excel.Window chartEditorWindow = null, bool onStart = false)
        {
            List<string> toRemove = new List<string>();

            try
            {
                int nn = this.Application.Hwnd;
                string hwnd = nn.ToString();
            }
            catch { }

            try
            {
                if (!onStart)
                {
                    //create a list of custom tastpanes to be removed
                    foreach (KeyValuePair<string, CustomTaskPane> item in taskPanes)
                    {
                        TaskPaneEnum id;
                        // Only keys that parse as an enum name have their location saved. A
                        // suffixed key like "Format_123" fails TryParse and is removed without
                        // saving.
                        if (Enum.TryParse<TaskPaneEnum>(item.Key, out id))
                        {
                            SaveLocation(id, item.Value);

                        }

                        try
                        {
                            // Every key is queued, whether or not its location was saved.
                            toRemove.Add(item.Key);
                        }
                        catch
                        {
                            toRemove.Add(item.Key);
                        }
                    }

                    // The data editor is kept outside taskPanes, so its location is saved here
                    // separately.
                    if (this.dataEditorPane != null)
                        SaveLocation(TaskPaneEnum.DataEditor, this.dataEditorPane);
                }

                //remove the Data editor panel 
                CloseDataEditorPane();
            }
            catch
            { }

            //remove the list of custom taskPanes
            try
            {
                // Removal happens after the enumeration, because changing the dictionary inside
                // its foreach would throw InvalidOperationException.
                foreach (string key in toRemove)
                {
                    if (taskPanes.ContainsKey(key))
                    {
                        this.CustomTaskPanes.Remove(taskPanes[key]);
                        taskPanes.Remove(key);
                    }
                }
            }
            catch
            {
            }

            //remove the chart form from the control of the task panes
            try
            {
                // Second pass over the panes still tracked, which after a full first pass are only
                // those whose removal failed, or all of them when onStart is set. Docked, visible
                // chart panes get their chart policy cleared.
                toRemove = new List<string>();
                foreach (KeyValuePair<string, CustomTaskPane> item in taskPanes)
                {
                    string titlePag = item.Key;
                    CustomTaskPane pane = item.Value;
                    try
                    {
                        // Floating or hidden panes are left as they are here.
                        if ((pane.DockPosition != MsoCTPDockPosition.msoCTPDockPositionFloating) && (pane.Visible))
                        {
                            IChartEditorTaskPaneControl chartEditorTaskPane = pane.Control as IChartEditorTaskPaneControl;
                            if (chartEditorTaskPane != null)
                                chartEditorTaskPane.SetChartPolicy(null, TaskPaneEnum.None);
                        }
                    }
                    catch
                    {
                        // A pane whose properties throw is queued and then dropped from both
                        // collections below.
                        toRemove.Add(item.Key);
                    }
                }

                //remove the list of custom taskPanes
                try
                {
                    foreach (string key in toRemove)
                    {
                        if (taskPanes.ContainsKey(key))
                        {
                            this.CustomTaskPanes.Remove(taskPanes[key]);
                            taskPanes.Remove(key);
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Returns the placement to use when creating a pane, or null when the caller should fall
        /// back to defaults. The link manager always gets a fresh floating placement. Other ids
        /// come from the saved locations and are checked against the screens.
        /// </summary>
        private TaskPaneLocation GetLocation(TaskPaneEnum id)
        {
            if (id == TaskPaneEnum.ExcelLinkManager)
            {
                TaskPaneLocation errorTaskPane = new TaskPaneLocation();
                errorTaskPane.TaskPaneID = TaskPaneEnum.ExcelLinkManager;
                errorTaskPane.Size.Width = 730;
                errorTaskPane.Size.Height = 300;
   
                // The pane is 730 by 300, placed 10 below the application's top with its right
                // edge on the application's right edge, e.g. Left 0 and Width 1200 give left 470.
                int top = 10 + (int) this.Application.Top;
                int left = (int)this.Application.Left + (int)this.Application.Width - (errorTaskPane.Size.Width);

                errorTaskPane.Location = new System.Drawing.Point(left, top);
                errorTaskPane.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionFloating;

                return errorTaskPane;
            }
            else if (this.chartEditor.ChartForm == null || taskPanesLocations == null || !taskPanesLocations.ContainsKey(id))
                return null;

            TaskPaneLocation result = taskPanesLocations[id];
            // The saved offset is turned back into screen coordinates by adding the Excel window's
            // top-left corner. E.g. window left 100, X 800 and width 300 put the top-left at x 900
            // and the top-right at x 1200.
            if (result.DockPosition == (int)MsoCTPDockPosition.msoCTPDockPositionFloating)
            {
                Wizard2004.Win32.RECT wndRect = new Wizard2004.Win32.RECT();
                Wizard2004.Win32.GetWindowRect((IntPtr)this.Application.Hwnd, out wndRect);
                System.Drawing.Point topLeftLocation = new Point(wndRect.left + result.Location.X, wndRect.top + result.Location.Y);
                System.Drawing.Point topLeftLocation_smallSquare = topLeftLocation;
                // A point just inside each top corner (20,10 in from the left, 40,10 in from the
                // right) is tested along with the corner. The placement counts as on screen only
                // if a corner and its inner point fall on the same screen.
                topLeftLocation_smallSquare.Offset(20, 10);

                System.Drawing.Point topRightLocation = new Point(wndRect.left + result.Location.X + result.Size.Width,
                    wndRect.top + result.Location.Y);
                System.Drawing.Point topRightLocation_smallSquare = topRightLocation;
                topRightLocation_smallSquare.Offset(-40, 10);

                foreach (System.Windows.Forms.Screen scr in System.Windows.Forms.Screen.AllScreens)
                {
                    if ((scr.Bounds.Contains(topLeftLocation) && scr.Bounds.Contains(topLeftLocation_smallSquare))
                        || (scr.Bounds.Contains(topRightLocation) && scr.Bounds.Contains(topRightLocation_smallSquare)))
                    {
                        return result;
                    }
                }

                // A floating placement that is off every screen is forgotten, so the defaults
                // apply on the next creation as well.
                if (taskPanesLocations.ContainsKey(id))
                    taskPanesLocations.Remove(id);

                return null;
            }
            return result;
        }

        internal void ShowHideDataEditor(bool show)
        {
            if (this.dataEditorPane != null)
                this.dataEditorPane.Visible = show;

            // DoEvents lets Excel process the visibility change before the caller continues.
            System.Windows.Forms.Application.DoEvents();
        }

        private IntPtr FindTaskPaneWindow(String taskPaneTitle)
        {
            // A floating task pane is a top-level window of class MsoCommandBar titled like the
            // pane. With two panes of the same title, FindWindow returns one of them.
            return Wizard2004.Win32.FindWindow("MsoCommandBar", taskPaneTitle);
        }

        /// <summary>
        /// Sizes the data editor as a fraction of the given rectangle less a 30-pixel margin, with
        /// a floor of 250 that is capped at the space available. E.g. width 1000 leaves 970;
        /// fraction 0.2 gives 194, raised to 250. A rectangle 200 wide leaves 170, so the width
        /// becomes 170.
        /// </summary>
        public Size GetEditorSize(Wizard2004.Win32.RECT lprect)
        {
            int offsetSize = 30;
            int minHeightTaskPaneSize = 250;
            int minWidthTaskPaneSize = 250;
            int totalWidth = lprect.right - lprect.left - offsetSize;
            int totalHeight = lprect.bottom - lprect.top - offsetSize;
            SizeF editorSize = Settings.Current.DataEditorSize;
            int width = (int)(totalWidth * editorSize.Width);
            if (width < minWidthTaskPaneSize)
            {
                width = minWidthTaskPaneSize;
                if (width > totalWidth)
                    width = totalWidth;
            }
            int height = (int)(totalHeight * editorSize.Height);
            if (height < minHeightTaskPaneSize)
            {
                height = minHeightTaskPaneSize;
                if (height > totalHeight)
                    height = totalHeight;
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Moves a floating pane to pos, an offset from the Excel window's top-left.
        /// </summary>
        private void MoveTaskPane(CustomTaskPane panel, Point pos)
        {
            Size? oldSize = null;
            // A hidden pane has no window for FindWindow to find. It is made visible at zero size
            // first, and its old size is restored after the move.
            if (!panel.Visible)
            {
                oldSize = new Size(panel.Width, panel.Height);
                panel.Height = 0;
                panel.Width = 0;
                panel.Visible = true;

                System.Windows.Forms.Application.DoEvents();
            }

            String title = panel.Title;

            IntPtr hTaskPaneWin = FindTaskPaneWindow(title);

            Wizard2004.Win32.RECT panelRect;
            Wizard2004.Win32.GetWindowRect(hTaskPaneWin, out panelRect);

            Excel.Application appEx = this.Application;

            Wizard2004.Win32.RECT wndRect = new Wizard2004.Win32.RECT();
            Wizard2004.Win32.GetWindowRect(
                (IntPtr)appEx.Hwnd, out wndRect);
           
            // The width and height passed to MoveWindow come from the pane's command bar, so the
            // move keeps the current size.
            CommandBar bar = appEx.CommandBars[title];

            int panelWidth = bar.Width;
            int panelHeight = bar.Height;

            Wizard2004.Win32.MoveWindow(hTaskPaneWin, wndRect.left + pos.X, wndRect.top + pos.Y,
                panelWidth, panelHeight, true);

            if (oldSize.HasValue)
            {
                panel.Height = oldSize.Value.Height;
                panel.Width = oldSize.Value.Width;
            }

            Wizard2004.Win32.GetWindowRect(hTaskPaneWin, out panelRect);
        }

        /// <summary>
        /// Hides the data editor without removing it, so the same pane can be shown again.
        /// </summary>
        void sheetControl_CloseClicked(object sender, EventArgs e)
        {
            try
            {
                if (dataEditorPane != null)
                    dataEditorPane.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Closes the data editor
        /// </summary>
        /// <remarks></remarks>
        public void CloseDataEditorPane()
        {
            // Subclassing is removed before the pane leaves the collection, and the location is
            // saved while the pane still exists. The spreadsheet that the editor used is disposed
            // and cleared.
            try
            {
                if (dataEditorPane != null)
                {
                    SubclassTaskPaneWindowClass(IntPtr.Zero);
                    SaveLocation(TaskPaneEnum.DataEditor, this.dataEditorPane);
                    CustomTaskPanes.Remove(dataEditorPane);
                    if (Session.SpreadSheet != null)
                    {
                        Session.SpreadSheet.Dispose();
                        Session.SpreadSheet = null;
                    }
                }
            }
            catch { }
            finally
            {
                // The field is cleared even when a step above throws, so later calls treat the
                // editor as closed.
                this.dataEditorPane = null;
            }
        }
        
        /// <summary>
        /// Only the plain "LabelManager" key is looked up. A key with a window-handle suffix is not
        /// closed here.
        /// </summary>
        public void CloseLabelManagerPane()
        {
            try
            {
                string name = TaskPaneEnum.LabelManager.ToString();
                if (this.taskPanes.ContainsKey(name))
                {
                    CustomTaskPane pane = this.taskPanes[name];
                    SaveLocation(TaskPaneEnum.LabelManager, pane);
                    this.CustomTaskPanes.Remove(pane);
                    this.taskPanes.Remove(name);
                }
            }
            catch { }
        }

        /// <summary>
        /// Re-creates the Format pane at startup only if its saved placement is docked and no
        /// Format pane is tracked yet. It is created without a chart policy and is not made visible
        /// here.
        /// </summary>
        public void CreateFormatPanel()
        {
            TaskPaneEnum id = TaskPaneEnum.Format;
            string name = TaskPaneEnum.Format.ToString();
            TaskPaneLocation tplFormat = GetLocation(id);
            if (tplFormat != null && (tplFormat.DockPosition != (int)MsoCTPDockPosition.msoCTPDockPositionFloating)
            && !taskPanes.ContainsKey(name))
            {
                // Create a new empty panel
                CustomTaskPane newPane = this.CreateTaskPane(id);
                if (newPane != null)
                {
                    taskPanes[name] = newPane;
                }

            }
        }

        /// <summary>
        /// Shows the host pane for a requested section and points it at the current chart,
        /// returning its control or null. Several section ids share one host pane. The requested id
        /// is kept in realTaskPane so the control can open that section.
        /// </summary>
        public System.Windows.Forms.Control ShowTaskPane(TaskPaneEnum taskPane, bool onlyIfVisible = false)
        {
            try
            {
                if (Session.Chart == null)
                    return null;

                // None only refreshes the panes that are already visible.
                if (taskPane == TaskPaneEnum.None)
                {
                    UpdateTaskPanes();
                    return null;
                }

                // The axes scale section needs a chart that implements IChartPolicy. Other charts
                // get the axes format section instead.
                if (taskPane == TaskPaneEnum.AxesScale && !(Session.Chart is IChartPolicy))
                    taskPane = TaskPaneEnum.AxesFormat;

                TaskPaneEnum realTaskPane = taskPane;
                // E.g. GridLines is shown in the Format pane, whose control receives GridLines
                // through SetChartPolicy and Format as its TaskPaneID. BarsWidth and BarsGap map
                // to FormatBarsSeries, and other ids keep their own pane.
                switch (taskPane)
                {
                    case TaskPaneEnum.AxesFormat:
                    case TaskPaneEnum.AxesScale:
                    case TaskPaneEnum.AxesTickankLabels:
                    case TaskPaneEnum.SeriesFormat:
                    case TaskPaneEnum.GridLines:
                    case TaskPaneEnum.Target:
                        taskPane = TaskPaneEnum.Format;
                        break;
                    case TaskPaneEnum.ChartLabels:
                    case TaskPaneEnum.Legend:
                    case TaskPaneEnum.Titles:
                    case TaskPaneEnum.TrendLines:
                    case TaskPaneEnum.DirectionalLines:
                        taskPane = TaskPaneEnum.Format;
                        break;
                    default:
                        if (taskPane == TaskPaneEnum.BarsWidth || taskPane == TaskPaneEnum.BarsGap)
                            taskPane = TaskPaneEnum.FormatBarsSeries;
                        break;
                }
                // With onlyIfVisible, a hidden host pane is left alone, so this becomes a refresh
                // of visible panes only, without stealing focus.
                if (onlyIfVisible == true && !this.TaskPaneIsVisible(taskPane))
                    return null;

                bool newPane = false;
                CustomTaskPane pane = null;
                string name = taskPane.ToString();
                if (!taskPanes.ContainsKey(name))
                {
                    // Create a new panel for the selected feature if not exist
                    pane = this.CreateTaskPane(taskPane);
                    if (pane != null)
                    {
                        taskPanes[name] = pane;
                        newPane = true;
                    }
                }
                else
                    pane = taskPanes[name];

                if (pane == null)
                    return null;

                // Set the Chart Policy for the selected pane
                IChartEditorTaskPaneControl taskpaneCtrl = pane.Control as IChartEditorTaskPaneControl;
                if (taskpaneCtrl != null)
                {
                    taskpaneCtrl.SetChartPolicy(Session.Chart, realTaskPane);
                    taskpaneCtrl.TaskPaneID = taskPane;
                }

                // Only a pane created by this call is moved. An existing floating pane keeps where
                // the user left it.
                if (newPane && pane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating)
                {
                    TaskPaneLocation location = GetLocation(taskPane);
                    this.MoveTaskPane(pane, location.Location);
                }

                pane.Visible = true;

                if (!onlyIfVisible)
                {
                    // DoEvents lets the pane appear before focus is set on its control.
                    System.Windows.Forms.Application.DoEvents();

                    //Set Focus
                    IChartEditorTaskPaneControlEx taskpaneCtrlEx = pane.Control as IChartEditorTaskPaneControlEx;
                    if (taskpaneCtrlEx != null)
                        taskpaneCtrlEx.SetFocus();
                }

                return pane.Control;
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("ShowTaskPane", ex);
                return null;
            }
        }

        /// <summary>
        /// True when the pane stored under this id is visible and its control reports the same
        /// TaskPaneID. Since ShowTaskPane stores host ids, this is meant for host ids such as
        /// Format.
        /// </summary>
        private bool TaskPaneIsVisible(TaskPaneEnum taskPaneID)
        {
            foreach (CustomTaskPane pane in CustomTaskPanes)
            {
                if (TaskPaneExistInPresentation(taskPaneID, pane))
                {
                    if (pane.Visible)
                    {
                        if (pane.Control is IChartEditorTaskPaneControl && (pane.Control as IChartEditorTaskPaneControl).TaskPaneID == taskPaneID)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reference comparison against the pane stored under the plain enum name. Suffixed keys
        /// are not looked up.
        /// </summary>
        private bool TaskPaneExistInPresentation(TaskPaneEnum taskPane, CustomTaskPane pane)
        {
            bool result;
            string key = taskPane.ToString();

            if (taskPanes.ContainsKey(key))
            {
                try
                {
                    result = taskPanes[key] == pane;
                }
                catch
                {
                    result = false;
                }
            }
            else
                return false;

            return result;
        }

        /// <summary>
        /// Pushes the current chart policy to every visible chart pane. A control whose
        /// SetChartPolicy returns false is hidden.
        /// </summary>
        public void UpdateTaskPanes()
        {
            foreach (KeyValuePair<string, CustomTaskPane> item in taskPanes)
            {
                CustomTaskPane pane = item.Value;
                if (pane.Visible)
                {
                    if (pane.Control is IChartEditorTaskPaneControl)
                    {
                        if (pane.Control is Wizard2004.TaskPane.Chart._Format)
                        {
                            Wizard2004.TaskPane.Chart._Format format = pane.Control as Wizard2004.TaskPane.Chart._Format;
                            // The first visible Format pane takes the changed color styles and
                            // clears the flag, so the update is applied once.
                            if (SessionUI.chartColorStylesChanged)
                            {
                                format.ChartColorStyles = SessionUI.chartColorStyles;
                                format.PaletteForDisplay = chartEditor.ChartForm.paletteForDisplay;
                                SessionUI.chartColorStylesChanged = false;
                            }
                        }

                        if (!(pane.Control as IChartEditorTaskPaneControl).SetChartPolicy(Session.ChartPolicy, TaskPaneEnum.None))
                            pane.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the control and task pane for Format, LabelManager or FormatBarsSeries, using
        /// GetLocation or a per-kind default that is also saved. Any other id leaves ctrl null and
        /// returns null. The pane is added to Excel's collection but not made visible.
        /// </summary>
        private CustomTaskPane CreateTaskPane(TaskPaneEnum taskPane)
        {
            TaskPaneLocation location = GetLocation(taskPane);
            CustomTaskPane panel = null;
            System.Windows.Forms.UserControl ctrl = null;
            string title = "";
            MsoCTPDockPositionRestrict restricPosition = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;

            switch (taskPane)
            {
                case TaskPaneEnum.Format:
                    {
                        title = WizardAddIn.Properties.Resources.label_wmf_FormatPriravio;
                        ctrl = new Wizard2004.TaskPane.Chart._Format();
                        (ctrl as Wizard2004.TaskPane.Chart._Format).ChartColorStyles = SessionUI.chartColorStyles;
                        (ctrl as Wizard2004.TaskPane.Chart._Format).PaletteForDisplay = chartEditor.ChartForm.paletteForDisplay;
                        // The default Format placement is docked right at the control's own size.
                        if (location == null)
                        {
                            location = new TaskPaneLocation();
                            location.TaskPaneID = taskPane;
                            location.Size = ctrl.Size;
                            location.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionRight;
                            taskPanesLocations.Add(taskPane, location);
                        }
                        restricPosition = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
                    }
                    break;
                case TaskPaneEnum.LabelManager:
                    {
                        title = WizardAddIn.Properties.Resources.label_wmf_openLabelManager.Replace("- ","-");
                        LabelManagerCtrl2 lbtMgr = new LabelManagerCtrl2();
                        lbtMgr.MoveToTaskPaneRequest += new EventHandler<MoveToTaskPaneRequestEventArgs>(MoveToTaskPaneRequest);
                        ctrl = lbtMgr;
                        ctrl.ApplyStyle();

                        if (location == null)
                        {
                            location = new TaskPaneLocation();
                            location.TaskPaneID = taskPane;
                            location.Size.Width = ctrl.Width;
                            Wizard2004.Win32.RECT wndRect = new Wizard2004.Win32.RECT();
                            Wizard2004.Win32.GetWindowRect(
                                (IntPtr)this.Application.Hwnd, out wndRect);

                            // The default label manager height is 80% of the Excel window's
                            // height, e.g. 1000 pixels give 800. It floats at offset (50,150).
                            int heightWindow = (int)((wndRect.bottom - wndRect.top) * 0.8);

                            location.Size.Height = heightWindow;
                            location.Location = new System.Drawing.Point(50, 150);
                            location.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionFloating;
                            taskPanesLocations.Add(taskPane, location);
                        }
                        restricPosition = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
                    }
                    break;
                case TaskPaneEnum.FormatBarsSeries:
                    {
                        if (Session.ChartPolicy is IFormatBars && Session.ChartPolicy is ISeriesChart)
                        {
                            title = WizardAddIn.Properties.Resources.Format_Bars_and_Series0;
                        }
                        else
                        {
                            title = WizardAddIn.Properties.Resources.Format_Series;
                        }
                        ctrl = new FormatBarsSeries();
                        if (location == null)
                        {
                            location = new TaskPaneLocation();
                            location.TaskPaneID = taskPane;
                            location.Size = ctrl.Size;
                            location.Location = new System.Drawing.Point(50, 150);
                            taskPanesLocations.Add(taskPane, location);
                        }

                        // The bars and series pane is forced to float even when a saved placement
                        // said docked. NoChange then stops the user from docking it.
                        location.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionFloating;
                        restricPosition = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;
                    }
                    break;
            }

            if (ctrl != null)
            {
                if (ctrl != null)
                {
                    // Chart pane controls ask this class to open, run commands, close, and move
                    // focus through these events.
                    if (ctrl is IChartEditorTaskPaneControl)
                    {
                    (ctrl as IChartEditorTaskPaneControl).OpenTaskPaneRequest += new EventHandler<OpenTaskPaneRequestEventArgs>(MainAddIn_OpenTaskPaneRequest);
                        (ctrl as IChartEditorTaskPaneControl).CommandRequest += new EventHandler<CommandRequestEventArgs>(MainAddIn_CommandRequest);
                        (ctrl as IChartEditorTaskPaneControl).CloseTaskPaneRequest += new EventHandler<EventArgs>(MainAddIn_CloseTaskPaneRequest);
                        IChartEditorTaskPaneControlEx ex = ctrl as IChartEditorTaskPaneControlEx;
                        if (ex != null)
                            ex.MoveToTaskPaneRequest += new EventHandler<MoveToTaskPaneRequestEventArgs>(MoveToTaskPaneRequest);
                    }
                    // Excel may open the new pane with its own default dock. It is changed only
                    // when it differs from the placement.
                    panel = CustomTaskPanes.Add(ctrl, title);
                    panel.VisibleChanged += new EventHandler(pane_VisibleChanged);
                    MsoCTPDockPosition pos = (MsoCTPDockPosition)location.DockPosition;
                    if (panel.DockPosition != pos)
                        panel.DockPosition = pos;
                    panel.DockPositionRestrict = restricPosition;
                    // Size is applied only to floating panes. Docked ones are sized by Excel.
                    if (pos == MsoCTPDockPosition.msoCTPDockPositionFloating)
                    {
                        panel.Height = location.Size.Height;
                        panel.Width = location.Size.Width;
                    }
                }
            }
            return panel;
        }

        /// <summary>
        /// Looks up a pane under its plain name first, then under the name plus "_" and the Excel
        /// window handle. Only a visible pane is returned, otherwise null.
        /// </summary>
        private CustomTaskPane GetPane(string name)
        {
            // Panes are looked up under the plain enum name first, then under the name suffixed
            // with the Excel window handle; only visible ones are returned.
            if (!taskPanes.ContainsKey(name))
                name = name + "_" + apEx.Hwnd.ToString();
            if (taskPanes.ContainsKey(name))
            {
                CustomTaskPane cpt = taskPanes[name];
                if (cpt.Visible)
                    return cpt;
            }
            return null;
        }

        /// <summary>
        /// Gives the sender its place in the focus order: chart form 0, Format 1, data editor 2,
        /// label manager 3, bars and series 4. An unknown sender counts as 0.
        /// </summary>
        private void MoveToTaskPaneRequest(object sender, MoveToTaskPaneRequestEventArgs e)
        {
            int operatorTaskPanel = 0;
            if (sender is IChartForm)
                operatorTaskPanel = 0;
            else if (sender is _Format)
                operatorTaskPanel = 1;
            else if (sender is LabelManagerCtrl2)
                operatorTaskPanel = 3;
            else if (sender is FormatBarsSeries)
                operatorTaskPanel = 4;

            if (e.Next)
                MoveToNextPanel(operatorTaskPanel);
            else
                MoveToPrevPanel(operatorTaskPanel);
        }

        /// <summary>
        /// Focuses the first visible pane after afterPos in that order. With none left, focus
        /// returns to the chart form, so the cycle wraps. E.g. from Format (1) it tries the data
        /// editor, then the label manager, then bars and series; from 4 it goes straight to the
        /// chart form.
        /// </summary>
        private void MoveToNextPanel(int afterPos)
        {
            CustomTaskPane next = null;

            if (afterPos < 1)
                next = GetPane("Format");
            if (afterPos < 2)
            {
                if (next == null)
                    if (this.dataEditorPane != null && this.dataEditorPane.Visible)
                        next = this.dataEditorPane;
            }
            if (afterPos < 3)
            {
                if (next == null)
                    next = GetPane("LabelManager");
            }
            if (afterPos < 4)
            {
                if (next == null)
                    next = GetPane("FormatBarsSeries");
            }
            if (next != null)
            {
                // Focus alone is not enough for controls that implement SetFocus, so both are
                // called.
                next.Control.Focus();
                IChartEditorTaskPaneControlEx ex = next.Control as IChartEditorTaskPaneControlEx;
                if (ex != null)
                    ex.SetFocus();
            }
            else
                chartEditor.ChartForm.Activate();
        }

        /// <summary>
        /// Same walk in reverse order. Positions 1 to 4 are mirrored by 5 - afterPos so the same
        /// "less than" tests can be used. E.g. the label manager (3) becomes 2, which skips bars
        /// and series and the label manager and tries the data editor, then Format.
        /// </summary>
        private void MoveToPrevPanel(int afterPos)
        {
            CustomTaskPane previous = null;
            if (afterPos > 0)
                afterPos = 5 - afterPos;

            if (afterPos < 1)
            {
                if (previous == null)
                    previous = GetPane("FormatBarsSeries");
            }
            if (afterPos < 2)
            {
                if (previous == null)
                    previous = GetPane("LabelManager");
            }
            if (afterPos < 3)
            {
                if (previous == null)
                    if (this.dataEditorPane != null && this.dataEditorPane.Visible)
                        previous = this.dataEditorPane;
            }
            if (afterPos < 4)
            {
                if (previous == null)
                    previous = GetPane("Format");
            }

            if (previous != null)
            {
                previous.Control.Focus();
                IChartEditorTaskPaneControlEx ex = previous.Control as IChartEditorTaskPaneControlEx;
                if (ex != null)
                    ex.SetFocus();
            }
            else
                chartEditor.ChartForm.Activate();
        }

        /// <summary>
        /// Whenever a tracked pane is hidden, focus goes back to the chart form if one exists.
        /// </summary>
        void pane_VisibleChanged(object sender, EventArgs e)
        {
            if (sender is CustomTaskPane)
            {
                if (!(sender as CustomTaskPane).Visible)
                {
                    if (chartEditor.ChartForm != null)
                        chartEditor.ChartForm.SetFocus();
                }
            }
        }
        #endregion
    }

}
