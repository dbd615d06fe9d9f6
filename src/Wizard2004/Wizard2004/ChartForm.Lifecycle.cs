/*
 * Runs the chart editing window from opening to closing. SetChart builds a new MainFormBase, wires
 * the UI and opens the label manager panel, and FinalizeOpening then marks the opening as
 * complete. SetupPopupMenus registers the form's context menus and item handler with the static
 * ToolBarManager and subscribes to undo-stack changes. SaveChart serializes the chart and passes
 * the bytes to the SaveMekkoChart callback, while CleanupChart detaches handlers, disposes
 * baseForm and closes the side panels. Both close paths end in Close, so baseForm, Session events
 * and the ToolBarManager hooks are the state these methods share.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraNavBar;
using CP;
using System.IO.Compression;
using SpreadsheetGear;
using RenreTra;
using SpreadsheetGear.Shapes;
using ChartFactory;
using SYROREL.Utils.Debugging;

// ReSharper disable once CheckNamespace
namespace Wizard2004
{
    public partial class ChartForm : Form, IAppWindow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Session_UndoStackChanged(object sender, EventArgs e)
        {
            // Undo operations on label links, label text positions and segment line attach points
            // skip the undo/redo button and ribbon refresh. Every other operation refreshes them.
            if (Session.UndoStack.UndoOp != UndoOperationEnum.DeleteLabelLinks &&
                Session.UndoStack.UndoOp != UndoOperationEnum.DuplicateLabelLinks &&
                Session.UndoStack.UndoOp != UndoOperationEnum.MoveLabelText &&
                Session.UndoStack.UndoOp != UndoOperationEnum.MoveSegmentLabelText &&
                Session.UndoStack.UndoOp != UndoOperationEnum.EditSegmentLineAttachPoints)
            {
                baseForm.UpdateUndoRedoButtons();
                RefreshMekkoAddInRibbon();
            }

            // This runs for every undo-stack change, including the skipped operations, so a task
            // pane request with None is always raised.
            OnShowTaskPane(TaskPaneEnum.None);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachSessionEvents(object sender, EventArgs e)
        {
            // Removes the same two handlers as ChartForm_FormClosed, so either one detaches the
            // form from Session events.
            Session.UndoStackChanged -= Session_UndoStackChanged;
            Session.ColorPaletteChanged -= Session_ColorPaletteChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Session.UndoStackChanged -= Session_UndoStackChanged;
            Session.ColorPaletteChanged -= Session_ColorPaletteChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ActivateDataEditor()
        {
            EditChartData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle getParentWindowRelativePosition()
        {
            // The result is the parent window's screen rectangle converted into client coordinates
            // of pptHWND. For example, a parent at screen (100,200)-(500,600) with the pptHWND
            // client origin at screen (50,50) gives Rectangle(50,150,400,400).
            RECT lpRect = default(RECT); POINT p = default(POINT);
            Rectangle r = default(Rectangle);
            try
            {
                // A missing handle, a failed GetWindowRect or any exception all produce an empty
                // rectangle at (0,0) rather than an error.
                if (ParentHWND == IntPtr.Zero || pptHWND == IntPtr.Zero)
                {
                    r = new Rectangle(0, 0, 0, 0);
                }
                else if (!GetWindowRect(ParentHWND, out lpRect))
                {
                    r = new Rectangle(0, 0, 0, 0);
                }
                else
                {
                    p.x = lpRect._Left;
                    p.y = lpRect._Top;
                    // Both corners are converted separately, and width and height are taken from
                    // the converted points, so the size is in the target window's client units.
                    ScreenToClient(pptHWND, ref p);
                    POINT p2;
                    p2.x = lpRect._Right;
                    p2.y = lpRect._Bottom;
                    ScreenToClient(pptHWND, ref p2);
                    r = new Rectangle(p.x, p.y,
                        p2.x - p.x, p2.y - p.y);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(Strings.Error_getParentWindowRelativePosition, ex);
                r = new Rectangle(0, 0, 0, 0);
            }

            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenDataEditorIfRequested(object sender, EventArgs e)
        {
            // OpenDataEditor is a one-shot request: the editor opens once, then the flag is
            // cleared so later events do not reopen it.
            if (OpenDataEditor)
            {
                EditChartData();
                OpenDataEditor = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // A stored menu position is shown only after the form is visible. It is then cleared
            // so a later Shown event does not pop the menu again.
            if (rMenuPos.HasValue)
            {
                ShowChartMenu(rMenuPos.Value);
                rMenuPos = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Form_Activated(object sender, EventArgs e)
        {
            // Each activation marks the form active and clears the popup-menu flag on baseForm,
            // before the re-entrancy check.
            fActivated = true;
            baseForm.isPopupMenuActive = false;
            if (fActivating)
            {
                return;
            }

            // Setting the flag and clearing it right away means the method never returns early
            // after its first run; every activation reaches the line that sets fAllowClose.
            fActivating = true;
            fActivating = false;
            fAllowClose = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Form_Deactivated(object sender, EventArgs e)
        {
            // Only the activation flag is cleared; fAllowClose stays as it was.
            fActivated = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetChart(IChartPolicy cp)
        {
            // A disposed form is left untouched, and the wait cursor is restored in finally even
            // if setup throws.
            if (IsDisposed) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A fresh MainFormBase is created on every call, so state from an earlier chart's
                // baseForm is not carried over.
                baseForm = new MainFormBase();
                chartDisplay.Enabled = true;
                chartDisplay.Thumbnail = false;
                var labelManager = (chartDisplay.ChartPolicy as ILabelManager);
                labelManager.SubscribeToEvents();
                chartDisplay.BackColor = Presentation.GetCurrentPresentation().WizardBackgroundColor.Color;
                InitializeUI();
                // Both callbacks are assigned before baseForm.Init(this), so they are already set
                // while Init runs.
                CP.Controller.OnInitFormatBarsMenu = InitFormatBarsMenu;
                baseForm.RefreshMekkoAddInRibbon = RefreshMekkoAddInRibbon;
                baseForm.Init(this);
                CheckLabelManagerPanel();
                baseForm.tLineSeries = tLineSeries;
                // Opening counts as unfinished until FinalizeOpening sets this flag back to true.
                finalizedOpening = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FinalizeOpening()
        {
            finalizedOpening = true;
            menuCloseEditor.Enabled = true;
        }

        /// <summary>
        /// 展开标签管理面板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckLabelManagerPanel()
        {
            try
            {
                // Raises a LabelManager task pane request. baseForm gets the panel only if a
                // handler filled in the control, and failures are logged instead of rethrown.
                ShowTaskPaneEventArgs aargs = new ShowTaskPaneEventArgs(TaskPaneEnum.LabelManager, true);
                OnShowTaskPane(aargs);
                if (aargs.Control != null)
                {
                    baseForm.OpenLabelManager(aargs.Control as LabelManagerCtrl2);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(Strings.Error_CheckLabelManagerPanel, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitFormatBarsMenu()
        {
            // The sort item is hidden for every chart policy, before the axis-break check.
            staticBarsFormatSort.Visibility = BarItemVisibility.Never;

            // A policy without IAxisBreak returns here, leaving the axis-break style items and
            // toolbar as they were.
            if (!((object)chartPolicy is IAxisBreak))
            {
                return;
            }

            var axisBreak = (chartPolicy as IAxisBreak);
            // Both break-style items share one visibility, taken from the policy's IsVisible
            // result.
            menuAxisBrkStyleSlanted.Visibility = menuAxisBrkStyleHoriz.Visibility = MainFormBase.IsVisible(axisBreak.IsVisible());
            if (axisBreak.SupportsAxisBreakStyles())
            {
                pMenuAxisBreak.RibbonToolbar = tAxisBreak;
            }
            else
            {
                pMenuAxisBreak.RibbonToolbar = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CleanAndClose()
        {
            try
            {
                // A cleanup failure is logged and shown, and Close still runs from finally.
                CleanupChart();
            }
            catch (Exception ex)
            {
                Logger.LogError(Strings.Error_Closing, ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveAndClose()
        {
            try
            {
                // A failed save is logged and shown, and the chart is still cleaned up and closed
                // afterwards, so unsaved changes are discarded.
                SaveChart();
            }
            catch (Exception ex)
            {
                Logger.LogError(Strings.Error_Saving, ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                CleanupChart();
                Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveChart()
        {
            byte[] EmfData = null;
            byte[] thumbData = null;
            long lSize = 0;
            long lSize2 = 0;

            // Pending in-place text edits are committed first, so they are included in the
            // serialized chart.
            chartDisplay.FinishInPlaceEdit();

            ISegmentLinks slc = chartDisplay.ChartPolicy as ISegmentLinks;
            if (slc != null)
            {
                // Segment link connection points are recalculated before serialization, so the
                // saved chart holds current positions.
                slc.CalculateConnectionPoints();
            }

            if (chartPolicy.LockVerginState && !chartPolicy.LabelsLocked)
            {
                // The auto fit test runs only when the policy is in its locked initial state and
                // its labels are not locked.
                chartPolicy.AutoRecalcFitTest();
            }

            if (BeforeSaveMekkoChart != null)
            {
                BeforeSaveMekkoChart(chartPolicy);
            }

            lSize = 0;
            lSize2 = 0;

            EmfData = new byte[1];
            thumbData = new byte[1];

            System.IO.MemoryStream stream = new System.IO.MemoryStream();

            // The metafile step returns the thumbnail bytes and their size through lSize2 and
            // thumbData.
            MetafileData.SaveMetafileData(chartDisplay.ChartPolicy, out lSize2, out thumbData);

            // The chart is written to the memory stream, and those serialized bytes and the stream
            // length are what get passed as EmfData and lSize.
            ChartXmlConverter.WriteChart(chartDisplay.ChartPolicy, stream);
            EmfData = stream.ToArray();
            lSize = stream.Length;

            var UGI = Settings.Current.UngroupImage;

            if (chartPolicy.OutputFormat != "")
            {
                string.Equals(chartPolicy.OutputFormat.ToLower(), Strings.DefaultOutputFormat);
            }

            // With no save callback, the chart is serialized but handed to no one, and the method
            // still returns true.
            if (SaveMekkoChart == null)
            {
                return true;
            }

            // The Excel data-source link and its status flags are copied into one ExcelData and
            // passed along with the chart bytes.
            ExcelData eData = new ExcelData(chartPolicy.ExcelDataSourceName, chartPolicy.ExcelDataSourceRange, chartPolicy.ExcelDataSourceRangeGUID, chartPolicy.ExcelDataSourceFilePath, chartPolicy.ExcelDataSourceRangeAddress);
            eData.ExcelAutoUpdate = chartPolicy.ExcelDataSourceAutoUpdate;
            eData.ExcelDataOutdated = chartPolicy.ExcelDataSourceDataOutdated;
            eData.ExcelDataOverwritten = chartPolicy.ExcelDataSourceOverwritten;
            SaveMekkoChart(thumbData, lSize2, EmfData, lSize, eData);
            // Any failure comes out as an exception, since true is the only value returned.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisableChartDisplay(object sender, EventArgs e)
        {
            chartDisplay.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CleanupChart()
        {
            // The static context-menu hook is cleared before baseForm is disposed, so the
            // toolbar manager does not call into a disposed object.
            ToolBarManager.PrepareContextMenu = null;
            // Undo and color handlers are removed before baseForm.Dispose, so no event reaches the
            // disposed object.
            Session.UndoStackChanged -= Session_UndoStackChanged;
            Session.UndoRedoChanged -= Session_UndoRedoChanged;
            ColorOptions.CustomColorsChanged -= baseForm.ColorOptions_CustomColorsChanged;
            baseForm.Dispose();

            // The panel-closing delegate is copied to a local and checked for null, since no
            // panels may be registered.
            CloseDataEditorPanelMethod closePanels = CloseDataEditorandLabelManagerPanels;
            if (closePanels != null)
            {
                closePanels();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupPopupMenus()
        {
            PopupMenu[] pMenu = null;
            // The old menu array is cleared before the new handlers are set, and the new array is
            // installed only once it is filled.
            ToolBarManager.PopupMenus = null;
            ToolBarManager.ItemClickedHandler = ItemClick;
            ToolBarManager.PrepareContextMenu = baseForm.WizardToolBarManager_OnPrepareContextMenu;
            pMenu = new PopupMenu[28];
            pMenu[0] = pMenuLabelManager;
            pMenu[1] = pMenuSpreadsheetFunction;
            pMenu[2] = pMenuAxis;
            pMenu[3] = pMenuRefBubble;
            pMenu[4] = pMenuSegment;
            pMenu[5] = pMenuLegend;
            pMenu[6] = pMenuLabel;
            pMenu[7] = pMenuLabelEdit;
            pMenu[8] = pMenuSeries;
            pMenu[9] = pMenuChart;
            // The HT constants are used here as plain array indexes. With 28 slots, they must fill
            // exactly the places between 9 and 18 that the literal indexes leave free, or a menu
            // would be overwritten or a slot left null.
            pMenu[HTLEFT] = pMenuLegendItem;
            pMenu[HTRIGHT] = pMenuDateLine;
            pMenu[HTTOP] = pMenuAverageLine;
            pMenu[HTTOPLEFT] = pMenuRegressionLine;
            pMenu[HTTOPRIGHT] = pMenuDataSet;
            pMenu[HTBOTTOM] = pMenuSegmentLink;
            pMenu[16] = pMenuInPlaceEdit;
            pMenu[HTBOTTOMRIGHT] = pMenuLabelManagerStatus;
            pMenu[18] = pMenuTimePeriod;
            pMenu[19] = pMenuTimeline;
            pMenu[20] = pMenuMilestone;
            pMenu[21] = pMenuNetLine;
            pMenu[22] = pMenuGrwLine;
            pMenu[23] = pMenuLabelManager2;
            pMenu[24] = pMenuAxisBreak;
            pMenu[25] = pMenuBarComparisonLine;
            pMenu[26] = pMenuVerticalLine;
            pMenu[27] = pMenuSegmentComparisonLine;
            ToolBarManager.PopupMenus = pMenu;
            // This subscription is later removed by CleanupChart, DetachSessionEvents or
            // ChartForm_FormClosed.
            Session.UndoStackChanged += Session_UndoStackChanged;
        }
    }
}
