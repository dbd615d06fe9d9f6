/*
 * Manages lines drawn across the chart perpendicular to its categorical axis. It inserts them,
 * hit-tests them under the mouse, drags them, sets their labels, and removes or restores them. A
 * line's position is kept as PercentFromAxis, a fraction of the categorical axis length measured
 * from the axis start point. A drag runs through shared state: MouseDownVerticalLines picks
 * SelectedVerticalLine, HandleMouseMoveVerticalLines advances mouseDown, moveCount and capture,
 * and MouseUpVerticalLines commits through IVerticalLines.UpdateVerticalLines or rejects the move.
 * Most edits finish with RecalculateChart and an undo stack entry.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;



#nullable disable
namespace Wizard2004
{
    /// <summary>
    /// Represents the policy for BarBubbleScatter charts that support vertical lines
    /// </summary>
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
    {
        #region VerticalLines

        #region UI

        /// <summary>
        /// Insert a new horizontal or vertical line if PointF in the middle of the chart 
        /// </summary>
        /// <param name="pt"> PointF in the middle of the chart</param>
        public void InsertVerticalLine(PointF pt, bool putInTheMiddle = false)
        {
            // The method leaves silently when the chart lacks IVerticalLines or has lines switched
            // off. Past these checks it casts to ICategoricalXAxis and ILinearYAxis without
            // testing, so a policy with vertical lines needs both axes.
            if (this is IVerticalLines == false)
                return;
            if ((this as IVerticalLines).VerticalLinesAvailable == false)
                return;
            // Clears any previous selection so the new line ends up as the only selected object.
            DeselectAll();

            SelectedVerticalLine = new VerticalLine(this);
            CategoricalAxis categoricalAxis = (this as ICategoricalXAxis).XAxis;
            LinearAxis linearAxis = (this as ILinearYAxis).YAxis;
            // A categorical axis running along Y places the line by Y coordinates. Any other
            // dimension uses X coordinates.
            if (categoricalAxis.Dimension == DimensionEnum.Y)
            {
                double middle;
                // A point inside the axis span is used as given, unless putInTheMiddle forces the
                // fallback below.
                if (putInTheMiddle == false && pt.Y >= categoricalAxis.StartPoint.Y && pt.Y <= categoricalAxis.EndPoint.Y)
                    middle = pt.Y;
                else
                {
                    // The fallback starts at the axis midpoint and moves on by a tenth of the axis
                    // length while a line is already hit there. It probes at the linear axis
                    // start. Example: start 100, end 300, length 200 gives tries at 200, 220, 240,
                    // until no line is found or the value passes 300.
                    middle = (categoricalAxis.StartPoint.Y + categoricalAxis.EndPoint.Y) / 2;
                    // If there is already a line in the middle move it along the axis, Y axis
                    while (IsVerticalLineContains(new PointF(linearAxis.StartPoint.X, (float)middle)) && middle <= categoricalAxis.EndPoint.Y)
                        middle = middle + categoricalAxis.Length * 0.1;
                }

                // Converts the coordinate to a fraction of the axis: middle 240 on an axis
                // starting at 100 with length 200 gives 0.7.
                SelectedVerticalLine.PercentFromAxis = (middle - categoricalAxis.StartPoint.Y) / categoricalAxis.Length;
            }
            else
            {
                double middle;
                if (putInTheMiddle == false && pt.X >= categoricalAxis.StartPoint.X && pt.X <= categoricalAxis.EndPoint.X)
                    middle = pt.X;
                else
                {
                    middle = (categoricalAxis.StartPoint.X + categoricalAxis.EndPoint.X) / 2;
                    // If there is already a line in the middle move it along the axis, X axis
                    while (IsVerticalLineContains(new PointF((float)middle, linearAxis.StartPoint.Y)) && middle <= categoricalAxis.EndPoint.X)
                        middle = middle + categoricalAxis.Length * 0.1;
                }

                SelectedVerticalLine.PercentFromAxis = (middle - categoricalAxis.StartPoint.X) / (categoricalAxis.Length);
            }

            SelectedVerticalLine.Selected = true;

            // Toolbar states follow the new line's label flags. The line is then added to the axis
            // and laid out by RecalculateChart before the undo entry and the selection change are
            // recorded.
            CheckVerticalLinesUI();
            categoricalAxis.AddVerticalLine(SelectedVerticalLine);
            RecalculateChart();
            Session.UndoStack.Add(this, UndoOperationEnum.Insert_Vertical_Line, null);
            Session.SelectedObjectChanged(SelectedVerticalLine);

        }

        /// <summary>
        /// Returns true when the categorical axis reports a line under pt, and false for charts
        /// without a categorical X axis.
        /// </summary>
        private bool IsVerticalLineContains(PointF pt)
        {
            if (this is ICategoricalXAxis == false) return false;
            if ((this as ICategoricalXAxis).XAxis.VerticalLinesContains(pt) != null)
                return true;
            else return false;
        }

        /// <summary>
        /// Mouses the hover vertical lines.
        /// </summary>
        /// <param name="pt">The pt.</param>
        /// <returns></returns>
        public HoverResult MouseHoverVerticalLines(PointF pt)
        {
            // Returns null whenever nothing should be shown, so callers can treat null as not
            // hovering over a line.
            if (this is ICategoricalXAxis == false)
                return null;

            HoverResult result = new HoverResult(null);
            VerticalLine verticalLineContains = null;
            if ((this as ICategoricalXAxis).XAxis != null)
                verticalLineContains = (VerticalLine)(this as ICategoricalXAxis).XAxis.VerticalLinesContains(pt);

            // A line already in ghost move mode gives no hover cursor.
            if (verticalLineContains != null && !verticalLineContains.IsInGhostMoveMode)
            {
                // Let result know we are hovering over this line
                result.Sender = verticalLineContains;
                // Give us the appropriate cursor for the box part that is active
                result.Cursor = verticalLineContains.CursorCheck(pt);
            }

            if (result.Cursor == MGCursor.NotSet && result.ToolTipText == null) return null;
            return result;
        }

        /// <summary>
        /// Handles the mouse move vertical lines.
        /// </summary>
        /// <param name="pt">The pt.</param>
        /// <returns></returns>
        public HoverResult HandleMouseMoveVerticalLines(PointF pt)
        {
            // Acts only while a line is selected. While the button is down, moves are counted;
            // past five (the sixth move), the counter resets, capture is set and mouseDown clears,
            // so later moves take the tracking branch.
            HoverResult result = null;
            if (this is ICategoricalXAxis)
            {
                if (SelectedVerticalLine != null && SelectedVerticalLine.Selected)
                {
                    if (mouseDown)
                    {
                        moveCount++;
                        if (moveCount > 5)
                        {
                            moveCount = 0;
                            capture = true;
                            mouseDown = false;
                        }
                        result = new HoverResult(null);
                        result.Cursor = SelectedVerticalLine.GetMovingCursor(SelectedVerticalLine.LineMovingAction);
                        return result;
                    }
                    else
                    {
                        // Only the two drag actions set at mouse down track a ghost position.
                        // ValidMovingArea sets LineCanBeDrawn, which MouseUpVerticalLines reads to
                        // commit or reject, and outside the valid area the cursor shows the
                        // invalid action.
                        if (SelectedVerticalLine.LineMovingAction == AdornmentLineActions.MoveLeftRight || SelectedVerticalLine.LineMovingAction == AdornmentLineActions.MoveUpDown)
                        {
                            SelectedVerticalLine.GhostLinePosition(pt);
                            CategoricalAxis xAxis = (this as ICategoricalXAxis).XAxis;
                            if (SelectedVerticalLine.ValidMovingArea(pt, this))
                            {
                                SelectedVerticalLine.LineCanBeDrawn = true;
                                result = new HoverResult(null);
                                result.Cursor = SelectedVerticalLine.GetMovingCursor(SelectedVerticalLine.LineMovingAction);
                            }
                            else
                            {
                                SelectedVerticalLine.LineCanBeDrawn = false;
                                result = new HoverResult(null);
                                result.Cursor = SelectedVerticalLine.GetMovingCursor(AdornmentLineActions.InvalidAction);
                            }
                        }
                        else
                            SelectedVerticalLine.LineCanBeDrawn = false;
                    }
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles mouse down
        /// </summary>
        /// <param name="pt">The mouse PointF</param>
        /// <param name="handle">Set to true if a vertical line was clicked</param>
        public void MouseDownVerticalLines(PointF pt, ref bool handle)
        {
            if (this is ICategoricalXAxis == false)
                return;
            CategoricalAxis categoricalXAxis = (this as ICategoricalXAxis).XAxis;

            // Clearing first means a miss leaves no selected line. The handle flag tells the
            // caller whether the click landed on a line; on a miss every line on the axis is also
            // deselected.
            SelectedVerticalLine = null;
            // See if a line was clicked
            if (categoricalXAxis != null)
                SelectedVerticalLine = (VerticalLine)categoricalXAxis.VerticalLinesContains(pt);
            if (SelectedVerticalLine != null)
                handle = true;
            else
            {
                handle = false;
                SelectedVerticalLine = null;
                DeselectVerticalLines();
                return;
            }
            // DeselectAll runs before the hit line is marked, so selection passes to it from any
            // other chart object.
            DeselectAll();

            SelectedVerticalLine.Selected = true;
            // The drag action follows the axis orientation: left-right for an X-dimension axis,
            // up-down otherwise. These are the only actions the move and up handlers accept.
            if (categoricalXAxis.Dimension == DimensionEnum.X)
                SelectedVerticalLine.LineMovingAction = AdornmentLineActions.MoveLeftRight;
            else
                SelectedVerticalLine.LineMovingAction = AdornmentLineActions.MoveUpDown;

            SelectedVerticalLine.SetContextMenu();
            CheckVerticalLinesUI();
            Invalidate();
        }

        /// <summary>
        /// Move the VerticalLine by calling X or Y Axis MouseMove
        /// </summary>
        /// <param name="pt">The mouse PointF</param>
        public void MouseUpVerticalLines(PointF pt)
        {
            if (this is ICategoricalXAxis == false)
                return;
            if (SelectedVerticalLine == null || SelectedVerticalLine.Selected == false)
                return;

            // The move is committed only when the last mouse move left the line drawable and in
            // ghost mode. Otherwise InvalidMoveAction runs and the chart repaints.
            if (SelectedVerticalLine.LineCanBeDrawn && SelectedVerticalLine.IsInGhostMoveMode)
            {
                if (SelectedVerticalLine.LineMovingAction == AdornmentLineActions.MoveLeftRight || SelectedVerticalLine.LineMovingAction == AdornmentLineActions.MoveUpDown)
                    (this as IVerticalLines).UpdateVerticalLines((this as ICategoricalXAxis).XAxis, pt);
            }
            else
            {
                SelectedVerticalLine.InvalidMoveAction();
                Invalidate();
            }

            // Resets the drag state so the next press starts a fresh count. mouseDown is still set
            // when the button came up before the sixth move, as with a plain click.
            capture = false;
            if (mouseDown)
                mouseDown = false; // for context menu
            moveCount = 0;
        }

        /// <summary>
        /// Clears Selected on every line of the categorical axis. Does nothing when the chart has
        /// no such axis.
        /// </summary>
        private void DeselectVerticalLines()
        {
            if (this is ICategoricalXAxis)
            {
                CategoricalAxis ax = (this as ICategoricalXAxis).XAxis;
                if (ax != null)
                {
                    foreach (VerticalLine zl in ax.GetVerticalLines())
                        zl.Selected = false;
                }
            }
        }

        /// <summary>
        /// check UI for VerticalLine
        /// </summary>
        public void CheckVerticalLinesUI()
        {
            if (SelectedVerticalLine != null)
            {
                // Maps the two label flags to three toolbar toggles. Both flags set checks the
                // first. Title flag only checks the "Value only" entry, value flag only checks the
                // "Title only" entry. The "Value only" entry is enabled only when the line has a
                // non-empty title.
                Shell.Window.SetToolChecked("Show all labels in Value [Title]", (SelectedVerticalLine.ValueInLabelText == true && SelectedVerticalLine.TitleInLabelText == true));
                Shell.Window.SetToolChecked("Show all labels in Value only", SelectedVerticalLine.ValueInLabelText == false && SelectedVerticalLine.TitleInLabelText == true);
                Shell.Window.SetToolEnabled("Show all labels in Value only", SelectedVerticalLine.Title != string.Empty);
                Shell.Window.SetToolChecked("Show all labels in Title only", SelectedVerticalLine.ValueInLabelText && SelectedVerticalLine.TitleInLabelText == false);
            }
        }

        public void ShowTitleAndValueForVericalLine(bool showTitle, bool showValue)
        {
            if (SelectedVerticalLine != null)
            {
                // Both requested sets both flags, and title alone sets only the title flag. Every
                // other case, including both false, shows the value only, so the label never loses
                // both parts.
                if (showTitle & showValue)
                {
                    SelectedVerticalLine.TitleInLabelText = true;
                    SelectedVerticalLine.ValueInLabelText = true;
                }
                else if (showTitle)
                {
                    SelectedVerticalLine.TitleInLabelText = true;
                    SelectedVerticalLine.ValueInLabelText = false;
                }
                else
                {
                    SelectedVerticalLine.TitleInLabelText = false;
                    SelectedVerticalLine.ValueInLabelText = true;
                }
                CheckVerticalLinesUI();
                RecalculateChart();
                Session.UndoStack.Add(this, UndoOperationEnum.Show_Vertical_Line_Title_And_Value, null);
            }
        }

        #endregion

        #region data

        /// <summary>
        /// Removes the VerticalLine from the collection
        /// </summary>
        /// <param name="removeAll">if all the vericalines should be removed</param>
        public bool RemoveVerticalLines(bool removeAll, bool selectLabelsOnly = false)
        {
            // Returns false when there is no categorical axis. Otherwise every line marked
            // Selected is removed, and true is returned only if at least one went.
            CategoricalAxis categoricalAxis = this is ICategoricalXAxis ? (this as ICategoricalXAxis).XAxis : null;
            if (categoricalAxis == null)
                return false;

            if (removeAll == false)
            {
                // Lines are gathered into a separate list first, so the axis collection is not
                // changed while it is being enumerated.
                ArrayList toRemove = new ArrayList();
                if (this is IVerticalLines && categoricalAxis.GetVerticalLines().Count > 0)
                {
                    // A selected label on the selected line counts as selecting the line, unless
                    // only labels were asked for.
                    if (selectLabelsOnly == false && SelectedVerticalLine != null && SelectedVerticalLine.Label.Selected)
                        SelectedVerticalLine.Selected = true;

                    foreach (VerticalLine zl in categoricalAxis.GetVerticalLines())
                    {
                        if (zl.Selected == true)
                            toRemove.Add(zl);
                    }

                    if (toRemove.Count > 0)
                    {
                        foreach (VerticalLine line in toRemove)
                        {
                            categoricalAxis.GetVerticalLines().Remove(line);
                        }

                        // The whole batch shares one refresh and one Remove_Vertical_Line undo
                        // entry, and selection falls back to the chart itself.
                        SelectedVerticalLine = null;
                        CheckVerticalLinesUI();
                        RecalculateChart();
                        Session.UndoStack.Add(this, UndoOperationEnum.Remove_Vertical_Line, null);
                        Session.SelectedObjectChanged(this);

                        return true;
                    }
                }
                return false;
            }
            else
                categoricalAxis.GetVerticalLines().Clear();

            CheckVerticalLinesUI();
            RecalculateChart();
            Session.UndoStack.Add(this, UndoOperationEnum.Remove_All_Vertical_Lines, null);
            Session.SelectedObjectChanged(this);

            return true;
        }

        /// <summary>
        /// Restore VerticalLines default position
        /// </summary>
        /// <param name="restoreAll">Restore all VerticalLines</param>
        public void RestoreVerticalLines(bool restoreAll)
        {
            if (this is ICategoricalXAxis) // Lines only on the horizontal axis with bar and bubble
            {

                CategoricalAxis axis = (this as ICategoricalXAxis).XAxis;
                if (restoreAll)
                {
                    foreach (VerticalLine zl in axis.GetVerticalLines())
                    {
                        zl.Restore(this);
                    }
                }
                else
                {
                    if (SelectedVerticalLine != null)
                        SelectedVerticalLine.Restore(this);
                }
            }
            // The recalculation and undo entry run even when there is no categorical axis or no
            // line is selected.
            RecalculateChart();
            Session.UndoStack.Add(this, restoreAll ? UndoOperationEnum.Restore_All_Vertical_Lines : UndoOperationEnum.Restore_Selected_Vertical_Line, null);
        }


        /// <summary>
        /// Gets the background style of the labels of the vertical lines
        /// </summary>
        public AreaStyle GetBackgroundByLocationForVerticalLineLabels(PointF location, IWizLabel label)
        {
            // The label must be a WizLabel; any other IWizLabel makes the cast throw
            // InvalidCastException.
            return GetBackgroundByLocation(location, (WizLabel)label);
        }

        /// <summary>
        /// Gets the moving point for Vertical Line
        /// </summary>
        /// <returns></returns>
        public PointF GetVerticalLineMovingPoint(CategoricalAxis xAxis, PointF pt, bool arrowsKeyUsed = false, bool roundUp = true)
        {
            // Turns pt into an offset from the axis start along the axis dimension. Without Ctrl,
            // an arrow key shifts it one step, up with roundUp and down without. The offset is
            // then rounded by the axis and mapped back. The other coordinate, and a null axis,
            // leave pt unchanged.
            PointF result = new PointF(pt.X, pt.Y);
            double movingValue = 0;

            if (xAxis != null)
            {
                if (xAxis.Dimension == DimensionEnum.X)
                    movingValue = pt.X - xAxis.StartPoint.X;
                else
                    movingValue = pt.Y - xAxis.StartPoint.Y;

                // Example: axis start X 50, pt.X 130, step 20, arrow with roundUp gives 80 + 20 =
                // 100, which the axis rounds before adding back to 50.
                if (CtrlKey == false && arrowsKeyUsed)
                {
                    double step = xAxis.GetMovingStep();
                    if (roundUp)
                        movingValue += step;
                    else
                        movingValue -= step;
                }
                movingValue = xAxis.GetRoundedValue(movingValue);
                if (xAxis.Dimension == DimensionEnum.X)
                    result.X = xAxis.StartPoint.X + (float)movingValue;
                else
                    result.Y = xAxis.StartPoint.Y + (float)movingValue;
            }
            return result;
        }

        /// <summary>
        /// Moves the selected vertical line to the given point if it lies in a valid area.
        /// </summary>
        public void UpdateVerticalLines(CategoricalAxis axis, PointF pt)
        {
            // The axis argument is not read; the chart's own XAxis is used. A point outside the
            // valid area changes nothing, so the line stays in ghost mode.
            LinearAxis yAxis = (this as ILinearYAxis).YAxis as LinearAxis;
            CategoricalAxis xAxis = (this as ICategoricalXAxis).XAxis;
            if (SelectedVerticalLine.ValidMovingArea(pt, this))
            {
                // The line spans the linear axis across its full range at the new coordinate.
                // Example: axis start X 50, length 400, pt.X 250 gives PercentFromAxis 0.5.
                if (xAxis.Dimension == DimensionEnum.X)
                {
                    float startY = yAxis.StartPoint.Y;
                    float endY = yAxis.EndPoint.Y;

                    SelectedVerticalLine.StartPoint = new PointF(pt.X, startY);
                    SelectedVerticalLine.EndPoint = new PointF(pt.X, endY);
                    SelectedVerticalLine.PercentFromAxis = (pt.X - xAxis.StartPoint.X) / xAxis.Length;
                }
                else
                {
                    float startX = yAxis.StartPoint.X;
                    float endX = yAxis.EndPoint.X;

                    SelectedVerticalLine.StartPoint = new PointF(startX, pt.Y);
                    SelectedVerticalLine.EndPoint = new PointF(endX,pt.Y);
                    SelectedVerticalLine.PercentFromAxis = (pt.Y - xAxis.StartPoint.Y) / (xAxis.Length);
                }
                // Clearing the action and ghost mode ends the drag, so hover and later mouse
                // events treat the line as idle.
                SelectedVerticalLine.LineMovingAction = AdornmentLineActions.None;
                SelectedVerticalLine.IsInGhostMoveMode = false;
                RecalculateChart();
                Session.UndoStack.Add(this, UndoOperationEnum.Move_Vertical_Line, null);
            }
        }

        #endregion

        /// <summary>
        /// True by default; derived policies can override it to report that vertical lines are
        /// unavailable.
        /// </summary>
        public virtual bool VerticalLinesAvailable
        {
            get { return true; }
        }

        #endregion

    }
}
