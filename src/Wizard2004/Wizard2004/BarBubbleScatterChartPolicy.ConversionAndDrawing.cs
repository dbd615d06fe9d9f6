/*
 * Finishes converting another chart into this bar, bubble or scatter chart, then draws it and
 * routes mouse and spreadsheet-selection events to its parts. PostConversion repairs parent links
 * and carries over the 100% settings. UpdateLinearAxisProperties and
 * UpdateCategoricalAxisProperties pick matching axis pairs and pass each pair to UpdateAxis, which
 * copies titles, visibility, line styles, number format, scale and gridlines. Mouse down, move and
 * up offer the event to average lines, then vertical lines, then the axes and axis breaks, then
 * the legend, and finally the base class. The legend, the mouseDown flag, moveLegendCount and
 * selectedSegments are shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // The base result is ignored, so this override reports success whatever the base
            // conversion returned.
            base.PostConversion(originalChart, prm);
            UpdateAxesDefaultStyle(true);   // update only defaults

            // fix parent references in [DataPointBar/ColumnBar/StackedColumn/GanttDataTableEntry]
            // serialized XML chart contains self-reference (duplicated) pointers in DataPointBars.DataTableEntry.Parent
            // which messes up pointer resolution on loading, remedy: make reference to DataTableEntry.Parent point 
            // back to the right series object
            if (this is IBarChartPolicy)
            {
                // Only DataPointBar instances are repointed. Any other IBar in the collection
                // keeps the DataTableEntry.Parent it was loaded with.
                foreach (IBar bar in (this as IBarChartPolicy).Bars.Values)
                {
                    if (bar is DataPointBar)
                    {
                        (bar as DataPointBar).DataTableEntry.Parent = (DataPointBar)bar;
                    }
                }
            }
            // fix DataTableEntry.Parent references in [Bar/Column/Scatter/Gantt]Series
            foreach (ISeries serie in Series.Values)
            {
                // Every series is repointed, whatever the chart type, so each entry's Parent is
                // the series that owns it.
                serie.DataTableEntry.Parent = serie;
            }

            // Runs after the parent links are repaired, so the format is set on the corrected
            // series objects.
            CorrectDataTableFormatOnlyGraph();
            // The 100% setting is carried over only when both charts support it. A GrandTotal
            // source stays GrandTotal only if this chart implements IGrandTotal; otherwise it
            // becomes Computed. Any other source type copies the source's user-chosen row index
            // instead.
            if (this is ISerie100Percent && originalChart is ISerie100Percent)
            {
                //set Serie100PercentType
                BarChartPolicy tmpChart = (this as BarChartPolicy);
                if ((originalChart as BarChartPolicy).Serie100PercentType == Serie100PercentTypeEnum.GrandTotal)
                {
                    if (!(this is IGrandTotal))
                        tmpChart.Serie100PercentType = Serie100PercentTypeEnum.Computed;
                    else
                        tmpChart.Serie100PercentType = Serie100PercentTypeEnum.GrandTotal;
                }
                else
                    tmpChart.SetUserSerie100PercentRow((originalChart as ISerie100Percent).Serie100PercentRowIndex);
            }

            // Always returns true.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CorrectDataTableFormatOnlyGraph()
        {
            // charts without a data table show every series as graph
            if (!(this is IDataTable))
                foreach (ISeries serie in this.Series.Values)
                {
                    serie.DataTableFormat = DataTableFormatEnum.Graph;
                }
        }

        /// <summary>
        /// Copies the axis settings for each requested dimension. X needs both charts to be
        /// ILinearXAxis with non-null XAxis. Y only checks the interfaces and relies on UpdateAxis
        /// to ignore null axes. A dimension other than X or Y leaves both variables null, so
        /// UpdateAxis does nothing for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateLinearAxisProperties(IChartPolicy originalChart, DimensionEnum[] axes, bool preserveNumberFormat = true, bool isFromHundredPercent = true)
        {
            LinearAxis chartAxis = null;
            LinearAxis chartAxisSource = null;

            foreach (DimensionEnum axis in axes)
            {
                if (axis == DimensionEnum.X)
                {
                    if (this is ILinearXAxis && originalChart is ILinearXAxis
                        && (this as ILinearXAxis).XAxis != null
                        && (originalChart as ILinearXAxis).XAxis != null)
                    {
                        // The target X axis is cast to LinearAxis, but the source X axis is taken
                        // as declared.
                        chartAxis = (LinearAxis)((this as ILinearXAxis).XAxis);
                        chartAxisSource = (originalChart as ILinearXAxis).XAxis;
                    }
                }
                if (axis == DimensionEnum.Y)
                {
                    if (this is ILinearYAxis && originalChart is ILinearYAxis)
                    {
                        chartAxis = (this as ILinearYAxis).YAxis;
                        chartAxisSource = (originalChart as ILinearYAxis).YAxis;
                    }
                }
                UpdateAxis(chartAxis, chartAxisSource, preserveNumberFormat, isFromHundredPercent);
                // The pair is reset after each dimension. Otherwise, with axes {X, Y} and a target
                // without a linear Y axis, the X pair would be applied a second time on the Y
                // pass.
                chartAxis = null;
                chartAxisSource = null;
            }
        }

        /// <summary>
        /// Only the X axis is handled. The source XAxis must be non-null, and a null target is left
        /// to the guard in UpdateAxis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateCategoricalAxisProperties(IChartPolicy originalChart)
        {
            CategoricalAxis chartAxis = null;
            CategoricalAxis chartAxisSource = null;

            if (this is ICategoricalXAxis && originalChart is ICategoricalXAxis)
            {
                if ((originalChart as ICategoricalXAxis).XAxis != null)
                {
                    chartAxis = (this as ICategoricalXAxis).XAxis;
                    chartAxisSource = (originalChart as ICategoricalXAxis).XAxis;
                }
            }
            // The number-format flags passed here matter only when both axes are LinearAxis.
            UpdateAxis(chartAxis, chartAxisSource, false, true);
        }

        /// <summary>
        /// Does nothing unless both axes exist. Shared flags are copied directly. Each line style
        /// first takes the source defaults and then only the width, colour and style the source set
        /// explicitly. Linear-only settings follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void UpdateAxis(Axis targetAxis, Axis sourceAxis, bool preserveNumberFormat = true, bool isFromHundredPercent = true)
        {
            if (targetAxis != null && sourceAxis != null)
            {
                targetAxis.Title = sourceAxis.Title;
                targetAxis.IsAxisLabelHidden = sourceAxis.IsAxisLabelHidden;
                targetAxis.AreLabelsHidden = sourceAxis.AreLabelsHidden;
                targetAxis.AreTickMarksHidden = sourceAxis.AreTickMarksHidden;
                targetAxis.Visible = sourceAxis.Visible;
                targetAxis.IsLineHidden = sourceAxis.IsLineHidden;

                targetAxis.AxisLineStyle.SetDefaults(sourceAxis.AxisLineStyle);
                // SetDefaults has just set the target's defaults, so only values that are
                // explicitly set on the source are written as overrides.
                if (!sourceAxis.AxisLineStyle.Width.IsDefault)
                    targetAxis.AxisLineStyle.Width.Value = sourceAxis.AxisLineStyle.Width.Value;
                if (!sourceAxis.AxisLineStyle.Color.IsDefault)
                    targetAxis.AxisLineStyle.Color.Value = sourceAxis.AxisLineStyle.Color.Value;
                if (!sourceAxis.AxisLineStyle.Style.IsDefault)
                    targetAxis.AxisLineStyle.Style.Value = sourceAxis.AxisLineStyle.Style.Value;
                targetAxis.LineStyle = sourceAxis.LineStyle;

                if (targetAxis is LinearAxis && sourceAxis is LinearAxis)
                {
                    LinearAxis linearChartAxis = (targetAxis as LinearAxis);
                    LinearAxis linearChartAxisSource = (sourceAxis as LinearAxis);

                    // The target gets a clone of the source's number format rather than the
                    // source's own instance.
                    if (preserveNumberFormat)  // preserve NumberFormat when conversion from 100%-bar?
                    {
                        linearChartAxis.NumberFormat = (NumberFormat)linearChartAxisSource.NumberFormat.Clone();
                        linearChartAxis.IsHundredPercent = linearChartAxisSource.IsHundredPercent;
                    }
                    else
                    {
                        // A non-preserving conversion flips the flag. With isFromHundredPercent
                        // true, the axis stops being 100% and stops showing percentages. With
                        // false, it becomes 100% and shows percentages.
                        linearChartAxis.IsHundredPercent = !isFromHundredPercent;
                        linearChartAxis.NumberFormat.ShowAsPercentage = linearChartAxis.IsHundredPercent;
                    }

                    // The scale is recomputed when exactly one of the two axes is a LogAxis, or
                    // when the number format was not preserved. For example, going from a log
                    // source to a linear target drops the source's manual limits.
                    if ((targetAxis is LogAxis && !(sourceAxis is LogAxis)) || (!(targetAxis is LogAxis) && sourceAxis is LogAxis) || !preserveNumberFormat)
                    {
                        linearChartAxis.IsScaleComputed = true;
                    }
                    else
                    {
                        linearChartAxis.IsScaleComputed = linearChartAxisSource.IsScaleComputed;
                        // Manual limits are copied only when the source had a fixed scale:
                        // maximum, minimum and major interval together.
                        if (!linearChartAxis.IsScaleComputed)
                        {
                            linearChartAxis.ScaleMaxValue = linearChartAxisSource.ScaleMaxValue;
                            linearChartAxis.ScaleMinValue = linearChartAxisSource.ScaleMinValue;
                            linearChartAxis.MajorScaleInterval = linearChartAxisSource.MajorScaleInterval;
                        }
                    }

                    // Gridlines use the same defaults-then-explicit-overrides pattern as the axis
                    // line.
                    linearChartAxis.GridLinesStyle.SetDefaults(linearChartAxisSource.GridLinesStyle);
                    if (!linearChartAxisSource.GridLinesStyle.Width.IsDefault)
                        linearChartAxis.GridLinesStyle.Width.Value = linearChartAxisSource.GridLinesStyle.Width.Value;
                    if (!linearChartAxisSource.GridLinesStyle.Color.IsDefault)
                        linearChartAxis.GridLinesStyle.Color.Value = linearChartAxisSource.GridLinesStyle.Color.Value;
                    if (!linearChartAxisSource.GridLinesStyle.Style.IsDefault)
                        linearChartAxis.GridLinesStyle.Style.Value = linearChartAxisSource.GridLinesStyle.Style.Value;
                }
            }

        }

        #region Chart drawing
        /// <summary>
        /// True when the base reports a selection, when the average line is selected, or when an
        /// axis break is selected. Because &amp;&amp; binds tighter than ||, the null check guards
        /// only the average-line test.
        /// </summary>
        public override bool NonLabelAndLegendChartObjectsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (base.NonLabelAndLegendChartObjectsSelected)
                {
                    return true;
                }
                if (selectedAverageLine != null && selectedAverageLine.Selected || GetSelectedAxisBreak() != null)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool NonLabelChartObjectsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (base.NonLabelChartObjectsSelected)
                {
                    return true;
                }
                // A legend counts as a non-label object only when it is selected as a whole, with
                // none of its items selected.
                if (legend != null && legend.Selected && !legend.LegendItemsSelected)
                {
                    return true;
                }
                if (selectedAverageLine != null && selectedAverageLine.Selected || GetSelectedAxisBreak() != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The base draws first. A normal view without drawable data shows only the data table
        /// labels, and only if this chart has a data table. Thumbnails always take the else branch
        /// and stop after the chart objects. Automatic labels are drawn before manual ones, so
        /// manual labels paint on top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw(System.Drawing.Graphics g, bool thumbnail)
        {
            base.Draw(g, thumbnail);
            try
            {
                if (!ChartHasDrawableData() && !thumbnail)
                {
                    // No data (or only zero data):
                    // Draw the automatic labels (they are generated in ChartPolicy.GenerateLabels) 
                    IDataTable tmpChart = this as IDataTable;
                    if (tmpChart != null)
                    {
                        tmpChart.DrawDataTable(g, DrawLabelTypeEnum.DrawAutomaticLabelsOnly);
                        tmpChart.DrawDataTable(g, DrawLabelTypeEnum.DrawManualLabelsOnly);
                    }
                }
                else
                {
                    DrawChartObjects(g);
                    if (!thumbnail)
                    {
                        DrawSelectedChartObjects(g);

                        DrawLabels(g, DrawLabelTypeEnum.DrawAutomaticLabelsOnly);
                        DrawLabels(g, DrawLabelTypeEnum.DrawManualLabelsOnly);

                        // The legend border is drawn with a clone of the appearance's legend
                        // border, converted by GetDarkColorSubstitute.
                        legend.Draw(g, new WizLineStyle(ChartAppearance.ChartLines.LegendBorder.Clone().GetDarkColorSubstitute()));
                    }
                }

                // The lasso rectangle is drawn last, so it appears above the chart, and the using
                // block disposes the pen afterwards.
                if (lasso && !thumbnail)
                {
                    using (Pen pen = WizardPens.LassoPen)
                    {
                        WizDrawingUtilities.DrawRectangle(g, pen, lassoRect.X, lassoRect.Y, lassoRect.Width, lassoRect.Height, false);
                    }
                }
            }
            catch (Exception e)
            {
                // A drawing exception is not rethrown. It is logged only while the performance
                // monitor is enabled, and then handed to DrawingError.
                if (DebugControl.performanceMonitor.Enabled)
                {
                    Shell.Logger.LogInfo("Wizard feedback", "Error during BarBubbleScatterChartPolicy.Draw.");
                }

                WizDrawingUtilities.DrawingError(e);
            }
        }

        /// <summary>
        /// Each kind of chart object gets the mouse-up in turn, and the base handler always runs
        /// last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ChartMouseUp(PointF pt, MGMouseButtons mouseButton)
        {
            // mouse up on the average line(s)...
            MouseUpAverageLines(pt);

            MouseUpVerticalLines(pt);
            MouseUpAxis(pt, mouseButton);
            MouseUpAxisBreak(pt, mouseButton);

            // Ending a legend drag or resize re-fits the legend against the labels and notifies
            // label listeners. Both branches do the same work.
            if (legend.Captured)
            {
                legend.MouseUp(this, pt);
                labelManager.FitTestLegend(true);
                this.LabelManager.OnLabelsChanged();
            }
            else if (this.Legend.Resizing)
            {
                legend.MouseUp(this, pt);
                labelManager.FitTestLegend(true);
                this.LabelManager.OnLabelsChanged();
            }

            base.ChartMouseUp(pt, mouseButton);
        }
        #endregion

        #region Mouse handlers
        /// <summary>
        /// The first handler to return a HoverResult wins. Hits on average lines and vertical lines
        /// trigger a repaint, but an axis hit does not. The legend is handled next, and the base
        /// class sees the move only when none of these consume it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override HoverResult ChartMouseMove(PointF pt, MGMouseButtons mouseButton)
        {
            HoverResult hr = null;

            // first priority - average line interaction
            hr = HandleMouseMoveAverageLines(pt);
            if (hr != null) { Invalidate(); return hr; }

            hr = HandleMouseMoveVerticalLines(pt);
            if (hr != null) { Invalidate(); return hr; }

            hr = HandleMouseMoveAxis(pt, mouseButton);
            if (hr != null) { return hr; }

            if (legend.Visible && (legend.Selected || legend.Contains(pt)))
            {
                Session.SetChartControlCursor(legend.CursorCheck(pt));

                // While the legend is dragged or resized, the move is applied and the legend is
                // re-fitted. Returning null here keeps the base handler from seeing the move.
                if (legend.Captured || legend.Resizing)
                {
                    legend.MouseMove(this, pt);
                    labelManager.FitTestLegend(true);
                    Invalidate();
                    return null;
                }

                // mouseDown is set by HitTestChart when the legend is clicked. The legend is
                // captured only once the move counter exceeds 10, so a press with a few small
                // moves never starts a drag. When capture happens, the counter and mouseDown are
                // reset, and the next move takes the drag branch above.
                if (mouseDown)
                {
                    moveLegendCount++;
                    if (moveLegendCount > 10)
                    {
                        moveLegendCount = 0;
                        legend.Captured = true;
                        mouseDown = false;
                    }
                    return null;
                }
            }

            return base.ChartMouseMove(pt, mouseButton);
        }
        #endregion

        /// <summary>
        /// Deselects every series and segment that implements ISelectable, then lets the base clear
        /// its own trackers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ClearAllSelectionTrackers()
        {
            foreach (ISeries serie in series.Values)
            {
                ISelectable sel = serie as ISelectable;
                if (sel != null) sel.Selected = false;
            }

            foreach (ISegment segment in segments.Values)
            {
                ISelectable sel = segment as ISelectable;
                if (sel != null) sel.Selected = false;
            }
            base.ClearAllSelectionTrackers();
        }

        /// <summary>
        /// Maps a spreadsheet selection to a chart object using only the start cell, offset by one.
        /// For example, start row 3 and column 2 give series key 2 and segment number 1. A segment
        /// match takes priority over a series match. An invisible object still counts as found but
        /// is not selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool HandleDataSelectionChanged(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            bool found = false;

            ClearAllSelectionTrackers();
            Wizard2004.LabelManager.ClearAllSelectedLabels();
            ISelectable selectable = null;

            int segmentKey = startRowIndex - 1;
            int segmentNumber = startColIndex - 1;

            if (segments.ContainsKey(Segment.CreateSegmentKey(segmentKey, segmentNumber)))
            {
                ISegment segment = (ISegment)segments[Segment.CreateSegmentKey(segmentKey, segmentNumber)];
                if (segment is ISelectable)
                {
                    selectable = (segment as ISelectable);

                    if (selectable.Visible)
                        selectable.Selected = true;

                    found = true;
                }
            }
            else if (series.ContainsKey(segmentKey))
            {
                ISeries serie = (ISeries)series[segmentKey];
                // Selecting column 0 of a single row selects the series label, or its home
                // rectangle when the label itself is not selectable. In that case selectable stays
                // null, so the label is not added to SelectedSegments.
                if ((serie is ISeriesLabel) && (startRowIndex == endRowIndex) && (startColIndex == 0))
                {
                    IWizLabel label = (serie as ISeriesLabel).Label;
                    if (label.IsSelectable)
                    {
                        label.Selected = true;
                    }
                    else
                    {
                        label.IsHomeRectSelected = true;
                    }
                    Session.RaiseLabelSelectionChanged(Session.SpreadSheet);

                    found = true;
                }
                else if (serie is ISelectable)
                {
                    selectable = (serie as ISelectable);
                    if (selectable.Visible)
                        selectable.Selected = true;

                    found = true;
                }
            }

            // The Contains check keeps the same object from being listed twice in
            // SelectedSegments.
            if (found && selectable != null && !(SelectedSegments.Contains(selectable)))
            {
                SelectedSegments.Add(selectable);

            }

            // Called even when nothing matched, in which case null is passed.
            Session.SelectedObjectChanged(selectable);
            return found;
        }

        /// <summary>
        /// The legend has first chance at the click through HitTestChart. After that, segments are
        /// hit-tested. hit records whether the clicked object was already selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool HitTestChartObjects(PointF pt)
        {
            bool hit = false;
            ISelectable sel = null;

            if (HitTestChart(pt))
            {
                // handle HitTest
                return true;
            }

            sel = HitTestSegments(pt);
            if (sel != null)
            {
                hit = sel.Selected;
            }

            //hit selected object again, or use ctrl to select multiple
            if (!hit && (sel != null) && (selectedSegments.Count == 1) && !CtrlKey && !ShiftKey)
            {
                // Clicking a different, unselected object while exactly one object is selected,
                // with no modifier key held, replaces that selection. With two or more objects
                // selected, they are not cleared here.
                ClearAllSelectedSegments();
            }

            if (sel != null)
            {
                // If the user control key has been pressed
                // Toggle the selection state of the segment otherwise just select the segment clicked on
                if (CtrlKey)
                {
                    // Ctrl toggles the clicked object. Shift or no modifier selects it, and with
                    // Shift the earlier selection is kept.
                    sel.Selected = !sel.Selected;
                }
                else
                {
                    sel.Selected = true;
                }

                AddSelectedSegmentOrSeries(sel);
                sel.SetContextMenu();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The legend can take the click only when no segment is selected and the point is inside
        /// it. It also needs either the new legend or no selected manual labels. Both paths call
        /// OnSelectedItemChange. A miss also deselects the legend and clears the average-line
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool HitTestChart(PointF pt)
        {
            if (SelectedSegments.Count == 0)
            {
                // If the legend is visible and the mouse location is inside of it
                // select the legend and mouse up if needed.  
                if ((this.Legend.newLegend || ((ArrayList)Wizard2004.LabelManager.SelectedManualLabels).Count == 0) && legend.Contains(pt))
                {
                    // Setting this flag lets ChartMouseMove count moves and eventually capture the
                    // legend for dragging.
                    mouseDown = true;
                    legend.Selected = true;
                    Legend.LegendItem legendItem = legend.MouseDown(pt, CtrlKey, ShiftKey);
                    // With the new legend, a clicked legend item's label is put into edit mode and
                    // label listeners are told.
                    if (legendItem != null && this.Legend.newLegend)
                    {
                        Wizard2004.LabelManager.SelectTextBlockInEditMode(legendItem.Label, true);
                        Session.RaiseLabelSelectionChanged(this);
                    }

                    OnSelectedItemChange();
                    return true;
                }
            }

            // Didn't click on the legend, so clear the legend selection state
            legend.DeselectLegend();
            ClearAllSelectedAverageLines();
            OnSelectedItemChange();
            return false;
        }

        /// <summary>
        /// Each check runs only while handled is still false, so the first claimant stops the ones
        /// after it. The base is always called and receives the flag. Axis breaks are tested before
        /// axes here, the reverse of the order used on mouse-up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HandleChartMouseDown(PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            //check average lines first, as they have mouse-handling-priority
            if (!handled) { MouseDownAverageLines(pt, ref handled); }

            //vertical lines
            if (!handled)
            {
                MouseDownVerticalLines(pt, ref handled);
            }
            if (!handled)
            {
                MouseDownAxisBreak(pt, mouseButton, ref handled);
            }
            //axes
            if (!handled)
            {
                MouseDownAxes(pt, mouseButton, ref handled);
            }

            base.HandleChartMouseDown(pt, mouseButton, ref handled);
        }


    }
}
