/*
 * Handles ribbon, gallery and popup-menu commands for the chart window and gives the borderless
 * form its own resize frame. Most click handlers pass straight through to the session, the chart
 * controller (CP.Controller) or chartDisplay. The fAllowClose and fActivating flags are shared
 * state that several handlers set as a pair, always to opposite values. WndProc and the painting
 * methods work together: the sizes of the grip bitmaps and Padding.All mark out the areas that are
 * painted as grips and also the areas that the hit-test reports as resize edges. The border colour
 * picked while painting is stored in borderColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars.Helpers;

using MGSkins;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace Wizard2004
{
    public partial class ChartForm : Form, IAppWindow
    {
        private void OnPopupContainerShowed(object sender, EventArgs e)
        {
            // Only the first child of the popup container is checked, so any other controls in the
            // container are ignored.
            Control popupControl = ((PopupControlContainer)sender).Controls[0];

            // An untagged colour or pattern popup sets the flag pair to the opposite of what
            // WidthSize_ShowingEditor sets. A tagged popup leaves the flags as they were.
            if (popupControl is ColorPopup && (popupControl as ColorPopup).Tag == null ||
                popupControl is PatternPopup && (popupControl as PatternPopup).Tag == null)
            {
                fAllowClose = true;
                fActivating = false;
            }
        }

        private void WidthSize_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            // The shared base form handles the editor first, and only then are the flags set. This
            // ordering means the flag values here are the ones left in place afterwards.
            baseForm.WidthSize_ShowingEditor(sender, e);
            fAllowClose = false;
            fActivating = true;
        }

        private void fillKitchenComboBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            fAllowClose = true;
            fActivating = false;
        }

        private void LinewidthTextBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyLineWidth();
        }

        private void linefillKitchenComboBox_ItemClick(object sender, EventArgs e)
        {
            fAllowClose = true;
            fActivating = false;
        }

        private void KitchenComboBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            ApplyLineStyle();
        }

        private void UndoItem1_ItemClick(object sender, EventArgs e)
        {
            Session.ChartPolicyUndo("ChartPolicyUndo");
        }

        private void RedoItem_ItemClick(object sender, EventArgs e)
        {
            Session.ChartPolicyRedo("ChartPolicyRedo");
        }

        private void barButtonItem5_ItemClick(object sender, EventArgs e)
        {
            CloseTaskPanes();
            ClearSelection();
        }

        private void Deselect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CancelMoveAction returning false means there was no move to cancel. In that case the
            // command acts as a full deselect: it returns focus to the parent window, closes the
            // task panes and clears the selection, and it skips the repaint. When a move was
            // cancelled, the chart is only invalidated so that it redraws without the move.
            if (!((ChartPolicy)chartDisplay.ChartPolicy).CancelMoveAction())
            {
                SetFocus(ParentHWND);
                CloseTaskPanes();
                ClearSelection();
                return;
            }

            chartDisplay.Invalidate();
        }

        private void GringdTrendLineToOutput_ItemClick(object sender, ItemClickEventArgs e)
        {
            HideRibbonMiniToolbars();
            AboutDialog.ShowIt();
        }

        private void HideRibbonMiniToolbars()
        {
            // Every mini toolbar is hidden before a dialog opens or the window closes, so that
            // none is left floating over the dialog or after the form has gone.
            foreach (RibbonMiniToolbar miniToolBar in ribbon.MiniToolbars)
            {
                miniToolBar.Hide();
            }
        }

        private void ExitButton_ItemClick()
        {
            HideRibbonMiniToolbars();
            SaveAndClose();
        }

        private void Help_Click(object sender, ItemClickEventArgs e)
        {
            help();
        }

        private void galleryChartColorStyle_CSGalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            ((PopupControl)galleryChartColorStyle.DropDownControl).HidePopup();
            try
            {
                // The item Tag is expected in the form prefix%name. For example, "skins%X" calls
                // SetTheme("X"), and any other prefix sends the part after '%' to
                // ChangeChartStyle. A Tag with no '%' makes index 1 throw, and a null Tag throws
                // as well. Both errors end up in the catch block and are shown to the user as a
                // message rather than crashing.
                string[] setSkinArray = e.Item.Tag.ToString().Split('%');
                if (setSkinArray[0] == "skins")
                {
                    CP.Controller.SetTheme(setSkinArray[1]);
                }
                else
                {
                    CP.Controller.ChangeChartStyle(setSkinArray[1]);
                }
                // After the theme or style has changed, the ribbon and the colours are refreshed,
                // and the colour control's highlight is cleared with an empty key.
                RefreshMekkoRibbon();

                UpdateMekkoColors();
                ucColor.HighlightItem("");
            }
            catch (Exception exp)
            {
                Shell.SysMessage.DisplayErrorMessage(exp);
            }
        }

        private void galleryMekkoShape_CSGalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The gallery Tag string is used directly as the command name. The colours are then
            // refreshed because a shape command can change them.
            MekkoChartRibbonCommands(e.Item.Tag.ToString(), false);
            UpdateMekkoColors();
        }

        private void ViewButton_ItemClick(IChartPolicy cp)
        {
        }

        public void ShowChartMenu(Point p)
        {
            pMenuChart.ShowPopup(p);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // borderLarge is the width of the painted frame. borderSmall is half the height of the
            // side grip, so each middle grip is a band 2*borderSmall wide, centred on the side.
            int borderLarge = this.Padding.All;
            int borderSmall = IMGResources.GripV.Height / 2;

            //Override wndProc to define resizable chevrons on the edge of the control
            if (m.Msg == WM_SYSCOMMAND && ((int)m.WParam & 0xfff0) == SC_MAXIMIZE)
            {
                m.Result = (IntPtr)1;
                return;
            }

            // The default handler runs first, and the switch below then overwrites its result for
            // points that lie on the frame.
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case 0x84:
                    //find the point in client coords
                    int x = (int)m.LParam & 0xffff;
                    int y = ((int)m.LParam >> 16) & 0xffff;
                    if (x > 60000) x -= 65535; //fix sign 
                    if (y > 60000) y -= 65535; //fix sign 

                    Point pt = new Point(x, y);
                    pt = PointToClient(pt);

                    // The left edge is tested before the top and bottom edges, so a corner point
                    // is always resolved by the corner tests inside this branch. Example: with
                    // ClientSize.Height 400 and borderSmall 20, Y from 180 to 220 gives HTLEFT. Y
                    // inside the GripTL height gives the top-left corner. Any other Y on the edge
                    // gives 2.
                    if (pt.X <= borderLarge)
                    {
                        if (pt.Y <= IMGResources.GripTL.Height)
                        {
                            m.Result = (IntPtr)HTTOPLEFT;
                            break;
                        }
                        if (pt.Y >= ClientSize.Height - IMGResources.GripBL.Height)
                        {
                            // The bottom-left grip area returns 16. The same value is used for the
                            // bottom-left area of the bottom edge below.
                            m.Result = (IntPtr)16;
                            break;
                        }
                        if (pt.Y >= ClientSize.Height / 2 - borderSmall &&
                            pt.Y <= ClientSize.Height / 2 + borderSmall)
                        {
                            m.Result = (IntPtr)HTLEFT;
                            break;
                        }
                        // Frame points outside every grip get result 2, the value the 0x20 branch
                        // checks for to show the SizeAll cursor. This applies to each edge.
                        m.Result = new IntPtr(2);
                        break;
                    }
                    // The right edge mirrors the left one, using the GripTR and GripBR heights for
                    // its corners.
                    if (pt.X >= ClientSize.Width - borderLarge)
                    {
                        if (pt.Y <= IMGResources.GripTR.Height)
                        {
                            m.Result = (IntPtr)HTTOPRIGHT;
                            break;
                        }
                        if (pt.Y >= ClientSize.Height - IMGResources.GripBR.Height)
                        {
                            m.Result = new IntPtr(HTBOTTOMRIGHT);
                            break;
                        }
                        if (pt.Y >= ClientSize.Height / 2 - borderSmall &&
                            pt.Y <= ClientSize.Height / 2 + borderSmall)
                        {
                            m.Result = (IntPtr)HTRIGHT;
                            break;
                        }
                        m.Result = (IntPtr)2;
                        break;
                    }
                    // The top and bottom edges are reached only when X lies inside the frame. Here
                    // the corner grips are measured by their widths rather than their heights.
                    if (pt.Y <= borderLarge)
                    {
                        if (pt.X <= IMGResources.GripTL.Width)
                        {
                            m.Result = (IntPtr)HTTOPLEFT;
                            break;
                        }
                        if (pt.X >= ClientSize.Width - IMGResources.GripTR.Width)
                        {
                            m.Result = (IntPtr)HTTOPRIGHT;
                            break;
                        }
                        if (pt.X >= ClientSize.Width / 2 - borderSmall &&
                            pt.X <= ClientSize.Width / 2 + borderSmall)
                        {
                            m.Result = (IntPtr)HTTOP;
                            break;
                        }
                        m.Result = (IntPtr)2;
                        break;
                    }
                    if (pt.Y >= ClientSize.Height - borderLarge)
                    {
                        if (pt.X <= IMGResources.GripBL.Width)
                        {
                            m.Result = (IntPtr)16;
                            break;
                        }
                        if (pt.X >= ClientSize.Width - IMGResources.GripBR.Width)
                        {
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                            break;
                        }
                        if (pt.X >= ClientSize.Width / 2 - borderSmall &&
                            pt.X <= ClientSize.Width / 2 + borderSmall)
                        {
                            m.Result = (IntPtr)HTBOTTOM;
                            break;
                        }
                        m.Result = (IntPtr)2;
                    }
                    break;
                case 0x20:
                    // When the hit-test code in the low word of LParam is 2, the move cursor is
                    // set, and Result 1 tells Windows that the cursor has been handled.
                    if ((m.LParam.ToInt32() & 0xffff) == 2)
                    {
                        Cursor.Current = Cursors.SizeAll;
                        m.Result = (IntPtr)1;
                    }
                    // These cases return early, so res is updated only after a hit-test.
                    return;
                default:
                    return;
            }

            // res keeps the last hit-test result, including the default handler's value for points
            // that are not on the frame.
            res = m.Result;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // The frame and grips are drawn in the background pass, so child controls paint over
            // them.
            DrawResizeChevrons(e.Graphics);
        }

        private void DrawResizeChevrons(Graphics g, Bitmap vertical, Bitmap horizontal, Bitmap topLeft, Bitmap topRight, Bitmap bottomRight, Bitmap bottomLeft)
        {
            // Each side grip is centred on its edge. For example, a form 300 high with a grip 40
            // high puts the left and right grips at Y = 150 - 20 = 130. This uses the full form
            // size, while WndProc measures from ClientSize.
            Rectangle left = new Rectangle(0, this.Height / 2 - vertical.Height / 2, vertical.Width, vertical.Height);
            Rectangle right = new Rectangle(this.Width - vertical.Width, this.Height / 2 - vertical.Height / 2, vertical.Width, vertical.Height);
            Rectangle top = new Rectangle(this.Width / 2 - horizontal.Width / 2, 0, horizontal.Width, horizontal.Height);
            Rectangle bottom = new Rectangle(this.Width / 2 - horizontal.Width / 2, this.Height - horizontal.Height, horizontal.Width, horizontal.Height);
            g.DrawImageUnscaledAndClipped(vertical, left);
            g.DrawImageUnscaledAndClipped(vertical, right);
            g.DrawImageUnscaledAndClipped(horizontal, top);
            g.DrawImageUnscaledAndClipped(horizontal, bottom);

            // The corners are drawn after the side grips, so where they overlap on a small form
            // the corner images end up on top.
            Rectangle topLeftRect = new Rectangle(0, 0, topLeft.Width, topLeft.Height);
            g.DrawImageUnscaledAndClipped(topLeft, topLeftRect);
            Rectangle topRightRect = new Rectangle(this.Width - topRight.Width, 0, topRight.Width, topRight.Height);
            g.DrawImageUnscaledAndClipped(topRight, topRightRect);
            Rectangle bottomLeftRect = new Rectangle(0, this.Height - bottomLeft.Height, bottomLeft.Width, bottomLeft.Height);
            g.DrawImageUnscaledAndClipped(bottomLeft, bottomLeftRect);

            Rectangle bottomRightRect = new Rectangle(this.Width - bottomRight.Width, this.Height - bottomRight.Height, bottomRight.Width, bottomRight.Height);
            g.DrawImageUnscaledAndClipped(bottomRight, bottomRightRect);
        }

        private void DrawResizeChevrons(Graphics g)
        {
            Bitmap vertical, horizontal, topLeft, topRight, bottomRight, bottomLeft;

            Rectangle border = new Rectangle(0, 0, this.Width, this.Height);
            // inner is the border rectangle shrunk by Padding.All on every side, so the space
            // between the two rectangles is the frame that WndProc treats as the resize area.
            Rectangle inner = new Rectangle(this.Padding.All, this.Padding.All, this.Width - this.Padding.All * 2, this.Height - this.Padding.All * 2);
            vertical = IMGResources.GripV;
            horizontal = IMGResources.GripH;
            topLeft = IMGResources.GripTL;
            topRight = IMGResources.GripTR;
            bottomRight = IMGResources.GripBR;
            bottomLeft = IMGResources.GripBL;

            // The border colour is read from pixel (1,1) of the grip bitmap so the frame matches
            // the grip art. It is re-read from whichever bitmap set is chosen below.
            Color color = System.Drawing.Color.FromArgb(IMGResources.GripV.GetPixel(1, 1).ToArgb());
            // The red and green grip sets are used only when the executable path contains
            // METROMEKKO at an index above zero. Any other executable keeps the default grips.
            if (System.Windows.Forms.Application.ExecutablePath.ToUpper().IndexOf("METROMEKKO") > 0)
            {
                // Outdated or overwritten Excel data takes precedence over a plain link. An
                // unchanged link gets the green set, and a chart with no link keeps the default
                // set.
                if (chartPolicy.ExcelDataSourceDataOutdated ||
                    chartPolicy.ExcelDataSourceDataOverwritten)
                {
                    //Data changed inside Chart Studio graph controller.
                    vertical = IMGResources.GripVRed;
                    horizontal = IMGResources.GripHRed;
                    topLeft = IMGResources.GripTLRed;
                    topRight = IMGResources.GripTRRed;
                    bottomRight = IMGResources.GripBRRed;
                    bottomLeft = IMGResources.GripBLRed;

                    color = System.Drawing.Color.FromArgb(vertical.GetPixel(1, 1).ToArgb());
                }
                else if (chartPolicy.HasLinkToExcel)
                {
                    //Not changed
                    vertical = IMGResources.GripVGreen;
                    horizontal = IMGResources.GripHGreen;
                    topLeft = IMGResources.GripTLGreen;
                    topRight = IMGResources.GripTRGreen;
                    bottomRight = IMGResources.GripBRGreen;
                    bottomLeft = IMGResources.GripBLGreen;

                    color = System.Drawing.Color.FromArgb(vertical.GetPixel(1, 1).ToArgb());
                }
            }

            // The chosen colour is stored in borderColor, so it always matches what was painted
            // last.
            borderColor = color;

            //The variable "color" is used to paint the border.
            Brush brush = new SolidBrush(color);
            try
            {
                GraphicsPath gp = new GraphicsPath();
                // With the default alternate fill mode, the inner rectangle cancels out the area
                // it covers, so FillPath paints only the frame between border and inner.
                gp.AddRectangles(new Rectangle[] { border, inner });
                g.FillPath(brush, gp);
            }
            finally
            {
                if (brush != null)
                    ((IDisposable)brush).Dispose();
            }
            DrawResizeChevrons(g, vertical, horizontal, topLeft, topRight, bottomRight, bottomLeft);
        }

        private void DataEditor_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDataEditor();
        }

        private void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The controller gets the first chance to delete the selected objects. Only when it
            // reports that nothing was handled is the whole chart deleted.
            if (!CP.Controller.ProcessDeleteForSelectedObjects())
            {
                DeleteSelectedChart();
            }
        }

        private void Export_ItemClick(object sender, ItemClickEventArgs e)
        {
            // true is passed only when OutputFormat is empty. Lowering the case cannot change that
            // result.
            ExportChart(chartPolicy.OutputFormat.ToLower() == "");
        }

        private void SaveAndCloseAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The save method setting is blanked only while the exit path runs and is restored
            // right after it. UngroupMekkoShape runs last, after the window has been saved and
            // closed.
            string saveChartMethod = Settings.Current.SaveChartMethod;
            Settings.Current.SaveChartMethod = "";
            ExitButton_ItemClick();
            Settings.Current.SaveChartMethod = saveChartMethod;
            UngroupMekkoShape();
        }

        private void pLabelCopy_Click(object sender, ItemClickEventArgs e)
        {
            chartDisplay.TextCopy();
        }

        private void pLabelPaste_Click(object sender, ItemClickEventArgs e)
        {
            chartDisplay.TextPaste();
        }

        private void pLabelCut_Click(object sender, ItemClickEventArgs e)
        {
            chartDisplay.TextCut();
        }

        private void pLabelDelete_Click(object sender, ItemClickEventArgs e)
        {
            chartDisplay.TextDelete();
        }

        private void pLabelLoseFocus_Click(object sender, ItemClickEventArgs e)
        {
            pMenuLabel.HidePopup();
        }

        private void pLabelClose_Click(object sender, ItemClickEventArgs e)
        {
            pMenuLabel.HidePopup();
        }

        private void dlgChart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting the object that is already selected does nothing, which avoids refreshing
            // the controls again. A null current selection never matches, so any event then
            // updates it, including one that carries null.
            if (SelectedObject != null && SelectedObject == e.SelectedObject)
            {
                return;
            }

            SelectedObject = e.SelectedObject;
            UpdateSelectionControls(true);
        }

        private void pchkvMekkoVisibleMb_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This passes false where a selection change passes true, refreshing the controls for
            // the current selection without setting a new one.
            UpdateSelectionControls(false);
        }

    }
}
