/*
 * Handles the ribbon, popup and context-menu commands of the chart editing form, and draws and
 * hit-tests its own resizable border. Many handlers pass straight to baseForm. Popups and in-place
 * editors share two flags, fAllowClose and fActivating: opening one sets them, and closing it or
 * picking a value clears them. Selection changes from chartDisplay update SelectedObject, and
 * ShowTaskPaneForSelectedObject maps that object to a TaskPaneEnum raised through the ShowTaskPane
 * event. WndProc turns mouse positions in the Padding ring into Windows resize hit codes, and
 * DrawFormBorder paints that ring with grip bitmaps whose colour follows the chart's Excel link
 * state.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using SYROREL.Utils.Debugging;
using Wizard2004.Properties;
using Wizard2004.TaskPane;

namespace Wizard2004
{
    public partial class ChartFormBBS : Form, IAppWindow, IChartForm
    {
        #region Menu Handlers

        private void menuSelectLabel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only links whose linked object is a PopupMenu are handled; if that menu has a ribbon
            // mini toolbar, the toolbar is hidden so it does not stay on screen over the chart.
            if (e.Link.LinkedObject is PopupMenu)
            {
                PopupMenu menu = e.Link.LinkedObject as PopupMenu;
                if (menu.RibbonToolbar != null)
                {
                    menu.RibbonToolbar.Hide();
                }
            }
        }

        /// <summary>
        /// This event is raised when a color is chosen in the color popup.
        /// </summary>
        private void ucColor_ColorChanged(BarButtonItem sender, ColorPopup.ColorChangedEventArgs e)
        {
            // The colour change itself is applied by baseForm. Clearing the flags afterwards ends
            // the popup state that popColor_Popup set when the colour popup opened.
            baseForm.ucColor_ColorChanged(sender, e);
            fActivating = false;
            fAllowClose = true;
        }

        #endregion Menu Handlers

        #region Object selection events

        /// <summary>
        /// Handle doubleclick from policy layer to open appropriate dialog
        /// </summary>
        private void displaychart_ParentDoubleClickEventHandler(object obj)
        {
            // Objects other than the chart policy get their task pane opened with OnlyIfVisible
            // false, so the pane is shown even if it was hidden, before any modifier key is
            // checked.
            if (!(obj is IChartPolicy))
            {
                ShowTaskPaneForSelectedObject(false);
            }

            // ModifierKeys is compared for equality, so only Ctrl alone or Alt alone match. With
            // Ctrl+Shift, for example, both tests fail and the call falls through to the policy
            // check.
            if ((Control.ModifierKeys == Keys.Control))
            {
                OpenLabelManager();
            }
            else if ((Control.ModifierKeys == Keys.Alt))
            {
                baseForm.ShowFormatChartDlg();
            }
            else if (obj is IChartPolicy)
            {
                EditChartData();
            }
        }

        public void ChartForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Any double click on the form opens the data editor, whatever point was clicked.
            EditChartData();
        }

        #endregion Object selection events

        internal void ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The flags are set before the command is forwarded and cleared only after
                // baseForm.ItemClick returns.
                fAllowClose = false;
                fActivating = true;
                baseForm.ItemClick(sender, e);
                fAllowClose = true;
                fActivating = false;
            }
            catch (Exception ex)
            {
                // Any exception from the command is shown to the user and logged with the clicked
                // item's name instead of propagating out of the ribbon event.
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex);
                Logger.LogError(string.Format("MenuItem:= {0}", e.Item.Name), ex);
            }
        }

        #region I-form Menu and Toolbar Methods

        private void popColor_Popup(object sender, EventArgs e)
        {
            // The same flag pair is cleared by ucColor_ColorChanged or by pop_CloseUp when the
            // popup closes with no colour picked.
            fAllowClose = false;
            fActivating = true;
            // Execute on Ui thread immediately once existing messages are processed
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ucColor.Focus();
            }));
            // BeginInvoke queues the focus call, so it runs after the popup has been shown and
            // baseForm has prepared it.
            baseForm.popColor_Popup(sender, e);
        }

        private void popPattern_Popup(object sender, EventArgs e)
        {
            // Mirrors popColor_Popup for the pattern picker; pop_CloseUp clears the flags when
            // nothing is picked.
            fAllowClose = false;
            fActivating = true;
            // Execute on Ui thread immediately once existing messages are processed
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ucPattern.Focus();
            }));
            baseForm.popPattern_Popup(sender, e);
        }

        private void pop_CloseUp(object sender, EventArgs e)
        {
            // The first child of the popup container is the picker control. A null Tag on it is
            // taken to mean that no value was chosen before the popup closed.
            Control container = ((DevExpress.XtraBars.PopupControlContainer)sender).Controls[0];
            // && binds tighter than ||, so this reads as "(colour picker with null Tag) or
            // (pattern picker with null Tag)". Any other child control leaves the flags as they
            // are.
            if (container is ColorPopup && (container as ColorPopup).Tag == null || container is PatternPopup && (container as PatternPopup).Tag == null)
            {
                // The Color picker or Pattern picker has closed without anything being selected, so no event will be raised to clear this flag,
                // So clear it here.
                fAllowClose = true;
                fActivating = false;
            }

        }

        private void cmb_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            // Forwarding happens first, then the flags mark an editor as active until
            // cmb_HiddenEditor clears them.
            baseForm.WidthSize_ShowingEditor(sender, e);
            fAllowClose = false;
            fActivating = true;
        }

        private void cmb_HiddenEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            fAllowClose = true;
            fActivating = false;
        }

        private void menuEditData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditChartData();
        }

        private void Menu_CloseUp(object sender, EventArgs e)
        {
            fAllowClose = true;
            fActivating = false;
        }

        private void menuEditInWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFullEditor();
        }

        private void tsmUndo_Click(object sender, EventArgs e)
        {
            // Undo and redo go through the session and act on the chart policy. The string passed
            // is "Undo" or "Redo".
            Session.ChartPolicyUndo("Undo");
        }

        private void tsmRedo_Click(object sender, EventArgs e)
        {
            Session.ChartPolicyRedo("Redo");
        }

        private void tsmClose_Click(object sender, System.EventArgs e)
        {
            // Task panes are closed before the chart editor itself.
            CloseTaskPanes();
            CloseChartEditor();
        }

        private void menuCloseEditor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If a move action was in progress, closing only cancels that move and redraws the
            // chart; the editor stays open until the command is used again.
            if ((chartPolicy as ChartPolicy).CancelMoveAction())
            {
                this.chartDisplay.Invalidate();
                return;
            }

            // Focus goes back to the parent window before the task panes and the editor are
            // closed.
            Win32.SetFocus(ParentHWND);

            CloseTaskPanes();
            CloseChartEditor();
        }

        private void menuAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Mini toolbars are hidden first so none of them floats over the About dialog.
            HideMiniToolbars();
            AboutDialog.ShowIt();
        }

        public void HideMiniToolbars()
        {
            // Every mini toolbar registered on the ribbon is hidden, whether it is showing or not.
            foreach (RibbonMiniToolbar mini in this.ribbon.MiniToolbars)
            {
                mini.Hide();
            }
        }

        private void CloseEditor()
        {
            // Mini toolbars are hidden before SaveAndClose runs. CloseEditor is also used by
            // menuUngroupChart1_ItemClick.
            HideMiniToolbars();
            SaveAndClose();
        }

        private void menuShowLabelManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenLabelManager();
        }

        private void gddChartColorStyle_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // The gallery dropdown is closed before the command runs, so it is not left open while
            // the chart is rebuilt.
            galleryChartColorStyle.DropDownControl.HidePopup();

            try
            {
                string[] s = e.Item.Tag.ToString().Split('%');
                // The gallery item's Tag string is the command passed to
                // PriravioChartRibbonCommands, and UpdatePriravioColors then refreshes the
                // colours.
                PriravioChartRibbonCommands(e.Item.Tag.ToString(), false);
                UpdatePriravioColors();
                // An undo entry for the whole chart form is added after the style is applied, so
                // undo returns to the state before the style change.
                Session.UndoStack.Add(Session.Chart, UndoOperationEnum.ChartForm, null);

                // Marks the colour popup to reload its colours the next time it is shown, since
                // the colour style has just changed.
                this.ucColor.SetReloadColorsFlag(); // fixes color menu so it refreshs itself.
            }
            catch (Exception ex)
            {
                // Errors from applying the style are shown to the user instead of being thrown out
                // of the gallery event.
                Shell.SysMessage.DisplayErrorMessage(ex, null);
            }
        }

        private void gddChartType_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // Runs the same command path as the colour-style gallery, using the item's Tag string.
            PriravioChartRibbonCommands(e.Item.Tag.ToString(), false);
            UpdatePriravioColors();
        }

        #endregion I-form Menu and Toolbar Methods

        #region Chart context menu methods


        private void RefreshChartFormMenuItems(IChartPolicy cp)
        {
        }

        public void ShowChartMenu(Point p)
        {
            // Opens the chart context menu at the given point.
            pMenuChart.ShowPopup(p);
        }

        #endregion Chart context menu methods

        #region Border, resizing and anchoring

        protected override void WndProc(ref Message m)
        {
            int bottomOffset;
            #region border
            // Padding.All is the width of the custom border strip that counts as a resize edge.
            // bottomOffset is half the height of the vertical grip, so each middle handle answers
            // within ±bottomOffset of an edge's midpoint.
            int noBorder = Padding.All;
            bottomOffset = IMGResources.GripV.Height / 2;


            
            //Trap max button click  as we are not using the native title and max button but we 
            //control resizing  of form.
            if (m.Msg == WM_SYSCOMMAND
                && (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE))
            {
                // The low four bits of the WM_SYSCOMMAND wParam are used by the system, hence the
                // 0xFFF0 mask. Returning without calling base.WndProc drops the maximize request,
                // and the form is sized only through its own border.
                m.Result = new System.IntPtr(1);
                return;
            }

            // The base procedure runs first, so the hit-test cases below can overwrite its result.
            base.WndProc(ref m);

            // These are the standard Win32 hit-test codes: 2 is the client area and 16 is the
            // bottom-left corner.
            const int HTCLIENT = 2;
            const int HTBOTTOMLEFT = 16;

            switch (m.Msg)
            {
                case WM_SETCUROR:

                    // The low word of lParam in a set-cursor message is the hit-test code. 0x02 is
                    // the client area, including the border parts the hit test below reports as
                    // client, and there the move cursor is shown.
                    if (((m.LParam.ToInt32() & 0xFFFF) == 0x02))
                    {//use windows cursor for move 
                        Cursor.Current = Cursors.SizeAll;
                        m.Result = new IntPtr(1);
                        return;
                    }
                    break;


                case WM_NCHITTEST:
                    {
                        // lParam holds screen coordinates as two 16-bit words. Values above 60000
                        // are read as negative coordinates on monitors left of or above the
                        // primary one; for example 65526 becomes -10.
                        int wLoWord = ((int)m.LParam & 0xFFFF);
                        int wHiWord = (((int)m.LParam >> 16) & 0xFFFF);
                        if (wLoWord > 60000)
                        {
                            wLoWord = wLoWord - 65536;
                        }
                        if (wHiWord > 60000)
                        {
                            wHiWord = wHiWord - 65536;
                        }
                        Point screenPoint = new Point(wLoWord, wHiWord);
                        Point formPoint = this.PointToClient(screenPoint);

                        // Left strip: a top-left grip within GripTL.Height of the top, a
                        // bottom-left grip within GripBL.Height of the bottom, and the left handle
                        // in the middle band. For example, with a client height of 400 and a
                        // 20-pixel GripV, bottomOffset is 10 and HTLEFT covers Y 190 to 210.
                        // Everything else in the strip counts as client.
                        if (formPoint.X <= noBorder)
                        {
                            if (formPoint.Y <= IMGResources.GripTL.Height)
                            {
                                m.Result = (IntPtr)HTTOPLEFT;
                            }
                            else if (formPoint.Y >= ClientSize.Height - IMGResources.GripBL.Height)
                            {
                                m.Result = (IntPtr)HTBOTTOMLEFT;
                            }
                            else if (formPoint.Y >= (ClientSize.Height / 2 - bottomOffset) && formPoint.Y <= (ClientSize.Height / 2 + bottomOffset))
                            {
                                m.Result = (IntPtr)HTLEFT;
                            }
                            else
                            {
                                m.Result = (IntPtr)HTCLIENT;
                            }
                        }
                        else
                            if (formPoint.X >= ClientSize.Width - noBorder)
                            {
                                if (formPoint.Y <= IMGResources.GripTR.Height)
                                {
                                    m.Result = (IntPtr)HTTOPRIGHT;
                                }
                                else if (formPoint.Y >= ClientSize.Height - IMGResources.GripBR.Height)
                                {
                                    m.Result = (IntPtr)HTBOTTOMRIGHT;
                                }
                                else if (formPoint.Y >= (ClientSize.Height / 2 - bottomOffset) && formPoint.Y <= (ClientSize.Height / 2 + bottomOffset))
                                {
                                    m.Result = (IntPtr)HTRIGHT;
                                }
                                else
                                {
                                    m.Result = (IntPtr)HTCLIENT;
                                }
                            }
                            else if (formPoint.Y <= noBorder)
                            {
                                if (formPoint.X <= IMGResources.GripTL.Width)
                                {
                                    m.Result = (IntPtr)HTTOPLEFT;
                                }
                                else if (formPoint.X >= ClientSize.Width - IMGResources.GripTR.Width)
                                {
                                    m.Result = (IntPtr)HTTOPRIGHT;
                                }
                                else if (formPoint.X >= (ClientSize.Width / 2 - bottomOffset) && formPoint.X <= (ClientSize.Width / 2 + bottomOffset))
                                {
                                    m.Result = (IntPtr)HTTOP;
                                }
                                else
                                {
                                    m.Result = (IntPtr)HTCLIENT;
                                }
                            }
                            else if (formPoint.Y >= ClientSize.Height - noBorder)
                            {
                                if (formPoint.X <= IMGResources.GripBL.Width)
                                {
                                    m.Result = (IntPtr)HTBOTTOMLEFT;
                                }
                                else if (formPoint.X >= ClientSize.Width - IMGResources.GripBR.Width)
                                {
                                    m.Result = (IntPtr)HTBOTTOMRIGHT;
                                }
                                else if (formPoint.X >= (ClientSize.Width / 2 - bottomOffset) && formPoint.X <= (ClientSize.Width / 2 + bottomOffset))
                                {
                                    m.Result = (IntPtr)HTBOTTOM;
                                }
                                else
                                {
                                    m.Result = (IntPtr)HTCLIENT;
                                }
                            }

                        // The final hit code, which is either the base result or one set above, is
                        // also kept in res. Points inside the inner area keep the result from
                        // base.WndProc.
                        res = m.Result;
                        break;
                    }
            }
            #endregion border

        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The border and grips are painted only while the chart display is enabled.
            if (this.chartDisplay.Enabled)
            {
                this.DrawFormBorder(e.Graphics);
            }
        }

        private void DrawFormSizingHandles(Graphics g, Bitmap HandleV, Bitmap HandleH, Bitmap HandleTL, Bitmap HandleTR, Bitmap HandleBR, Bitmap HandleBL)
        {
            // Left middle anchor
            Rectangle rLeftMiddle = new Rectangle(0, this.Height / 2 - HandleV.Height / 2, HandleV.Width, HandleV.Height);
            // Right middle anchor
            Rectangle rRightMiddle = new Rectangle(this.Width - HandleV.Width, this.Height / 2 - HandleV.Height / 2, HandleV.Width, HandleV.Height);
            // Top middle anchor
            Rectangle rTopMiddle = new Rectangle(this.Width / 2 - HandleH.Width / 2, 0, HandleH.Width, HandleH.Height);
            // Bottom middle anchor
            Rectangle rBottomMiddle = new Rectangle(this.Width / 2 - HandleH.Width / 2, this.Height - HandleH.Height, HandleH.Width, HandleH.Height);

            // DrawImageUnscaledAndClipped draws each bitmap at its own size and clips it to the
            // target rectangle, so the handles are never stretched.
            g.DrawImageUnscaledAndClipped(HandleV, rLeftMiddle);
            g.DrawImageUnscaledAndClipped(HandleV, rRightMiddle);
            g.DrawImageUnscaledAndClipped(HandleH, rTopMiddle);
            g.DrawImageUnscaledAndClipped(HandleH, rBottomMiddle);

            // Top left anchor            
            Rectangle rTL = new Rectangle(0, 0, HandleTL.Width, HandleTL.Height);
            g.DrawImageUnscaledAndClipped(HandleTL, rTL);

            // Top right anchor
            Rectangle rTR = new Rectangle(this.Width - HandleTR.Width, 0, HandleTR.Width, HandleTR.Height);
            g.DrawImageUnscaledAndClipped(HandleTR, rTR);

            // Bottom left anchor
            Rectangle rBL = new Rectangle(0, this.Height - HandleBL.Height, HandleBL.Width, HandleBL.Height);
            g.DrawImageUnscaledAndClipped(HandleBL, rBL);

            // Bottom right anchor
            Rectangle rBR = new Rectangle(this.Width - HandleBR.Width, this.Height - HandleBR.Height, HandleBR.Width, HandleBR.Height);
            g.DrawImageUnscaledAndClipped(HandleBR, rBR);
        }

        private void DrawFormBorder(Graphics g)
        {
            Rectangle outer = new Rectangle(0, 0, this.Width, this.Height);
            // The inner rectangle is the form inset by Padding.All on each side. For example, a
            // 300x200 form with Padding 4 gives an inner rectangle at (4,4) of size 292x192.
            Rectangle inner = new Rectangle(this.Padding.All, this.Padding.All, this.Width - (this.Padding.All * 2), this.Height - (this.Padding.All * 2));

            Bitmap HandleV = IMGResources.GripV;
            Bitmap HandleH = IMGResources.GripH;
            Bitmap HandleTL = IMGResources.GripTL;
            Bitmap HandleTR = IMGResources.GripTR;
            Bitmap HandleBR = IMGResources.GripBR;
            Bitmap HandleBL = IMGResources.GripBL;
            // The border colour is read from pixel (1,1) of the vertical grip bitmap, so the
            // painted ring matches the handle artwork.
            Color cGrip = Color.FromArgb(IMGResources.GripV.GetPixel(1, 1).ToArgb());

            

            // Link colouring applies only outside an Excel process. Outdated or overwritten Excel
            // data takes priority and gives red grips; otherwise an Excel link gives green. With
            // no policy, the default grips are used.
            if (chartPolicy != null && !chartPolicy.IsExcelProcess)
            {
                if (chartPolicy.ExcelDataSourceDataOutdated || chartPolicy.ExcelDataSourceDataOverwritten)
                {
                    HandleV = IMGResources.GripVRed;
                    HandleH = IMGResources.GripHRed;
                    HandleTL = IMGResources.GripTLRed;
                    HandleTR = IMGResources.GripTRRed;
                    HandleBR = IMGResources.GripBRRed;
                    HandleBL = IMGResources.GripBLRed;
                    cGrip = Color.FromArgb(HandleV.GetPixel(1, 1).ToArgb());
                }
                else if (this.chartPolicy.HasLinkToExcel)
                {
                    HandleV = IMGResources.GripVGreen;
                    HandleH = IMGResources.GripHGreen;
                    HandleTL = IMGResources.GripTLGreen;
                    HandleTR = IMGResources.GripTRGreen;
                    HandleBR = IMGResources.GripBRGreen;
                    HandleBL = IMGResources.GripBLGreen;
                    cGrip = Color.FromArgb(HandleV.GetPixel(1, 1).ToArgb());
                }
            }

            // The chosen colour is kept in borderColor.
            borderColor = cGrip;

            using (Brush TransparentBrush = new SolidBrush(cGrip))
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                // Both rectangles go into one path, and the path's default alternate fill mode
                // leaves the inner rectangle unfilled, so only the Padding ring is painted.
                path.AddRectangles(new Rectangle[] { outer, inner });     // Only fill the area between the paddings with the transparent brush.
                g.FillPath(TransparentBrush, path);
            }

            // Handles are drawn after the ring so they appear on top of it.
            this.DrawFormSizingHandles(g, HandleV, HandleH, HandleTL, HandleTR, HandleBR, HandleBL);
        }

        #endregion Border, resizing and anchoring

        private void menuCopyChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyChartForm();
        }

        private void menuCutChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If the controller deletes selected objects inside the chart, the cut stops there.
            // Only when it handles nothing is the whole chart form cut.
            if (!CP.Controller.ProcessDeleteForSelectedObjects())
            {
                CutChartForm();
            }
        }

        private void menuUngroupChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The output format is compared case-insensitively with "powerpoint", and the result
            // is passed to Group.
            bool isPowerPoint = chartPolicy.OutputFormat.ToLower() == "powerpoint";

            Group(isPowerPoint);
        }

        private void menuUngroupChart1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The save method is switched to "PICTURE" only for the CloseEditor call and then set
            // back, before the shape is ungrouped.
            string saveMethod = Settings.Current.SaveChartMethod;
            Settings.Current.SaveChartMethod = "PICTURE";
            CloseEditor();
            Settings.Current.SaveChartMethod = saveMethod;

            UngroupPriravioShape();
        }

        #region Text context menu methods

        private void menuTextCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.chartDisplay.TextCopy();
        }

        private void menuTextPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.chartDisplay.TextPaste();
        }

        private void menuTextCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.chartDisplay.TextCut();
        }

        private void menuTextSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.chartDisplay.TextSelectAll();
        }

        /// <summary>
        /// Pastes the chosen symbol into the label text being edited; the clipboard is given back
        /// its contents afterwards.
        /// </summary>
        private void uxSymbols_SymbolSelected(object sender, EventArgs e)
        {
            // An empty symbol returns before the clipboard is touched.
            if (string.IsNullOrEmpty(uxSymbols.SelectedSymbol))
                return;
            // The clipboard is pasted through, so its current data object is saved first. If it
            // held nothing, the symbol text stays on the clipboard afterwards.
            IDataObject clipboard = Clipboard.GetDataObject();
            Clipboard.SetText(uxSymbols.SelectedSymbol);
            this.chartDisplay.TextPaste();
            // Passing true keeps the restored data on the clipboard after the application exits.
            if (clipboard != null)
                Clipboard.SetDataObject(clipboard, true);
        }

        #endregion Text context menu methods

        private void menuShowBarAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both show-as items only close the label popup menu.
            this.pMenuLabel.HidePopup();
        }

        private void menuShowSeriesAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.pMenuLabel.HidePopup();
        }

        #region IAppWindow Members

        #region events

        public void OnShowTaskPane(ShowTaskPaneEventArgs e)
        {
            // Raised only when a handler is attached; every task pane request from this form
            // passes through here.
            if (ShowTaskPane != null)
                ShowTaskPane(this, e);
        }

        public void OnShowTaskPane(TaskPaneEnum task)
        {
            // Wraps a bare pane id in event args. Used by ReplaceChartPolicy to send Unloaded.
            this.OnShowTaskPane(new ShowTaskPaneEventArgs(task, false));
        }

        public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

        #endregion events

        #region methods and properties

        #region selection
        public object SelectedObject
        {
            get;
            set;
        }

        private void chartDisplay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a real change is handled. When SelectedObject is null, any event, including a
            // null selection, enters this branch.
            if (this.SelectedObject == null || this.SelectedObject != e.SelectedObject)
            {
                if (e.SelectedObject == null)
                {
                    // A null selection clears SelectedObject and refreshes the panes only when the
                    // previous object was a segment, series, label or data set. Other objects,
                    // such as axes or lines, stay recorded as selected.
                    if (this.SelectedObject is ISegment || this.SelectedObject is ISeries || this.SelectedObject is IWizLabel || this.SelectedObject is DataSets.DataSet)
                    {
                        this.SelectedObject = null;
                        // OnlyIfVisible true means that selection changes update a task pane
                        // already open but do not force one open.
                        this.ShowTaskPaneForSelectedObject(true);
                    }
                }
                else
                {
                    this.SelectedObject = e.SelectedObject;
                    if (this.SelectedObject is IWizLabel)
                    {
                        // Footer labels map to the legend/label pane and all other labels to the
                        // label-text pane. The wider mapping in ShowTaskPaneForSelectedObject is
                        // not used for labels here.
                        this.ShowTaskPaneFor(true, new ShowTaskPaneEventArgs((((this.SelectedObject as IWizLabel).LabelType == LabelTypeEnum.Footer) ? TaskPaneEnum.LegendLabel : TaskPaneEnum.LabelText), false));
                    }
                    else
                    {
                        this.ShowTaskPaneForSelectedObject(true);
                    }
                }
            }
        }

        private void menuFormatSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // From the menu, a label always opens the label-text pane with OnlyIfVisible false, so
            // the pane is forced open.
            if (this.SelectedObject is IWizLabel)
            {
                this.ShowTaskPaneFor(false, new ShowTaskPaneEventArgs(TaskPaneEnum.LabelText, false));
                return;
            }

            this.ShowTaskPaneForSelectedObject(false);
        }

        private void ShowTaskPaneForSelectedObject(bool OnlyIfVisible)
        {
            ShowTaskPaneEventArgs es = null;  // nothing to show

            // Branch order matters: footer WizLabels are caught by the legend test before the
            // Average/LinearFit test, and any other WizLabel falls to DefaultLabel further down.
            // BarSegment is tested before ISeries. A null selection reaches the final else and
            // gives LabelText.
            if (this.SelectedObject is SegmentComparisonLine)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.AverageLines, false);
            else if (this.SelectedObject is BarComparisonLine)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.FastLine, false);
            else if (this.SelectedObject is WizardGrowthLine)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.RegressionLines, false);
            else if (this.SelectedObject is AverageLine)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.FastMagLines, false);
            else if (this.SelectedObject is VerticalLine)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.MagicLines, false);
            else if (this.SelectedObject is Axis || this.SelectedObject is ReferenceBubble)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.ValueAxis, false);
            else if (this.SelectedObject is Legend || this.SelectedObject is Legend.LegendItem || 
                     this.SelectedObject is WizLabel &&
                     (this.SelectedObject as WizLabel).LabelType == LabelTypeEnum.Footer)
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.LegendLabel, false);
            else if(this.SelectedObject is WizLabel && ((this.SelectedObject as WizLabel).LabelType == LabelTypeEnum.Average || 
                                                        (this.SelectedObject as WizLabel).LabelType == LabelTypeEnum.LinearFit))
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.ValueAxis, false);
            else if (this.SelectedObject is BarSegment)
            {
                TaskPaneEnum task = TaskPaneEnum.DefaultLabel;
                BarSegment segment = this.SelectedObject as BarSegment;
                // A segment uses DefaultLabel unless its bar is a DataPointBar with a Hidden or
                // InsideBar data table, or its series' data table is Hidden; either case switches
                // to LabelText.
                if (segment.Bar is DataPointBar)
                {
                    DataPointBar dataPointBar = segment.Bar as DataPointBar;
                    if (dataPointBar.DataTableFormat == DataTableFormatEnum.Hidden
                        || dataPointBar.DataTableFormat == DataTableFormatEnum.InsideBar)
                    {
                        task = TaskPaneEnum.LabelText;
                    }
                }

                if ((segment.Series as Series).DataTableFormat == DataTableFormatEnum.Hidden)
                {
                    task = TaskPaneEnum.LabelText;       // set it to Label Text instead.
                }

                es = new ShowTaskPaneEventArgs(task, false);
            }
            else if (this.SelectedObject is ISeries)
            {
                TaskPaneEnum task = TaskPaneEnum.DefaultLabel;
                // The ISeries test is followed by a cast to the concrete Series to read
                // DataTableFormat.
                if ((this.SelectedObject as Series).DataTableFormat == DataTableFormatEnum.Hidden)
                {
                    task = TaskPaneEnum.LabelText;
                }

                es = new ShowTaskPaneEventArgs(task, false);
            }
            else if (this.SelectedObject is DataSets.DataSet)
            {
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.DefaultLabel, false);
            }
            else if (this.SelectedObject is WizLabel)
            {
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.DefaultLabel, false);
            }
            else
            {
                es = new ShowTaskPaneEventArgs(TaskPaneEnum.LabelText, false);
            }

            ShowTaskPaneFor(OnlyIfVisible, es);
        }

        private void ShowTaskPaneFor(bool OnlyIfVisible, ShowTaskPaneEventArgs es)
        {
            if (es != null)
            {
                // OnlyIfVisible is copied onto the args here, so callers pick it per call whatever
                // the args were built with.
                es.OnlyIfVisible = OnlyIfVisible;
                this.OnShowTaskPane(es);
            }
        }
        #endregion selection


        public void DeselectAll()
        {
            // Both the form's record and the display's own selection are cleared.
            this.SelectedObject = null;
            this.chartDisplay.DeselectAll();
        }

        /// <summary>
        /// Called when the chart policy is replaced.
        /// </summary>
        /// <param name="chartPolicy">The policy for the chart</param>
        public void ReplaceChartPolicy(IChartPolicy chartPolicy)
        {
            // Menu items are refreshed for the new policy, then panes are told with Unloaded.
            RefreshChartFormMenuItems(chartPolicy);
            this.OnShowTaskPane(TaskPaneEnum.Unloaded);
        }


        public void EnableDisableUndoOptions()
        {
            baseForm.EnableDisableUndoOptions();
        }


        public void ConfigureChartMenu()
        {
            baseForm.ConfigureChartMenu();
        }


        public void SetUpMainMenu()
        {
            baseForm.SetUpMainMenu();
        }


        public void UpdateZoomPercentCombo(double zoom)
        {
            baseForm.UpdateZoomPercentCombo(zoom);
        }

        public void UpdateMenus()
        {
            // UpdateMenus on baseForm is a member that may be null, so it is called only when set.
            if (baseForm.UpdateMenus != null)
            {
                baseForm.UpdateMenus();
            }
        }

        public void SetChartCaption()
        {
            // Bubble chart policies label the series and segment captions as bubble and group; all
            // other policies use series and segment.
            if (((IChartPolicyBase)chartPolicy) is BubbleChartPolicy)
            {
                barTxtSeries.Caption = Resources.Bubble_;
                barTxtSegment.Caption = Resources.Group_;
            }
            else
            {
                barTxtSeries.Caption = Resources.Series_;
                barTxtSegment.Caption = Resources.Segment_;
            }

            return;
        }

        /// <summary>
        /// Updates the menus for the selected non-label items.
        /// </summary>
        public void OnSegmentSelectionChanged()
        {
            CP.Controller.SetSelectedNonLabelItemMenus();
        }

        #endregion methods and properties

        #endregion IAppWindow Members

        #region IChartForm Methods and Properties

        /// <summary>
        /// Move to next task pane on Documnet object model if open or Taskpane 
        /// </summary>
        private void tsmNextPanel_Click(object sender, EventArgs e)
        {
            // True asks for the next pane; tsmPrevPanel_Click sends false for the previous one.
            // Nothing happens when no handler is attached.
            if (MoveToTaskPaneRequest != null)
                MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(true));
        }

        /// <summary>
        /// Move to previous  task pane on  Doc/Taskpane object model
        /// </summary>
        private void tsmPrevPanel_Click(object sender, EventArgs e)
        {
            if (MoveToTaskPaneRequest != null)
                MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(false));
        }

        #endregion IChartForm Methods and Properties

        private void menuEditLabel_ItemClick(object sender, ItemClickEventArgs e)
        {
            chartDisplay.OpenLabelEditor();
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Any in-place edit is finished before the view scrolls.
            this.chartDisplay.FinishInPlaceEdit(sender, e);

            // The position is passed as a fraction of Maximum. For example, NewValue 50 with
            // Maximum 200 gives 0.25. The fraction is used only when NewValue lies within Minimum
            // to Maximum.
            float percent = (float)e.NewValue / (float)vScrollBar.Maximum;

            if (e.NewValue >= vScrollBar.Minimum && e.NewValue <= vScrollBar.Maximum)
            {
                this.chartDisplay.ScrollY(percent);
            }
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.chartDisplay.FinishInPlaceEdit(sender, e);

            // Same as vertical scrolling, using the horizontal bar's Maximum.
            float percent = (float)e.NewValue / (float)hScrollBar.Maximum;

            if (e.NewValue >= hScrollBar.Minimum && e.NewValue <= hScrollBar.Maximum)
            {
                this.chartDisplay.ScrollX(percent);
            }
        }

        private void ShowHideScrollBars()
        {
            // It is kind confusing. The offset range largest value , Minimum in tern is scroll bar Maximum. 
            // Wide range value is minimum and small rang value is Maxmum.
            // Scroll Maximum is large value which is mean inverse OffsetRange.Minimum
            if (this.chartDisplay.MinOffSetY != this.chartDisplay.MaxOffSetY)
            {
                vScrollBar.Maximum = (int)this.chartDisplay.MaxOffSetY;
                vScrollBar.Minimum = (int)this.chartDisplay.MinOffSetY;

                // Worked case: MaxOffSetY 1000 gives LargeChange 100, SmallChange 5 and a final
                // Maximum of 1100. A WinForms scrollbar can only reach Maximum - LargeChange + 1,
                // so adding LargeChange lets the thumb reach the real maximum offset.
                int LargeChnage = vScrollBar.Maximum / 10;
                int SmallChange = LargeChnage / 20;
                vScrollBar.SmallChange = SmallChange;
                vScrollBar.LargeChange = LargeChnage;
                vScrollBar.Maximum = vScrollBar.Maximum + LargeChnage;

                // The current offset is copied to Value only when it lies strictly inside the
                // bar's range.
                if (this.chartDisplay.OffSetY > vScrollBar.Minimum && this.chartDisplay.OffSetY < vScrollBar.Maximum)
                {
                    vScrollBar.Value = (int)this.chartDisplay.OffSetY;
                }

                vScrollBar.Visible = true;
            }
            else
            {
                vScrollBar.Visible = false;
            }

            if (this.chartDisplay.MinOffSetX != this.chartDisplay.MaxOffSetX)
            {
                hScrollBar.Maximum = (int)this.chartDisplay.MaxOffSetX;
                hScrollBar.Minimum = (int)this.chartDisplay.MinOffSetX;

                // Here SmallChange is taken from Maximum / 20 directly. For example, a maximum of
                // 1000 gives LargeChange 100 and SmallChange 50.
                int LargeChnage = hScrollBar.Maximum / 10;
                int SmallChange = hScrollBar.Maximum / 20;
                hScrollBar.SmallChange = SmallChange;
                hScrollBar.LargeChange = LargeChnage;
                hScrollBar.Maximum = hScrollBar.Maximum + LargeChnage;
                if (this.chartDisplay.OffSetX > hScrollBar.Minimum && this.chartDisplay.OffSetX < hScrollBar.Maximum)
                {
                    hScrollBar.Value = (int)this.chartDisplay.OffSetX;
                }
                hScrollBar.Visible = true;

                // When the horizontal bar is shown, each bar's Maximum grows by the thickness of
                // the other bar.
                vScrollBar.Maximum += hScrollBar.Height;
                hScrollBar.Maximum += vScrollBar.Width;
            }
            else
            {
                hScrollBar.Visible = false;
            }            
        }

        private void popNumberFormat_Popup(object sender, EventArgs ea)
        {
            // Execute on Ui thread immediately once existing messages are processed
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Focus is queued so it lands on the number-format control after the popup is
                // shown.
                uxNumberFormat.Focus();
            }));

            // Nothing is loaded when no labels are selected; the popup then opens with whatever it
            // last showed.
            if (LabelManager.SelectedLabels.Count > 0)
            {
                // The presenter is created once and its ValueChanged handler is attached only
                // then, so later popups do not add duplicate handlers.
                if (nfPresenter == null)
                {
                    nfPresenter = new NumberFormatMergedPresenter((INumberFormatView)uxNumberFormat);
                    nfPresenter.ValueChanged += ((object s, NumberFormatChangedEventArgs e) => 
                    {
                        // Each change updates every selected label's format, reloads them, and
                        // presents the merged format again, so mixed selections show their
                        // combined state.
                        CP.Controller.UpdateSelectedNumberFormats(this.nfPresenter.numberFormat, e.Option);
                        CP.Controller.LoadNumberFormatsForSelectedLabels();
                        nfPresenter.Present(CP.Controller.SelectedNumberFormatsMerged);
                    });
                }

                CP.Controller.LoadNumberFormatsForSelectedLabels();

                // Currency and unit sources are given new instances on every popup before the
                // merged formats are presented.
                nfPresenter.InitializeCurrencyAndUnits(new CurrencySource(), new UnitSource());
                nfPresenter.Present(CP.Controller.SelectedNumberFormatsMerged);
            }
        }

        private void popAxisNumberFormat_Popup(object sender, EventArgs e)
        {
            // Execute on Ui thread immediately once existing messages are processed
            this.BeginInvoke(new MethodInvoker(() =>
            {
                uxAxisNumberFormat.Focus();
            }));

            // The popup is filled only when the selected axis is a LinearAxis. For other axes, or
            // with no axis selected, only the focus call runs.
            LinearAxis axis = CP.Controller.GetSelectedAxis() as LinearAxis;
            if (axis != null)
            {
                if (nfAxisPresener == null)
                {
                    nfAxisPresener = new NumberFormatPresenter((INumberFormatView)uxAxisNumberFormat);
                    // Each axis format change recalculates the chart and pushes an
                    // AxisNumberFormat undo entry. Like the label presenter, this one and its
                    // handler are created only once.
                    nfAxisPresener.ValueChanged += ((object s, NumberFormatChangedEventArgs args) =>
                    {
                        chartPolicy.RecalculateChart();
                        Session.UndoStack.Add(chartPolicy, UndoOperationEnum.AxisNumberFormat, null);
                    });
                }

                nfAxisPresener.InitializeCurrencyAndUnits(new CurrencySource(), new UnitSource());
                // The second argument is false for hundred-percent axes and true otherwise.
                nfAxisPresener.Present(axis.NumberFormat, !axis.IsHundredPercent);
            }
        }
    }
}
