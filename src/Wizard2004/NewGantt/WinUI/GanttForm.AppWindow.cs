/*
 * Connects the Gantt chart form to its host window. It raises events for task panes, colours and
 * menu layouts, keeps the two scroll bars in step with the chart control's offsets, fills the
 * ribbon's timeline-header controls from the chart policy, and picks a context menu for whatever
 * the user has selected. A selection change on uxGanttControl drives the menu choice and the "show
 * text" drop-down. Everything here reads shared form state: chartPolicy, uxGanttControl, the
 * ribbon and its popup menus, and isFromPPT. Many interface members are empty and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using System.IO;


using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraBars.Ribbon;
using System.Resources;
using Wizard2004;
using DevExpress.XtraBars;
using RenreTra;

namespace NewGantt.WinUI
{
    public partial class GanttForm : Form, IAppWindow, IChartForm
    {
        #region IAppWindow members

        /// <summary>
        /// Show a task pane
        /// </summary>
        /// <param name="e">What to show, and wheter to force the show or only if visible</param>
        public void OnShowTaskPane(ShowTaskPaneEventArgs e)
        {
            // The event is raised only when something has subscribed, so calling this before the
            // host attaches a handler does nothing.
            if (ShowTaskPane != null)
                ShowTaskPane(this, e);
        }

        /// <summary>
        /// Show a task pane
        /// </summary>
        /// <param name="task">Then task pane to show</param>
        public void OnShowTaskPane(TaskPaneEnum task)
        {
            // Wraps the enum in event arguments built by the one-argument constructor, then goes
            // through the same path as the overload above.
            OnShowTaskPane(new ShowTaskPaneEventArgs(task));
        }
        private void ShowTaskPaneForSelectedObject(bool OnlyIfVisible)
        {
            ShowTaskPaneEventArgs e = null;

            // The pane requested is always the Visual one, whatever is selected. Only
            // OnlyIfVisible varies between calls.
            e = new ShowTaskPaneEventArgs(TaskPaneEnum.Visual, false);

            if (e != null)
            {
                e.OnlyIfVisible = OnlyIfVisible;

                OnShowTaskPane(e);
            }
        }

        public event EventHandler<ShowTaskPaneEventArgs> ShowTaskPane;
        public event EventHandler<ThemeAppliedEventArgs> ThemeApplied;
        public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

        /// <summary>
        /// Exposes the chart control itself as the view, so callers of ChartView and this form act
        /// on the same uxGanttControl.
        /// </summary>
        public IChartView ChartView
        {
            get { return this.uxGanttControl; }
        }

        public void SetChart(IChartPolicy chartPolicy)
        {
        }
        public void ReplaceChartPolicy(IChartPolicy chartPolicy)
        {
        }

        public void SetChartCaption()
        {
        }

        public event StartfullWizardMethod StartfullWizard;
        public event SavePriravioChartMethod SavePriravioChart;
        public event BeforeSavePriravioChartMethod BeforeSavePriravioChart;
        public event SelectPriravioShapeMethod SelectPriravioShape;
        public event DeletePriravioShapeMethod DeletePriravioShape;
        public event SelectPriravioShapeMethod CutPriravioShape;
        public event SelectPriravioShapeMethod CopyPriravioShape;
        public event SelectPriravioShapeMethod UngroupPriravioShape;
        public event RefreshPriravioRibbonMethod RefreshPriravioRibbon;
        public event CloseAllTaskPanes CloseTaskPanes;
        public event UpdatePriravioColorsMethod UpdatePriravioColors;
        /// <summary>
        /// Like the other On* raisers here, it is a no-op when no handler is attached.
        /// </summary>
        public void OnUpdatePriravioColors()
        {
            if (UpdatePriravioColors != null)
                UpdatePriravioColors();
        }

        protected void ToAvoidWarnings()
        {
            ThemeApplied(null, null);
            MoveToTaskPaneRequest(null, null);
            StartfullWizard(null, null);
            BeforeSavePriravioChart(null);
            DeletePriravioShape();
            CutPriravioShape();
            CopyPriravioShape();
            UngroupPriravioShape();
            CloseTaskPanes();
            OpenDataEditorPanel(0);
            CloseDataEditorandLabelManagerPanels();

        }
        #region M6
        public event LoadLayoutM6Method LoadLayoutM6;
        public event SaveMenuLayoutMethod SaveLayoutM6;
        /// <summary>
        /// Lets the host load a saved M6 menu layout through its handler. Without a subscriber
        /// nothing is loaded.
        /// </summary>
        public void OnLoadLayoutM6()
        {
            if (LoadLayoutM6 != null)
                LoadLayoutM6();
        }

        public void OnSaveLayoutM6()
        {
            if (SaveLayoutM6 != null)
                SaveLayoutM6();
        }

        #endregion

        #region Unused IAppWindow members

        public void ActivateDataEditor()
        {
        }

        public void CleanAndClose()
        {
            // Close runs the normal form closing sequence, so closing handlers still fire.
            Close();
        }

        public event OpenDataEditorPanelMethod OpenDataEditorPanel;
        public event CloseDataEditorPanelMethod CloseDataEditorandLabelManagerPanels;

        public void DeselectAll()
        {
        }

        /// <summary>
        /// Reports opening as finished at every read, so callers waiting on it never block.
        /// </summary>
        public bool FinalizedOpening
        {
            get { return true; }
        }

        public void FinalizeOpening()
        {
        }

        public void InitChartTypesGallery()
        {
        }

        public void InitColorStyleGallery()
        {
        }

        public void OnThemeApplied(string themeFileName)
        {
        }

        public void SetFocus()
        {
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        #endregion Unused IAppWindow members

       

        /// <summary>
        /// Hides the ribbon when the form was opened from PowerPoint (isFromPPT) and shows it
        /// otherwise. The next two methods do exactly the same.
        /// </summary>
        public void SetUpMainMenu()
        {
            ribbon.Visible = !isFromPPT;
        }

        public void EnableDisableUndoOptions()
        {
            ribbon.Visible = !isFromPPT;
        }

        public void ConfigureChartMenu()
        {
            ribbon.Visible = !isFromPPT;
        }

        #region Accesible members

        public void PriravioChartRibbonCommands(string Command, bool doNotAcivateChartWindow = false)
        {
            // Splits the command at '%'. The first part is the command name and the second, if
            // present, is its parameter. For "Zoom%150%" the split gives "Zoom", "150" and an
            // empty third part, which is ignored.
            string[] vParams = Command.Split('%');
            // The no-recalculate path is tried first. Execute runs, with its third argument false,
            // only when ExecuteNoRecalculate returns false.
            if (!ExecuteNoRecalculate(vParams[0], vParams.Length > 1 ? vParams[1] : null))
                Execute(vParams[0], vParams.Length > 1 ? vParams[1] : null, false);
        }

        private double GetZoomPercentage(string percent)
        {
            // The trailing '%' is removed before parsing, so "150%" gives 1.5.
            percent = percent.Trim().TrimEnd('%');
            return System.Convert.ToDouble(percent) / 100;
        }

        public void UpdateZoomPercentCombo(double zoom)
        {

        }

        public void UpdateMenus()
        {
        }

        public void OnSegmentSelectionChanged()
        {
        }

        #endregion

        #region Methods

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Any in-place edit is finished before scrolling, so the edited text is committed
            // rather than left floating at the old position.
            uxGanttControl.FinishInPlaceEdit(sender, e);
            
            // Turns the bar position into a fraction of its Maximum. For example, NewValue 250
            // with Maximum 1000 gives 0.25, which is then handed to ScrollY.
            float value =(float)e.NewValue / (float)vScrollBar.Maximum;
            // The fraction is compared with the bar's own Minimum and Maximum. With Minimum 0, a
            // fraction of exactly 0 is forwarded.
            if (value >= vScrollBar.Minimum && value < vScrollBar.Maximum)
                uxGanttControl.ScrollY(value);
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            uxGanttControl.FinishInPlaceEdit(sender, e);
            
            // Same fraction as the vertical handler. NewValue 300 with Maximum 1200 gives 0.25,
            // which goes to ScrollX.
            float value = (float)e.NewValue / (float)hScrollBar.Maximum;
            if (value >= hScrollBar.Minimum && value < hScrollBar.Maximum) 
                uxGanttControl.ScrollX(value);
        }

        /// <summary>
        /// Each bar is shown only when its offset range is non-empty. A chart whose content fits
        /// has equal minimum and maximum offsets, so that bar is hidden.
        /// </summary>
        private void ShowHideScrollBars()
        {
            if (uxGanttControl.MinOffSetY != uxGanttControl.MaxOffSetY)
            {
                // Maximum is set before Minimum, and the raw offset range is copied. For example,
                // offsets 0 to 2000 give Minimum 0 and Maximum 2000 before the adjustments below.
                vScrollBar.Maximum = (int)uxGanttControl.MaxOffSetY;
                vScrollBar.Minimum = (int)uxGanttControl.MinOffSetY;

                // LargeChange is a fixed fraction (1/HTLEFT) of the range, and SmallChange is a
                // twentieth of that step.
                int LargeC = vScrollBar.Maximum / HTLEFT;
                int SmallC = LargeC / 20;

                vScrollBar.SmallChange = SmallC;
                vScrollBar.LargeChange = LargeC;

                // A WinForms scroll bar can only reach Maximum - LargeChange + 1 by user action.
                // Adding LargeC back lets the thumb reach the full offset range.
                vScrollBar.Maximum = vScrollBar.Maximum + LargeC;

                // Value is assigned only when the offset lies strictly between Minimum and
                // Maximum. ScrollBar.Value throws ArgumentOutOfRangeException outside that range,
                // and at the ends the previous value is kept.
                if (uxGanttControl.OffSetY > vScrollBar.Minimum && uxGanttControl.OffSetY< vScrollBar.Maximum)
                    vScrollBar.Value = (int)uxGanttControl.OffSetY;

                vScrollBar.Visible = true;
            }
            else
            {
                vScrollBar.Visible = false;
            }

            if (uxGanttControl.MinOffSetX != uxGanttControl.MaxOffSetX)
            {
                hScrollBar.Maximum = (int)uxGanttControl.MaxOffSetX;
                hScrollBar.Minimum =(int) uxGanttControl.MinOffSetX;

                int LargeC = hScrollBar.Maximum / HTLEFT;
                // Here SmallChange is taken from the whole Maximum divided by 20, not from LargeC
                // as in the vertical branch.
                int SmallC = hScrollBar.Maximum / 20;

                hScrollBar.SmallChange = SmallC;
                hScrollBar.LargeChange = LargeC;

                hScrollBar.Maximum = hScrollBar.Maximum + LargeC;

                if (uxGanttControl.OffSetX > hScrollBar.Minimum && uxGanttControl.OffSetX < hScrollBar.Maximum)
                    hScrollBar.Value = (int)uxGanttControl.OffSetX;

                hScrollBar.Visible = true;

                // Once the horizontal bar is shown, each bar's Maximum grows by the other bar's
                // thickness, so the area covered by the other bar can still be scrolled into view.
                // The vertical bar is extended even when it is hidden.
                vScrollBar.Maximum = vScrollBar.Maximum + hScrollBar.Height;
                hScrollBar.Maximum = hScrollBar.Maximum + vScrollBar.Width;
            }
            else
            {
                hScrollBar.Visible = false;
            }
        }

        #region Colors and Fonts

        public FileInfo[] palettes { get { return Settings.Current.XMLPaletteFiles; } }

        public string paletteForDisplay { get { return getPaletteNameForDisplay(); } }
        /// <summary>
        /// Returns the resource default name when there is no chart policy, when the palette is
        /// "Default", or when no XML palette file matches. A match returns the name with spaces
        /// removed: "Ocean Blue" with a file "Ocean Blue.xml" gives "OceanBlue". Any exception,
        /// such as a failure reading the palette list, gives an empty string.
        /// </summary>
        public string getPaletteNameForDisplay()
        {
            try
            {
                string pname = chartPolicy == null ? "Default" : this.chartPolicy.PaletteName;
                if (pname == "Default")
                {
                    return Resources.Default_Palette;
                }
                // Matching compares against the file name without extension and is case-sensitive,
                // because it uses the == operator on strings.
                foreach (FileInfo f in this.palettes)
                {
                    if (pname == System.IO.Path.GetFileNameWithoutExtension(f.Name))
                    {
                        return pname.Replace(" ", string.Empty);
                    }

                }
                return Resources.Default_Palette;
            }
            catch
            {
                return "";
            }
        }

        public List<string> ChartLatinFonts
        {
            get
            {
                // A new Graphics is created and disposed on every read, so each access enumerates
                // the installed fonts again. Callers that need the list more than once should keep
                // it.
                using (Graphics g = this.CreateGraphics())
                {
                    return FontEnumerator.GetAnsiFonts(g);
                }
            }
        }

        public List<string> ChartAsianFonts
        {
            get
            {
                using (Graphics g = this.CreateGraphics())
                {
                    return FontEnumerator.GetAsianFonts(g);
                }
            }
        }
        #endregion

      

        /// <summary>
        /// Reads straight through to the chart policy, so it needs chartPolicy to be set. With a
        /// null policy the getter throws a NullReferenceException.
        /// </summary>
        protected List<IHSelectable> SelectedObjects
        {
            get { return chartPolicy.SelectedObjects; }
        }

        #endregion

        /// <summary>
        /// The getter returns the last stored rectangle, not the control's current bounds. The
        /// setter also moves and resizes uxGanttControl to match.
        /// </summary>
        public System.Drawing.Rectangle OldRectangle
        {
            get { return oldRectangle; }
            set
            {
                oldRectangle = value;
                this.uxGanttControl.Top = oldRectangle.Top;
                this.uxGanttControl.Left = oldRectangle.Left;
                this.uxGanttControl.Width = oldRectangle.Width;
                this.uxGanttControl.Height = oldRectangle.Height;
            }

        }

       
        public bool invalidated { get { return this.uxGanttControl.invalidated; } }

        #endregion

        /// <summary>
        /// Rebuilds the header-format combo between BeginUpdate and EndUpdate, so it repaints once.
        /// Each item shows the header's start date formatted with that format, followed by the
        /// format string in parentheses. Row-specific toggles are set only when the selection is a
        /// TimelinesHeaderRow. If it is not, the combo is left empty and the per-interval toggles
        /// below are still refreshed.
        /// </summary>
        private void SetTimelineHeaderRowMenu()
        {
            TimelinesHeaderRow Row = SelectedObject as TimelinesHeaderRow;

            rcmbHeaderFormat.BeginUpdate();
            rcmbHeaderFormat.Items.Clear();
            if (Row != null)
            {
                foreach (String S in Row.GetAvailableFormats())
                {
                    String t = String.Format("{0} ({1})", Row.Format(chartPolicy.TimelinesHeader.Range.StartDate, S), S);
                    rcmbHeaderFormat.Items.Add(new ImageComboBoxItem(t, S));
                }
                DevExExtender.SetDropDownRows(rcmbHeaderFormat);

                DevExExtender.SetDown(cmdHeaderShowSeparators, Row.ShowSeparators);
                DevExExtender.SetDown(cmdHeaderShowZebra, Row.ShowZebraShading);
                DevExExtender.SetEditValue(cmdHeaderFormat, Row.FormatString);
            }
            rcmbHeaderFormat.EndUpdate();


            // One toggle per interval type reflects whether that header row is visible. The same
            // pattern follows for separators and zebra shading.
            DevExExtender.SetDown(cmdHeaderShowDays, chartPolicy.TimelinesHeader[IntervalType.Days].Visible);
            DevExExtender.SetDown(cmdHeaderShowWeeks, chartPolicy.TimelinesHeader[IntervalType.Weeks].Visible);
            DevExExtender.SetDown(cmdHeaderShowMonths, chartPolicy.TimelinesHeader[IntervalType.Months].Visible);
            DevExExtender.SetDown(cmdHeaderShowQuarters, chartPolicy.TimelinesHeader[IntervalType.Quarters].Visible);
            DevExExtender.SetDown(cmdHeaderShowYears, chartPolicy.TimelinesHeader[IntervalType.Years].Visible);


            cmdHeaderShowDays.Glyph = IMGResources.days;
            cmdHeaderShowWeeks.Glyph = IMGResources.weeks;
            cmdHeaderShowMonths.Glyph = IMGResources.months;
            cmdHeaderShowQuarters.Glyph = IMGResources.quarters;
            cmdHeaderShowYears.Glyph = IMGResources.years;

            DevExExtender.SetChecked(cmdHeaderShowDaysSeparators, chartPolicy.TimelinesHeader[IntervalType.Days].ShowSeparators);
            DevExExtender.SetDown(cmdHeaderShowWeeksSeparators, chartPolicy.TimelinesHeader[IntervalType.Weeks].ShowSeparators);
            DevExExtender.SetDown(cmdHeaderShowMonthsSeparators, chartPolicy.TimelinesHeader[IntervalType.Months].ShowSeparators);
            DevExExtender.SetDown(cmdHeaderShowQuartersSeparators, chartPolicy.TimelinesHeader[IntervalType.Quarters].ShowSeparators);
            DevExExtender.SetDown(cmdHeaderShowYearsSeparators, chartPolicy.TimelinesHeader[IntervalType.Years].ShowSeparators);


            DevExExtender.SetDown(cmdHeaderShowDaysZebra, chartPolicy.TimelinesHeader[IntervalType.Days].ShowZebraShading);
            DevExExtender.SetDown(cmdHeaderShowWeeksZebra, chartPolicy.TimelinesHeader[IntervalType.Weeks].ShowZebraShading);
            DevExExtender.SetDown(cmdHeaderShowMonthsZebra, chartPolicy.TimelinesHeader[IntervalType.Months].ShowZebraShading);
            DevExExtender.SetDown(cmdHeaderShowQuartersZebra, chartPolicy.TimelinesHeader[IntervalType.Quarters].ShowZebraShading);
            DevExExtender.SetDown(cmdHeaderShowYearsZebra, chartPolicy.TimelinesHeader[IntervalType.Years].ShowZebraShading);


            DevExExtender.SetDown(cmdHeaderShowWeekendsZebra, chartPolicy.TimelinesHeader.HightlightWeekends);

            // Fit-to-data shows pressed whenever the date range is not manual. Pressed means the
            // range follows the data.
            DevExExtender.SetDown(cmdHeaderFitToData, !chartPolicy.TimelinesHeader.DateRangeIsManual);
        }
        /// <summary>
        /// Picks one popup menu for the chart. The checks run in order and the first match wins:
        /// label-edit mode first, then a selection the controller gives no single type for, then
        /// the concrete object types. Anything unmatched keeps the general chart menu pmChart.
        /// </summary>
        private void SetContextMenu()
        {
            object SelectedObject = uxGanttControl.FirstSelectedObject;

            Type selectedObjectsType = CPController.GetSelectedObjectsType();

            PopupMenu popupMenu = pmChart;

            if (uxGanttControl.IsInLabelEditMode)
            {
                popupMenu = pMenuLabelEdit;
                PopupMenu p = pMenuLabelEdit;
                p.RibbonToolbar = tLabelEdit;
            }
            else if (selectedObjectsType == null)
            {
                // With no single type, the label menu is used only when the selection carries
                // text. Otherwise the generic object menu is shown.
                if (!chartPolicy.SelectionHasText())
                    popupMenu = pmObject;
                else
                {
                    popupMenu = pmLabel;
                    PopupMenu p = pmLabel;
                    p.RibbonToolbar = tLabel;
                    MakeMultipleAlignsVisible(BarItemVisibility.Never);
                }
            }
            else if (SelectedObject is Task)
                popupMenu = pmTask;
            else if (SelectedObject is TasksColumnHeader)
            {
                // In MergedRows style the tasks header gets no menu of its own and falls back to
                // pmChart.
                if (chartPolicy.TasksHeader.Style != TaskColumnHeaderStyle.MergedRows)
                    popupMenu = pmHeaderTasks;
            }
            else if (SelectedObject is ExtraColumnHeader)
                popupMenu = pmHeaderExtra12;
            else if (SelectedObject is TimelinesHeader)
                popupMenu = pmHeaderTime;
            else if (SelectedObject is TimelinesHeaderRow)
                popupMenu = pmHeaderRow;
            else if (SelectedObject is TimelineRow)
                popupMenu = pmTimeRow;
            else if (SelectedObject is DateShading)
                popupMenu = pmShade;
            else if (SelectedObject is Timeline)
            {
                Timeline timeline = SelectedObject as Timeline;
                popupMenu = pmTimeline;
                // The timeline style decides which toolbar the shared pmTimeline menu carries. A
                // style not listed here keeps whichever toolbar was assigned to it last.
                if (timeline.Style == TimelineStyle.Line || timeline.Style == TimelineStyle.ProcessTL)
                {
                    PopupMenu p = pmTimeline;
                    p.RibbonToolbar = tProcess;
                }

                if (timeline.Style == TimelineStyle.SwimLine)
                {
                    PopupMenu p = pmTimeline;
                    p.RibbonToolbar = tLine;
                }

                if (timeline.Style == TimelineStyle.Bracket)
                {
                    PopupMenu p = pmTimeline;
                    p.RibbonToolbar = tBracket;
                }
                    
            }
            else if (SelectedObject is Milestone)
                popupMenu = pmMilestone;
            else if (SelectedObject is DateCell)
                popupMenu = pmCell;
            else if (SelectedObject is Wizard2004.WizLabel)
            {
                popupMenu = pmLabel;
                PopupMenu p = pmLabel;
                p.RibbonToolbar = tLabel;
            }
            else if (SelectedObject is ResourceTextCell)
            {
                popupMenu = pmResourceTextCell;
            }
            else if (SelectedObject is DateLine)
            {
                popupMenu = pmDateLine;
            }

            // Attaching the chosen menu to the chart control is what makes it appear on the next
            // right-click. Until this runs, the previous menu stays in place.
            ribbon.SetPopupContextMenu(this.uxGanttControl, popupMenu);
        }

        #region Text to show

        /// <summary>
        /// Runs on every selection change. It first refreshes the context menu, then caches the
        /// merged appearance of the selected objects, then chooses the "show text" drop-down.
        /// </summary>
        void uxGanttControl_SelectedObjectChanged(object sender, EventArgs e)
        {
            SetContextMenu();

            mergedApp = ext2.GetMergedAppearance(this.SelectedObjects);
            // Objects with start and end dates get the timeline text options, single-date objects
            // get the milestone options, and any other selection gets no drop-down.
            if (this.CPController.SelectedObjectAre(typeof(IStartEndDates)))
            {
                cmdShowText.DropDownControl = pmShowTextTL;
            }
            else if (this.CPController.SelectedObjectAre(typeof(ISingleDate)))
            {
                cmdShowText.DropDownControl = pmShowTextMS;
            }
            else
            {
                cmdShowText.DropDownControl = null;
            }
        }

        /// <summary>
        /// Does nothing while cmdShowText has no drop-down, so the selection handler above must run
        /// first. A null mode leaves every option un-pressed, and the main button is pressed unless
        /// some selected object shows no text.
        /// </summary>
        protected void SetTextToShowControls(TextToShow? mode, bool selectionHaveTextToShowNone)
        {

            if (cmdShowText.DropDownControl != null)
            {
                DevExExtender.SetDown(cmdShowTextNone, mode == TextToShow.None);
                DevExExtender.SetDown(cmdShowTextDate, mode == TextToShow.Date);
                DevExExtender.SetDown(cmdShowTextStart, mode == TextToShow.Start);
                DevExExtender.SetDown(cmdShowTextEnd, mode == TextToShow.End);
                DevExExtender.SetDown(cmdShowTextStartEnd, mode == TextToShow.StartEnd);
                DevExExtender.SetDown(cmdShowTextDuration, mode == TextToShow.Duration);               
                DevExExtender.SetDown(cmdShowText, !selectionHaveTextToShowNone);
            }
        }

        #endregion

        /// <summary>
        /// Swaps in the margin menu only while a margin line is captured. The next SetContextMenu
        /// call replaces it again.
        /// </summary>
        private void uxGanttControl_MarginLineCaptured(object sender, EventArgs e)
        {
            if (chartPolicy.Layout.CapturedLine != null)
            {
                PopupMenu p = pmMargin;
                p.RibbonToolbar = tMargin;
                ribbon.SetPopupContextMenu(uxGanttControl, pmMargin);
            }
              
        }

        /// <summary>
        /// Plain storage for the parent window handle. The PPTHWND property below works the same
        /// way.
        /// </summary>
        public IntPtr ParentHWND
        {
            get { return parentHWND; }
            set { parentHWND = value; }
        }

        public IntPtr PPTHWND
        {
            get { return pptHWND; }
            set { pptHWND = value; }
        }

        /// <summary>
        /// Always reports no position, and any value assigned is discarded.
        /// </summary>
        public Point? ContextMenuPosition
        {
            get { return null; }
            set { }
        }
    }
}
