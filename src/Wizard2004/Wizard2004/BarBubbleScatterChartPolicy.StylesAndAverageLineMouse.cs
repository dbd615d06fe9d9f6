/*
 * Applies area styles (fill colour, pattern, border) to chart series, and handles selecting,
 * dragging and dropping average lines on the Y and Y2 value axes. ApplyStyleToSeries either styles
 * each picked series and pushes the series style down to its segments, or, in group mode, gives
 * every bubble data set with a matching key its own copy of the style. Both paths then recalculate
 * the chart and push one undo entry. The average-line handlers share selectedAverageLine and the
 * capture, mouseDown and moveCount fields, and expect the order mouse down, repeated mouse move,
 * then mouse up. CheckAverageLinesUI keeps the average-line toolbar in step with the current
 * selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Wizard2004
{
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
    {
        /// <summary>
        /// Styles every ICustomStyle entry of seriesSet and ignores other entries. Without
        /// groupOption, each series is flagged as custom and gets the flagged parts of the style,
        /// and its segments then take the series' resulting values. With groupOption, only bubble
        /// series are used: they give data-set keys, and the matching data sets receive the style
        /// instead. In both cases the chart is recalculated and a single undo entry is recorded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ApplyStyleToSeries(System.Collections.ArrayList seriesSet, AreaStyleMuliselect style, ApplyStyleOptions styleOptions, bool groupOption = false)
        {
            // used for group, takes datasets that need to be changed.
            // in the chart data is stored as (dataset key, Series)
            // getting all of the data sets needed to change for the group
            List<DataSets.DataSet> tempDataSets = new List<DataSets.DataSet>();

            // seriesSet is an untyped ArrayList, so the foreach performs a cast to ISeries on each
            // element.
            foreach(ISeries selectedObject in seriesSet)
            {
                if (selectedObject is ICustomStyle)
                {
                    // In group mode a series is never styled itself; it only supplies its data-set
                    // key.
                    if (groupOption == true)
                    {
                        // Only bubble series have a DataSetKey, so any other series type is
                        // skipped in group mode.
                        if (!(selectedObject is BubbleSeries))
                            continue;

                        string tempKey = (selectedObject as BubbleSeries).DataSetKey;

                        // A bubble series with a null key adds no data sets.
                        if (tempKey != null)
                        {
                            // getting every data set that has the same dataset key as the series that is being changed.
                            foreach (DataSets.DataSet temp in (this as BubbleChartPolicy).dataSets)
                            {
                                // Data sets are matched by ObjectKey equal to the series'
                                // DataSetKey. If two picked series share a key, that data set is
                                // added once for each of them.
                                if (temp.ObjectKey != tempKey)
                                    continue;

                                tempDataSets.Add(temp);
                            }
                        }

                        // if the user picked a group of datasets apply the style to all of those datasets.
                        continue;
                    }

                    // Marks the series as holding its own data, so its style is no longer the
                    // automatic one.
                    selectedObject.HasCustomData = true;

                    // apply the style to each individual data point.
                    this.ApplyStyle((ICustomStyle)selectedObject, style, styleOptions);

                    // Segments copy the style the series now has, not the incoming style. A flag
                    // that ApplyStyle left unset on the series is therefore not copied to its
                    // segments.
                    foreach (ISegment s in selectedObject.SegmentList.Values)
                    {
                        // Segments that do not support custom styles keep their current look.
                        if (!(s is ICustomStyle)) continue;

                        // apply the series fill color to each segment
                        if (styleOptions.HasFlag(ApplyStyleOptions.UseColor))
                        {
                            ((ICustomStyle)s).Style.SetColor(((BarChartSeries)selectedObject).Style.Color, false);
                        }

                        // apply the series fill pattern to each segment
                        if (styleOptions.HasFlag(ApplyStyleOptions.UsePattern))
                        {
                            ((ICustomStyle)s).Style.SetPattern(((BarChartSeries)selectedObject).Style.Pattern, false);
                        }

                        // A segment's border is replaced by a clone only when UseBorder,
                        // UseBorderColor and UseBorderStyle are all set. The clone's IsCustom is
                        // set to false, so the segment follows the series border and does not hold
                        // its own.
                        if (styleOptions.HasFlag(ApplyStyleOptions.UseBorder))
                        {
                            if (styleOptions.HasFlag(ApplyStyleOptions.UseBorderColor) && styleOptions.HasFlag(ApplyStyleOptions.UseBorderStyle))
                            {
                                ((ICustomStyle)s).Style.Border = ((BarChartSeries)selectedObject).Style.Border.Clone() as WizBorder;
                                ((ICustomStyle)s).Style.Border.IsCustom = false;
                            }
                        }
                    }
                }
            }

            // Stays empty unless groupOption was set and at least one bubble series had a key
            // matching a data set.
            if (tempDataSets.Count > 0)
            {
                // for each data set create a new style and apply it to that data set
                foreach (DataSets.DataSet tempDataSet in tempDataSets)
                {
                    // create a copy of the style so that the style does not change based on the other data set.
                    tempDataSet.AreaStyle = (AreaStyle)style.Clone();

                    // go through every data point in that data set
                    foreach (DictionaryEntry de in tempDataSet.DataSetItemsList)
                    {
                        // Only bubble entries of the data set are reset. Their colour and pattern
                        // go back to automatic so that they take the data set's new AreaStyle.
                        if (de.Value is BubbleSeries)
                        {
                            // reset each bubble fill color to automatic
                            if (styleOptions.HasFlag(ApplyStyleOptions.UseColor))
                            {
                                ((BubbleSeries)(de.Value)).Style.SetAutoColor();
                            }

                            // reset each bubble fill pattern to automatic
                            if (styleOptions.HasFlag(ApplyStyleOptions.UsePattern))
                            {
                                ((BubbleSeries)(de.Value)).Style.SetAutoPattern();
                            }

                            // apply the data set border style to each bubble
                            if (styleOptions.HasFlag(ApplyStyleOptions.UseBorder))
                            {
                                // As with segments, a bubble's border changes only when all three
                                // border flags are set. It gets a non-custom clone of the data
                                // set's border rather than a shared reference.
                                if (styleOptions.HasFlag(ApplyStyleOptions.UseBorderColor) && styleOptions.HasFlag(ApplyStyleOptions.UseBorderStyle))
                                {
                                    ((BubbleSeries)(de.Value)).Style.Border = tempDataSet.AreaStyle.Border.Clone() as WizBorder;
                                    ((BubbleSeries)(de.Value)).Style.Border.IsCustom = false;
                                }
                            }
                        }
                    } // end foreach data point
                } // end for each dataset
            }

            // Recalculates once, after every series and data set has been changed, and before the
            // undo entry is taken.
            this.RecalculateChart();

            UndoOperationEnum undoEnum1 = UndoOperationEnum.Apply_Series_Style;
            // The switch matches exact values only, so any mix of flags falls to the general
            // entry. For example, UseColor alone gives Apply_Series_Style_Color, while UseColor
            // combined with UsePattern gives Apply_Series_Style.
            switch (styleOptions)
            {
                case ApplyStyleOptions.UseColor:
                    undoEnum1 = UndoOperationEnum.Apply_Series_Style_Color;
                    break;
                case ApplyStyleOptions.UsePattern:
                    undoEnum1 = UndoOperationEnum.Apply_Series_Style_Pattern;
                    break;
                case ApplyStyleOptions.UseBorder:
                    undoEnum1 = UndoOperationEnum.Apply_Series_Style_Border;
                    break;
                case ApplyStyleOptions.UseBorderColor:
                    undoEnum1 = UndoOperationEnum.Apply_Series_Style_Border_Color;
                    break;
                case ApplyStyleOptions.UseBorderStyle:
                    undoEnum1 = UndoOperationEnum.Apply_Series_Style_Border_Style;
                    break;
                default:
                    undoEnum1 = UndoOperationEnum.Apply_Series_Style;
                    break;
            }

            // The undo entry is recorded after the recalculation, so it holds the styled state.
            Session.UndoStack.Add(this, undoEnum1);
        }

        /// <summary>
        /// Copies the flagged parts of newStyle onto one item. Each border flag either copies
        /// values from a custom incoming border or resets the item's border. The sections run in a
        /// fixed order: border style, then side visibility, then border colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ApplyStyle(ICustomStyle item, AreaStyleMuliselect newStyle, ApplyStyleOptions styleOptions)
        {
            if (styleOptions.HasFlag(ApplyStyleOptions.UseColor))
            {
                // A null colour in the multi-select style leaves the current colour in place and
                // only updates the custom flag. For example, when several items with different
                // colours were selected, only their custom state changes.
                if (newStyle.Color != null)
                {
                    item.Style.SetColor(newStyle.Color, newStyle.IsColorCustom);
                }
                else
                {
                    item.Style.IsColorCustom = newStyle.IsColorCustom;
                }
            }

            if (styleOptions.HasFlag(ApplyStyleOptions.UsePattern))
            {
                // A null pattern leaves both the pattern and its custom flag unchanged.
                if (newStyle.Pattern != null)
                {
                    item.Style.SetPattern(newStyle.Pattern, newStyle.IsPatternCustom);
                }
            }

            // The border line style and All are copied only from a custom incoming border. A null
            // or non-custom border resets the item's border.
            if (styleOptions.HasFlag(ApplyStyleOptions.UseBorderStyle))
            {
                if (newStyle.Border != null && newStyle.Border.IsCustom)
                {
                    item.Style.Border.IsCustom = true;
                    item.Style.Border.Style = newStyle.Border.Style;
                    item.Style.Border.All = newStyle.Border.All;
                }
                else
                {
                    item.Style.Border.Reset();
                }
            }

            // With a null incoming border this section does nothing, unlike the border-style and
            // border-colour sections, which reset the border.
            if (styleOptions.HasFlag(ApplyStyleOptions.UseBorder) && newStyle.Border != null)
            {
                // Copies visibility for each side one at a time (left, right, top, bottom), so
                // other border properties set by the earlier section are kept.
                if (newStyle.Border.IsCustom)
                {
                    item.Style.Border.IsCustom = newStyle.Border.IsCustom;

                    item.Style.Border.Left.Visible = newStyle.Border.Left.Visible;
                    item.Style.Border.Right.Visible = newStyle.Border.Right.Visible;
                    item.Style.Border.Top.Visible = newStyle.Border.Top.Visible;
                    item.Style.Border.Bottom.Visible = newStyle.Border.Bottom.Visible;
                }
                else
                {
                    item.Style.Border.Reset();
                }
            }
            
            // The border colour is copied only from a custom incoming border; otherwise the border
            // is reset. This reset also undoes any border style set earlier in the same call.
            if (styleOptions.HasFlag(ApplyStyleOptions.UseBorderColor))
            {
                if (newStyle.Border != null && newStyle.Border.IsCustom)
                {
                    item.Style.Border.IsCustom = true;
                    item.Style.Border.Color = newStyle.Border.Color;
                }
                else
                    item.Style.Border.Reset();
            }
        }
        /// <summary>
        /// Read lazily. The first get caches the value from Settings.Current in the nullable field,
        /// and later changes to the settings do not affect this chart. A set overrides the cached
        /// value.
        /// </summary>
        public bool UseColorsFromSpreadsheet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (!useColorsFromSpreadsheet.HasValue)
                {
                    useColorsFromSpreadsheet = Settings.Current.UseColorsFromSpreadsheet;
                }
                return useColorsFromSpreadsheet.Value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                useColorsFromSpreadsheet = value;
            }
        }
        #region Average Line
                    /// <summary>
                    /// Holds the average line that the last mouse down selected. The move, up and
                    /// UI handlers all read it.
                    /// </summary>
                    public AverageLine selectedAverageLine
                    {
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        get
                        {
                            return selectedAverageLineField;
                        }
                        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                        set
                        {
                            selectedAverageLineField = value;
                        }
                    }
        
                    /// <summary>
                    /// Hit-tests the Y axis average lines first and then the Y2 axis lines, so a Y
                    /// line wins where the two overlap. handle reports whether an average line took
                    /// the click. A miss clears the selection and returns; a hit selects only that
                    /// line and prepares it to be dragged.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public void MouseDownAverageLines(PointF pt, ref bool handle)
                    {
                        LinearAxis linearAxis = null;
        
                        // A chart without a linear Y axis never selects an average line, even if
                        // it has a Y2 axis.
                        if (this is ILinearYAxis)
                        {
                            linearAxis = (this as ILinearYAxis).YAxis;

                            selectedAverageLine = (AverageLine)linearAxis.AverageLinesContains(pt);
                            if (selectedAverageLine == null)
                            {
                                if (this is ILinearY2Axis)
                                {
                                    linearAxis = (this as ILinearY2Axis).Y2Axis;
                                    selectedAverageLine = (AverageLine)linearAxis.AverageLinesContains(pt);
                                }
                            }
                        }
                        else
                        {
                            selectedAverageLine = null;
                        }
                        
                        if (selectedAverageLine != null)
                        {
                            handle = true;
                        }
                        else
                        {
                            // When nothing was hit, every average line is deselected and the click
                            // is left for other handlers.
                            handle = false;
                            selectedAverageLine = null;

                            ClearAllSelectedAverageLines();
                            return;
                        }
                        
                        // Clears all other chart selections before this line is marked as
                        // selected.
                        DeselectAll();
        
                        selectedAverageLine.Selected = true;
                        // Sets the drag direction from the chart orientation: a vertical chart
                        // moves the line up and down, otherwise it moves left and right. Later
                        // handlers act only on these two values.
                        selectedAverageLine.LineMovingAction = selectedAverageLine.IsVerticalChart ? AdornmentLineActions.MoveUpDown : AdornmentLineActions.MoveLeftRight;
                        selectedAverageLine.SetContextMenu();
                        CheckAverageLinesUI();
        
                        Invalidate();
        
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public HoverResult MouseHoverAverageLines(PointF pt)
                    {
                        // Uses the same Y-then-Y2 hit test as mouse down, but does not change the
                        // selection.
                        HoverResult result = new HoverResult(null);
                        AverageLine averageLine = null;                    

                        if (this is ILinearYAxis)
                        {
                            averageLine = (AverageLine)(this as ILinearYAxis).YAxis.AverageLinesContains(pt);
                            if (averageLine == null)
                            {
                                if (this is ILinearY2Axis)
                                {
                                    averageLine = (AverageLine)(this as ILinearY2Axis).Y2Axis.AverageLinesContains(pt);
                                }
                            }
                        }

                        // A line being dragged as a ghost gives no hover feedback, so it does not
                        // compete with the drag cursor and tooltip.
                        if (averageLine != null && !averageLine.IsInGhostMoveMode)
                        {
                            result.Sender = averageLine;
                            result.Cursor = averageLine.CursorCheck(pt);
                            result.ToolTipText = string.Format(Resources.Average_Line_0, averageLine.Label.Text);
                        }

                        // Returns null instead of an empty result when nothing set a cursor or
                        // tooltip. The tooltip is always set on a hit, so a hit always returns a
                        // result.
                        if (result.Cursor == MGCursor.NotSet && result.ToolTipText == null)
                            return null;
                        
                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public HoverResult HandleMouseMoveAverageLines(PointF pt)
                    {
                        HoverResult result = null;
                        
                        if (selectedAverageLine == null || !selectedAverageLine.Selected)
                            return result;
                        
                        // Works as a drag threshold. Until capture is on (or while mouseDown is
                        // still set), each move only raises moveCount and shows the moving cursor.
                        // For example, from moveCount 0 the sixth move makes it 6, which is more
                        // than 5, so the counter resets, capture turns on and mouseDown clears.
                        // Later moves then position the ghost line.
                        if (!capture || mouseDown)
                        {
                            moveCount++;
                            if (moveCount > 5)
                            {
                                moveCount = 0;
                                capture = true;
                                mouseDown = false;
                            }
                            result = new HoverResult(null);
                            result.Cursor = selectedAverageLine.GetMovingCursor(selectedAverageLine.LineMovingAction);
                            result.ToolTipText = string.Format(Resources.Average_Line_Value_0, selectedAverageLine.Label.Text);

                            return result;
                        }
                        
                        // Any other action, such as None after a finished move, stops the line
                        // from being drawn at its new place.
                        if (selectedAverageLine.LineMovingAction != AdornmentLineActions.MoveUpDown 
                            && selectedAverageLine.LineMovingAction !=  AdornmentLineActions.MoveLeftRight)
                        {
                            selectedAverageLine.LineCanBeDrawn = false;
                            return result;
                        }

                        result = new HoverResult(null);

                        // The ghost line follows the pointer before the position is checked, so it
                        // also shows at positions that are not valid.
                        selectedAverageLine.GhostLinePosition(pt);

                        LinearAxis pseudoAxis = null;
                        // Picks the axis the line belongs to: Y2 when the line's axis is X2 or Y2
                        // and the chart has a Y2 axis, else the Y axis.
                        if (selectedAverageLine.YAxis.IsX2orY2() && this is ILinearY2Axis)
                        {
                            pseudoAxis = (this as ILinearY2Axis).Y2Axis;
                        }
                        else if (this is ILinearYAxis)
                        {
                            pseudoAxis = (this as ILinearYAxis).YAxis;
                        }

                        // A pointer inside an axis break has no single value, so that position is
                        // marked not valid.
                        AxisBreak ab = pseudoAxis.AxisBreaks.FirstOrDefault(x => x.Contains(pt));
                        if (ab != null)
                        {
                            result.ToolTipText = string.Format(Resources.Average_Line_Value_0, Resources.Invalid_line_position);

                            result.Cursor = selectedAverageLine.GetMovingCursor(AdornmentLineActions.InvalidAction);
                            selectedAverageLine.LineCanBeDrawn = false;
                        
                            return result;
                        }

                        // The position is valid only if the line accepts the area and the axis
                        // value at the pointer lies within the current scale limits, with both
                        // limits included.
                        if (selectedAverageLine.ValidMovingArea(pt, this)
                            && pseudoAxis.GetValueAt(pt)<= pseudoAxis.ScaleMaxValue && pseudoAxis.GetValueAt(pt) >= pseudoAxis.ScaleMinValue)
                        {
                            result.Cursor = selectedAverageLine.GetMovingCursor(selectedAverageLine.LineMovingAction);
                            result.ToolTipText = string.Format(Resources.Average_Line_Value_0, GetAverageLineMovingValue(pt));
                            selectedAverageLine.LineCanBeDrawn = true;
                        }
                        else
                        {
                            result.Cursor = selectedAverageLine.GetMovingCursor(AdornmentLineActions.InvalidAction);
                            selectedAverageLine.LineCanBeDrawn = false;
                            result.ToolTipText = string.Format(Resources.Average_Line_Value_0, Resources.Invalid_line_position);
                        }

                        return result;
                    }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    public void MouseUpAverageLines(PointF pt)
                    {
                    // Ends a drag. It commits the new value only if the last move left the line
                    // drawable and in ghost mode. In every case it clears the capture, mouseDown
                    // and moveCount state so the next drag starts from zero.
                    if (selectedAverageLine == null || !selectedAverageLine.Selected)
                        return;

                    if (selectedAverageLine.LineCanBeDrawn && selectedAverageLine.IsInGhostMoveMode)
                    {
                        if (selectedAverageLine.LineMovingAction == AdornmentLineActions.MoveLeftRight
                            || selectedAverageLine.LineMovingAction == AdornmentLineActions.MoveUpDown)
                        {
                            // Uses the single-point overload to turn the drop point into a rounded
                            // axis value.
                            double movingValue = GetAverageLineMovingValue(pt);

                            LinearAxis linearAxis = null;
                            // The Y axis is taken for X1/Y1 lines without checking the chart type,
                            // and the Y2 axis only when the chart has one. Otherwise linearAxis
                            // stays null and no value is applied.
                            if (selectedAverageLine.YAxis.IsX1orY1())
                            {
                                linearAxis = (this as ILinearYAxis).YAxis;
                            }
                            else if (this is ILinearY2Axis)
                            {
                                linearAxis = (this as ILinearY2Axis).Y2Axis;
                            }

                            // 17230: Y axis scale max min does not work for average line.
                            if (linearAxis != null)
                            {
                                // A value outside the scale limits is refused and the line goes
                                // back to its place, so the line never takes a value the axis
                                // cannot show.
                                if (movingValue <= linearAxis.ScaleMaxValue && movingValue >= linearAxis.ScaleMinValue)
                                {
                                    selectedAverageLine.UpdateLineValue(this, movingValue);
                                }
                                else
                                {
                                    selectedAverageLine.InvalidMoveAction();
                                    this.Invalidate();
                                }
                            }

                            // Leaves move mode even when the value was refused, so later mouse
                            // moves return early at the action check.
                            selectedAverageLine.LineMovingAction = AdornmentLineActions.None;
                            selectedAverageLine.IsInGhostMoveMode = false;

                            RecalculateChart();

                            // The undo entry is pushed after the recalculation, once for each
                            // completed drop attempt.
                            Session.UndoStack.Add(this, UndoOperationEnum.Move_Average_Line);
                        }
                    }
                    else
                    {
                        // A drop at a position not valid (or without a ghost move) puts the line
                        // back and redraws.
                        selectedAverageLine.InvalidMoveAction();
                        Invalidate();
                    }

                    #region Crash after moving average line
                    // Clears capture and mouseDown so that a later mouse down starts with the
                    // counting phase.
                    if (capture)
                    {
                        capture = false;
                    }
                    if (mouseDown)
                    {
                        mouseDown = false;
                    }
                    #endregion Crash after moving average line

                    // Resets the drag threshold counter for the next drag.
                    moveCount = 0;
                }

                /// <summary>
                /// Updates the average-line toolbar. The check and enable states come from the
                /// selected line's label settings and status. Drop and Drop All are enabled only
                /// when either value axis has at least one average line.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public void CheckAverageLinesUI()
                {
                    LinearAxis chartLinearAxis = null;
                    int total = 0;

                    // Lines are counted only when the chart has a Y axis; the Y2 count is added to
                    // that total. A chart without a Y axis keeps total at 0.
                    if (this is ILinearYAxis)
                    {
                        chartLinearAxis = (this as ILinearYAxis).YAxis;
                        if (chartLinearAxis != null)
                        {
                            total = (chartLinearAxis.GetAverageLines() as ArrayList).Count;
                        }

                        if (this is ILinearY2Axis)
                        {
                            LinearAxis linearAxis = (this as ILinearY2Axis).Y2Axis;
                            if (linearAxis != null)
                                total += linearAxis.GetAverageLines().Count;
                        }
                    }

                    // With no selected line, the per-line buttons keep their previous state and
                    // only the drop buttons are updated.
                    if (selectedAverageLine != null)
                    {
                        // TValueTitle is checked when both value and title are in the label, and
                        // TValueOnly when the title is in the label but the value is not.
                        // TTitleOnly is enabled only for a line with a non-empty title.
                        Shell.Window.SetToolChecked(ChartTASKPANE.Controls.averageLineToolStrip.TValueTitle, selectedAverageLine.ValueInLabelText && selectedAverageLine.TitleInLabelText);
                        Shell.Window.SetToolChecked(ChartTASKPANE.Controls.averageLineToolStrip.TValueOnly, !selectedAverageLine.ValueInLabelText && selectedAverageLine.TitleInLabelText);
                        Shell.Window.SetToolEnabled(ChartTASKPANE.Controls.averageLineToolStrip.TTitleOnly, selectedAverageLine.Title != string.Empty);
                        Shell.Window.SetToolChecked(ChartTASKPANE.Controls.averageLineToolStrip.TFixedValue, selectedAverageLine.ValueInLabelText && !selectedAverageLine.ValueOnLine);
                        Shell.Window.SetToolChecked(ChartTASKPANE.Controls.averageLineToolStrip.TCurent,
                                                    selectedAverageLine.LineStatus == AdornmentLineStatus.Automatic);

                        // Enable copy and paste average lines to other charts. No need to check value during coping, but need to check during pasting.
                        bool enableCopy = (this as ChartPolicy).ChartHasDrawableData() && selectedAverageLine.LineStatus != AdornmentLineStatus.Pasted
                            && !ChartHasCalculatedLine(selectedAverageLine.YAxis);
                        // Copy is enabled only if the chart has drawable data, the line was not
                        // pasted, and no calculated line exists on the line's axis.
                        Shell.Window.SetToolEnabled(ChartTASKPANE.Controls.averageLineToolStrip.TCopy, enableCopy);
                    }

                    // Both drop buttons use the same rule, total > 0, so they are enabled and
                    // disabled together.
                    Shell.Window.SetToolEnabled(ChartTASKPANE.Controls.averageLineToolStrip.TDrop, total > 0);
                    Shell.Window.SetToolEnabled(ChartTASKPANE.Controls.averageLineToolStrip.TDropAll, total > 0);
                }
        
                /// <summary>
                /// Takes a label interface and passes it on to the background lookup after casting
                /// it to WizLabel.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public AreaStyle GetBackgroundByLocationForAvrgLineLabels(PointF location, IWizLabel label)
                {
                    return GetBackgroundByLocation(location, (WizLabel)label);
                }
        
                /// <summary>
                /// Turns a pointer position into a rounded value on the given axis. When arrow keys
                /// are used without Ctrl, it steps one axis increment up or down according to
                /// roundUp. Out-of-range results fall back to a scale limit.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public double GetAverageLineMovingValue(LinearAxis linearAxis, PointF pt, bool arrowsKeyUsed = false, bool roundUp = true)
        {
            // The fallback is chosen by roundUp, not by which limit is nearer. With a scale of 0
            // to 100 and roundUp true, a rounded value of -5 returns 100, and a value of 103 also
            // returns 100.
            double val = 0.0,
                    newValue = roundUp ? linearAxis.ScaleMaxValue : linearAxis.ScaleMinValue;

            if (linearAxis != null)
                val = linearAxis.GetValueAt(pt);

            // roundUp also sets the step direction: with a step of 5 at 40, it gives 45 when true
            // and 35 when false.
            if (!CtrlKey && arrowsKeyUsed)
            {
                // Alt key + arrow keys: Move average line by adjusted increment
                double increment = linearAxis.GetMovingStep(val);
                val = roundUp ? val + increment : val - increment;
            }

            // Rounding comes before the range check, so a value that rounds onto a limit is
            // accepted. For example, 99.96 rounded to 100 on a 0 to 100 scale is returned as 100.
            val = linearAxis.GetRoundedValue(val);

            // Both limits are inclusive, matching the checks in HandleMouseMoveAverageLines and
            // MouseUpAverageLines.
            if (val <= linearAxis.ScaleMaxValue && val >= linearAxis.ScaleMinValue)
                newValue = val;

            return newValue;
        }
                #endregion Average Line
    }
}
