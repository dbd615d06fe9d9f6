/*
 * Routes mouse move, down and hover events for bar charts, and converts a loaded chart of another
 * type into this bar chart. Each mouse handler tries growth lines, bar comparison lines, segment
 * comparison lines and connection points in a fixed order, stops at the first that answers, and
 * otherwise falls back to the base policy. Connection points only react on stacked bar charts in
 * link-segment mode. Mouse down stores the link origin in SegmentLinkOrigin, and later mouse moves
 * update SegmentLinkDestinationPoint from that shared state. The rest of the file adjusts bars,
 * axes, gap placeholders, bar visibility and label spacing after conversion or on request.
 */
namespace Wizard2004 
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Bar series behavior
    /// </summary>
    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        /// <summary>
        /// Handles mouse move events for the bar series.
        /// </summary>
        /// <param name="pt">The mouse move point.</param>
        /// <param name="mouseButton">The mouse button that was pressed.</param>        
        /// <returns>The hover result.</returns>       
        public override HoverResult ChartMouseMove(PointF pt, MGMouseButtons mouseButton)
        {
            // The order sets precedence: a hover result from growth lines wins over comparison
            // lines, which wins over connection points, so overlapping objects resolve to the
            // first handler in this chain.
            HoverResult result = null;
            if ((result = HandleMouseMoveGrowthLines(pt)) != null)
            {
                return result;
            }
            if ((result = HandleMouseMoveBarComparisonLines(pt)) != null)
            {
                return result;
            }
            if ((result = HandleMouseMoveSegmentComparisonLines(pt)) != null)
            {
                return result;
            }
            // Connection-point tracking applies only to stacked bar charts that are in
            // link-segment mode; all other bar charts go straight to the base handler.
            if (this is StackedBarChartPolicy)
            {
                if (InLinkSegmentMode)
                {
                    bool requiresFullRepaint = false;
                    // While the selected X axis is resizing bar gaps, connection points are
                    // skipped so that dragging a gap is not taken over by link feedback.
                    if (this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null && (this as ICategoricalXAxis).XAxis.Selected)
                    {
                        requiresFullRepaint = (this as ICategoricalXAxis).XAxis.IsRezisingBarGaps;
                    }
                    if (!requiresFullRepaint)
                    {
                        // ValidateConnectionPoints returns false near axis or gap controls and
                        // near segment comparison lines, and then no connection point is
                        // highlighted. The first bar in display order with a hit connection point
                        // supplies the cursor and tooltip.
                        if (this.ValidateConnectionPoints(pt))
                        {
                            foreach (ClusterBar b in this.barsDisplayOrder)
                            {
                                ISelectable conPt = b.HitTestConnectionPoints(pt, this.CategoricalIsReverse);
                                if (conPt != null)
                                {
                                    result = new HoverResult(Resources.Connection_Point);
                                    result.Sender = conPt;
                                    result.Cursor = MGCursor.Cross;
                                    Invalidate();
                                    break;
                                }
                            }
                        }
                        // A non-null origin means a link drag started in
                        // MouseDownConnectionPoints, so the rubber-band end follows the pointer. A
                        // connection-point result is returned only during such a drag; otherwise
                        // control falls through to the base handler.
                        if (SegmentLinkOrigin != null)
                        {
                            SegmentLinkDestinationPoint = pt;
                            Invalidate();
                            if (result != null)
                            {
                                return result;
                            }
                        }
                    }
                }
            }
            // Reached when no earlier handler produced a result, and also when a connection point
            // was hit but no link drag is in progress.
            return base.ChartMouseMove(pt, mouseButton);
        }

        /// <summary>
        /// Handles chart mouse down events.
        /// </summary>
        /// <param name="pt">The break point event.</param>
        /// <param name="mouseButton">The mouse button that was down.</param>
        /// <param name="handled">if value set to <c>true</c> [handled].</param>
        protected override void HandleChartMouseDown(PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            // An already handled click is left untouched and does not reach the base handler
            // either.
            if (handled)
            {
                return;
            }
            // All three comparison-line handlers run in sequence on the same flag, which is
            // checked only once after them.
            MouseDownGrowthLines(pt, ref handled);
            MouseDownBarComparisonLines(pt, ref handled);
            MouseDownSegmentComparisonLines(pt, ref handled);
            if (handled)
            {
                return;
            }
            // Only charts implementing ISegmentLinks try connection points, and only where
            // ValidateConnectionPoints allows it. A hit there starts a link and ends processing.
            if (this is ISegmentLinks && ValidateConnectionPoints(pt))
            {
                handled = ((ISegmentLinks)this).MouseDownConnectionPoints(pt);                      
                if (handled)
                {
                    return;
                }
                // Without a connection point hit, the selected linear axis is tried first, then
                // the categorical X axis. The axis match result is not fed back into handled, so
                // the base handler still runs.
                bool isAxisMatch = false;
                Axis selAxis = this.GetSelectedAxis();
                if (selAxis is LinearAxis && selAxis.Visible)
                {
                    MouseDownAxis(selAxis, pt, mouseButton, ref isAxisMatch);
                }
                if (!isAxisMatch && this is ICategoricalXAxis)
                {
                    MouseDownAxis((this as ICategoricalXAxis).XAxis, pt, mouseButton, ref isAxisMatch);
                }
            }
            base.HandleChartMouseDown(pt, mouseButton, ref handled);
        }

        /// <summary>
        /// Handles the mouse hover.
        /// </summary>
        /// <param name="pt">Point being hovered on</param>
        /// <returns>
        /// HoverResult
        /// </returns>
        public override HoverResult ChartMouseHover(PointF pt)
        {
            // Same precedence as mouse move, with the connection-point check placed before segment
            // comparison lines instead of after.
            HoverResult result;
            if ((result = this.MouseHoverGrowthLines(pt)) != null)
            {
                return result;
            }
            if ((result = this.MouseHoverBarComparisonLines(pt)) != null)
            {
                return result;
            }
            if ((result = this.MouseHoverConnectionPoints(pt)) != null)
            {
                return result;
            }
            if ((result = this.MouseHoverSegmentComparisonLines(pt)) != null)
            {
                return result;
            }
            return base.ChartMouseHover(pt);
        }

        /// <summary>
        /// Validate if connection points are clicked according to the charttype
        /// </summary>
        /// <param name="pt">Mouse Point</param>
        /// <returns></returns>
        private bool ValidateConnectionPoints(PointF pt)
        {
            // Returns false, after resetting or recalculating connection points and repainting,
            // whenever the pointer should interact with something other than a connection point.
            // Returns true when connection points may react.
            int lineIndex;
            if (this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null && (this as ICategoricalXAxis).XAxis.Visible)
            {
                if ((this as ICategoricalXAxis).XAxis.MouseHover(pt) != null)
                {
                    (this as StackedBarChartPolicy).CalculateConnectionPoints();
                    Invalidate();
                    return false;
                }
                else if ((this is IBarGaps) && (lineIndex = (this as ICategoricalXAxis).XAxis.SelectedGapIndex) != -1 && lineIndex - 1 >= 0)
                {
                    // A selected gap index n sits between display-order bars n - 1 and n. For
                    // example, gap 2 checks bars 1 and 2, and gap 0 or an index at or beyond the
                    // bar count is ignored.
                    if (lineIndex < barsDisplayOrder.Count)
                    {
                        ClusterBar b = (ClusterBar)barsDisplayOrder[lineIndex - 1];
                        ClusterBar a = (ClusterBar)barsDisplayOrder[lineIndex];
                        ISelectable conPtB = b.HitTestConnectionPoints(pt, this.CategoricalIsReverse);
                        ISelectable conPtA = a.HitTestConnectionPoints(pt, this.CategoricalIsReverse);
                        bool skipConnection = false;
                        // For the bar before the gap, a bottom connection point facing the gap is
                        // suppressed. That means the Right side for a vertical bar and the Top
                        // side for a horizontal bar, so the gap handle stays reachable.
                        if (conPtB != null && (conPtB as ConnectionPoint).PositionRelativeXAxis == RelativePositionEnum.Bottom)
                        {
                            if (!b.Horizontal)
                            {
                                if ((conPtB as ConnectionPoint).SegmentSide == LinkSegmentSideEnum.Right)
                                {
                                    skipConnection = true;
                                }
                            }
                            else if ((conPtB as ConnectionPoint).SegmentSide == LinkSegmentSideEnum.Top)
                            {
                                skipConnection = true;
                            }
                        }
                        // For the bar after the gap, the bottom connection point on the Left side
                        // (vertical) or the Bottom side (horizontal) is suppressed in the same
                        // way.
                        if (conPtA != null)
                        {
                            if (!a.Horizontal)
                            {
                                if ((conPtA as ConnectionPoint).PositionRelativeXAxis == RelativePositionEnum.Bottom && (conPtA as ConnectionPoint).SegmentSide == LinkSegmentSideEnum.Left)
                                {
                                    skipConnection = true;
                                }
                            }
                            else if ((conPtA as ConnectionPoint).PositionRelativeXAxis == RelativePositionEnum.Bottom && (conPtA as ConnectionPoint).SegmentSide == LinkSegmentSideEnum.Bottom)
                            {
                                skipConnection = true;
                            }
                        }
                        // Either side being hit is enough to hide all connection points and refuse
                        // the interaction.
                        if (skipConnection)
                        {
                            (this as StackedBarChartPolicy).ResetConnectionPoints();
                            Invalidate();
                            return false;
                        }
                    }
                }
            }
            // A connection point hit that lies on the selected segment comparison line, or any hit
            // while the pointer is over a segment comparison line, yields to those lines.
            // SegmentComparisonLinesHover does not depend on the bar, but it is only consulted
            // once some bar reports a hit.
            foreach (ClusterBar clBar in barsDisplayOrder)
            {
                ISelectable conPt = clBar.HitTestConnectionPoints(pt, this.CategoricalIsReverse);
                if (conPt != null)
                {
                    if (this.selectedSegmentComparisonLine != null && this.selectedSegmentComparisonLine.IsMatch(((ConnectionPoint)conPt).GetRectangle))
                    {
                        (this as StackedBarChartPolicy).ResetConnectionPoints();
                        Invalidate();
                        return false;
                    }
                    if (this.SegmentComparisonLinesHover(pt))
                    {
                        (this as StackedBarChartPolicy).ResetConnectionPoints();
                        Invalidate();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Mouse Hovers connetion points
        /// </summary>
        /// <param name="pt">Mouse Point</param>
        /// <returns>HoverResult</returns>
        public HoverResult MouseHoverConnectionPoints(PointF pt)
        {
            // Returns null for anything other than a stacked chart in link-segment mode, or when
            // ValidateConnectionPoints refuses the point.
            if (this is StackedBarChartPolicy)
            {
                if (InLinkSegmentMode)
                {
                    if (!this.ValidateConnectionPoints(pt))
                    {
                        return null;
                    }
                    // Bars are tried in display order and the first hit wins. Each bar that misses
                    // before that resets the connection points and repaints.
                    foreach (ClusterBar b in this.barsDisplayOrder)
                    {
                        ISelectable conPt = b.HitTestConnectionPoints(pt, this.CategoricalIsReverse);

                        if (conPt != null)
                        {
                            HoverResult result = new HoverResult((IDataTableEntryParent)null);
                            result.Cursor = MGCursor.Cross;
                            result.Sender = conPt;
                            result.ToolTipText = Resources.Connection_Point;
                            Invalidate();
                            return result;
                        }
                        (this as StackedBarChartPolicy).ResetConnectionPoints();
                        Invalidate();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// MouseDownConnectionPoints
        /// </summary>
        /// <param name="point">The point</param>
        /// <returns>MouseDownConnectionPoints</returns>
        public bool MouseDownConnectionPoints(PointF point)
        {
            // Begins a segment link when the point hits a connection point and returns true so the
            // caller stops processing the click.
            if (this is StackedBarChartPolicy)
            {
                if (InLinkSegmentMode)
                {
                    foreach (ClusterBar clBar in this.barsDisplayOrder)
                    {
                        ISelectable conPt = clBar.HitTestConnectionPoints(point, this.CategoricalIsReverse);
                        if (conPt != null)
                        {
                            // The destination starts at the origin point and is moved by
                            // ChartMouseMove while the drag continues.
                            SegmentLinkOrigin = (ConnectionPoint)conPt;
                            SegmentLinkDestinationPoint = point;
                            return true;
                        }
                    }
                    // A click that hits no connection point cancels any pending link origin.
                    SegmentLinkOrigin = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts all lines attached to the chart into bars 
        /// </summary>
        protected void ConvertAllLinesOnYtoBars()
        {
            // Only series that are LineSeries, expose an axis, and share the Y axis dimension are
            // turned into stacked bar series, identified by their row index.
            if (this is ILinearYAxis)
            {
                LinearAxis yAxis = (LinearAxis)((ILinearYAxis)this).YAxis;
                // The loop runs over a copy of Series.Values, so conversions that change the
                // series collection do not disturb the enumeration.
                IEnumerator enu = new ArrayList(Series.Values).GetEnumerator();
                while (enu.MoveNext())
                {
                    ISeries sr = (ISeries)enu.Current;
                    if (sr is LineSeries)
                    {
                        ISeriesAxis axis = sr as ISeriesAxis;
                        if (axis != null)
                        {
                            if (axis.Axis.Dimension == yAxis.Dimension)
                            {                        
                                ConvertToStackedBarSeries(sr.RowIndex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Manipulate the loaded chart by using the new impossible design 
        /// in order to design some legacy types like bar to line conversion 
        /// and line to bar clses
        /// </summary>
        /// <param name="originalChart">Loaded chart</param>
        /// <param name="prm">Perameter</param>
        /// <returns>True/False</returns>
        public override bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm)
        {
            // Each original bar is kept when CreateBar would produce the same bar type, and
            // replaced by the newly created bar otherwise. The list is keyed by ColumnIndex, so
            // two bars sharing a column index make SortedList.Add throw.
            base.PostConversion(originalChart, prm);
            // The converter hands on the original chart's bars: one of another kind than this
            // chart makes is made again as UpdateBars makes a new bar.
            SortedList ownBars = new SortedList();
            foreach (IBar bar in bars.Values)
            {
                IBar ownBar = CreateBar(bar.Name, bar.ColumnIndex);
                ownBars.Add(bar.ColumnIndex, ownBar.GetType() == bar.GetType() ? bar : ownBar);
            }
            bars = ownBars;
            if (originalChart is LineChartPolicy)
            {
                ConvertAllLinesOnYtoBars();
            }

            // current100 describes the source chart and newchart100 the target. Y axis properties
            // are copied only when exactly one side is stacked and the other side has a linear Y
            // axis. If both are stacked, nothing is copied here.
            bool current100 = (originalChart.ChartType == ChartSubTypeEnum.Stacked) || originalChart.ChartType.ToString().Contains("StackedBar");
            bool newchart100 = (this.ChartType == ChartSubTypeEnum.Stacked) || this.ChartType.ToString().Contains("Stacked100Bar");
            if (!(current100 && newchart100))
            {
                if ((current100 && this is ILinearYAxis) || (newchart100 && originalChart is ILinearYAxis))
                {
                    this.UpdateLinearAxisProperties(originalChart, new DimensionEnum[] { DimensionEnum.Y }, false, current100);
                }
            }

            // An orientation change always re-copies Y axis properties. The third argument is true
            // only when neither chart is stacked.
            if (this.ChartOrientation != originalChart.ChartOrientation)
            {
                this.UpdateLinearAxisProperties(originalChart, new DimensionEnum[] { DimensionEnum.Y }, !(current100 || newchart100), current100);
            }

            // The Convertable setting comes from the factory default Y axis for the new chart
            // type. A log Y axis is replaced by a linear axis built from it with the same number
            // format.
            if (this is ILinearYAxis && (this as ILinearYAxis).YAxis != null)
            {
                ILinearYAxis yL = this as ILinearYAxis;
                Axis ay = ChartFactory.ChartComponentFactory.DefaultYAxis(this.ChartType);
                if (ay is LinearAxis)
                {
                    yL.YAxis.Convertable = ((LinearAxis)ay).Convertable;
                    if (yL.YAxis is LogAxis)
                    {
                        yL.YAxis = new LinearAxis(yL.YAxis, yL.YAxis.NumberFormat);
                    }
                }
            }

            // Converting from a Mekko chart that uses a linear X axis gets a fresh categorical X
            // axis, and every bar label is switched on. All other sources copy categorical axis
            // properties from the original chart.
            if (!(this is BarMekkoChartPolicy) && originalChart is BarMekkoChartPolicy && (originalChart as BarMekkoChartPolicy).UseLinearXAxix)
            {
                (this as ICategoricalXAxis).XAxis = new CategoricalAxis(DimensionEnum.X, false, false);
                foreach (IDataPointBar j in bars.Values)
                {
                    j.IncludeBarLabel = true;
                }
            }
            else
            {
                this.UpdateCategoricalAxisProperties(originalChart);
            }

            // Tick marks are shown when the target is horizontal, vertical or an area chart. They
            // are hidden when only the source was one of those, and left as they are otherwise.
            if (this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null)
	        {
                if (this.ChartType == ChartSubTypeEnum.Horizontal || this.ChartType == ChartSubTypeEnum.Vertical || this is IAreaSeries)
                {
                    (this as ICategoricalXAxis).XAxis.AreTickMarksHidden = false;
                }
                else if (originalChart is IAreaSeries || originalChart.ChartType == ChartSubTypeEnum.Horizontal || originalChart.ChartType == ChartSubTypeEnum.Vertical)
                {
                    (this as ICategoricalXAxis).XAxis.AreTickMarksHidden = true;
                }  
	        }

            // Charts without stacked-cluster bar gaps, and cascade charts, are reset to one bar
            // per cluster. Only the former also get computed bar gaps.
            if ((!(this is IStackedClusterBarGaps) || this is ICascadeBars) 
                && this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null)
            {
                if (!(this is IStackedClusterBarGaps))
                {
                    (this as ICategoricalXAxis).XAxis.BarGapType = BarWidthTypeEnum.Computed;
                }

                (this as ICategoricalXAxis).XAxis.ClusterByCount = 1;
            }

            // Legend orders tied to the first or last bar are replaced with reversed spreadsheet
            // order for the target types tested here.
            if (this is PieChartPolicy || this is ClusterBarChartPolicy || this is LineChartPolicy || this is AreaChartPolicy)
            {
                if (this.legend.LegendItemOrder == LegendItemOrderEnum.SeriesDisplayInFirstBar || this.legend.LegendItemOrder == LegendItemOrderEnum.SeriesDisplayInLastBar)
                {
                    this.legend.LegendItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates the axis gap placeholders.
        /// </summary>
        /// <param name="isConversion">The boolean value gets bars are being converted from line.</param>
        public void UpdateAxisGapPlaceholders(bool isConversion = false)
        {
            // Turns placeholder bars into axis gap sizes. Each list entry counts the placeholders
            // just before a real bar, and a trailing run of placeholders is appended at the end.
            if (this is ICategoricalXAxis && (this as ICategoricalXAxis).XAxis != null)
            {
                List<int> gapsPlaceholders = new List<int>();
                // Example: real, placeholder, placeholder, real, placeholder gives entries 0, 2
                // and then a trailing 1, so the list is [0, 2, 1] with a sum of 3, and it is
                // stored on the axis.
                int lastGap = 0;
                for (int i = 0; i < this.BarsDisplayOrder.Count; i++)
                {
                    var bar = this.BarsDisplayOrder[i] as ClusterBar;
                    if (bar != null)
                    {
                        // In conversion mode, placeholders become ordinary visible bars and add
                        // nothing to the running gap.
                        if (!bar.IsPlaceholderBar)
                        {
                            gapsPlaceholders.Add(lastGap);
                            lastGap = 0;
                        }
                        else if (isConversion)
                        {
                            bar.IsPlaceholderBar = false;
                            bar.Visible = true;
                        }
                        else
                        {
                            // Otherwise each placeholder widens the pending gap and becomes an
                            // unlabeled bar with the Graph data table format.
                            lastGap += 1;
                            bar.IsPlaceholderBar = false;
                            bar.DataTableFormat = DataTableFormatEnum.Graph;
                            bar.IncludeBarLabel = false;
                        }
                    }
                    // The final step runs inside the loop on the last index, so an empty display
                    // order leaves the axis untouched.
                    if (i >= BarsDisplayOrder.Count - 1)
                    {
                        if (lastGap > 0)
                        {
                            gapsPlaceholders.Add(lastGap);
                        }
                        // A list made only of zeros, as produced in conversion mode or when there
                        // are no placeholders, does not replace the axis gaps.
                        if (gapsPlaceholders.Sum() > 0)
                        {
                            (this as ICategoricalXAxis).XAxis.GapsPlaceholders = gapsPlaceholders.ToList();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hits the test I segments.
        /// </summary>
        /// <param name="pt">The mouse point.</param>
        /// <param name="list">The bar segments list.</param>
        /// <returns>A boolean value determining whether intersects</returns>
        protected bool HitTestISegments(PointF pt, ArrayList list)
        {
            // Items are tested in list order; entries that are not ISelectable are skipped, and
            // only the first one containing the point is selected and reported to the session.
            ISelectable selectable = list.OfType<ISelectable>().FirstOrDefault(s => s.Contains(pt));
            if (selectable != null)
            {
                selectable.Selected = true;
                AddSelectedSegmentOrSeries(selectable);
                Session.SelectedObjectChanged(selectable);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the bar visibility.
        /// </summary>
        /// <param name="columnIndex">The bar column index.</param>
        /// <param name="visible">The visibility.</param>
        public void HideShowBar(int columnIndex, bool visible)
        {            
            // The lookup uses the column index as a key into bars, not a position in the display
            // order; the null check covers a column with no bar.
            IBar bar = (IBar)bars[columnIndex];
            if (bar != null)
            {
                bar.Visible = visible;
            }
        }

        /// <summary>
        /// Shows every nth bar label.
        /// </summary>
        /// <param name="n">The n value to display the label.</param>
        /// <param name="show">if set to <c>true</c> [show].</param>
        public void ShowEveryNthBarLabel(int n, bool show)
        {      
            int i = 0;
            while (i < barsDisplayOrder.Count)
            {
                // Starting at 1 means a non-positive n hides every label, because the remainder is
                // never computed.
                int reminder = 1;
                var bar = (IBarLabel)barsDisplayOrder[i];
                // With n = 3, indices 0, 3, 6 and so on give remainder 0 and keep their labels
                // visible; all other labels are hidden.
                if (n > 0)
                {
                    Math.DivRem(i, n, out reminder);
                }
                // The show argument is not used: visible labels are decided only by position in
                // the display order.
                if (reminder != 0)
                {
                    bar.Label.Visible = false;
                }
                else if (!bar.Label.Visible)
                {
                    bar.Label.Visible = true;
                }
                i++;
            }
        }
    }
}
