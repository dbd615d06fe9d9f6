/*
 * Manages the chart editor's Office custom task panes: it creates, caches, shows, positions and
 * closes them, moves keyboard focus between them, and saves or loads their layout as XML. Panes
 * are cached in taskPanes under a key made of the pane id, "_" and an Excel window handle, so each
 * Excel window has its own set. Placements are kept in taskPanesLocations, keyed by TaskPaneEnum.
 * LoadLayoutM6 fills taskPanesLocations and SaveLayoutM6 writes it back. ShowTaskPane maps a
 * requested id to its host pane, then creates the pane through CreateTaskPane or reuses the cached
 * one, and passes the current chart policy to the pane's control. Saved floating positions are
 * offsets from the top-left corner of Excel's main window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;
using WizardAddin.ShapesInfo;
using SYROREL.ProOffice.Excel;
using SYROREL.Commons;
using SYROREL.Utils.Debugging;

using Wizard2004;
using Wizard2004.TaskPane.Chart;
using Wizard2004.TaskPane.Data;
using Wizard2004.TaskPane.LabelsManager;
using Wizard2004.TaskPane.Annotations;
using System.Runtime.InteropServices;
using SYROREL.ProOffice.Excel.Dashboard;
using Wizard2004.TaskPane.BarsSeries;
using System.Linq.Expressions;
using System.Globalization;

using Point = System.Drawing.Point;
using CustomTaskPane = Microsoft.Office.Tools.CustomTaskPane;

namespace WizardAddin {
    public sealed partial class MainExcelAddIn 
    {

        #region Public methods

        /// <summary>
        /// The DataEditor id always gets a new floating 730x300 placement and never reads saved
        /// data. Any other id is looked up in taskPanesLocations, and only when the chart editor
        /// form exists. A floating entry is also checked against the connected screens. A null
        /// result means there is no usable placement, and CreateTaskPane then builds a default one.
        /// </summary>
        private TaskPaneLocation GetLocation(TaskPaneEnum id) {

            if (id == TaskPaneEnum.DataEditor) {
                TaskPaneLocation loc = new TaskPaneLocation();

                loc.TaskPaneID = TaskPaneEnum.DataEditor;
                loc.Size.Width = 730;
                loc.Size.Height = 300;
                // The pane's top is 10 below the application's top, and its right edge lines up
                // with the application's right edge. For example, Left 0 and Width 1280 give left
                // = 1280 - 730 = 550.
                int top = (int)Globals.MainExcelAddIn.Application.Top + 10;
                int left = (int)Globals.MainExcelAddIn.Application.Left + (int)Globals.MainExcelAddIn.Application.Width - loc.Size.Width;
                loc.Location = new Point(left, top);
                loc.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionFloating;

                return loc;
            } 
            
            // Saved placements are used only once the chart editor form exists; until then every
            // id except DataEditor gets null.
            if (chartEditor.ChartForm != null &&
                taskPanesLocations != null && taskPanesLocations.ContainsKey(id)) {

                TaskPaneLocation pos = taskPanesLocations[id];
                if (pos.DockPosition == (int)MsoCTPDockPosition.msoCTPDockPositionFloating) {

                    // create coords which is located in editor window
                    Win32.RECT lprect;
                    // The stored offset is added to the Excel main window's rectangle to get
                    // screen coordinates for the visibility test.
                    Win32.GetWindowRect((System.IntPtr)Application.Hwnd, out lprect);
                    // Two test pairs are built on the pane's top edge: the top-left corner with a
                    // point 20 right and 10 down, and the top-right corner with a point 40 left
                    // and 10 down. Point is a value type, so pox2 and pox4 keep the unshifted
                    // corners. With the window at (100,50), offset (30,40) and width 200:
                    // pox2=(130,90), pox1=(150,100), pox4=(330,90), pox3=(290,100).
                    Point pox1 = new Point(lprect.left + pos.Location.X, lprect.top + pos.Location.Y);
                    Point pox2 = pox1;
                    pox1.Offset(20, 10);
                    Point pox3 = new Point(lprect.left + pos.Location.X + pos.Size.Width, lprect.top + pos.Location.Y);
                    Point pox4 = pox3;
                    pox3.Offset(-40, 10);

                    // The placement is kept if any single screen contains both points of either
                    // pair, so a pane whose left or right top corner is still on a monitor keeps
                    // its position.
                    foreach (Screen scr in Screen.AllScreens) {
                        if (scr.Bounds.Contains(pox1) && scr.Bounds.Contains(pox2) ||
                            scr.Bounds.Contains(pox3) && scr.Bounds.Contains(pox4)) {
                            return pos;
                        }
                    }

                    // monitor remove desktop, which this layout was created

                    // cancel bad position
                    if (taskPanesLocations.ContainsKey(id)) {
                        // When no screen holds the pane, the entry is dropped so the next
                        // SaveLayoutM6 does not write the off-screen position. Returning null
                        // makes CreateTaskPane build a default placement.
                        taskPanesLocations.Remove(id);
                    }
                    return null;
                } else {
                    // Docked placements are returned without a screen check.
                    return pos;
                }
            }
            return null;
        }

        internal void ShowHideDataEditor(bool show) {
            if (dataEditorPane != null) {
                dataEditorPane.Visible = show;
            }
            // DoEvents processes pending window messages, so the visibility change takes effect
            // before the caller continues.
            System.Windows.Forms.Application.DoEvents();
        }

        private IntPtr FindTaskPaneWindow(string taskPaneTitle) {
            IntPtr hwnd = IntPtr.Zero;
            // The window is searched by class "MsoCommandBar" and the pane's title; MoveTaskPane
            // uses this handle to move a floating pane.
            hwnd = Win32.FindWindow("MsoCommandBar", taskPaneTitle);
            return hwnd;
        }

        /// <summary>
        /// Takes the given rectangle less a 30-pixel margin as the available area and scales it by
        /// the DataEditorSize fractions from settings. Results under 250 are raised to 250, and the
        /// maximum caps the value only after it was raised to that minimum. Example: width 1000
        /// with fraction 0.2 gives max 970 and w 194, which becomes 250. Width 200 gives max 170, w
        /// becomes 250 and is then cut to 170.
        /// </summary>
        public Size GetEditorSize(Win32.RECT lprect) {
            int otstup = 30;
            int minHeight = 250;
            int minWidth = 250;

            int maxWidth = lprect.right - lprect.left - otstup;
            int maxHeight = lprect.bottom - lprect.top - otstup;

            SizeF sizef = Settings.Current.DataEditorSize;
            int w = (int)(maxWidth * sizef.Width);
            if (w < minWidth) {
                w = minWidth;
                if (w > maxWidth) {
                    w = maxWidth;
                }
            }
            int h = (int)(maxHeight * sizef.Height);
            if (h < minHeight) {
                h = minHeight;
                if (h > maxHeight) {
                    h = maxHeight;
                }
            }

            return new Size(w, h);
        }

        /// <param name="pos">Top Left Corner position in main window coords </param>
        private void MoveTaskPane(CustomTaskPane panel, Point pos) {

            // size is set only when the pane was hidden, so that its original size can be restored
            // after the move.
            System.Nullable<Size> size = null;

            // A hidden pane is made visible at zero size before its window is looked up by title.
            // DoEvents lets the show be processed first, and the original size is put back after
            // the move.
            if (!panel.Visible) {

                size = new Size(panel.Width, panel.Height);
                panel.Height = 0;
                panel.Width = 0;
                panel.Visible = true;
                System.Windows.Forms.Application.DoEvents();
            }
            string name = panel.Title;

            IntPtr hwnd = FindTaskPaneWindow(name);
            Win32.RECT rect;
            Win32.GetWindowRect(hwnd, out rect);
            Microsoft.Office.Interop.Excel.Application app = Globals.MainExcelAddIn.Application;
            Win32.RECT lprect = new Win32.RECT();
            Win32.GetWindowRect((System.IntPtr)app.Hwnd, out lprect);

            // The window is given the width and height of the command bar that has the pane's
            // title. It is placed at pos, an offset from the Excel main window's top-left corner.
            Microsoft.Office.Core.CommandBar bar = app.CommandBars[name];

            int w = bar.Width;
            int h = bar.Height;

            Win32.MoveWindow(hwnd, lprect.left + pos.X, lprect.top + pos.Y,
                w, h, true);

            if (size.HasValue) {
                panel.Height = size.Value.Height;
                panel.Width = size.Value.Width;
            }

            Win32.GetWindowRect(hwnd, out rect);
        }

        /// <summary>
        /// The close button only hides the data editor pane and does not remove it; any exception
        /// is swallowed.
        /// </summary>
        private void sheetControl_CloseClicked(object sender, EventArgs e) {
            try {
                if (dataEditorPane != null) {
                    dataEditorPane.Visible = false;
                }
            } catch {
            }
        }

        /// <summary>
        /// Closes the data editor pane.
        /// </summary>
        public void CloseDataEditorPane() {
            // The order matters. First the window subclass is cancelled. Next the location is
            // saved while the pane still exists, then the pane is removed and the session
            // spreadsheet is disposed. The finally block clears dataEditorPane even if one of
            // these steps throws.
            try {
                if (dataEditorPane != null) {
                    // Passing IntPtr.Zero restores any previously replaced window procedure and
                    // subclasses nothing new.
                    this.SubclassTaskPaneWindowClass(System.IntPtr.Zero);
                    SaveLocation(TaskPaneEnum.DataEditor, dataEditorPane);
                    CustomTaskPanes.Remove(dataEditorPane);
                    if (Session.SpreadSheet != null) {
                        ((IDisposable)Session.SpreadSheet).Dispose();
                        Session.SpreadSheet = null;
                    }
                }
            } catch {
            } finally {
                dataEditorPane = null;
            }
        }

        public void CloseLabelManagerPane() {
            try {
                // The key has the same form ShowTaskPane uses, for example "LabelManager_"
                // followed by the apEx window handle. Only the current window's label manager is
                // closed.
                string key = TaskPaneEnum.LabelManager.ToString();
                key += "_" + apEx.Hwnd.ToString();
                if (taskPanes.ContainsKey(key)) {
                    CustomTaskPane pane = taskPanes[key];
                    SaveLocation(TaskPaneEnum.LabelManager, pane);
                    CustomTaskPanes.Remove(pane);
                    taskPanes.Remove(key);
                }
            } catch {
            }
        }

        /// <summary>
        /// The Format pane is created here only if it has a saved docked placement and this window
        /// has no cached Format pane yet. The new pane is cached but not made visible here.
        /// </summary>
        public void CreateFormatPanel() {
            TaskPaneEnum id = TaskPaneEnum.Format;
            string key = TaskPaneEnum.Format.ToString();
            key += "_" + apEx.Hwnd.ToString();
            TaskPaneLocation loc = GetLocation(id);
            if ((loc != null) && (!taskPanes.ContainsKey(key)) && (loc.DockPosition != (int)MsoCTPDockPosition.msoCTPDockPositionFloating)) {
                CustomTaskPane pane = CreateTaskPane(id);
                if (pane != null) {
                    taskPanes[key] = pane;
                }
            }
        }

        /// <summary>
        /// Returns the pane's control, or null in these cases: there is no chart, the id is
        /// RefreshAll (panes are refreshed instead), onlyIfVisible is set and the host pane is not
        /// visible, creation failed, or an exception was thrown and logged.
        /// </summary>
        public Control ShowTaskPane(TaskPaneEnum taskPane, bool onlyIfVisible = false) {
            try {
                if (Session.Chart == null) {
                    return null;
                }
                if (taskPane == TaskPaneEnum.RefreshAll) {
                    UpdateTaskPanes();
                    return null;
                }
                // FormatPointBox falls back to FormatData when the current chart does not
                // implement IPointPolicy.
                if (taskPane == TaskPaneEnum.FormatPointBox) {
                    if (!(Session.Chart is IPointPolicy)) {
                        taskPane = TaskPaneEnum.FormatData;
                    }
                }

                // requestedTaskPane keeps the specific id so the control can open the matching
                // page, while taskPane becomes the pane that hosts it. For example, FormatAxis is
                // passed to SetChartPolicy, but the pane is cached under the Format key.
                TaskPaneEnum requestedTaskPane = taskPane;
                switch (taskPane) {
                    case TaskPaneEnum.FormatPoint:
                    case TaskPaneEnum.FormatPointLabels:
                    case TaskPaneEnum.FormatPointPie:
                    case TaskPaneEnum.FormatData:
                    case TaskPaneEnum.FormatAxis:
                    case TaskPaneEnum.FormatPointBox:
                    case TaskPaneEnum.FormatPointScatter:
                    case TaskPaneEnum.FormatPointPolar:
                    case TaskPaneEnum.FormatFunnel:
                        taskPane = TaskPaneEnum.Format; break;
                    default: break;
                }

                switch (taskPane) {
                    case TaskPaneEnum.AddEditOtherSeriesLabelsAndLegendItemsRequest:
                    case TaskPaneEnum.AddForecastToOtherSeriesRequest:
                        taskPane = TaskPaneEnum.LabelManager; break;
                    case TaskPaneEnum.AddEditAnnotations:
                    case TaskPaneEnum.AddEditDecorations:
                        taskPane = TaskPaneEnum.Annotations; break;
                    default: break;
                }

                // With onlyIfVisible, the call only refreshes a pane that is already showing, and
                // it skips DoEvents and focus.
                if (onlyIfVisible && !TaskPaneIsVisible(taskPane)) { 
                    return null;
                }

                bool newPanelLoaded = false;
                CustomTaskPane pane = null;
                string key = taskPane.ToString();

                // Adding the Excel window handle keeps the panes of separate Excel windows apart
                // in taskPanes.
                key += "_" + apEx.Hwnd.ToString();

                if (!taskPanes.ContainsKey(key)) {
                    pane = CreateTaskPane(taskPane);
                    if (pane != null) {
                        taskPanes[key] = pane;
                        newPanelLoaded = true;
                    }
                } else {
                    pane = taskPanes[key];
                }

                if (pane == null) {
                    return null;
                }

                // Display the panel and set it to its policy

                IChartEditorTaskPaneControl ctrl = pane.Control as IChartEditorTaskPaneControl;
                if (ctrl != null) {
                    ctrl.SetChartPolicy(Session.Chart, requestedTaskPane);
                    ctrl.TaskPaneID = taskPane;
                }

                // Only a newly created floating pane is moved to its saved location; a cached pane
                // keeps wherever the user left it.
                if (newPanelLoaded && pane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating) {
                    TaskPaneLocation loc = GetLocation(taskPane);
                    MoveTaskPane(pane, loc.Location);
                }
                pane.Visible = true;

                // DoEvents runs before SetFocus so that the pane shown just above can take focus.
                if (!onlyIfVisible) {
                    System.Windows.Forms.Application.DoEvents();

                    IChartEditorTaskPaneControlEx ctrlEx = pane.Control as IChartEditorTaskPaneControlEx;
                    if (ctrlEx != null) {
                        ctrlEx.SetFocus();
                    }
                }
                return pane.Control;

            } catch (Exception ex) {
                Logger.LogError("ShowTaskPane", ex);
            }

            return null;
        }

        /// <summary>
        /// Returns true only if a visible pane in CustomTaskPanes is the one cached for this window
        /// under the id, and its control reports the same TaskPaneID.
        /// </summary>
        private bool TaskPaneIsVisible(TaskPaneEnum taskPaneID) {
            foreach (CustomTaskPane tp in CustomTaskPanes) {
                if (TaskPaneExistInPresentation(taskPaneID, tp)
                    && tp.Visible && tp.Control is IChartEditorTaskPaneControl &&
                    (tp.Control as IChartEditorTaskPaneControl).TaskPaneID == taskPaneID) {
                    return true;
                }
            }
            return false;
        }

        private bool TaskPaneExistInPresentation(TaskPaneEnum taskPane, CustomTaskPane pane) {
            string key = taskPane.ToString();
            key += "_" + apEx.Hwnd.ToString();
            if (taskPanes.ContainsKey(key)) {
                try {
                    // The cached pane is compared with the given pane by reference.
                    return taskPanes[key] == pane;
                } catch {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Used by _Format task pane to update its display after a target change
        /// </summary>
        public void UpdateTaskPanes() {
            // All cached panes are visited, including those of other Excel windows. Each key is
            // split at its first "_" into the id and the window handle, so "Format_1234" gives key
            // "Format" and excelHwnd "1234". A key with no "_", or with "_" at position 0, keeps
            // an empty handle and is treated as belonging to this window.
            foreach (KeyValuePair<string, CustomTaskPane> kp in taskPanes) {

                string key = kp.Key;
                string excelHwnd = "";
                string thisHwnd = Application.Hwnd.ToString();

                if (key.IndexOf("_") > 0) {
                    excelHwnd = key.Substring(key.IndexOf("_") + 1);
                    key = key.Substring(0, key.IndexOf("_"));
                }

                if ((excelHwnd == "") || (thisHwnd == "") || (thisHwnd == excelHwnd)) {
                    CustomTaskPane pane = kp.Value;
                    if (pane.Visible && (pane.Control is IChartEditorTaskPaneControl)) {

                        if (pane.Control is _Format) {
                            _Format FormatPane = pane.Control as _Format;
                            // The flag is cleared after the first visible Format pane takes the
                            // new color styles and palette, so the update is applied only once for
                            // each change.
                            if (SessionUI.chartColorStylesChanged == true) {
                                FormatPane.ChartColorStyles = SessionUI.chartColorStyles;
                                FormatPane.PaletteForDisplay = this.chartEditor.ChartForm.paletteForDisplay;
                                SessionUI.chartColorStylesChanged = false;
                            }
                        }

                        // A control that returns false for the current policy is hidden.
                        if (!(pane.Control as IChartEditorTaskPaneControl).SetChartPolicy(Session.ChartPolicy,
                                                                                TaskPaneEnum.RefreshAll)) {
                            pane.Visible = false;
                        }
                    }
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds a control only for Format, LabelManager and FormatBarsSeries; any other id leaves
        /// ctrl null and returns null. If no placement is found, a default one is created and added
        /// to taskPanesLocations, so SaveLayoutM6 will save it. After that the control's events are
        /// wired, the pane is added to CustomTaskPanes, and its dock position, dock restriction and
        /// floating size are set.
        /// </summary>
        private CustomTaskPane CreateTaskPane(TaskPaneEnum taskPane) {

            TaskPaneLocation pane = GetLocation(taskPane);

            CustomTaskPane ctp = null;
            UserControl ctrl = null;
            string title = "";

            MsoCTPDockPositionRestrict dockPosRestrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;

            switch (taskPane) {
                case TaskPaneEnum.Format:
                    title = WizardAddIn.Properties.Resources.label_wmf_FormatPriravio;
                    ctrl = new _Format();
                    ((_Format)ctrl).ChartColorStyles = Wizard2004.SessionUI.chartColorStyles;
                    ((_Format)ctrl).PaletteForDisplay = this.chartEditor.ChartForm.paletteForDisplay;
                    // The default Format placement is docked on the right and uses the control's
                    // own size.
                    if (pane == null) {
                        pane = new TaskPaneLocation();
                        pane.TaskPaneID = taskPane;
                        pane.Size = ctrl.Size;
                        pane.DockPosition = (int)Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionRight;
                        taskPanesLocations.Add(taskPane, pane);
                    }
                    dockPosRestrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
                    break;
                case TaskPaneEnum.LabelManager:
                    title = WizardAddIn.Properties.Resources.label_wmf_openLabelManager.Replace("- ", "-");
                    
                    var LabelManagerCtrl = new LabelManagerCtrl2();
                    LabelManagerCtrl.MoveToTaskPaneRequest += new EventHandler<MoveToTaskPaneRequestEventArgs>(MoveToTaskPaneRequest);
                    ctrl = LabelManagerCtrl;                 
                    
                    DevExExtender.ApplyStyle(ctrl);
                    if (pane == null) {
                        pane = new TaskPaneLocation();
                        pane.TaskPaneID = taskPane;
                        pane.Size.Width = ctrl.Width;
                        
                        Win32.RECT lprect;
                        Win32.GetWindowRect((System.IntPtr)Application.Hwnd, out lprect);
                        // The default label manager height is 80% of the Excel main window's
                        // height; for example, a 1000-pixel window gives 800. The location
                        // (50,100) is stored along with the left-docked position.
                        int h = (int)((lprect.bottom - lprect.top)*0.8);
                        
                        pane.Size.Height = h;
                        pane.Location = new Point(50, 100);
                        pane.DockPosition = (int)MsoCTPDockPosition.msoCTPDockPositionLeft;
                        taskPanesLocations.Add(taskPane, pane);
                    }
                    dockPosRestrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoHorizontal;
                    
                    break;
          
                case TaskPaneEnum.FormatBarsSeries:
                    // The "bars and series" title is used only when the policy implements both
                    // IFormatBars and ISeriesChart; otherwise the plain series title is used.
                    if ((Session.ChartPolicy is IFormatBars) && (Session.ChartPolicy is ISeriesChart)) {
                        title = WizardAddIn.Properties.Resources.Format_Bars_and_Series0;
                    } else {
                        title = WizardAddIn.Properties.Resources.Format_Series;
                    }
                    ctrl = new FormatBarsSeries();
                    if (pane == null) {
                        pane = new TaskPaneLocation();
                        pane.TaskPaneID = taskPane;
                        pane.Size = ctrl.Size;
                        pane.Location = new Point(50, 150);
                        taskPanesLocations.Add(taskPane, pane);
                    }
                    // FormatBarsSeries is always floating, whatever dock position was saved, and
                    // the NoChange restriction keeps the user from docking it.
                    pane.DockPosition = (int)Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionFloating;
                    dockPosRestrict = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;

                    break;
            }

            if (ctrl != null) {
                if (ctrl != null) {
                    // Open, command, close and move requests raised by the control are routed back
                    // to this add-in's handlers.
                    IChartEditorTaskPaneControl ctp2007 = ctrl as IChartEditorTaskPaneControl;
                    if (ctp2007 != null) {
                        ctp2007.OpenTaskPaneRequest += new EventHandler<OpenTaskPaneRequestEventArgs>(MainAddIn_OpenTaskPaneRequest);
                        ctp2007.CommandRequest += new EventHandler<CommandRequestEventArgs>(MainAddIn_CommandRequest);
                        ctp2007.CloseTaskPaneRequest += new EventHandler<EventArgs>(MainAddIn_CloseTaskPaneRequest);

                        IChartEditorTaskPaneControlEx ctp2007Ex = ctp2007 as IChartEditorTaskPaneControlEx;
                        if (ctp2007Ex != null) {
                            ctp2007Ex.MoveToTaskPaneRequest += MoveToTaskPaneRequest;
                        }
                    }
                }

                ctp = this.CustomTaskPanes.Add(ctrl, title);
                // Hiding any pane created here sends focus back to the chart form through
                // pane_VisibleChanged.
                ctp.VisibleChanged += new EventHandler(pane_VisibleChanged);

                MsoCTPDockPosition dockPos = (MsoCTPDockPosition)pane.DockPosition;
                // The dock position is set only when it differs from the pane's current value.
                if (ctp.DockPosition != dockPos) {
                    ctp.DockPosition = dockPos;
                }

                ctp.DockPositionRestrict = dockPosRestrict; 

                // Height and width are applied only to floating panes; docked panes are not
                // resized here.
                if (dockPos == MsoCTPDockPosition.msoCTPDockPositionFloating) {
                    ctp.Height = pane.Size.Height;
                    ctp.Width = pane.Size.Width;
                }
            }

            return ctp;
        }

        /// <summary>
        /// Searches for a pane with the name as provided.  The handle of the Excel window is
        /// appended to the name to build the key of the pane.  If the panel found is not visible,
        /// null is returned.
        /// </summary>
        /// <param name="name">The name of the pane being searched for</param>
        /// <returns></returns>
        private CustomTaskPane GetPane(string name) {

            name = name + "_" + apEx.Hwnd.ToString();
            if (taskPanes.ContainsKey( name ) ) {
                CustomTaskPane pane = taskPanes[name];
                // Hidden panes count as absent, so the focus navigation below skips them.
                if (pane.Visible) {
                    return pane;
                }
            }
            return null;
        }
        #endregion

        #region IMainAddIn Members
        /// <summary>
        /// Maps the sender to a slot: 0 for the chart form, 1 for Format, 3 for LabelManager and 4
        /// for FormatBarsSeries. An unknown sender stays at 0. Slot 2 belongs to the data editor,
        /// which MoveToNextPanel and MoveToPrevPanel check directly.
        /// </summary>
        private void MoveToTaskPaneRequest(object sender, MoveToTaskPaneRequestEventArgs e) {

            int pos = 0;
            if (sender is IChartForm) {                        // current pane is sheet data
                pos = 0;
            } else if (sender is _Format) {                   // current pane is Format task pane
                pos = 1;
            } else if (sender is LabelManagerCtrl2) {      // current pane is LabelManager task pane
                pos = 3;
            } else if (sender is FormatBarsSeries) {           // current pane is FormatBarsSeries task pane
                pos = 4;
            }

            if (e.Next) {
                MoveToNextPanel(pos);
            } else {
                MoveToPrevPanel(pos);
            }
        }

        /// <summary>
        /// Checks Format (1), the data editor (2), LabelManager (3) and FormatBarsSeries (4) in
        /// that order, and takes the first visible pane whose slot is above afterPos. For example,
        /// from Format (1) it tries the data editor, then LabelManager. If none qualifies, the
        /// chart form is activated, which wraps the cycle.
        /// </summary>
        private void MoveToNextPanel(int afterPos) {

            CustomTaskPane pane = null;

            if (afterPos < 1) {
                pane = GetPane("Format");
            }

            if (afterPos < 2 && pane == null && dataEditorPane != null && dataEditorPane.Visible) {
                pane = dataEditorPane;
            }

            if (afterPos < 3 && pane == null) {
                pane = GetPane("LabelManager");
            }

            if (afterPos < 4 && pane == null) {
                pane = GetPane("FormatBarsSeries");
            }

            if (pane != null) {
                pane.Control.Focus();
                IChartEditorTaskPaneControlEx ctrl = pane.Control as IChartEditorTaskPaneControlEx;
                if (ctrl != null) {
                    ctrl.SetFocus();
                }
            } else {
                chartEditor.ChartForm.Activate();
            }
        }

        private void MoveToPrevPanel(int afterPos) {

            CustomTaskPane pane = null;
            if (afterPos > 0) {
                // Mirrors the slot so that the same "less than" tests run the list in reverse.
                // From LabelManager, 3 becomes 2, so only the data editor and then Format are
                // tried. From Format, 1 becomes 4, nothing is tried and the chart form is
                // activated. From the chart form, 0 stays 0 and all four panes are tried, starting
                // with FormatBarsSeries.
                afterPos = 5 - afterPos;
            }

            if (afterPos < 1 && pane == null) {
                pane = GetPane("FormatBarsSeries");
            }

            if (afterPos < 2 && pane == null) {
                pane = GetPane("LabelManager");
            }

            if (afterPos < 3 && pane == null && dataEditorPane != null && dataEditorPane.Visible) {
                pane = dataEditorPane;
            }

            if (afterPos < 4 && pane == null) {
                pane = GetPane("Format");
            }

            if (pane != null) {
                pane.Control.Focus();
                IChartEditorTaskPaneControlEx ctrl = pane.Control as IChartEditorTaskPaneControlEx;
                if (ctrl != null) {
                    ctrl.SetFocus();
                }
            } else {
                chartEditor.ChartForm.Activate();
            }
        }

        void pane_VisibleChanged(object sender, EventArgs e) {
            // When any pane created by CreateTaskPane is hidden, keyboard focus goes back to the
            // chart editor form if it exists.
            if (sender is CustomTaskPane && !(sender as CustomTaskPane).Visible &&
                chartEditor.ChartForm != null) {
                chartEditor.ChartForm.SetFocus();
            }
        }

        private void MainAddIn_CloseTaskPaneRequest(object sender, EventArgs e) {
            // The pane is found by the control that raised the request. Its cache entry is removed
            // under the control's TaskPaneID for the current window, and then the pane is removed.
            // No location is saved on this path.
            CustomTaskPane pane = CustomTaskPanes.Where(p => p.Control == sender).FirstOrDefault();
            if (pane != null) {
                IChartEditorTaskPaneControl ctrl = pane.Control as IChartEditorTaskPaneControl;
                if (ctrl != null) {
                    string key = (ctrl as IChartEditorTaskPaneControl).TaskPaneID.ToString();
                    key += "_" + apEx.Hwnd.ToString();
                    if (taskPanes.ContainsKey(key)) {
                        taskPanes.Remove(key);
                    }
                }
                CustomTaskPanes.Remove(pane);
            }
        }

        private void MainAddIn_OpenTaskPaneRequest(object sender, OpenTaskPaneRequestEventArgs e) {
            // Open requests go through ShowTaskPane, so the same id mapping and creation rules
            // apply.
            ShowTaskPane(e.TaskPane);
        }

        private void MainAddIn_CommandRequest(object sender, CommandRequestEventArgs e) {
            // The command is always forwarded as a string. A string command that contains '%' also
            // refreshes the chart editor's colors.
            chartEditor.ChartForm.PriravioChartRibbonCommands(e.Command.ToString(), true);
            if ((e.Command is string) && (e.Command.ToString().Contains('%'))) {
                chartEditor.UpdatePriravioColors();
            }
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// Replaces the window procedure of hWnd with PriravioTaskPaneclassWndProc and keeps the
        /// previous one in oldTaskPaneWndProc. Only one window is subclassed at a time, and an
        /// earlier one is restored first. The delegate is held in newTaskPaneClassWndProc so the
        /// garbage collector does not collect it while native code still calls it.
        /// </summary>
        public void SubclassTaskPaneWindowClass(IntPtr hWnd) {

            // quit if already subclassed
            if (SubclassedTaskPaneClassHwnd == hWnd)
                return;

            // Cancel subclass before new subclass creation
            if (oldTaskPaneWndProc != IntPtr.Zero) {
                Win32.SetWindowLongPtr(SubclassedTaskPaneClassHwnd, Win32.GWL_WNDPROC, oldTaskPaneWndProc);
                oldTaskPaneWndProc = IntPtr.Zero;
                SubclassedTaskPaneClassHwnd = IntPtr.Zero;
            }

            if (hWnd != IntPtr.Zero) {
                // Subclass for Excel window, created by task panels adding by VSTO
                newTaskPaneClassWndProc = new Win32.Win32WndProc(this.PriravioTaskPaneclassWndProc);
                oldTaskPaneWndProc = Win32.SetWindowLongPtr(hWnd, Win32.GWL_WNDPROC, newTaskPaneClassWndProc);
                SubclassedTaskPaneClassHwnd = hWnd;
            }
        }

        /// <summary>
        /// Every message is passed unchanged to the saved original procedure, so this relies on
        /// oldTaskPaneWndProc having been set by SubclassTaskPaneWindowClass.
        /// </summary>
        private int PriravioTaskPaneclassWndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam) {
            
            // pass messages for Excel
            return Win32.CallWindowProc(this.oldTaskPaneWndProc, hWnd, Msg, wParam, lParam);
        }
        #endregion

        /// <summary>
        /// Writes nothing when there is no chart view. The output is a Layout element with
        /// ShowMargins and ShowLinksConnector attributes, holding a Windows element with every
        /// placement in taskPanesLocations, followed by the two color MRU sections. Errors are
        /// logged, and the finally block flushes and closes the writer in every case.
        /// </summary>
        public void SaveLayoutM6() {

            string filename = Settings.Current.MGFiles.LayoutExcelFileNameM6;
            XmlTextWriter xmlWriter = null;

            try {
                if (SessionUI.ChartView == null) {
                    return;
                }

                xmlWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                xmlWriter.Formatting = System.Xml.Formatting.Indented;
                xmlWriter.WriteStartElement("Layout");
                xmlWriter.WriteAttributeString("ShowMargins", (SessionUI.ChartView?.ResizeMode ?? SessionUI.ResizeMode).ToString());

                xmlWriter.WriteAttributeString("ShowLinksConnector", SessionUI.ShowManualLinkConnectors.ToString());
                xmlWriter.WriteStartElement("Windows");
                foreach (TaskPaneLocation pane in taskPanesLocations.Values) {
                    pane.ToXML(xmlWriter);
                }
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("CustomColorsMRU");
                CustomColorsMRUToXML(xmlWriter);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("ColorsPatternsMRU");
                ColorsPatternsMRUToXML(xmlWriter);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();

            } catch (Exception ex) {
                Logger.LogError("SaveLayout", ex);
            } finally {
                if (xmlWriter != null) {
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }
        }

        /// <summary>
        /// ResizeMode is first set from settings so that it has a value even when no layout file
        /// exists. DTD processing is ignored and no resolver is set, so external resources are not
        /// fetched while reading.
        /// </summary>
        public void LoadLayoutM6() {

            string filename = Settings.Current.MGFiles.LayoutExcelFileNameM6;
            SessionUI.ResizeMode = Settings.Current.ShowMargins;

            try {
                if (!File.Exists(filename)) {
                    return;
                }

                XPathDocument doc;
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(filename, readerSettings)) {
                    doc = new XPathDocument(reader);
                }
                XPathNavigator nav = doc.CreateNavigator();
                XPathNodeIterator iter = nav.Select("Layout");
                if (iter.MoveNext()) {
                    SessionUI.ResizeMode = iter.Current.Get<bool>("ShowMargins", Settings.Current.ShowMargins);
                    SessionUI.ShowManualLinkConnectors = iter.Current.Get<bool>("ShowLinksConnector", true);
                } 

                // Both margin menu items are updated even when the file has no Layout element.
                ToolBarManager.SetToolChecked("menuMargins", SessionUI.ResizeMode);
                ToolBarManager.SetToolChecked("menuMargins2", SessionUI.ResizeMode);

                iter = nav.Select("Layout/Windows/TaskPane");

                while (iter.MoveNext()) {
                    TaskPaneLocation pane = TaskPaneLocation.FromXML(iter.Current);
                    // If an id appears more than once, the first entry is used, and placements
                    // already in taskPanesLocations are kept.
                    if (pane != null && !taskPanesLocations.ContainsKey(pane.TaskPaneID)) {
                        taskPanesLocations.Add(pane.TaskPaneID, pane);
                    }
                }

                iter = nav.Select("Layout/CustomColorsMRU/Color");
                // The recent custom colors are cleared only when the file has at least one Color
                // entry, so a missing section keeps the current list.
                if (iter.Count > 0) {
                    ColorOptions.RecentCustomColors.Clear();
                    while (iter.MoveNext()) {
                        string colorStr = iter.Current.GetAttribute("aRGB", string.Empty);
                        int colorInt = 0;
                        try {
                            // aRGB is parsed as hex, and text that cannot be parsed gives 0. Eight
                            // digits can set the sign bit, so "FF0000FF" parses to -16776961.
                            colorInt = int.Parse(colorStr, System.Globalization.NumberStyles.AllowHexSpecifier);
                        } catch {
                            colorInt = 0;
                        }
                        colorStr = iter.Current.GetAttribute("Intensity", string.Empty);
                        ColorIntensityEnum intensity = ColorIntensityEnum.NotApplicable;
                        try {
                            // An Intensity value that is missing or unknown leaves NotApplicable.
                            intensity = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), colorStr);
                        } catch {
                        }

                        WizColor color = new WizColor(colorInt);
                        color.Intensity = intensity;
                        color.Name = WizColor.GetCustomColorName(color);
                        ColorOptions.RecentCustomColors.Add(color);
                    }
                }
                ColorOptions.InitCustomColorsList();

                // Each Button sets the MRU entry for its ID. The Pattern attribute is tried first,
                // then Color, then aRGB. "Auto" stores null, numbers are display orders resolved
                // to names, and an aRGB value is stored under its generated custom color name.
                iter = nav.Select("Layout/ColorsPatternsMRU/Button");
                while (iter.MoveNext()) {
                    string patternStr;
                    string buttonIDStr = iter.Current.GetAttribute("ID", string.Empty);

                    // pattern
                    patternStr = iter.Current.GetAttribute("Pattern", string.Empty);
                    if (patternStr.Trim() != string.Empty) {
                        if (patternStr == "Auto") {  // pattern was outline before
                            ToolBarManager.MRU_Patterns[buttonIDStr] = null;
                        } else {
                            int displayOrder = 0;
                            if (int.TryParse(patternStr, out displayOrder)) {
                                // If a pattern cannot be found for its display order, that button
                                // is skipped.
                                try {
                                    PatternStyle pattern = PatternStyle.WizardPatterns.GetByDisplayOrderUI(displayOrder);
                                    ToolBarManager.MRU_Patterns[buttonIDStr] = pattern.Name;
                                } catch {
                                }
                            }
                        }
                    } else {
                        // color
                        patternStr = iter.Current.GetAttribute("Color", string.Empty);
                        if (patternStr.Trim() != string.Empty) {
                            if (patternStr == "Auto") { // color was outline before
                                ToolBarManager.MRU_Colors[buttonIDStr] = null;
                            } else {
                                int displayOrder = -1;
                                if (int.TryParse(patternStr, out displayOrder)) {
                                    WizColor color = WizColor.WizardColors.GetByDisplayOrderUI(displayOrder);
                                    ToolBarManager.MRU_Colors[buttonIDStr] = color.Name;
                                }
                            }
                        } else {
                            // Free Rainbow Colors
                            patternStr = iter.Current.GetAttribute("aRGB", string.Empty);
                            int colorInt = 0;
                            try {
                                colorInt = int.Parse(patternStr, System.Globalization.NumberStyles.AllowHexSpecifier);
                            } catch {
                                colorInt = 0;
                            }
                            patternStr = iter.Current.GetAttribute("Intensity", string.Empty);
                            ColorIntensityEnum intensity = ColorIntensityEnum.NotApplicable;
                            try {
                                intensity = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), patternStr);
                            } catch {
                                intensity = ColorIntensityEnum.NotApplicable;
                            }

                            WizColor color = new WizColor(colorInt);
                            color.Intensity = intensity;
                            color.Name = WizColor.GetCustomColorName(color);

                            ToolBarManager.MRU_Colors[buttonIDStr] = color.Name;
                        }
                    }
                }

            } catch (Exception ex) {
                // Any error is logged, and whatever was read before it stays applied.
                Logger.LogError("LoadLayout", ex);
            }
        }

        /// <summary>
        /// Writes one Window element with Name, X, Y, Height and Width attributes, formatting each
        /// number with ToString.
        /// </summary>
        private void WindowPosToXML(XmlTextWriter xmlWriter, string name, Point location, Size size) {
            xmlWriter.WriteStartElement("Window");
            xmlWriter.WriteAttributeString("Name", name);
            xmlWriter.WriteAttributeString("X", location.X.ToString());
            xmlWriter.WriteAttributeString("Y", location.Y.ToString());
            xmlWriter.WriteAttributeString("Height", size.Height.ToString());
            xmlWriter.WriteAttributeString("Width", size.Width.ToString());
            xmlWriter.WriteEndElement();
        }
    }
}
