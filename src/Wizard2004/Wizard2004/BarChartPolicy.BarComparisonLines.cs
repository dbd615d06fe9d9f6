/*
 * Handles growth lines and bar comparison lines on a bar chart. It gives hover feedback (cursor,
 * tooltip, ghost position) while a selected growth line is dragged, and it keeps the policy's bar
 * comparison line list in step with the bar and segment containers that also hold each line.
 * Stacked lines are attached to whole bars through StartBar/EndBar; other lines are attached to
 * segments through StartSegment/EndSegment, and any detach has to follow the same split. The
 * methods share the capture, mouseDown and moveCount flags, the barComparisonLines list and
 * selectedBarComparisonLine. Most changes end with RecalculateChart and, when made by the user, an
 * entry on Session.UndoStack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;


namespace Wizard2004
{
    /// <summary>
    /// Serializable abstract class for default bar chart behaviors
    /// </summary>  
    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        #region Growth Lines Public Members
        /// <summary>
        /// Handles mouse move for GHOST GROWTH LINES
        /// </summary>
        /// <param name="pt"></param>
        /// <returns>HoverResult object</returns>
        public HoverResult HandleMouseMoveGrowthLines(PointF pt)
        {
            HoverResult hr;
            StringBuilder caption;            
            WizardGrowthLine activeline;


            // With no selected growth line, or one not flagged Selected, there is nothing to
            // report, so null is returned rather than a HoverResult.
            if (SelectedGrowthLine == null || !selectedGrowthLine.Selected)
            {
                return null;
            }
            hr = new HoverResult(null);
            caption = new StringBuilder();
            activeline = selectedGrowthLine;


            // Dragging with capture on and the button not down, for a parallel move (up/down or
            // left/right): the ghost follows the pointer, and ValidMovingArea decides both
            // LineCanBeDrawn and whether the tooltip names the endpoints or reports an invalid
            // position.
            if (capture && !mouseDown && (activeline.LineMovingAction == AdornmentLineActions.MoveUpDown || activeline.LineMovingAction == AdornmentLineActions.MoveLeftRight))
            {
                activeline.GhostLinePosition(pt);
                caption.Append(string.Format(Resources.Growth_Line_0, activeline.Label.Text)).AppendLine();
                if (activeline.ValidMovingArea(pt, this))
                {
                    activeline.LineCanBeDrawn = true;
                    hr.Cursor = activeline.GetMovingCursor(activeline.LineMovingAction);

                    // Stacked lines join whole bars, so only bar names are shown; other lines join
                    // segments, so each end also names its segment's series.
                    if (activeline.IsStacked)
                    {
                        caption.Append(string.Format(Resources.From_0_To_1, activeline.StartBar.Name, activeline.EndBar.Name));
                    }
                    else
                    {
                        caption.Append(string.Format(Resources.From_0_1_To_2_3, activeline.StartBar.Name, activeline.StartSegment.Series.Name, activeline.EndBar.Name, activeline.EndSegment.Series.Name));
                    }

                    hr.ToolTipText = caption.ToString();
                }
                else
                {
                    // The cursor stays the moving cursor even for an invalid spot, so the drag
                    // continues and only the tooltip and LineCanBeDrawn show the rejection.
                    activeline.LineCanBeDrawn = false;
                    hr.Cursor = activeline.GetMovingCursor(activeline.LineMovingAction);
                    caption.Append(Resources.Invalid_line_position);
                    hr.ToolTipText = caption.ToString();
                }
            }
            else if (capture && !mouseDown && (activeline.LineMovingAction == AdornmentLineActions.ChangeStartBar || activeline.LineMovingAction == AdornmentLineActions.ChangeEndBar))
            {
                activeline.GhostLinePosition(pt);
                activeline.GhostSelectValidRect(pt, this, this.barsDisplayOrder);

                if (activeline.ValidMovingArea(pt, this) && !activeline.GhostRect.Equals(RectangleF.Empty))
                {
                    caption.Append(string.Format(Resources.Growth_Line_0, activeline.Label.Text)).AppendLine();
                    activeline.LineCanBeDrawn = true;
                    hr.Cursor = activeline.GetMovingCursor(activeline.LineMovingAction);

                    // The end being changed is shown as MovingToBar (plus MovingToSegment for
                    // unstacked lines) and the other end keeps its current bar. For example, a
                    // stacked line from A to B with ChangeEndBar hovering over C produces the
                    // From_0_To_1 text with A and C.
                    if (activeline.IsStacked)
                    {
                        if (activeline.LineMovingAction == AdornmentLineActions.ChangeEndBar)
                        {
                            caption.Append(string.Format(Resources.From_0_To_1, activeline.StartBar.Name, activeline.MovingToBar.Name));
                        }
                        else
                        {
                            caption.Append(string.Format(Resources.From_0_To_1, activeline.MovingToBar.Name, activeline.EndBar.Name));
                        }
                    }
                    else if (activeline.LineMovingAction == AdornmentLineActions.ChangeEndBar)
                    {
                        caption.Append(string.Format(Resources.From_0_1_To_2_3, activeline.StartBar.Name, activeline.StartSegment.Series.Name, activeline.MovingToBar.Name, activeline.MovingToSegment.Series.Name));
                    }
                    else
                    {
                        caption.Append(string.Format(Resources.From_0_1_To_2_3, activeline.MovingToBar.Name, activeline.MovingToSegment.Series.Name, activeline.EndBar.Name, activeline.EndSegment.Series.Name));
                    }
                    hr.ToolTipText = caption.ToString();
                }
                else
                {
                    activeline.LineCanBeDrawn = false;
                    caption.Append(string.Format(Resources.Growth_Line_0, activeline.Label.Text)).AppendLine();
                    caption.Append(Resources.Invalid_line_position);
                    hr.ToolTipText = caption.ToString();
                    hr.Cursor = activeline.GetMovingCursor(activeline.LineMovingAction);
                }
            }
            else if (capture && !mouseDown)
            {
                activeline.LineCanBeDrawn = false;
                this.Invalidate();
                caption.Append(string.Format(Resources.Growth_Line_0, activeline.Label.Text)).AppendLine();
                caption.Append(Resources.Invalid_line_position);
                hr.ToolTipText = caption.ToString();
                hr.Cursor = activeline.GetMovingCursor(activeline.LineMovingAction);
                return hr;
            }
            else
            {
                this.moveCount++;
                if (this.moveCount > 25)
                {
                    this.moveCount = 0;
                    this.capture = true;
                    this.mouseDown = false;
                }
                hr.Cursor = activeline.GetMovingCursor(activeline.LineMovingAction);
                caption.Append(string.Format(Resources.Growth_Line_0, activeline.Label.Text)).AppendLine();

                // This branch chooses the caption by ChartType (cluster charts show series names)
                // rather than by IsStacked, and it returns without invalidating the chart.
                if (activeline.ChartType == AdornmentLineChartTypes.HorizontalCluster || activeline.ChartType == AdornmentLineChartTypes.VerticalCluster)
                {
                    caption.Append(string.Format(Resources.From_0_1_To_2_3, activeline.StartBar.Name, activeline.StartSegment.Series.Name, activeline.EndBar.Name, activeline.EndSegment.Series.Name));
                }
                else
                {
                    caption.Append(string.Format(Resources.From_0_To_1, activeline.StartBar.Name, activeline.EndBar.Name));
                }
                hr.ToolTipText = caption.ToString();
                return hr;
            }
            // Only the first two capture branches reach this point, so the chart is repainted with
            // the ghost at its new position.
            Invalidate();
            return hr;

        }


        #endregion Growth Lines Public Members

        #region Bar Comparison Lines

        #region Bar Comparison Lines properties

        /// <summary>
        /// Gets or sets the BarComparisonLines collection.
        /// </summary>
        public ArrayList BarComparisonLines
        {
            // A null field yields a new empty ArrayList that is not stored in the field, so
            // enumerating the property needs no null check.
            get
            {
                return barComparisonLines == null ? new ArrayList() : barComparisonLines;
            }
            set
            {
                barComparisonLines = value;
            }
        }

        /// <summary>
        /// Gets or sets selected BarComparisonLine object.
        /// </summary>
        public BarComparisonLine SelectedBarComparisonLine
        {
            get
            {
                return selectedBarComparisonLine;
            }
            set
            {
                selectedBarComparisonLine = value;
            }
        }

        /// <summary>
        /// Gets or sets number format for BarComparisonLine values.
        /// </summary>
        public NumberFormat BarComparisonLinesFormatNumber
        {
            // UpdateBarComparisonLines assigns a Clone() of this format to each line whose
            // NumberFormatFollowsDefaults is set. Replacing it therefore reaches those lines only
            // when that update runs.
            get
            {
                return bcLinesNumberFormat;
            }
            set
            {
                bcLinesNumberFormat = value;
            }

        }
        /// <summary>
        /// Gets or sets percent number format for BarComparisonLine values.
        /// </summary>
        public NumberFormat BarComparisonLinesPercentNumberFormat
        {
            // Applied the same way as BarComparisonLinesFormatNumber, but to lines whose
            // PercentNumberFormatFollowsDefaults is set.
            get
            {
                return bcLinesPctNumberFormat;
            }
            set
            {
                bcLinesPctNumberFormat = value;
            }

        }

        /// <summary>
        /// Gets or sets wether this BarComparisonLines number format collection needs conversion.
        /// </summary>
        public bool? BarComparisonLinesNumberFormatNeedsConversion
        {
            get { return barComparisonLinesNFNeedsConversion; }
            set { barComparisonLinesNFNeedsConversion = value; }
        }

        #endregion Bar Comparison Lines properties

        /// <summary>
        /// Inserts BarComparisonLine in all bars containers.
        /// </summary>
        /// <param name="line">BarComparisonLine object to insert</param>
        /// <param name="refreshChart">Indicates with the chart must be painted after the line is inserted.</param>
        /// The line continues beeing the current line in selectedBarComparisonLine.
        public void InsertBarComparisonLine(BarComparisonLine line, bool refreshChart = true)
        {
            // Earlier selections are cleared before the new line is marked Selected and stored as
            // the current line.
            DeselectAll();

            selectedBarComparisonLine = line;
            selectedBarComparisonLine.Selected = true;

            // The offset is computed against the field's existing lines before the new line is
            // added, so the line is not measured against itself.
            selectedBarComparisonLine.CalculateForcedOffset(barComparisonLines);
            BarComparisonLines.Add(selectedBarComparisonLine);

            // The UI state is refreshed right after the list changes, even when refreshChart is
            // false.
            CheckBarComparisonLinesUI();
            
            // With refreshChart false, there is no recalculation, no undo entry and no selection
            // notification, so the caller is left to do these steps.
            if (refreshChart)
            {
                RecalculateChart();
                Session.UndoStack.Add(this, UndoOperationEnum.Insert_Bar_Comparison_Line, null);
                Session.SelectedObjectChanged(this.selectedBarComparisonLine);
            }
        }

        /// <summary>
        /// Removes all BarComparisonLines in all bars containers.
        /// </summary>
        /// <param name="clearCollection">If true the BarChartPolicy.barComparison line collection is cleared/removed</param>
        /// <param name="selectLabelsOnly">If true, only selected labels will be removed, associated lines are not removed. Used to delete all selected line labels only, not lines themselves.</param>
        /// <returns>True if any bar comparison line has been removed</returns>
        public bool RemoveBarComparisonLines(bool clearCollection, bool selectLabelsOnly = false)
        {
            bool removed = false;

            // Clear-all path: every line is detached and the list is emptied. removed becomes true
            // even if the list was already empty, so an empty clear still recalculates the chart
            // and pushes an undo entry.
            if (clearCollection)
            {
                foreach (BarComparisonLine bcl in barComparisonLines)
                {
                    // Line-chart lines have no bar or segment container to detach from, but Clear
                    // below still drops them from the list.
                    if (bcl.IsLineChart)
                    {
                        continue;
                    }

                    // The detach follows the attach split: stacked lines leave their bars and
                    // others leave their segments. Each end is null-checked because it may be
                    // unset.
                    if (bcl.IsStacked)
                    {
                        if (bcl.StartBar != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.StartBar).RemoveLine(bcl);
                        }


                        if (bcl.EndBar != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.EndBar).RemoveLine(bcl);
                        }
                    }
                    else
                    {
                        if (bcl.StartSegment != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.StartSegment).RemoveLine(bcl);
                        }
                        if (bcl.EndSegment != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.EndSegment).RemoveLine(bcl);
                        }
                    }
                }
                barComparisonLines.Clear();

                RecalculateChart();

                Session.UndoStack.Add(this, UndoOperationEnum.Remove_All_Bar_Comparison_Lines, null);
                Session.SelectedObjectChanged(this);
                removed = true;
            }
            else
            {
                //this is to avoid modifying the collection while removing items.
                ArrayList toRemove = new ArrayList();

                foreach (BarComparisonLine bcl in barComparisonLines)
                {
                    // A selected label marks its line as Selected and so queues it for removal,
                    // unless selectLabelsOnly is true. In that case label selection is ignored,
                    // and only lines already flagged Selected are removed.
                    if (bcl.Label.Selected && !selectLabelsOnly)
                    {
                        bcl.Selected = true;
                    }

                    if (bcl.Selected)
                    {
                        toRemove.Add(bcl);
                        removed = true;
                    }
                }

                // Line-chart lines are only taken out of the list, while the others are first
                // detached from their containers.
                foreach (BarComparisonLine bcl in toRemove)
                {
                    if (!bcl.IsLineChart)
                    {
                        if (bcl.IsStacked)
                        {
                            if (bcl.StartBar != null)
                            {
                                ((IBarComparisonLinesContainer)bcl.StartBar).RemoveLine(bcl);
                            }
                            if (bcl.EndBar != null)
                            {
                                ((IBarComparisonLinesContainer)bcl.EndBar).RemoveLine(bcl);
                            }
                        }
                        else
                        {
                            if (bcl.StartSegment != null)
                            {
                                ((IBarComparisonLinesContainer)bcl.StartSegment).RemoveLine(bcl);
                            }
                            if (bcl.EndSegment != null)
                            {
                                ((IBarComparisonLinesContainer)bcl.EndSegment).RemoveLine(bcl);
                            }
                        }
                    }

                    barComparisonLines.Remove(bcl);
                }
                toRemove.Clear();

                // The recalculation, undo entry and selection change happen only when at least one
                // line was queued, so a call with nothing selected leaves no undo step.
                if (removed)
                {
                    RecalculateChart();

                    Session.UndoStack.Add(this, UndoOperationEnum.Remove_Bar_Comparison_Line, null);

                    Session.SelectedObjectChanged(this);
                }
            }

            // Both paths clear the current line and refresh the UI, whether or not anything was
            // removed.
            selectedBarComparisonLine = null;
            CheckBarComparisonLinesUI();
            return removed;
        }
        
        /// <summary>
        /// Returns the background color that must be used to paint the BarComparisonLines text.
        /// </summary>
        /// <param name="location">BarComparisonLine location point in the chart</param>
        /// <param name="label">returned label</param>
        /// <returns>BackGround object expected by wizard.</returns>
        public AreaStyle GetBackgroundByLocationForBarComparisonLineLabels(PointF location, IWizLabel label)
        {
            // The label is cast to WizLabel, so an IWizLabel of any other type throws
            // InvalidCastException.
            return GetBackgroundByLocation(location, (WizLabel)label);
        }

        /// <summary>
        /// Updates start and end bars in all BarComparisonLines
        /// </summary>
        /// <param name="InsOrDelEmptyBar">Is break even or empty bars are inserted or deleted</param>
        /// <param name="removeModified">If true, all modified lines whose end bar could not be found, will be deleted.</param>
        public void UpdateBarComparisonLines(bool InsOrDelEmptyBar, bool removeModified)
        {
            // Any exception is logged and swallowed. Lines updated before the failure keep their
            // changes, and queued removals are skipped if the throw comes before the cleanup loop.
            try
            {
                // list of modified lines
                ArrayList toRemove = new ArrayList();

                // The loop never changes the collection. Lines to drop are gathered in toRemove
                // and handled after enumeration ends.
                foreach (BarComparisonLine bcl in BarComparisonLines)
                {
                    if (bcl.NumberFormatFollowsDefaults)
                    {
                        bcl.ValueNumberFormat = (NumberFormat)BarComparisonLinesFormatNumber.Clone();
                    }

                    if (bcl.PercentNumberFormatFollowsDefaults)
                    {
                        bcl.PercentNumberFormat = (NumberFormat)BarComparisonLinesPercentNumberFormat.Clone();
                    }

                    // A policy that implements IOtherSeries with a non-null Other re-anchors lines
                    // against the other-series bar list; all others use barsDisplayOrder.
                    var other = this as IOtherSeries;

                    if (other != null && other.Other != null)
                    {
                        // UpdateLine returning false means the line could not be placed, so it is
                        // queued and not re-attached. With removeModified, lines whose status is
                        // not OK are also queued but still re-attached below before the cleanup
                        // loop detaches them.
                        if (bcl.UpdateLine(this, other.GetOtherSeriesBarList(), InsOrDelEmptyBar) == false)
                        {
                            toRemove.Add(bcl);
                            continue;
                        }
                        else if (removeModified && bcl.LineStatus != AdornmentLineStatus.OK)
                        {
                            toRemove.Add(bcl);
                        }

                        // add start and end bars to others
                        if (bcl.IsStacked)
                        {
                            if (bcl.StartBar != null)
                            {
                                (bcl.StartBar as IBarComparisonLinesContainer).InsertLine(bcl);
                                (bcl.StartBar as IBarComparisonLinesContainer).UpdateBarComparisonLinesCollection();
                            }
                            if (bcl.EndBar != null)
                            {
                                (bcl.EndBar as IBarComparisonLinesContainer).InsertLine(bcl);
                                (bcl.EndBar as IBarComparisonLinesContainer).UpdateBarComparisonLinesCollection();
                            }
                        }
                        else
                        {
                            if (bcl.StartSegment != null) ((IBarComparisonLinesContainer)bcl.StartSegment).UpdateBarComparisonLinesCollection();
                            if (bcl.EndSegment != null) ((IBarComparisonLinesContainer)bcl.EndSegment).UpdateBarComparisonLinesCollection();
                        }
                    }
                    else
                    {
                        if (!bcl.UpdateLine(this, this.barsDisplayOrder, InsOrDelEmptyBar))
                        {
                            toRemove.Add(bcl);
                        }
                        else
                        {
                            if (removeModified && bcl.LineStatus != AdornmentLineStatus.OK)
                            {
                                toRemove.Add(bcl);
                            }

                            // Line-chart lines stay in the list but are not attached to any bar or
                            // segment container.
                            if (!bcl.IsLineChart)
                            {
                                if (bcl.IsStacked)
                                {
                                    if (bcl.StartBar != null)
                                    {
                                        (bcl.StartBar as IBarComparisonLinesContainer).InsertLine(bcl);
                                        (bcl.StartBar as IBarComparisonLinesContainer).UpdateBarComparisonLinesCollection();
                                    }
                                    if (bcl.EndBar != null)
                                    {
                                        (bcl.EndBar as IBarComparisonLinesContainer).InsertLine(bcl);
                                        (bcl.EndBar as IBarComparisonLinesContainer).UpdateBarComparisonLinesCollection();
                                    }
                                }
                                else
                                {
                                    if (bcl.StartSegment != null) ((IBarComparisonLinesContainer)bcl.StartSegment).UpdateBarComparisonLinesCollection();
                                    if (bcl.EndSegment != null) ((IBarComparisonLinesContainer)bcl.EndSegment).UpdateBarComparisonLinesCollection();
                                }
                            }
                        }
                    }
                }

                // Queued lines are detached by the same stacked/segment split and then dropped
                // from the field. A line queued through removeModified is removed even though its
                // update succeeded.
                foreach (BarComparisonLine bcl in toRemove)
                {
                    if (bcl.IsStacked == false)
                    {
                        if (bcl.StartSegment != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.StartSegment).RemoveLine(bcl);
                        }

                        if (bcl.EndSegment != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.EndSegment).RemoveLine(bcl);
                        }
                    }
                    else
                    {
                        if (bcl.StartBar != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.StartBar).RemoveLine(bcl);
                        }
                        if (bcl.EndBar != null)
                        {
                            ((IBarComparisonLinesContainer)bcl.EndBar).RemoveLine(bcl);
                        }
                    }

                    barComparisonLines.Remove(bcl);
                }

                toRemove.Clear();

                // Only the UI state is refreshed; this method neither recalculates the chart nor
                // records an undo step.
                CheckBarComparisonLinesUI();
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError(Resources.UpdateBarComparisonLines, ex);
            }
        }

        /// <summary>
        /// Restores the selected bar comparison line to its previous state or all lines from the restore line backup.
        /// </summary>
        /// <param name="restoreCollection">If true, all bar comparison lines are restored</param>
        public void RestoreBarComparisonLines(bool restoreCollection)
        {
            // Every line is restored against this policy and the chart is recalculated once, with
            // a single undo entry for the whole batch.
            if (restoreCollection)
            {
                foreach (BarComparisonLine bcl in barComparisonLines)
                {
                    bcl.Restore(this);
                }
                RecalculateChart();

                Session.UndoStack.Add(this, UndoOperationEnum.Restore_All_Bar_Comparison_Lines, null);
            }
            else
            {
                // Precondition: a line must be selected, since a null selectedBarComparisonLine
                // throws NullReferenceException here. Unlike the batch path, this path also
                // refreshes the chart labels before recalculating.
                selectedBarComparisonLine.Restore(this);
                RefreshChartLabels();
                RecalculateChart();

                Session.UndoStack.Add(this, UndoOperationEnum.Restore_Bar_Comparison_Line, null);
            }
        }
        /// <summary>
        /// Shows BarComparisonLines title and/or value
        /// </summary>
        /// <param name="showTitle">Indicates if title is to be visible</param>
        /// <param name="showValue">Indicates if value is to be visible</param>
        public void ShowBarComparisonLineTitleAndValue(bool showTitle, bool showValue)
        {
            // With no selected line the call does nothing and adds no undo entry.
            if (selectedBarComparisonLine != null)
            {
                // Both flags show both parts and showTitle alone shows only the title. Every other
                // case, including both false, shows only the value, so the label never ends up
                // with neither part.
                if (showTitle && showValue)
                {
                    this.selectedBarComparisonLine.TitleInLabelText = true;
                    this.selectedBarComparisonLine.ValueInLabelText = true;
                }
                else if (showTitle)
                {
                    this.selectedBarComparisonLine.TitleInLabelText = true;
                    this.selectedBarComparisonLine.ValueInLabelText = false;
                }
                else
                {
                    this.selectedBarComparisonLine.TitleInLabelText = false;
                    this.selectedBarComparisonLine.ValueInLabelText = true;
                }
                // Marking the line Modified means a later UpdateBarComparisonLines call with
                // removeModified true will queue it for removal.
                this.selectedBarComparisonLine.LineStatus = AdornmentLineStatus.Modified;

                CheckBarComparisonLinesUI();
                RecalculateChart();

                Session.UndoStack.Add(this, UndoOperationEnum.Show_Bar_Comparison_Line_Title_And_Value, null);
            }
        }

        /// <summary>
        /// Shows Line comparison number an percent
        /// </summary>
        /// <param name="showNumber">True if showing number</param>
        /// <param name="showPercent">True if showing percent</param>
        /// <param name="showTitle">True if showing title</param>
        public void ShowBarComparisonLineNumberAndPercent(bool showNumber, bool showPercent, bool showTitle)
        {
            if (selectedBarComparisonLine != null)
            {
                // The value part is shown if either calculation is requested. For example,
                // showNumber false and showPercent true gives ValueInLabelText true with only the
                // percent calculation on. The title is set independently, so all three false
                // leaves neither the title nor the value shown.
                selectedBarComparisonLine.ValueInLabelText = showNumber | showPercent;
                selectedBarComparisonLine.TitleInLabelText = showTitle;
                selectedBarComparisonLine.ShowNumberCalculation = showNumber;
                selectedBarComparisonLine.ShowPercentCalculation = showPercent;
                selectedBarComparisonLine.LineStatus = AdornmentLineStatus.Modified;

                CheckBarComparisonLinesUI();
                RecalculateChart();

                Session.UndoStack.Add(this, UndoOperationEnum.Show_Bar_Comparison_Line_Number_And_Percent, null);
            }
        }

        #endregion Bar Comparison Lines 

    }
}
