/*
 * Keeps the average lines stored on the chart's Y and Y2 linear axes in step with the data and
 * with user edits. The selectedAverageLine field is shared state: inserts set it to the new line,
 * and ShowTitleAndValue, RestoreAverageLines, SetLineAsComputedAverage and RemoveAverageLines act
 * on it. A typical edit changes the line, then calls CheckAverageLinesUI and RecalculateChart,
 * then pushes an undo entry on Session.UndoStack. UpdateAverageLines recomputes every line's value
 * per axis and drops lines that fall outside the axis scale.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;

namespace Wizard2004
{
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy,
        ICustomSeriesColor,
        ICustomSeriesStyle,
        ILegend,
        IHideShowSeries,
        IAxesStyle,
        IAxesProperties,
        ISeriesChart,
        IChartStyle
    {
        /// <summary>
        /// Expects selectedAverageLine to be set, since its YAxis picks the axis. If IsXorY is true
        /// the Y axis is used; otherwise the Y2 axis is used when the chart has one. With no axis
        /// found the result is 0.
        /// </summary>
        public double GetAverageLineMovingValue(PointF pt)
        {
            double result = 0;
            LinearAxis axis = null;

            if (selectedAverageLine.YAxis.IsXorY())
                axis = (this as ILinearYAxis).YAxis;
            else if (this is ILinearY2Axis)
                axis = (this as ILinearY2Axis).Y2Axis;

            if (axis != null)
                result = GetAverageLineMovingValue(axis, pt, false, true);

            return result;
        }

        /// <summary>
        /// Refreshes each line's value, then drops lines outside the axis scale. When the axis has
        /// no plotted data and updates are not disabled, all its lines are cleared instead. The
        /// axis layout step at the end runs in both cases.
        /// </summary>
        private void CalculateAverageLines(LinearAxis axis)
        {
            ArrayList removeLines = new ArrayList();

            if (axis.HasDataPlotted || DisablelinearAxisDataUpdate(axis))
            {
                foreach (AverageLine averageLine in axis.GetAverageLines())
                {
                    averageLine.UpdateLineValue(this);

                    // double.MinValue as the maximum and double.MaxValue as the minimum mean the
                    // scale is not set yet, so no range check is done. With a scale of 0 to 100, a
                    // line at 120 or at -5 is removed.
                    if (axis.ScaleMaxValue != double.MinValue &&
                        axis.ScaleMinValue != double.MaxValue &&
                        (averageLine.Value > axis.ScaleMaxValue ||
                        averageLine.Value < axis.ScaleMinValue))
                    {
                        removeLines.Add(averageLine);
                    }
                }
                // Removal waits until the loop has ended, because changing an ArrayList while
                // enumerating it throws InvalidOperationException.
                foreach (AverageLine removeLine in removeLines)
                {
                    axis.GetAverageLines().Remove(removeLine);
                }
            }
            else
            {
                if (axis.AverageLines.Count > 0)
                    axis.AverageLines.Clear();
            }

            axis.CalculateAverageLines(ChartPlotAreaRect);
        }

        /// <summary>
        /// The Y axis is processed before Y2, and the UI is refreshed once after both.
        /// </summary>
        public void UpdateAverageLines()
        {
            if (this is ILinearYAxis)
                CalculateAverageLines((LinearAxis)((this as ILinearYAxis).YAxis));
            if (this is ILinearY2Axis)
                CalculateAverageLines((this as ILinearY2Axis).Y2Axis);

            CheckAverageLinesUI();
        }

        private void DeselectAll(LinearAxis axis)
        {
            foreach (AverageLine averageLine in axis.GetAverageLines())
            {
                averageLine.Selected = false;
            }
        }

        /// <summary>
        /// Selection is cleared on both axes and also on the field itself, so later calls that need
        /// a selected line do nothing until a new one is chosen.
        /// </summary>
        public void ClearAllSelectedAverageLines()
        {
            if (this is ILinearYAxis)
                DeselectAll((this as ILinearYAxis).YAxis);
            if (this is ILinearY2Axis)
                DeselectAll((this as ILinearY2Axis).Y2Axis);

            if (selectedAverageLine != null)
                selectedAverageLine.Selected = false;

            selectedAverageLine = null;
        }

        /// <summary>
        /// With removeAll false, this acts only when the chart implements IAverageLines and a line
        /// is selected. If the line itself is not selected and selectLabelsOnly is false, it still
        /// clears the selection, recalculates, records an undo entry and returns true.
        /// </summary>
        public bool RemoveAverageLines(bool removeAll, bool selectLabelsOnly = false)
        {
            if (!removeAll)
            {
                if (this is IAverageLines && selectedAverageLine != null)
                {
                    // A selected label counts as selecting its line, unless only labels are being
                    // targeted.
                    if (selectedAverageLine.Label.Selected)
                    {
                        if (!selectLabelsOnly)
                        {
                            selectedAverageLine.Selected = true;
                        }
                    }
                    if (selectedAverageLine.Selected)
                    {
                        // Lines on X2 or Y2 are removed from the Y2 axis only when the chart has
                        // one; all other lines are removed from the Y axis.
                        if (selectedAverageLine.YAxis.IsX2orY2())
                        {
                            if (this is ILinearY2Axis)
                                ((ILinearY2Axis)this).Y2Axis.GetAverageLines().Remove(selectedAverageLine);
                        }
                        else
                            ((ILinearYAxis)this).YAxis.GetAverageLines().Remove(selectedAverageLine);
                    }
                    else if (selectLabelsOnly)
                        return false;

                    // The selection is cleared before the UI refresh, so the refresh sees no
                    // selected line.
                    selectedAverageLine = null;
                    CheckAverageLinesUI();
                    RecalculateChart();

                    Session.UndoStack.Add(this, UndoOperationEnum.Remove_Average_Line);

                    Session.SelectedObjectChanged(this);
                    return true;
                }
            }
            else
            {
                // Removing all lines needs a Y axis. The Y2 lists are cleared only in addition to
                // the Y lists, never alone.
                if (!(this is ILinearYAxis))
                    return false;

                ((ILinearYAxis)this).YAxis.AverageLines.Clear();
                if (this is ILinearY2Axis)
                    ((ILinearY2Axis)this).Y2Axis.AverageLines.Clear();

                CheckAverageLinesUI();
                RecalculateChart();
                Session.UndoStack.Add(this, UndoOperationEnum.Remove_All_Average_Lines);
                Session.SelectedObjectChanged(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls Restore on every line of Y and Y2, or only on the selected line. Y2 is considered
        /// only when the chart also has a Y axis. Unlike insert and remove, this method does not
        /// call RecalculateChart.
        /// </summary>
        public void RestoreAverageLines(bool restoreAll)
        {
            LinearAxis axis1 = null;
            LinearAxis axis2 = null;

            if (restoreAll)
            {
                if (this is ILinearYAxis)
                {
                    axis1 = (LinearAxis)(this as ILinearYAxis).YAxis;
                    if (this is ILinearY2Axis)
                        axis2 = ((ILinearY2Axis)this).Y2Axis;
                }

                if (axis1 != null)
                {
                    foreach (AverageLine averageLine in axis1.GetAverageLines())
                    {
                        averageLine.Restore(this);
                    }
                }
                if (axis2 != null)
                {
                    foreach (AverageLine averageLine in axis2.GetAverageLines())
                    {
                        averageLine.Restore(this);
                    }
                }
            }
            else
            {
                if (selectedAverageLine != null)
                {
                    selectedAverageLine.Restore(this);
                }
            }

            CheckAverageLinesUI();
            Session.UndoStack.Add(this, restoreAll ? UndoOperationEnum.Restore_Each_Average_Line : UndoOperationEnum.Restore_Average_Lines);
        }

        /// <summary>
        /// Returns true if any line on the chosen axis has Automatic status. Dimensions X2 and Y2
        /// map to the Y2 axis when the chart has one; otherwise the Y axis is used.
        /// </summary>
        public bool ChartHasCalculatedLine(DimensionEnum dimension)
        {
            LinearAxis axis;

            if (dimension.IsX2orY2() && this is ILinearY2Axis)
                axis = (this as ILinearY2Axis).Y2Axis;
            else
                axis = (this is ILinearYAxis) ? (LinearAxis)(this as ILinearYAxis).YAxis : null;

            foreach (AverageLine line in (ArrayList)axis.GetAverageLines())
            {
                if (line.LineStatus == AdornmentLineStatus.Automatic)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Both true shows title and value, and showTitle alone shows the title only. Any call with
        /// showTitle false shows the value only, so at least one of the two is always on.
        /// </summary>
        public void ShowTitleAndValue(bool showTitle, bool showValue)
        {
            if (selectedAverageLine == null)
                return;

            if (showTitle & showValue)
            {
                selectedAverageLine.TitleInLabelText = true;
                selectedAverageLine.ValueInLabelText = true;
            }
            else if (showTitle)
            {
                selectedAverageLine.TitleInLabelText = true;
                selectedAverageLine.ValueInLabelText = false;
            }
            else
            {
                selectedAverageLine.TitleInLabelText = false;
                selectedAverageLine.ValueInLabelText = true;
            }

            CheckAverageLinesUI();
            RecalculateChart();
            Session.UndoStack.Add(this, UndoOperationEnum.Show_Line_Title_And_Value);
        }

        /// <summary>
        /// The new line becomes selectedAverageLine before the axis is resolved. When no axis
        /// matches, the field keeps a line that was never added to any axis.
        /// </summary>
        public void InsertAverageLine(DimensionEnum dimension)
        {
            LinearAxis axis = null;

            DeselectAll();

            selectedAverageLine = new AverageLine(this, true);
            axis = null;

            selectedAverageLine.YAxis = dimension;
            // Only the exact Y2 dimension goes to the Y2 axis here, while InsertAverageLineAt also
            // maps X2.
            if (dimension == DimensionEnum.Y2 && this is ILinearY2Axis)
                axis = (this as ILinearY2Axis).Y2Axis;
            else if (this is ILinearYAxis)
                axis = (this as ILinearYAxis).YAxis;

            if (axis == null)
                return;

            selectedAverageLine.Value = selectedAverageLine.GetCalculatedValue(this);
            selectedAverageLine.ImageKey = Resources.Average1;

            // Only the first computed line on an axis keeps its computed value and title. Later
            // lines, or any line on a chart that cannot calculate, get an empty title and the
            // axis's next suggested value.
            if (ChartHasCalculatedLine(dimension) || !AverageLine.ChartSupportCalculation(this))
            {
                selectedAverageLine.Title = string.Empty;
                selectedAverageLine.UpdateLineValue(this, axis.CalculateNextAverageLineValue());
            }

            selectedAverageLine.Selected = true;

            axis.GetAverageLines().Add(selectedAverageLine);

            CheckAverageLinesUI();
            RecalculateChart();

            Session.UndoStack.Add(this, UndoOperationEnum.Insert_Average_Line);

            Session.SelectedObjectChanged(selectedAverageLine);
        }

        /// <summary>
        /// Places a line at the axis value under pt and marks its title selected. UI refresh,
        /// recalculation and undo are left to the caller. The result is true once the line has been
        /// created.
        /// </summary>
        protected bool InsertAverageLineAt(LinearAxis axis, DimensionEnum dimension, PointF pt)
        {
            DeselectAll();

            selectedAverageLine = new AverageLine(this, true);
            selectedAverageLine.YAxis = dimension;
            selectedAverageLine.Title = string.Empty;

            selectedAverageLine.UpdateLineValue(this, axis.GetValueAt(pt));
            selectedAverageLine.TitleSelected = true;

            axis.GetAverageLines().Add(selectedAverageLine);

            return selectedAverageLine != null;
        }

        /// <summary>
        /// When neither axis applies, result stays false and nothing is refreshed or recorded. On
        /// success, the new line is put into moving-value mode after the undo entry is pushed.
        /// </summary>
        public void InsertAverageLineAt(DimensionEnum dimension, PointF pt)
        {
            bool result = false;

            DeselectAll();

            if (dimension.IsX2orY2() && this is ILinearY2Axis)
                result = InsertAverageLineAt((this as ILinearY2Axis).Y2Axis, dimension, pt);
            else if (this is ILinearYAxis)
                result = InsertAverageLineAt((this as ILinearYAxis).YAxis, dimension, pt);

            if (result)
            {
                CheckAverageLinesUI();
                RecalculateChart();

                Session.UndoStack.Add(this, UndoOperationEnum.Insert_Average_Line);

                selectedAverageLine.SetAsMovingValue();
            }
        }

        /// <summary>
        /// Does nothing unless a line is selected and the chart supports calculation. Setting the
        /// status to Automatic makes ChartHasCalculatedLine true for that axis, so later inserts
        /// there get the next suggested value.
        /// </summary>
        public void SetLineAsComputedAverage()
        {
            if (selectedAverageLine != null)
            {
                if (AverageLine.ChartSupportCalculation(this))
                {
                    selectedAverageLine.Value = selectedAverageLine.GetCalculatedValue(this);
                    selectedAverageLine.LineStatus = AdornmentLineStatus.Automatic;
                    CheckAverageLinesUI();
                    RecalculateChart();
                    Session.UndoStack.Add(this, UndoOperationEnum.Set_Line_As_Computed_Average);
                }
            }
        }

        /// <summary>
        /// Reads and writes the selectedVerticalLine field directly, with no checks or refresh.
        /// </summary>
        public VerticalLine SelectedVerticalLine
        {
            get { return selectedVerticalLine; }
            set { selectedVerticalLine = value; }
        }
    }
}
