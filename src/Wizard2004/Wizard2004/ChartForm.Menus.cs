/*
 * Handles the chart window's selection, menu and scrolling interactions. Right-clicks on the
 * selected chart element are mapped to a task pane request, which is saved and then raised to
 * subscribers. Title and label clicks raise move requests instead. Menu, undo and zoom work is
 * handed to baseForm. The scrollbars are kept in step with chartDisplay: PopulateScrollbars sets
 * their ranges from the display's extents, and the scroll handlers turn a bar position back into a
 * fraction of that range for the display.
 */
using AddIn;
using ChartStyle;
using DevExpress.XtraBars;
using RenreTra;
using System;
using System.Linq;
using System.Windows.Forms;
using Wizard2004;
using System.Runtime.CompilerServices;
using System.Web.Services.Protocols;
using Controller;
using System.Data.OleDb;
using PresenterCommon;

namespace Wizard2004
{
    public partial class ChartForm : Form, IAppWindow
    {
        /// <summary>
        /// Chooses a task pane from the runtime type of SelectedObject, and the first matching
        /// branch wins. Legends, legend items and data labels all open the Legend pane. Axes and
        /// reference bubbles share the Axis pane. Anything else, including a null selection, falls
        /// through to Series, so e is always set before the check below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void RightMouseClick(bool b)
        {
            ShowTaskPaneEventArgs e = null; ;
            if (SelectedObject is Legend)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.Legend, false);
            }
            else if (SelectedObject is Legend.LegendItem)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.Legend, false);
            }
            else if (SelectedObject is WizLabel && (SelectedObject as WizLabel).LabelType == LabelTypeEnum.DataLabel)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.Legend, false);
            }
            else if (SelectedObject is SegmentComparisonLine)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.SegmentComparisonLine, false);
            }
            else if (SelectedObject is BarComparisonLine)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.BarComparisonLine, false);
            }
            else if (SelectedObject is WizardGrowthLine)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.WizardGrowthLine, false);
            }
            else if (SelectedObject is AverageLine)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.WizardAverageLine, false);
            }
            else if (SelectedObject is VerticalLine)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.VerticalLine, false);
            }
            else if (SelectedObject is Axis | SelectedObject is ReferenceBubble)
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.Axis, false);
            }
            else
            {
                e = new ShowTaskPaneEventArgs(TaskPaneEnum.Series, false);
            }

            if (e != null)
            {
                // The request is passed to SaveBackupItem together with b before it is raised, so
                // it is recorded even when no handler is subscribed.
                SaveBackupItem(e, b);
                OnShowTaskPane(e);
            }
        }
        /// <summary>
        /// Raises the task pane event with this form as sender, and does nothing when there are no
        /// subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void OnShowTaskPane(ShowTaskPaneEventArgs e)
        {
            if (showTaskPaneHandler != null)
            {
                showTaskPaneHandler(this, e);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void OnShowTaskPane(TaskPaneEnum task)
        {
            // Convenience overload that wraps the pane kind with the flag set to false, the same
            // value every branch of RightMouseClick uses.
            OnShowTaskPane(new ShowTaskPaneEventArgs(task, false));
        }
        /// <summary>
        /// Event that occurs when a request comes in from the chart control to move the task pane
        /// This happens when a label or the top title is clicked
        /// </summary>
        public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest
        {
            // The custom accessors store subscribers in moveToTaskPaneRequestHandler, which
            // TitleClicked and LabelClicked invoke directly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                moveToTaskPaneRequestHandler += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                moveToTaskPaneRequestHandler -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void TitleClicked(object sender, EventArgs e)
        {
            // Sends true to mark a title click; LabelClicked sends false for the same event, so
            // handlers tell the two apart by this flag.
            if (moveToTaskPaneRequestHandler != null)
            {
                //Move to title task pane
                moveToTaskPaneRequestHandler(this, new MoveToTaskPaneRequestEventArgs(true));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void LabelClicked(object sender, EventArgs e)
        {
            if (moveToTaskPaneRequestHandler != null)
            {
                moveToTaskPaneRequestHandler(this, new MoveToTaskPaneRequestEventArgs(false));
            }
        }
        /// <summary>
        /// Deselect all segments on the chart
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void DeselectAll()
        {
            // The form's own selection is cleared as well as the display's, so later right-clicks
            // see no selected object and fall to the Series pane.
            SelectedObject = null;
            chartDisplay.DeselectAll();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void ReplaceChartPolicy(IChartPolicy chartPolicy)
        {
            SetChartPolicy(chartPolicy);
            // After the policy is replaced, the Nothing pane is requested through the same event
            // used for right-click panes.
            OnShowTaskPane(TaskPaneEnum.Nothing);
        }
        /// <summary>
        /// Enable and disable the undo/redo commands for this chart
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void EnableDisableUndoOptions()
        {
            baseForm.EnableDisableUndoOptions();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void ConfigureChartMenu()
        {
            baseForm.ConfigureChartMenu();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void SetUpMainMenu()
        {
            baseForm.SetUpMainMenu();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void UpdateZoomPercentCombo(double zoom)
        {
            baseForm.UpdateZoomPercentComboInternal(zoom);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void UpdateMenus()
        {
            // Menus are configured for the base form's active chart, which need not be this form,
            // and nothing happens when no chart is active.
            if (baseForm.ActiveChart != null)
            {
                MainFormBase.ConfigureChartMenu(baseForm.ActiveChart);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void SetChartCaption()
        {
        }
        /// <summary>
        /// Fires context menu when the segment is selected
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void OnSegmentSelectionChanged()
        {
            // Delegates to the controller's SetSelectedNonLabelItemMenus whenever the segment
            // selection changes.
            CP.Controller.SetSelectedNonLabelItemMenus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void LabelEditorClick(object sender, ItemClickEventArgs e)
        {
            // Handler for a DevExpress bar item click that opens the display's label editor.
            chartDisplay.OpenLabelEditor();
        }

        /// <summary>
        /// Set up the Vertical scrollbar
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void VerticalScrollBarScroll(object sender, ScrollEventArgs e)
        {
            // Any in-place edit is finished before the view moves. The fraction is taken of the
            // padded Maximum, so with Maximum 1100 a NewValue of 550 gives 0.5.
            chartDisplay.FinishInPlaceEdit(sender, e);
            float percentPos = System.Convert.ToSingle(e.NewValue) / System.Convert.ToSingle(vScrollBar.Maximum);

            // The fraction is passed on only when the new value lies within the bar's Minimum and
            // Maximum.
            if (e.NewValue >= vScrollBar.Minimum & e.NewValue < vScrollBar.Maximum)
            {
                chartDisplay.ScrollY(percentPos);
            }
        }

        /// <summary>
        /// Set up the Horizontal scrollbar
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void HorizontalScrollBarScroll(object sender, ScrollEventArgs e)
        {
            // Same steps as the vertical handler, using hScrollBar's range and ScrollX.
            chartDisplay.FinishInPlaceEdit(sender, e);
            float percentPos = System.Convert.ToSingle(e.NewValue) / System.Convert.ToSingle(hScrollBar.Maximum);
            if (e.NewValue >= hScrollBar.Minimum & e.NewValue < hScrollBar.Maximum)
            {
                chartDisplay.ScrollX(percentPos);
            }
        }

        /// <summary>
        /// Update the scrollbars to match the extents of the chart
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void PopulateScrollbars()
        {
            // The vertical bar is shown only when the display has a vertical offset range. Its
            // Maximum is taken from ContentHeight, while the horizontal bar's comes from
            // MaxOffSetX.
            int SmallChange;
            //Vertical remained on the current number of charts
            if (chartDisplay.MinOffSetY != chartDisplay.MaxOffSetY)
            {
                vScrollBar.Maximum = (int)chartDisplay.ContentHeight;
                vScrollBar.Minimum = (int)chartDisplay.MinOffSetY;
                // With ContentHeight 1000: LargeChange is 100, SmallChange is 100/20 = 5, and
                // Maximum becomes 1100.
                int LargeChange = vScrollBar.Maximum / 10;
                int newSmallChange = LargeChange / 20;
                vScrollBar.SmallChange = newSmallChange;
                vScrollBar.LargeChange = LargeChange;
                vScrollBar.Maximum = vScrollBar.Maximum + LargeChange;
                // Value is assigned only strictly inside the range, because a WinForms ScrollBar
                // throws on a Value outside Minimum..Maximum. An offset equal to Minimum leaves
                // Value unchanged.
                if (chartDisplay.OffSetY > vScrollBar.Minimum &
                    chartDisplay.OffSetY < vScrollBar.Maximum)
                {
                    vScrollBar.Value = (int)chartDisplay.OffSetY;
                }
                vScrollBar.Visible = true;
            }
            else
            {
                vScrollBar.Visible = false;
            }

            //Horizontal scroll bar
            if (chartDisplay.MinOffSetX != chartDisplay.MaxOffSetX)
            {
                hScrollBar.Maximum = (int)chartDisplay.MaxOffSetX;
                hScrollBar.Minimum = (int)chartDisplay.MinOffSetX;
                // Here SmallChange is a twentieth of Maximum rather than of LargeChange. With
                // MaxOffSetX 800: LargeChange 80, SmallChange 40, Maximum 880.
                int LargeChange = hScrollBar.Maximum / 10;
                SmallChange = hScrollBar.Maximum / 20;
                hScrollBar.SmallChange = SmallChange;
                hScrollBar.LargeChange = LargeChange;
                hScrollBar.Maximum = hScrollBar.Maximum + LargeChange;

                if (chartDisplay.OffSetX > hScrollBar.Minimum &
                    chartDisplay.OffSetX < hScrollBar.Maximum)
                {
                    hScrollBar.Value = (int)chartDisplay.OffSetX;
                }
                hScrollBar.Visible = true;
                // Only when the horizontal bar is shown, each bar's Maximum is further enlarged by
                // the other bar's thickness. This happens whether or not the vertical bar is
                // visible.
                vScrollBar.Maximum = (vScrollBar.Maximum + hScrollBar.Height);
                hScrollBar.Maximum = (hScrollBar.Maximum + vScrollBar.Width);
            }
            else
            {
                hScrollBar.Visible = false;
            }
        }
    }
}
