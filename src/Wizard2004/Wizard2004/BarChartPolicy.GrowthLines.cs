/*
 * Manages a bar chart's growth lines: it adds them, recomputes their label offsets, switches which
 * parts of their label text are shown, hit-tests them under the mouse and applies drags that move
 * a line or change its start or end bar. All methods share the growthLines collection and the
 * selectedGrowthLine field. MouseDownGrowthLines picks the hit line and records its moving action,
 * and MouseUpGrowthLines later commits that action. After most edits, CheckGrowthLinesUI syncs
 * toolbar and menu states with the collection and the selected line, and RecalculateChart plus an
 * undo entry follow each user-visible change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace Wizard2004
{
    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        /// <summary>
        /// Restores smart labels adjustments and updates the selectedGrowthLine to a new recalculated one.
        /// </summary>
        public void RestoreGrowthLines(bool restoreCollection)
        {
            // With restoreCollection true, every line is restored and rebuilt into the collection
            // one at a time; otherwise only the selected line is replaced by a recalculated clone.
            if (restoreCollection)
            {

                // The lines are copied aside so the collection can be emptied and refilled in its
                // original order.
                var clone = new ArrayList(growthLines.Count);
                foreach (WizardGrowthLine gl in growthLines)
                {
                    gl.Restore(this);
                    clone.Add(gl);
                }

                // Because the collection starts empty, each line's forced offset is computed only
                // against lines already re-added; with lines A, B, C, A is offset against none, B
                // against A, and C against A and B.
                growthLines.Clear();

                foreach(WizardGrowthLine gl in clone)
                {
                    // Labels are refreshed and UpdateGrowthLines runs once per re-added line, so
                    // each offset calculation sees the placement left by the previous lines.
                    RefreshChartLabels();
                    gl.CalculateForcedOffset(growthLines);
                    growthLines.Add(gl);
                    UpdateGrowthLines(false, false);
                }

                return;
            }

            // The selected line is removed before its clone is made, so the clone's offset is
            // computed against the other lines only, not against itself.
            selectedGrowthLine.Restore(this);
            growthLines.Remove(selectedGrowthLine);
            var newGL = (WizardGrowthLine)selectedGrowthLine.Clone();
            newGL.Selected = true;
            newGL.CalculateForcedOffset(growthLines);
            growthLines.Add(newGL);
            // selectedGrowthLine is repointed to the clone just appended as the last element, so
            // later edits act on the line held in the collection rather than the removed original.
            selectedGrowthLine = (WizardGrowthLine)growthLines[growthLines.Count - 1];
            RefreshChartLabels();
        }

        /// <summary>
        /// gl is expected to be a WizardGrowthLine; the as cast yields null for any other type.
        /// </summary>
        public void InsertGrowthLine(object gl, bool refreshChart = true)
        {
            DeselectAll();

            selectedGrowthLine = gl as WizardGrowthLine;
            selectedGrowthLine.Selected = true;
            // The offset is calculated before the add, so the new line is placed clear of the
            // existing lines without counting itself.
            selectedGrowthLine.CalculateForcedOffset(growthLines);
            growthLines.Add(selectedGrowthLine);

            CheckGrowthLinesUI();

            // With refreshChart false, the line is only added and the UI is synced; recalculation,
            // the undo entry and the selection notification are left to the caller.
            if (refreshChart)
            {
                RecalculateChart();
                Session.UndoStack.Add(this, UndoOperationEnum.Insert_Growth_Line);
                Session.SelectedObjectChanged(selectedGrowthLine);
            }
        }

        /// <summary>
        /// Shows the growth line title and value
        /// </summary>
        public void ShowGrowthTitleAndValue(bool showTitle, bool showValue)
        {
            if (SelectedGrowthLine == null)
            {
                return;
            }

            // Three outcomes: both parts, title only, or value only. The last branch also catches
            // (false, false), so value text stays on unless the title alone is requested.
            if (showTitle && showValue)
            {
                selectedGrowthLine.TitleInLabelText = true;
                selectedGrowthLine.ValueInLabelText = true;
            }
            else if (showTitle)
            {
                selectedGrowthLine.TitleInLabelText = true;
                selectedGrowthLine.ValueInLabelText = false;
            }
            else
            {
                selectedGrowthLine.TitleInLabelText = false;
                selectedGrowthLine.ValueInLabelText = true;
            }

            // Marking the line Modified lets CheckGrowthLinesUI enable Remove All and
            // Calculate_Temporally for it.
            selectedGrowthLine.LineStatus = AdornmentLineStatus.Modified;
            CheckGrowthLinesUI();
            RecalculateChart();
            Session.UndoStack.Add(this, UndoOperationEnum.Show_Growth_Line_Title_And_Value);
        }

        /// <summary>
        /// Shows the Growth Line Number and Percent
        /// </summary>
        public void ShowGrowthLineNumberAndPercent(bool showNumber, bool showPercent, bool showTitle)
        {
            if (SelectedGrowthLine == null)
            {
                return;
            }

            // Value text is shown when either calculation is requested; for example, showNumber
            // false and showPercent true gives value text with only the percent calculation.
            SelectedGrowthLine.ValueInLabelText = showNumber || showPercent;
            SelectedGrowthLine.TitleInLabelText = showTitle;
            SelectedGrowthLine.ShowNumberCalculation = showNumber;
            SelectedGrowthLine.ShowPercentCalculation = showPercent;

            selectedGrowthLine.LineStatus = AdornmentLineStatus.Modified;

            CheckGrowthLinesUI();
            RecalculateChart();
            Session.UndoStack.Add(this, UndoOperationEnum.Show_Growth_Line_Number_And_Percent);
        }

        /// <summary>
        /// Empty by default; derived chart policies can override it.
        /// </summary>
        public virtual void ChangeLineDirection()
        {
        }

        public void CheckGrowthLinesUI()
        {
            // Remove All is enabled only when at least one line is no longer in Created status or
            // has a label not in Placed status, so a collection of untouched lines keeps it
            // disabled.
            if (growthLines.Count > 0)
            {
                Shell.Window.SetToolEnabled(MenuIds.ChartView_Change_CAGR_In_Line_Option, true);

                bool anyModified = false;
                foreach (WizardGrowthLine line in growthLines)
                {
                    if (line.LineStatus != AdornmentLineStatus.Created || line.Label.Status != LabelStatusEnum.Placed)
                    {
                        anyModified = true;
                        break;
                    }
                }

                if (anyModified)
                {
                    (Shell.Window as EngineToolbarManager).SetToolEnabled(MenuIds.GrowthLine_RemoveAll, true);
                }
                else
                {
                    (Shell.Window as EngineToolbarManager).SetToolEnabled(MenuIds.GrowthLine_RemoveAll, false);
                }
            }
            else
            {
                (Shell.Window as EngineToolbarManager).SetToolEnabled(MenuIds.GrowthLine_RemoveAll, false);
                Shell.Window.SetToolEnabled(MenuIds.ChartView_Change_CAGR_In_Line_Option, false);
            }

            // The remaining states depend on the selected line: Calculate_Temporally stays
            // disabled while that line is still in Created status.
            if (SelectedGrowthLine != null)
            {
                if (SelectedGrowthLine.LineStatus == AdornmentLineStatus.Created)
                {
                    Shell.Window.SetToolEnabled(MenuIds.ChartView_Calculate_Temporally, false);
                }
                else
                {
                    Shell.Window.SetToolEnabled(MenuIds.ChartView_Calculate_Temporally, true);
                }

                SetShowTitleValueOptions(SelectedGrowthLine);
                Shell.Window.SetIconForGrowthLineCalculation(SelectedGrowthLine.ShowCAGR);
                Shell.Window.SetToolChecked(MenuIds.GrowthLine_Show_Value_As_Percent, SelectedGrowthLine.ValueNumberFormat.ShowAsPercentage);
                Shell.Window.SetToolChecked(MenuIds.ChartView_Change_CAGR_In_Line_Option, SelectedGrowthLine.ShowCAGR);
            }
        }

        /// <summary>
        /// Maps the line's flags onto menu items that are checked one at a time: number-only checks
        /// Show_Number and its popup item, percent-only checks the percentage items, and both check
        /// the number-and-value items. If neither flag is set, none of these items is checked.
        /// </summary>
        private void SetShowTitleValueOptions(WizardAdornmentLine line)
        {
            (Shell.Window as EngineToolbarManager)[MenuIds.GrowthLine_Show_Title_And_Value].Checked = (line.ValueInLabelText && line.TitleInLabelText);
            Shell.Window[MenuIds.GrowthLine_Show_Only_Title].Checked = (!line.ValueInLabelText && line.TitleInLabelText);
            // Show-only-title can be chosen only when the line has a non-empty title.
            Shell.Window.SetToolEnabled(MenuIds.GrowthLine_Show_Only_Title, (line.Title != string.Empty));
            Shell.Window[MenuIds.GrowthLine_Show_Only_Value].Checked = (line.ValueInLabelText && !line.TitleInLabelText);
            Shell.Window[MenuIds.GrowthLine_Show_Number].Checked = (line.ShowNumberCalculation && !line.ShowPercentCalculation);
            (Shell.Window as EngineToolbarManager)[MenuIds.GrowthLine_Show_Percentage].Checked = (line.ShowPercentCalculation && !line.ShowNumberCalculation);
            Shell.Window[MenuIds.GrowthLines_ShowNumberValue].Checked = (line.ShowNumberCalculation && line.ShowPercentCalculation);
            Shell.Window[MenuIds.GrowthLine_Show_Number_And_Percent_Popup].Checked = (line.ShowNumberCalculation && !line.ShowPercentCalculation);
            (Shell.Window as EngineToolbarManager)[MenuIds.GrowthLine_Show_Percent_Popup].Checked = (line.ShowPercentCalculation && !line.ShowNumberCalculation);
            Shell.Window[MenuIds.GrowthLine_Show_Number_And_Value_Popup].Checked = (line.ShowNumberCalculation && line.ShowPercentCalculation);
        }

        /// <summary>
        /// Scans the collection from its end, so a line added later wins over one beneath it.
        /// Selection markers are tested before the line body, so a handle takes priority. Returns
        /// null when no line is hit; the marker action is discarded here.
        /// </summary>
        public WizardGrowthLine GrowthLinesContains(PointF pt)
        {
            WizardGrowthLine result = null;

            int counter = GrowthLines.Count - 1;

            while (counter >= 0)
            {
                result = (WizardGrowthLine)GrowthLines[counter];

                // Check markers first
                AdornmentLineActions action;
                if (result.HitSelectionMarkers(pt, out action))
                {
                    return result;
                }
                else
                {
                    if (result.Contains(pt))
                    {
                        return result;
                    }
                }

                counter--;
            }

            return null;
        }

        public void MouseDownGrowthLines(PointF pt, ref bool handled)
        {
            // Does nothing when an earlier handler has already claimed the click.
            if (handled)
            {
                return;
            }

            AdornmentLineActions action = AdornmentLineActions.None;

            int counter;
            WizardGrowthLine line = null;
            counter = growthLines.Count - 1;
            while (counter >= 0)
            {
                line = (WizardGrowthLine)growthLines[counter];

                // handled doubles as the hit flag; a marker hit stores the marker's action as the
                // line's moving action, which MouseUpGrowthLines later acts on.
                handled = line.HitSelectionMarkers(pt, out action);

                if (handled)
                {
                    DeselectAll();
                    selectedGrowthLine = line;
                    line.Selected = true;
                    line.LineMovingAction = action;
                    action = AdornmentLineActions.None;
                    break;
                }
                else
                {
                    handled = line.Contains(pt);

                    if (handled)
                    {
                        DeselectAll();
                        selectedGrowthLine = line;
                        line.Selected = true;
                        // A body hit drags the line across the bars: up and down on a non-vertical
                        // chart, left and right on a vertical one.
                        line.LineMovingAction = !line.IsVerticalChart ? AdornmentLineActions.MoveUpDown : AdornmentLineActions.MoveLeftRight;
                        break;
                    }
                }

                counter--;
            }

            // On a miss, the selection is cleared and every line is deselected, and the method
            // returns without refreshing the UI or invalidating.
            if (!handled)
            {
                handled = false;
                selectedGrowthLine = null;
                ClearAllSelectedGrowthLines();
                return;
            }

            line.SetContextMenu();

            CheckGrowthLinesUI();
            Invalidate();
        }

        /// <summary>
        /// selectedGrowthLine is also cleared directly, which covers a selected line that is not
        /// currently in the collection, such as one taken out during a bar change.
        /// </summary>
        public void ClearAllSelectedGrowthLines()
        {
            foreach (var item in growthLines)
            {
                ((WizardGrowthLine)item).Selected = false;
            }

            if (selectedGrowthLine != null)
            {
                selectedGrowthLine.Selected = false;
            }
        }

        /// <summary>
        /// The tooltip's first line holds the label text and the second names the start and end
        /// bars, adding the segment series names for stacked lines.
        /// </summary>
        public HoverResult MouseHoverGrowthLines(PointF pt)
        {
            var r = new HoverResult(null);
            var ttext = new StringBuilder();

            WizardGrowthLine line = GrowthLinesContains(pt);

            if (line != null)
            {
                r.Cursor = line.CursorCheck(pt);
                ttext.AppendFormat(Resources.Growth_Line_0, line.Label.Text).AppendLine();
                if (line.IsStacked)
                {
                    ttext.Append(string.Format(Resources.From_0_1_To_2_3, line.StartBar.Name, line.StartSegment.Series.Name, line.EndBar.Name, line.EndSegment.Series.Name));
                }
                else
                {
                    ttext.Append(string.Format(Resources.From_0_To_1, line.StartBar.Name, line.EndBar.Name));
                }

                r.ToolTipText = ttext.ToString();
                r.Sender = line;
            }

            // A result is returned only when a cursor was set and tooltip text exists; a miss
            // leaves ToolTipText null, so the method returns null.
            return r.Cursor == MGCursor.NotSet || r.ToolTipText == null ? null : r;
        }

        public void MouseUpGrowthLines(PointF pt)
        {
            // The early return also leaves the capture, mouseDown and moveCount state unchanged.
            if (SelectedGrowthLine == null || !selectedGrowthLine.Selected)
            {
                return;
            }

            WizardGrowthLine line = selectedGrowthLine;
            // The move is committed only when the line can be drawn and is in ghost mode;
            // otherwise the drag is cancelled by deselecting the line and repainting.
            if (line.LineCanBeDrawn && line.IsInGhostMoveMode)
            {
                // When an end bar changes, the line is taken out before RepositionLine and added
                // back in the matching case below, so it ends up last in the collection.
                if (line.LineMovingAction == AdornmentLineActions.ChangeEndBar || line.LineMovingAction == AdornmentLineActions.ChangeStartBar)
                {
                    growthLines.Remove(selectedGrowthLine);
                }
                // barsDisplayOrder is passed so the release point can be mapped onto the bars as
                // they are displayed.
                line.RepositionLine(pt, this, barsDisplayOrder);

                // Each case clears the moving action and ghost mode before RecalculateChart, so
                // the chart is recalculated from a settled line, then records an undo entry naming
                // the kind of move. Any other action adds no undo entry and leaves the line in
                // ghost mode.
                switch (line.LineMovingAction)
                {
                    case AdornmentLineActions.MoveUpDown:
                    case AdornmentLineActions.MoveLeftRight:
                        line.LineMovingAction = AdornmentLineActions.None;
                        line.IsInGhostMoveMode = false;
                        RecalculateChart();
                        Session.UndoStack.Add(this, UndoOperationEnum.Move_Growth_Line);
                        break;
                    case AdornmentLineActions.ChangeStartBar:
                        line.LineMovingAction = AdornmentLineActions.None;
                        line.IsInGhostMoveMode = false;
                        growthLines.Add(selectedGrowthLine);
                        RecalculateChart();
                        Session.UndoStack.Add(this, UndoOperationEnum.Change_Growth_Line_Starting_Bar);
                        break;
                    case AdornmentLineActions.ChangeEndBar:
                        line.LineMovingAction = AdornmentLineActions.None;
                        line.IsInGhostMoveMode = false;
                        growthLines.Add(selectedGrowthLine);
                        RecalculateChart();
                        Session.UndoStack.Add(this, UndoOperationEnum.Change_Growth_Line_Ending_Bar);
                        break;
                }
            }
            else
            {
                line.Selected = false;
                line.IsInGhostMoveMode = false;
                Invalidate();
            }

            // The drag-tracking flags and the move counter are reset at the end of every mouse-up
            // that reaches this point.
            if (capture)
            {
                capture = false;
            }

            if (mouseDown)
            {
                mouseDown = false;
            }

            moveCount = 0;
        }
    }
}
