/*
 * Defines the abstract base policy for stacked bar charts: it builds bars, series and segments,
 * lays them out against a categorical X axis and a linear Y axis, and draws and hit-tests them.
 * CalculateChartPicture is the main pipeline. It points every series at the Y axis, reorders and
 * totals segments, and scales the axes. It then sizes and places each bar and its segments, and
 * from that layout derives the border draw order, connection points, adornment lines and automatic
 * segment links. DrawChartObjects paints gridlines, links, bars, sorted border lines, comparison
 * lines, axes and per-bar chart borders, while labels and selected segments are drawn in separate
 * passes. Segment links live in one list that mixes manual links with generated comparison links,
 * and several methods rely on the ManualLink and RemovedAutomaticLink flags to tell them apart.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

#endregion

namespace Wizard2004
{
    /// <summary>
    /// StackedBarChartPolicy collection and implementation.
    /// </summary>
    [Serializable()]
    public abstract class StackedBarChartPolicy : BarChartPolicy, IBarGaps, IBarTotals, IStackedBars, ICustomSeriesPattern, IPlaceHolderBars, IStackedClusterBarGaps, ILinearYAxis, ISegmentValues, ISeriesSorting, IFormatBars, ICategoricalXAxis, IFormatAxes, ICustomSeriesStyle, IAxisBreak, ISupportAutomaticAnnotation, ISegmentLinks, ISeriesComparisonLines, IVerticalLines, IAverageLines, ICustomSeriesBorder, ICustomSegmentStyle, ISeriesChart, IHideShowBars, IBarChartPolicy, IDataTable
    {
        /// <summary>
        /// A new chart: its default axes, its bar totals number formats and no bars drawn yet.
        /// </summary>
        protected StackedBarChartPolicy()
        {
            // Each setting starts from its public Default constant. Both number formats and the
            // draw order list are created here, so CalculateDrawOrder and drawing can run before
            // any data is loaded.
            includeBarTotals = DefaultIncludeBarTotals;
            seriesSortOrder = DefaultSeriesSortOrder;
            showComparisonLines = DefaultShowComparisonLines;
            barTotalsNumberFormat = new NumberFormat();
            barTotalsY2NumberFormat = new NumberFormat();
            // DefaultYAxis and DefaultXAxis each return a new axis object, so no two policies
            // built this way share an axis.
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
            barsDrawOrder = new ArrayList();
        }

        /// <summary>
        /// A copy of the given chart (its fields).
        /// </summary>
        protected StackedBarChartPolicy(StackedBarChartPolicy cp)
        {
            // Passes this instance, the source and the source's runtime type to FieldCopy.CopyAll;
            // no field is set here directly.
            FieldCopy.CopyAll(this, cp, cp.GetType());
        }

        /// <summary>
        /// A chart read back: its bar totals, series sort order and axes; no bars drawn yet.
        /// </summary>
        protected StackedBarChartPolicy(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The draw order list is not serialized, so it starts empty and is refilled by
            // CalculateDrawOrder. Only the five keys written by GetObjectData are read here;
            // showComparisonLines and barTotalsY2NumberFormat are not read back in this
            // constructor.
            barsDrawOrder = new ArrayList();
            includeBarTotals = info.GetBoolean("IncludeBarTotals");
            barTotalsNumberFormat = (NumberFormat)info.GetValue("BarTotalsNumberFormat", typeof(NumberFormat));
            seriesSortOrder = (SortTypeEnum)info.GetValue("SeriesSortOrder", typeof(SortTypeEnum));
            xAxis = (CategoricalAxis)info.GetValue("XAxis", typeof(CategoricalAxis));
            yAxis = (LinearAxis)info.GetValue("YAxis", typeof(LinearAxis));
        }

        #region fields

        #region false backing

        /// <summary>
        /// This field supports serialization.
        /// </summary>
        protected bool includeBarTotals;

        /// <summary>
        /// This field supports serialization.
        /// </summary>
        protected NumberFormat barTotalsNumberFormat;

        /// <summary>
        /// This field supports serialization.
        /// </summary>
        protected SortTypeEnum seriesSortOrder;

        /// <summary>
        /// This field supports serialization.
        /// </summary>
        protected LinearAxis yAxis;

        /// <summary>
        /// This field supports serialization.
        /// </summary>
        protected CategoricalAxis xAxis;

        /// <summary>
        /// Whether automatic comparison links between segments are generated. CalculateChartPicture
        /// and AutomaticSegmentLinks read it, and the ShowComparisonLines setter also toggles the
        /// visibility of existing automatic links.
        /// </summary>
        protected bool showComparisonLines;
        #endregion

        #region default backings

        /// <summary>
        /// BorderLine objects gathered from every in-range bar segment by CalculateDrawOrder and
        /// sorted by style. DrawChartObjects draws them after the bars, so the borders sit on top
        /// of the fills.
        /// </summary>
        protected ArrayList                             barsDrawOrder;
        #endregion

        #endregion

        #region constants

        /// <summary>
        /// This represents default value for IncludeBarTotals property.
        /// </summary>
        public const bool                                       DefaultIncludeBarTotals      = true;

        /// <summary>
        /// This represents default value for ShowComparisonLines property.
        /// </summary>
        public const bool                                       DefaultShowComparisonLines      = false;

        /// <summary>
        /// This represents default value for SeriesSortOrder property.
        /// </summary>
        public const SortTypeEnum DefaultSeriesSortOrder       = SortTypeEnum.NoSort;

        /// <summary>
        /// This represents default value for LabelDisplayFormat property.
        /// </summary>
        public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowFirstBarOnly;
        #endregion

        #region DefaultProperties

        /// <summary>
        /// Returns a reference to a new Y axis.
        /// </summary>
        public static LinearAxis DefaultYAxis()
        {
            // The Y axis is created with HasSeriesAssigned set, since UpdateSeriesAxis later
            // assigns every series in this chart to it.
            return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true };
        }


        /// <summary>
        /// Returns a reference to a new X axis.
        /// </summary>
        public static CategoricalAxis DefaultXAxis()
        {
            return new CategoricalAxis(DimensionEnum.X, true, false);
        }
        #endregion

        #region serialization & equals

        #region serialization

        /// <summary>
        /// Retrieves data from the serialization architecture.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="content"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // The base state is written first into the same SerializationInfo. The keys below
                // must match the names read by the serialization constructor.
                base.GetObjectData(info, content);

                // version number for serialization changes.
                // 1 = initial implentation.
                info.AddValue("StackedBarChartPolicyVersion", (int)1);

                // Only these five fields are written; showComparisonLines, barTotalsY2NumberFormat
                // and the draw order are not part of the stream.
                info.AddValue("IncludeBarTotals", includeBarTotals);
                info.AddValue("BarTotalsNumberFormat", barTotalsNumberFormat);
                info.AddValue("SeriesSortOrder", seriesSortOrder);
                info.AddValue("XAxis", xAxis);
                info.AddValue("YAxis", yAxis);
            }
            catch (SerializationException e)
            {
                throw (e);
            }
        }
        #endregion

        #region equals

        public override bool EqualsTo(object obj)
        {
            // Compares the base state and then three fields through EqLogger, which gathers
            // per-field results. The value returned is EqLogger.LastResult, read after the using
            // block has disposed the logger, not a local comparison.
            StackedBarChartPolicy ps = obj as StackedBarChartPolicy;
            using (EqLogger eq = new EqLogger(typeof(CascadeBarChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                EqLogger.Log("IncludeBarTotals", includeBarTotals, ps.includeBarTotals);
                EqLogger.Log("BarTotalsNumberFormat", barTotalsNumberFormat, ps.barTotalsNumberFormat);
                EqLogger.Log("SeriesSortOrder", this.seriesSortOrder, ps.seriesSortOrder);
            }

            return EqLogger.LastResult;
        }
        #endregion

        #endregion

        #region conversion

        /// <summary>Done after conversion is completed. 
        /// 
        /// This function resets the extents of the populated chart object, after it has been passed to the constructor of the new chart policy.
        /// ------------------------------------------
        /// </summary>
        /// <param name="originalChart">The original chart prior to conversion.</param>
        /// <param name="prm">Dictionary of parameters the calling client can used to communicate between the original policy and the new policy.</param>
        /// <returns>True, indicating that there were no errors.</returns>
        public override bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm)
        {
            // Ordering matters here. The base conversion runs first; then chart objects, axis gap
            // placeholders and adornment lines are rebuilt from the converted data, and only after
            // that are bar-level settings applied.
            base.PostConversion(originalChart, prm);
            UpdateChartObjects();
            UpdateAxisGapPlaceholders(true);
            UpdateAdornmentLines(originalChart);

            // Assigning the property to itself runs its setter, which pushes the current flag to
            // every bar's total labels. AllowParialBorders(true) then follows, matching the
            // partial-border setting that CreateSeries gives new series.
            IncludeBarTotals = IncludeBarTotals;
            AllowParialBorders(true);

            foreach (StackedBar stackedBar in Bars.Values)
            {
                stackedBar.Width = 0.0;
            }

            // When converting from a reversed cascade chart, automatic comparison links are turned
            // off and every segment link is dropped. Each link is removed from segmentLinks while
            // enumerating a copied ArrayList, so the list being changed is not the one being
            // enumerated; SegmentLinks is then cleared.
            if (originalChart is CascadeBarChartPolicy && ((CascadeBarChartPolicy)originalChart).CategoricalIsReverse)
            {
                showComparisonLines = false;

                if(SegmentLinks.Count > 0)
                {
                    foreach (SegmentLink sl in new ArrayList(SegmentLinks))
                    {
                        segmentLinks.Remove(sl);
                    }
                    SegmentLinks.Clear();
                }
            }
            
            return true;

        }
        #endregion

        #region type factory

        /// <summary>
        /// This method creates Bar of this chart type implementation.
        /// </summary>
        public override IBar CreateBar(string name, int columnIndex)
        {
            // New bars take the chart's current zero-total display, series sort order and
            // reversed-positive order. RecalcChartTotals later reapplies the sort order and the
            // reversal to every displayed bar.
            return new StackedBar(name, columnIndex, chartIsHorizontal) { ShowZeroTotalValue = ShowZeroTotals, SegmentSort = SeriesSortOrder, PositiveNumbersReversedOrder = PositiveNumbersReversedOrder };
        }


        /// <summary>
        /// This method creates Series of this chart type implementation.
        /// </summary>
        public override ISeries CreateSeries(string name, int rowIndex)
        {
            // Each new series is bound to this chart's yAxis and allows partial borders in its
            // style.
            return new StackedBarSeries(name, rowIndex, yAxis) { Style = { Border = { AllowPartialBorder = true } } };
        }


        /// <summary>
        /// This method creates Segment of this chart type implementation.
        /// </summary>
        public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
        {
            // The row's series decides the segment class. NetLineSeries is tested before
            // LineSeries, so a net line row gets a LineSegment even if NetLineSeries is also a
            // LineSeries; any other line series gets a DataPointSegment, and every remaining
            // series gets a BarSegment.
            ISeries series = (ISeries)this.series[rowIndex];
            if (series is NetLineSeries)
            {
                return new LineSegment(rowIndex, columnIndex, text, val);
            }
            else if (series is LineSeries)
            {
                return new DataPointSegment(rowIndex, columnIndex, text, val);
            }
            else
            {
                return new BarSegment(rowIndex, columnIndex, text, val);
            }
        }


        /// <summary>
        /// Copy form of CreateSegment: a row whose series is any LineSeries gets a DataPointSegment
        /// built from sgmt, and every other row gets a BarSegment.
        /// </summary>
        public ISegment CreateSegment(ISegment sgmt)
        {
            if ((ISeries)this.series[sgmt.RowIndex] is LineSeries)
            {
                return new DataPointSegment(sgmt);
            }
            else
            {
                return new BarSegment(sgmt);
            }
        }


        public override SortedList LegendItemOrdersList()
        {
            // Starts from the base list of legend orders and adds entries keyed by
            // LegendItemOrderEnum, each built by GetOrderedItemList using the series sort order.
            // AfterSort and NoColoring add the first-bar and last-bar series orders, ByBar adds
            // the sorted bar order, and any other coloring mode adds nothing.
            SortedList availOrder = base.LegendItemOrdersList();
            SortedList sOrder;

            if (this.ColoringMode == ColoringMode.AfterSort || this.ColoringMode == ColoringMode.NoColoring)
            {
                sOrder = this.GetOrderedItemList(LegendItemOrderEnum.SeriesDisplayInFirstBar, seriesSortOrder);
                availOrder.Add(LegendItemOrderEnum.SeriesDisplayInFirstBar, sOrder);
                sOrder = this.GetOrderedItemList(LegendItemOrderEnum.SeriesDisplayInLastBar, seriesSortOrder);
                availOrder.Add(LegendItemOrderEnum.SeriesDisplayInLastBar, sOrder);
            }
            else if (this.ColoringMode == ColoringMode.ByBar)
            {
                sOrder = this.GetOrderedItemList(LegendItemOrderEnum.SortedBarOrder, seriesSortOrder);
                availOrder.Add(LegendItemOrderEnum.SortedBarOrder, sOrder);
            }

            return availOrder;
        }
        #endregion

        #region hit testing

        /// <summary>Is the point (x,y) contained with the chart display?. 
        /// 
        /// This function is called when the user has clicked the mouse.
        /// ------------------------------------------
        /// </summary>
        /// <param name="pt">Specifies a PointF structure that contains the coordinates to test.
        /// </param>
        /// <returns>True, indicating that the hit test was successful and a chart object display was selected.
        /// </returns>
        protected override bool HitTestChart(PointF pt)
        {
            // Axis, axis break, growth line and comparison line selections are all cleared first,
            // so only what this click finds remains selected.
            yAxis.Selected = false;
            xAxis.Selected = false;
            ClearAllSelectedAxisBreaks();
            ClearAllSelectedGrowthLines();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();

            // When links are already selected, links are tested before anything else, so clicking
            // a selected link keeps the link selection instead of falling through to segments. If
            // that test fails, all link selections are dropped next.
            if (SelectedSegmentLinksCount > 0)
            {
                if (HitTestSegmentLinks(pt))
                {
                    return true;
                }
            }

            ClearAllSelectedSegmentLinks();

            // In link segment mode, a click on any displayed bar's connection point selects that
            // point and ends the test; the reversed category flag is passed through to each bar.
            if (InLinkSegmentMode)
            {
                foreach (ClusterBar clusterBar in this.barsDisplayOrder)
                {
                    ISelectable selectable = (ISelectable)clusterBar.HitTestConnectionPoints(pt, CategoricalIsReverse);
                    if(selectable != null)
                    {
                        selectable.Selected = true;
                        return true;
                    }
                }

            }

            // The base test runs after the link checks. If any labels are selected once it has
            // run, the method returns false, so axes and lines beneath the point are not selected
            // as well.
            if (base.HitTestChart(pt))
            {
                return true;
            }

            if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
            {
                return false;
            }

            // Links, lines, breaks and axes are tried only when no segment is selected, in this
            // order: segment links, Y average lines, X vertical lines, Y axis breaks, the Y axis,
            // then the X axis. The first hit wins, and an axis hit also sets that axis's context
            // menu.
            if (selectedSegments.Count == 0)
            {
                if (HitTestSegmentLinks(pt))
                {
                    return true;
                }
                else if (yAxis.HitTestAverageLines(pt))
                {
                    return true;
                }
                else if (xAxis.HitTestVerticalLines(pt))
                {
                    return true;
                }
                else if (yAxis.AxisBreaks.HitTestAndSelect(pt) != null)
                {
                    return true;
                }
                else
                {
                    yAxis.Selected = WizDrawingUtilities.HitTest(yAxis, pt);
                    if (yAxis.Selected)
                    {
                        yAxis.SetContextMenu();
                        return true;
                    }

                    xAxis.Selected = WizDrawingUtilities.HitTest(xAxis, pt);
                    if (xAxis.Selected)
                    {
                        xAxis.SetContextMenu();
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Returns the selectable object if the given point falls within its boundaries or null otherwise.
        /// </summary>
        /// <param name="pt">Point in canvas coordinates.</param>
        /// <returns>Either null or selectable chart object.</returns>
        public override ISelectable HitTestSegments(PointF pt)
        {
            // Delegates to BarChartUtilities over the bars in display order; the result is the
            // selectable that was hit, or null.
            return BarChartUtilities.HitTestBarSegments(pt, barsDisplayOrder);
        }


        /// <summary>Clear selection from all chart objects. 
        /// 
        /// This function deselects all chart objects (axes, labels, lines, etc) so that none appear highlighted when the chart is presented.
        /// ------------------------------------------
        /// </summary>
        public override void DeselectAllChartObjects()
        {
            // Clears the axis, break, growth line, comparison line and link selections, the
            // connection points and the pending link origin before the base clears its own
            // objects. With no origin, Draw no longer paints the dashed in-progress link line.
            XAxis.Selected = false;
            YAxis.Selected = false;
            ClearAllSelectedAxisBreaks();
            ClearAllSelectedGrowthLines();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();
            this.ClearAllSelectedSegmentLinks();
            this.ClearAllConnectionPoints();
            this.SegmentLinkOrigin = null;
            base.DeselectAllChartObjects();
        }


        /// <summary>
        /// False if non-label AND non-legend item chart objects selected. True, otherwise.
        /// </summary>
        public override bool NonLabelAndLegendChartObjectsSelected
        {
            get
            {
                // True when the base reports a selection, or when either axis, the selected growth
                // line, the selected bar comparison line, a Y axis break or any segment link is
                // selected.
                if (base.NonLabelAndLegendChartObjectsSelected
                    || yAxis.Selected || xAxis.Selected
                    || (selectedGrowthLine != null && selectedGrowthLine.Selected)
                    || (selectedBarComparisonLine != null && selectedBarComparisonLine.Selected)
                    || yAxis.AxisBreaks.Selected != null
                    || SelectedSegmentLinksCount > 0)
                {
                    return true;
                }

                return false;
            }
        }


        /// <summary>
        /// true if an object other than the chart title is in a selected state. false, otherwise.
        /// </summary>
        public override bool NonLabelChartObjectsSelected
        {
            get
            {
                // Same checks as NonLabelAndLegendChartObjectsSelected, but starting from the
                // base's NonLabelChartObjectsSelected.
                if (base.NonLabelChartObjectsSelected
                    || yAxis.Selected || xAxis.Selected
                    || (selectedGrowthLine != null && selectedGrowthLine.Selected)
                    || (selectedBarComparisonLine != null && selectedBarComparisonLine.Selected)
                    || yAxis.AxisBreaks.Selected != null
                    || SelectedSegmentLinksCount > 0)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region Policy specific methods and properties

        #region Automatic annotation

        /// <summary>
        /// see interface
        /// </summary>
        /// <returns></returns>
        public bool SupportAutomaticAnnotation()
        {
            return true;
        }

        #endregion

        #region drawing

        #region private methods

        /// <summary>Draws chart axes for this chart policy.</summary>
        /// <remarks>Protected virtual method.</remarks>
        /// <param name="g">Graphics object to draw on.</param>
        protected virtual void DrawAxes(Graphics g)
        {
            // The Y axis receives !inPreview, so preview drawing passes false.
            xAxis.Draw(g);
            yAxis.Draw(g, !inPreview);
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Draws the chart objects.
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawChartObjects(Graphics g)
        {
            #region drawing - normal
            // The order sets the stacking: gridlines first so they sit behind everything, then
            // segment links, bars, border lines, growth lines and comparison lines. An exception
            // anywhere in this block goes to DrawingError and skips the rest of the block, but the
            // axes and chart borders below are still drawn.
            try
            {
                // draw gridlines first, so that they are "behind" chart objects
                yAxis.DrawGridLines(g);

                // connection lines
                for (int i = 0; i < SegmentLinks.Count; i++)
                {
                    ((SegmentLink)SegmentLinks[i]).Draw(g);
                }

                // draw passed in chart objects
                // bar segments are drawn in subclass in order to force display order
                for (int i = 0; i < this.barsDisplayOrder.Count; i++)
                {
                    ((ClusterBar)barsDisplayOrder[i]).Draw(g);
                }

                // draw line borders
                for (int i = 0; i < this.barsDrawOrder.Count; i++)
                {
                    ((BorderLine)barsDrawOrder[i]).Draw(g, false);
                }

                // draw growth lines
                for (int i = 0; i < growthLines.Count; i++)
                {
                    ((WizardGrowthLine)growthLines[i]).Draw(g);
                }

                // draw comparison lines
                // draw Bar comparison lines
                foreach (BarComparisonLine bcl in BarComparisonLines)
                {
                    bcl.Draw(g);
                }

                // draw Segment comparison lines
                foreach (SegmentComparisonLine scl in this.segmentComparisonLines)
                {
                    scl.Draw(g);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }

            // draw the axes
            DrawAxes(g);

            // Chart borders are drawn last, over the axes, from the segment rectangles laid out by
            // CalculateBarsAndSeries.
            DrawChartBorders(g);

            #endregion
        }

        /// <summary>
        /// Draws every displayed bar's connection points, with errors routed to DrawingError. Draw
        /// uses it in link mode before a link origin has been picked.
        /// </summary>
        public virtual void DrawConnectionPoints(Graphics g)
        {
            try
            {
                foreach (IStackedBar bar in barsDisplayOrder)
                {
                    bar.DrawConnectionPoints(g);
                }
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        public virtual void DrawValidConnectionPoints(Graphics g)
        {
            // Needs SegmentLinkOrigin to be set, and Draw calls it only in that case. Each bar
            // draws just the points that are valid for the origin's column and side; the origin is
            // drawn last, so it appears on top.
            try
            {
                foreach (IStackedBar bar in barsDisplayOrder)
                {
                    bar.DrawValidConnectionPoints(g, SegmentLinkOrigin.ColumnIndex, SegmentLinkOrigin.SegmentSide, CategoricalIsReverse);
                }
                SegmentLinkOrigin.Draw(g);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        /// <summary>
        /// Draws the selected chart objects.
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawSelectedChartObjects(Graphics g)
        {
            try
            {
                // Each displayed bar draws its own selected segments in this separate pass, with
                // errors routed to DrawingError.
                foreach (IStackedBar bar in this.barsDisplayOrder)
                {
                    bar.DrawSelectedSegments(g);
                }
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        /// <summary>
        /// Draws chart on specified graphics context. This method calls three method to draw entire Chart:
        /// DrawChartObjects, DrawSelectedChartObjects, DrawLabels in order to make sure that all
        /// unselected chart objects are drawn under selected chart objects.
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g, bool thumbnail)
        {
            try
            {
                // The base draw runs first. The link-mode overlay below is skipped for thumbnails,
                // when link mode is off, and when ChartHasDrawableData is false.
                base.Draw(g, thumbnail);

                if (ChartHasDrawableData() && !thumbnail && InLinkSegmentMode)
                {
                    // Before an origin is picked, every connection point is shown. After one is
                    // picked, only the valid targets are shown, plus a dashed selection line from
                    // the origin's RealPoint to SegmentLinkDestinationPoint; the using block
                    // disposes the pen.
                    if (this.SegmentLinkOrigin == null)
                    {
                        DrawConnectionPoints(g);
                    }
                    else
                    {
                        DrawValidConnectionPoints(g);

                        // draw the line we are trying to draw right now
                        using (Pen p = WizardPens.SelectionDashPen)
                        {
                            WizDrawingUtilities.DrawLine(g, p, this.SegmentLinkOrigin.RealPoint, SegmentLinkDestinationPoint, false);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }


        /// <summary>
        /// Draws chart labels not drawn in DrawChartObjects and DrawSelectedResourceLabels. 
        /// DrawLabels
        /// </summary>
        /// <param name="g"></param>
        /// <param name="labelsToDraw"></param>
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            #region drawing - labels

            // Axis labels are drawn outside the try blocks, so an exception thrown here is not
            // routed to DrawingError.
            xAxis.DrawLabels(g, labelsToDraw);
            yAxis.DrawLabels(g, labelsToDraw);

            try
            {
                #region draw plotData - segments

                // For each bar, segment labels are drawn first; total labels follow only when
                // includeBarTotals is set.
                for (int i = 0; i < this.barsDisplayOrder.Count; i++)
                {
                    IStackedBar bar = (IStackedBar)barsDisplayOrder[i];
                    bar.DrawLabels(g, labelsToDraw);
                    if (this.includeBarTotals)
                    {
                        bar.DrawTotalLabels(g, labelsToDraw);
                    }

                }

                // draw growth line labels
                for (int i = 0; i < growthLines.Count; i++)
                {
                    ((WizardGrowthLine)growthLines[i]).DrawLabel(g, labelsToDraw);
                }

                // draw comparison line labels
                // draw Bar comparison lines
                foreach (BarComparisonLine bcl in BarComparisonLines)
                {
                    bcl.DrawLabel(g, labelsToDraw);
                }

                // draw segment comparison labels
                foreach (SegmentComparisonLine scl in SegmentComparisonLines)
                {
                    scl.DrawLabel(g, labelsToDraw);
                }

                #endregion
            }

            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }

            // The data table has its own try block, so a failure while drawing segment or line
            // labels above does not stop it from being drawn.
            try
            {
                DrawDataTable(g, labelsToDraw);
            }

            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
            #endregion
        }


        /// <summary>
        /// Draws the chart border around each bar.
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawChartBorders(Graphics g)
        {
            //Chart border around bars etc for Cascade
            if (this.chartBorder != null)
            {
                // bPath gathers one sub-path for each non-placeholder ClusterBar, so
                // chartBorder.Draw is called once for the whole chart. Nothing is done at all when
                // chartBorder is null.
                System.Drawing.Drawing2D.GraphicsPath bPath = new System.Drawing.Drawing2D.GraphicsPath();
                foreach (IBar bar in this.BarsDisplayOrder)
                {
                    if (bar is ClusterBar && !((ClusterBar)bar).IsPlaceholderBar)
                    {
                        // The four corners start at (0,0), and 0 acts as unset, so the first
                        // segment sets every coordinate. pt1 holds the minimum X and minimum Y,
                        // pt3 the maximum right edge and minimum Y, pt2 the minimum X and maximum
                        // bottom edge, and pt4 the maximum right and bottom edges. For segments at
                        // (10,20) of size 30x40 and at (10,60) of size 30x50, this gives
                        // pt1=(10,20), pt3=(40,20), pt2=(10,110) and pt4=(40,110).
                        PointF pt1 = new PointF(0f, 0f);
                        PointF pt2 = new PointF(0f, 0f);
                        PointF pt3 = new PointF(0f, 0f);
                        PointF pt4 = new PointF(0f, 0f);
                        System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();

                        foreach (BarSegment b in ((ClusterBar)bar).VisibleBarSegments)
                        {
                            if (b.Location.X < pt1.X || pt1.X == 0)
                            {
                                pt1.X = b.Location.X;
                            }

                            if (b.Location.Y < pt1.Y || pt1.Y == 0)
                            {
                                pt1.Y = b.Location.Y;
                            }

                            if (b.Location.X + b.Size.Width > pt3.X || pt3.X == 0)
                            {
                                pt3.X = b.Location.X + b.Size.Width;
                            }

                            if (b.Location.Y < pt3.Y || pt3.Y == 0)
                            {
                                pt3.Y = b.Location.Y;
                            }

                            if (b.Location.X < pt2.X || pt2.X == 0)
                            {
                                pt2.X = b.Location.X;
                            }

                            if (b.Location.Y + b.Size.Height > pt2.Y || pt2.Y == 0)
                            {
                                pt2.Y = (b.Location.Y + b.Size.Height);
                            }

                            if (b.Location.X + b.Size.Width > pt4.X || pt4.X == 0)
                            {
                                pt4.X = b.Location.X + b.Size.Width;
                            }

                            if (b.Location.Y + b.Size.Height > pt4.Y || pt4.Y == 0)
                            {
                                pt4.Y = b.Location.Y + b.Size.Height;
                            }
                        }

                        // Each visible side is added as its own figure, so the sides are not
                        // joined to each other. A bar with no visible sides adds no points and is
                        // left out of bPath.
                        if (this.chartBorder.Top.Visible)
                        {
                            p.StartFigure();
                            p.AddLine(pt1, pt3);
                        }
                        if (this.chartBorder.Right.Visible)
                        {
                            p.StartFigure();
                            p.AddLine(pt3, pt4);
                        }
                        if (this.chartBorder.Bottom.Visible)
                        {
                            p.StartFigure();
                            p.AddLine(pt4, pt2);
                        }
                        if (this.chartBorder.Left.Visible)
                        {
                            p.StartFigure();
                            p.AddLine(pt2, pt1);
                        }

                        if (p.PointCount > 0) bPath.AddPath(p, false);
                    }
                }

                // chartBorder.Draw runs only if at least one side of one bar was added.
                if (bPath.PointCount > 0)
                {
                    chartBorder.Draw(g, bPath, false);
                }
            }
        }
        #endregion

        #endregion

        #endregion

        #region Axes

        #region axis assignmwentz

        /// <summary>
        /// Returns reference to Y axis.
        /// </summary>
        public LinearAxis YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                yAxis = value;
            }
        }


        /// <summary>
        /// Returns reference to X axis.
        /// </summary>
        public CategoricalAxis XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                xAxis = value;
            }
        }

        /// <summary>
        /// Sets the axis that each series will be assigned to.
        /// </summary>
        protected virtual void UpdateSeriesAxis()
        {
            // Every series is cast to ISeriesAxis and pointed at the current yAxis, so a Y axis
            // replaced through YAxis is picked up at the next CalculateChartPicture.
            foreach (ISeriesAxis sa in series.Values)
            {
                sa.Axis = yAxis;
            }
        }
        #endregion
        #endregion

        #region properties

        #region overridden

        #region labels
        /// <summary>
        /// Sets default label display.
        /// </summary>
        protected override void SetDefaultLabelDisplay()
        {
            // Stacked charts label only the first bar by default, per DefaultLabelDisplayFormat.
            seriesLabelDisplay = DefaultLabelDisplayFormat;
        }
        #endregion

        public SortTypeEnum SeriesSortOrder
        {
            get
            {
                return seriesSortOrder;
            }
            set
            {
                // Setting the sort order does not reorder segments immediately; RecalcChartTotals
                // copies it into every displayed bar during CalculateChartPicture.
                seriesSortOrder = value;
            }
        }
        #endregion

        #endregion

        #region methods

        #region virtual

        /// <summary>
        /// Method called during download to equalize the total which is the sum of segment values.
        /// Recalculates segment total for all StackedBars in chart.
        /// </summary>
        public virtual void RecalcChartTotals()
        {
            //for each bar, determine the bar total by segment
            StackedBar bar;
            // For each displayed bar, the chart's sort order and reversed-positive flag are copied
            // in before SetBarSegmentsOrder runs, so the new segment order uses them. With a 100
            // percent Y axis, the stacked values are then converted to percents. Every entry in
            // barsDisplayOrder must be a StackedBar, or the cast throws.
            for (int i = 0; i < barsDisplayOrder.Count; i++)
            {
                bar = (StackedBar)barsDisplayOrder[i];
                bar.SegmentSort = this.SeriesSortOrder;
                bar.PositiveNumbersReversedOrder = this.PositiveNumbersReversedOrder;
                bar.SetBarSegmentsOrder(DisplayOtherSeriesFirst);
                if (yAxis.IsHundredPercent)
                {
                    bar.SetSegmentStackedValuesAsPercent();
                }
            }
        }


        /// <summary>
        /// Calculates the chart axes.
        /// </summary>
        public virtual void CalculateAxes()
        {
            // CloneScaleValues and CleanClonedScaleValues bracket the calculation. The Y axis is
            // computed before the X axis because the X axis takes yAxis.ZeroZeroPoint as its
            // origin, together with the plot area, the bar count and the display order.
            YAxis.CloneScaleValues();
            CalculateYAxis(yAxis);
            xAxis.CalculateAxis(ChartPlotAreaRect, yAxis.ZeroZeroPoint, barsDisplayOrder.Count, true, barsDisplayOrder);
            YAxis.CleanClonedScaleValues();
        }



        /// <summary>
        /// Calculates each bar's location and size and all of its segments locations and sizes.
        /// </summary>
        public virtual void CalculateBarsAndSeries()
        {
            CalculateBarLocationAndSize();
        }


        /// <summary>
        /// Calculates the chart picture.
        /// </summary>
        public override void CalculateChartPicture()
        {
            // Order matters here. Series are bound to the Y axis and segment order and percents
            // are set first. Bar totals and the decimal places of the segment, percent and line
            // formats are then computed from that data, before the axes are scaled.
            UpdateSeriesAxis();

            RecalcChartTotals();
            CalculateBarTotal(AxisType.YAxis, this.barTotalsNumberFormat, this.segmentNumberFormat);
            segmentPercentFormat.CalculateNumberOfDecimalPlaces(GetPercentValueData(AxisType.YAxis));
            LineSeriesNumberFormat.CalculateNumberOfDecimalPlaces(GetPlotValueDataLines(AxisType.YAxis));
            LineSeriesY2NumberFormat.CalculateNumberOfDecimalPlaces(GetPlotValueDataLines(AxisType.Y2Axis));
            // Net line formats borrow their decimal places from the percent format when shown as
            // percentages, and otherwise from the segment number format; both were computed just
            // above.
            NetLineFormat.CalculatedDecimalPlaces = (NetLineFormat.ShowAsPercentage ? segmentPercentFormat : segmentNumberFormat).CalculatedDecimalPlaces;
            NetLineY2Format.CalculatedDecimalPlaces = (NetLineY2Format.ShowAsPercentage ? segmentPercentFormat : segmentNumberFormat).CalculatedDecimalPlaces;
            // The axes must be scaled before the bars, because bar and segment sizes are read off
            // the Y axis scale. Average lines are updated right after the axes.
            CalculateAxes();
            UpdateAverageLines();
            CalculateBarsAndSeries();  // <=== this must happen prior to gaps calculation
            GetGapsLocation();
            // The legend, border draw order, connection points and links all read segment
            // rectangles, so they run after the layout step.
            CalculateChartLegend();
            CalculateDrawOrder();

            //If connection points already exist .. have them recalc themselves.            
            CalculateConnectionPoints();

            this.CalculateSegmentLinks();
            UpdateGrowthLines(false, false);
            UpdateBarComparisonLines(false, false);
            UpdateSegmentComparisonLines(false, false);
            // Axis break shapes are computed first, then each break's resize width is set to the X
            // axis length.
            CalculateAxisBreaksShapes();
            yAxis.AxisBreaks.SetResizeWidth(xAxis.Length);


            // With comparison lines on, automatic links are rebuilt from the new layout. With them
            // off, every link's RemovedAutomaticLink flag is cleared, so a later rebuild does not
            // carry those removed marks forward.
            if (showComparisonLines)
            {
                CreateAutomaticSegmentLinks();

            }
            else
            {
                foreach (SegmentLink sl in this.SegmentLinks)
                {
                    if (sl.RemovedAutomaticLink)
                    {
                        sl.RemovedAutomaticLink = false;
                    }
                }
            }
        }

        public override void AutomaticSegmentLinks()
        {
            // Rebuilds automatic links only when comparison lines are on; otherwise the existing
            // links are left as they are.
            if(showComparisonLines)
            {
                CreateAutomaticSegmentLinks();
            }
        }

        public virtual void CreateAutomaticSegmentLinks()
        {
            // Rebuilds the generated links while keeping user choices. Every non-manual link is
            // removed, and those the user had removed, restyled or selected are saved first. New
            // links come from BarChartUtilities, and each one that IsEqual to a saved link takes
            // over its removed flag, style and selection. A generated link equal to a manual link
            // is marked removed, so the two are not shown twice. The generated links are then
            // appended after the remaining manual links.
            ArrayList removeUserRemovedLines = new ArrayList();
            ArrayList removeUserAdditionList = new ArrayList();

            foreach (SegmentLink sl in SegmentLinks)
            {
                if(!sl.ManualLink)
                {
                    removeUserRemovedLines.Add(sl);

                    if(sl.RemovedAutomaticLink || !sl.SegmentLinkStyle.IsDefault || sl.Selected)
                    {
                        removeUserAdditionList.Add(sl);
                    }
                }
            }

            foreach (SegmentLink sl in removeUserRemovedLines)
            {
                SegmentLinks.Remove(sl);
            }

            ArrayList generatedList = BarChartUtilities.CreateComparisonLinesSegmentLinks(xAxis, barsDisplayOrder, ShowComparisonLines, SegmentLinksLineStyle);

            foreach (SegmentLink sl in generatedList)
            {
                foreach (SegmentLink uSl in removeUserAdditionList)
                {
                    if (sl.IsEqual(uSl))
                    {
                        sl.RemovedAutomaticLink = uSl.RemovedAutomaticLink;
                        sl.SegmentLinkStyle = uSl.SegmentLinkStyle;
                        sl.Selected = uSl.Selected;
                    }
                }
            }

            foreach (SegmentLink uSl in SegmentLinks)
            {
                if (uSl.ManualLink)
                {
                    foreach (SegmentLink cSl in generatedList)
                    {
                        if(uSl.IsEqual(cSl))
                        {
                            cSl.RemovedAutomaticLink = true;
                        }
                    }
                }
            }

            SegmentLinks.AddRange(generatedList);
        }

        protected virtual void CalculateYAxis(LinearAxis axis)
        {
            // The Y axis is scaled from all displayed bars, together with the plot area. Every
            // displayed bar must be a ClusterBar for the typed ToArray to succeed.
            axis.CalculateAxis((ClusterBar[])barsDisplayOrder.ToArray(typeof(ClusterBar)), ChartPlotAreaRect);
        }


        /// <summary>
        /// Calculates the location of a particular StackedBar.
        /// </summary>
        protected virtual void CalculateBarLocation(StackedBar b)
        {
            // The bar's index in display order selects its slot on the X axis, and the tick mark
            // location comes from the same index. Location starts on the Y axis zero line. Size
            // must already be set, because the slot position is computed from it. Horizontal
            // charts place the slot along Y, vertical charts along X.
            if (chartIsHorizontal)
            {
                int counter = this.barsDisplayOrder.IndexOf(b);
                float locationY = xAxis.GetBarLeftOrTopLocation(counter, b.Size);

                b.Location = new PointF(this.yAxis.ZeroZeroPoint.X, locationY);
                b.BarTickMarkLocation = this.xAxis.GetBarLocation(counter);
            }
            else
            {
                int barIndex = (this.barsDisplayOrder.IndexOf(b));
                float locationX = this.xAxis.GetBarLeftOrTopLocation(barIndex, b.Size);

                b.Location = new PointF(locationX, this.yAxis.ZeroZeroPoint.Y);
                b.BarTickMarkLocation = this.xAxis.GetBarLocation(barIndex);
            }
        }


        /// <summary>
        /// Calculates the size of a particular stacked bar, where the width axis is split, and the height axis is
        /// assigned to the bar's data.
        /// </summary>
        protected void CalculateBarSize(StackedBar b, float axisBarAllocation)
        {
            float height;

            // Height is the Y axis length for the bar's absolute total. On a 100 percent axis the
            // ratio AbsoluteTotal / Total is used instead; for example, 80 / 50 gives 1.6. The
            // axis dimension then decides which side of Size is the bar's thickness.
            if (yAxis.IsHundredPercent)
            {
                height = this.yAxis.GetHeightOrWidthForValue(b.AbsoluteTotal / b.Total);
            }
            else
            {
                height = this.yAxis.GetHeightOrWidthForValue(b.AbsoluteTotal);
            }

            if (this.yAxis.Dimension == DimensionEnum.Y)
            {
                b.Size = new SizeF(axisBarAllocation, height);
            }
            else
            {
                b.Size = new SizeF(height, axisBarAllocation);
            }
        }


        /// <summary>
        /// calcs size and location
        /// </summary>
        /// <param name="b"></param>
        protected void CalculateSegmentLocationAndSize(StackedBar b)
        {

            // Bars with displayed segments lay them out in display order. A CascadeBar with none
            // lays out all its SegmentList values through CalculateZeroSegmentLocationAndSize. Any
            // other bar with no displayed segments keeps the size and location already set.
            if (b.BarsSegmentsDisplayOrder.Count > 0)
            {
                CalculateSegmentLocationAndSize(b, b.BarsSegmentsDisplayOrder);
            }
            else if (b is CascadeBar)
            {
                ArrayList sections = new ArrayList(b.SegmentList.Values);
                CalculateZeroSegmentLocationAndSize(b, sections);
            }
        }


        /// <summary>
        /// Calculates the of an arraylist of segments, where the segments in the parameter list are
        /// the only ones instersting for np label placement.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="segments"></param>
        protected void CalculateSegmentLocationAndSize(StackedBar b, ArrayList segments)
        {
            // Segments are laid out in list order, and each one's span is added to the bar's
            // length. Only the placement returned for the last segment decides the final bar
            // position below.
            IBarSegment placement = null;
            float total = 0;
            for (int i = 0; i < segments.Count; i++)
            {
                IBarSegment segment = (IBarSegment)segments[i];
                float top;
                float height;

                if (yAxis.IsHundredPercent)
                {
                    // On a 100 percent axis, the span is the segment's share of the bar's net
                    // total from PercentOfNetTotal, with its sign flipped for negative values so
                    // it runs the same way as the value.
                    top = yAxis.GetPositionOfValue(segment.StackedValue, false);
                    double catTotal = b.PercentOfNetTotal(segment.Value);
                    if (segment.Value < 0)
                    {
                        catTotal = catTotal * -1;
                    }

                    height = System.Math.Abs(top - yAxis.GetPositionOfValue(segment.StackedValue - catTotal, false));
                }
                else
                {
                    // Otherwise the segment runs from StackedValue down to StackedValue minus
                    // Value. A segment of 30 stacked to 50 covers the positions of 50 and 20, and
                    // its height is the distance between them.
                    top = yAxis.GetPositionOfValue(segment.StackedValue, false);
                    height = System.Math.Abs(top - yAxis.GetPositionOfValue(segment.StackedValue - segment.Value, false));
                }

                total += height;

                // UpdateSegmentScale can change top and height by reference, and its return value
                // is kept as the placement segment. It must run before Location and Size are set
                // from top and height.
                placement = UpdateSegmentScale(yAxis, b, ref segment, ref top, ref height);

                // top is the position of the stacked end. Positive segments on horizontal bars,
                // and negative segments on vertical bars, move back by their height, so Location
                // sits at the other end of the span.
                if (yAxis.Dimension == DimensionEnum.X)
                {
                    segment.IsHorizontalBar = true;
                    if (segment.Value > 0)
                    {
                        top -= height;
                    }
                    segment.Location = new PointF(top, b.Location.Y);
                    segment.Size = new SizeF(height, b.Size.Height);
                }
                else
                {
                    segment.IsHorizontalBar = false;
                    if (segment.Value < 0)
                    {
                        top -= height;
                    }
                    segment.Location = new PointF(b.Location.X, top);
                    segment.Size = new SizeF(b.Size.Width, height);
                }

                // Each segment label's parent is set to its segment again on every layout.
                segment.Label.Parent = segment;

            }

            // The bar's length becomes the sum of the segment spans, and its thickness is kept.
            if (yAxis.Dimension == DimensionEnum.X)
            {
                b.Size = new SizeF(total, b.Size.Height);
            }
            else
            {
                b.Size = new SizeF(b.Size.Width, total);
            }

            // With a placement segment, the bar starts at it, and a horizontal bar also takes its
            // width. Without one, the outermost in-range segments are found from each end; the
            // search stops at the opposite end if every segment is out of range. The bar is then
            // stretched between them: a horizontal bar runs from segments[last]'s left edge to
            // segments[first]'s right edge, and a vertical bar starts at segments[first]'s top.
            if (segments.Count > 0)
            {
                if (placement != null)
                {
                    if (yAxis.Dimension == DimensionEnum.X)
                    {
                        b.Location = new PointF(placement.Location.X, b.Location.Y);
                        b.Size = new SizeF(placement.Size.Width, b.Size.Height);
                    }
                    else
                    {
                        b.Location = new PointF(b.Location.X, placement.Location.Y);
                    }
                }
                else
                {
                    int last = segments.Count - 1;

                    while ((segments[last] as IBarSegment).OutOfRange)
                    {

                        if (last == 0) break;
                        last--;
                    }



                    int first = 0;

                    while ((segments[first] as IBarSegment).OutOfRange)
                    {

                        if (first == segments.Count - 1) break;
                        first++;
                    }

                    if (yAxis.Dimension == DimensionEnum.X)
                    {
                        b.Location = new PointF(((IBarSegment)segments[last]).Location.X, b.Location.Y);
                        b.Size = new SizeF((((IBarSegment)segments[first]).Location.X + ((IBarSegment)segments[first]).Size.Width) - ((IBarSegment)segments[last]).Location.X, b.Size.Height);
                    }
                    else
                    {
                        b.Location = new PointF(b.Location.X, ((IBarSegment)segments[first]).Location.Y);
                    }
                }
            }
        }


        /// <summary>
        /// Calculates the of an arraylist of zero segments, where the segments in the parameter list are
        /// the only ones instersting for label placement.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="segments"></param>
        protected void CalculateZeroSegmentLocationAndSize(StackedBar b, ArrayList segments)
        {
            IBarSegment placement = null;
            // For a CascadeBar after the first one, the running value is the sum of Total over
            // every bar up to and including this one. For example, totals of 10, −4 and 6 give 12
            // at the third bar. In every other case the running value stays 0.
            double CumalitivGrandTotal = 0;
            int position = barsDisplayOrder.IndexOf((object)b);
            if (b is CascadeBar && position > 0)
            {
                for (int i = 0; i <= position; i++)
                {
                    CumalitivGrandTotal += ((StackedBar)barsDisplayOrder[i]).Total;
                }
            }
            float total = 0;
            for (int i = 0; i < segments.Count; i++)
            {
                IBarSegment segment = segments[i] as IBarSegment;
                // Entries that are not IBarSegment are skipped.
                if (segment == null)
                {
                    continue;
                }

                // Both ends are taken at the same running value, so each segment is placed at that
                // one position. The rest follows CalculateSegmentLocationAndSize, but with no
                // sign-based shift.
                float top = yAxis.GetPositionOfValue(CumalitivGrandTotal, false);
                float height = System.Math.Abs(top - yAxis.GetPositionOfValue(CumalitivGrandTotal, false));

                total += height;

                placement = UpdateSegmentScale(yAxis, b, ref segment, ref top, ref height);

                if (yAxis.Dimension == DimensionEnum.X)
                {
                    segment.IsHorizontalBar = true;
                    segment.Location = new PointF(top, b.Location.Y);
                    segment.Size = new SizeF(height, b.Size.Height);
                }
                else
                {
                    segment.IsHorizontalBar = false;
                    segment.Location = new PointF(b.Location.X, top);
                    segment.Size = new SizeF(b.Size.Width, height);
                }

                segment.Label.Parent = segment;
            }

            if (yAxis.Dimension == DimensionEnum.X)
            {
                b.Size = new SizeF(total, b.Size.Height);
            }
            else
            {
                b.Size = new SizeF(b.Size.Width, total);
            }

            // With no segments, the bar keeps its summed size and location. With a placement
            // segment, the bar aligns to it and the method returns early.
            if (segments.Count <= 0)
            {
                return;
            }

            if (placement != null)
            {
                if (yAxis.Dimension == DimensionEnum.X)
                {
                    b.Location = new PointF(placement.Location.X, b.Location.Y);
                    b.Size = new SizeF(placement.Size.Width, b.Size.Height);
                }
                else
                {
                    b.Location = new PointF(b.Location.X, placement.Location.Y);
                }
                return;
            }

            int last = segments.Count - 1;

            // These end searches also check the entry type, and the bar is left unchanged if
            // either entry found is not an IBarSegment.
            while ((segments[last] is IBarSegment) && ((IBarSegment)segments[last]).OutOfRange)
            {

                if (last == 0) break;
                last--;
            }



            int first = 0;

            while ((segments[first] is IBarSegment) && ((IBarSegment)segments[first]).OutOfRange)
            {

                if (first == segments.Count - 1) break;
                first++;
            }


            if (!(segments[last] is IBarSegment) || !(segments[first] is IBarSegment))
            {
                return;
            }
            if (yAxis.Dimension == DimensionEnum.X)
            {
                b.Location = new PointF(((IBarSegment)segments[last]).Location.X, b.Location.Y);
                b.Size = new SizeF((((IBarSegment)segments[first]).Location.X + ((IBarSegment)segments[first]).Size.Width) - ((IBarSegment)segments[last]).Location.X, b.Size.Height);
            }
            else
            {
                b.Location = new PointF(b.Location.X, ((IBarSegment)segments[first]).Location.Y);
            }
        }


        /// <summary>
        /// Calculates all bars locations.
        /// </summary>
        protected virtual void CalculateBarLocationAndSize()
        {

            float axisBarAllocation;

            // With no bars there is nothing to lay out. Bars are grouped into clusters of
            // ClusterByCount; the number of slots is the bar count divided by the cluster size,
            // rounded up, and each slot's space is shared evenly. With 7 bars clustered by 3 there
            // are 3 slots, and each bar gets BarSpaceAllocation(3) / 3.
            if (barsDisplayOrder.Count <= 0)
            {
                return;
            }

            int barsOnAxis = (int)Math.Ceiling(barsDisplayOrder.Count / (double)this.xAxis.ClusterByCount);
            axisBarAllocation = (xAxis.BarSpaceAllocation(barsOnAxis) / this.xAxis.ClusterByCount);

            for (int i = 0; i < this.barsDisplayOrder.Count; i++)
            {
                StackedBar barToPosition = ((StackedBar)this.barsDisplayOrder[i]);
                // PrevBarsTotals is reset for each bar. Size must be calculated before location,
                // because location uses the size, and segments come last because they are placed
                // from the bar's location and size.
                barToPosition.PrevBarsTotals = 0;

                CalculateBarSize(barToPosition, axisBarAllocation);

                CalculateBarLocation(barToPosition);


                CalculateSegmentLocationAndSize(barToPosition);
            }
        }
        #endregion

        #region segment link comparison lines

        public void ClearAllConnectionPoints()
        {
            // Clears the connection points of every displayed bar that is a ClusterBar, then
            // requests a repaint through Invalidate.
            foreach (IStackedBar sb in barsDisplayOrder)
            {
                if (sb is ClusterBar)
                {
                    ((ClusterBar)sb).ClearConnectionPoints();
                }
            }
            Invalidate();
        }

        public void ClearAllSelectedSegmentLinks()
        {
            // Deselects every segment link and disables the remove-link tool, since no link is
            // left selected.
            foreach (SegmentLink sl in this.SegmentLinks)
            {
                sl.Selected = false;
            }
            Shell.Window.SetToolEnabled(MenuItems.SEGMENTLINKS_REMOVE, false);
        }
        #endregion

        #region establishing the drawing order
        public override void CalculateDrawOrder()
        {
            // Rebuilds the border draw list from scratch: the list is created if missing and
            // emptied otherwise.
            if (this.barsDrawOrder == null)
            {
                this.barsDrawOrder = new ArrayList();
            }
            else if (this.barsDrawOrder != null)
            {
                this.barsDrawOrder.Clear();
            }

            #region For each StackedBar, check BarSegments each pass.

            // Placeholder bars and out-of-range segments add no borders. A segment whose border is
            // not custom uses its series border when the series has a custom style. In either case
            // the chosen border adds its lines for the segment rectangle to barsDrawOrder.
            foreach(IStackedBar b in barsDisplayOrder)
            {
                if (!b.IsPlaceholderBar)
                {
                    foreach (ISegment sg in (ArrayList)b.BarsSegmentsDisplayOrder)
                    {
                        if ((sg is IBarSegment) && !sg.OutOfRange)
                        {
                            RectangleF sgRect = new RectangleF(((IBarSegment)sg).Location, ((IBarSegment)sg).Size);
                            if (((IBarSegment)sg).Style.Border.IsCustom == false && sg.Series is ICustomStyle)
                            {
                                ((ICustomStyle)sg.Series).Style.Border.GetBorderLines(ref this.barsDrawOrder, sgRect);
                            }
                            else
                            {
                                ((IBarSegment)sg).Style.Border.GetBorderLines(ref this.barsDrawOrder, sgRect);
                            }
                        }
                    }
                }
            }
            #endregion

            Shell.Logger.LogDebugMessage(string.Format(Resources.DebugInfo_DrawOrders_count, barsDrawOrder.Count));

            #region sort

            // The lines are sorted with BorderLineComparer in StyleCompare mode, and
            // DrawChartObjects draws them in this sorted order.
            this.barsDrawOrder.Sort(new Wizard2004.AreaStyle.BorderLineComparer(BorderLineCompareTypeEnum.StyleCompare));

            #endregion
        }
        #endregion

        #region bar - change
        public bool IncludeBarTotals
        {
            get
            {
                return includeBarTotals;
            }
            set
            {
                // The setter stores the flag and tells every displayed bar to hide or show its
                // total labels; DrawLabels also checks the flag before drawing totals.
                includeBarTotals = value;

                for (int i = 0; i < barsDisplayOrder.Count; i++)
                {
                    ((IStackedBar)barsDisplayOrder[i]).HideShowBarTotalLabels(includeBarTotals);
                }
            }
        }
        public NumberFormat BarTotalsNumberFormat
        {
            get
            {
                return barTotalsNumberFormat;
            }
            set
            {
                barTotalsNumberFormat = value;
            }
        }

        /// <summary>
        /// Number format for bar totals on the Y2 axis. The default constructor creates it, but it
        /// is neither serialized nor compared in EqualsTo.
        /// </summary>
        NumberFormat barTotalsY2NumberFormat;
        public NumberFormat BarTotalsY2NumberFormat
        {
            get { return barTotalsY2NumberFormat; }
            set { barTotalsY2NumberFormat = value; }
        }


        #region interface IBarGaps
        /// <summary>Property whether gaps are used by this chart type. 
        /// 
        /// This read-only property is part of the IBarGaps interface, and the value indicates whether this chart type
        /// supports gaps.  The StackedBarChartPolicy indicates true.
        /// ------------------------------------------
        /// </summary>
        public bool HasBarGaps
        {
            get
            {
                return true;
            }
        }


        /// <summary>Bar gap width type to be used in this chart policy. 
        /// 
        /// This method is part of the IBarGaps interface and represents the BarGapType that this chart type currently
        /// utilizes to determine gap widths.  Returns the XAxis.BarGapType value.
        /// ------------------------------------------
        /// </summary>
        public BarWidthTypeEnum BarGapType
        {
            get
            {
                return xAxis.BarGapType;
            }
            set
            {
                xAxis.BarGapType = value;
            }
        }


        /// <summary>What respective value represents the gap width a percentage of the distance between bars. 
        /// 
        /// This method is part of the IBarGaps interface and represents the the Gap value used when
        /// BarGapType is represented in a percentage.  This is the percentage of the distance between two bars that should be used
        /// to represent the block of "empty" air.  Returns XAxis.BarGapWidthPercent value.
        /// ------------------------------------------
        /// </summary>
        public float BarGapValue
        {
            get
            {
                return xAxis.BarGapWidthPercent;
            }
            set
            {
                xAxis.BarGapWidthPercent = value;
            }
        }


        /// <summary>The number of bars to cluster / compare respectively along the X Axis. 
        /// 
        /// This property is part of the IBarGaps interface and represents the maximum number of bars allowed in a cluster bar representation on the XAxis.
        /// ------------------------------------------
        /// </summary>
        public int ClusterByCount
        {
            get
            {
                return xAxis.ClusterByCount;
            }
            set
            {
                // Clamps the value between 1 and the bar count: with 5 bars, 8 becomes 5 and 0
                // becomes 1. With no bars the upper limit does not apply, so 8 is kept as given.
                if (value > barsDisplayOrder.Count && barsDisplayOrder.Count != 0)
                {
                    xAxis.ClusterByCount = barsDisplayOrder.Count;
                }
                else if (value < 1)
                {
                    xAxis.ClusterByCount = 1;
                }
                else
                {
                    xAxis.ClusterByCount = value;
                }
            }
        }


        /// <summary>Maximum value allowed before a BarGap error occurs. 
        /// 
        /// This property is part of the IBarGaps interface and represents the maximum number of bars currently on the BarsDisplayOrder and is the upper limit
        /// of the ClusterByCount property.  
        /// ------------------------------------------
        /// </summary>
        public int MaxClusterByCount
        {
            get
            {
                return barsDisplayOrder.Count;
            }
        }
        #endregion

        #region interface ICustomSeriesBorder
        /// <summary>
        /// see interface
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="borderStyleIndex"></param>
        public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex)
        {
            // An index of 0 or below changes nothing. Otherwise the dash style is looked up by UI
            // display order and set on the row's series, but only if that series has a custom
            // style.
            if (borderStyleIndex > 0)
            {
                ISeries series = (ISeries)this.series[rowIndex];

                if (series is ICustomStyle)
                {
                    DashStyle style = LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex).DashStyle;
                    ((ICustomStyle)series).SetBorder(style, true);
                }
            }
        }
        #endregion

        #region interface IStackedBars
        /// <summary>Sets whether the bar at columnIndex is used to place holder a bar gap on the chart. 
        /// 
        /// This method sets whether the StackedBar at a passed in index is a PlaceHolder bar, which is that the bar should never 
        /// appear on the chart.
        /// ------------------------------------------
        /// </summary>
        public void SetPlaceHolderBar(int columnIndex, bool isPlaceHolder)
        {
            // When the lookup by column gives null, nothing changes.
            IStackedBar bar = (IStackedBar)bars[columnIndex];
            if (bar != null)
            {
                bar.IsPlaceholderBar = isPlaceHolder;
            }
        }
        #endregion

        #region interface ISegmentValues
        /// <summary>Number format for segment values. 
        /// 
        /// This read/write property is part of the ISegmentValues interface and represents the NumberFormat instance that
        /// is to be used in all segments on the chart.
        /// ------------------------------------------
        /// </summary>
        public NumberFormat SegmentNumberFormat
        {
            get
            {
                return segmentNumberFormat;
            }
            set
            {
                segmentNumberFormat = value;
            }
        }

        public NumberFormat SegmentPercentFormat
        {
            get
            {
                return segmentPercentFormat;
            }
            set
            {
                segmentPercentFormat = value;
            }
        }


        public bool ShowValueLabels
        {
            get { return showLabelValues; }
            set
            {
                showLabelValues = value;
            }
        }


        public bool ShowValuePartLabels
        {
            get { return showLabelValuePart; }
            set
            {
                showLabelValuePart = value;
            }
        }


        public bool ShowPercentPartLabels
        {
            get { return showLabelPercentPart; }
            set
            {
                showLabelPercentPart = value;
            }
        }
        #endregion

        #region segment link comparison lines
        /// <summary>
        /// Both forms forward to ApplySegmentsStyle: this one with an explicit segment list, the
        /// next one for the currently selected segments.
        /// </summary>
        public void ApplyStyleToSegments(System.Collections.ArrayList segments, AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            ApplySegmentsStyle(segments, style, styleOptions);
        }

        public void ApplyStyleToSelectedSegments(AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            ApplySegmentsStyle(style, styleOptions);
        }

        /// <summary>
        /// see interface
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="patternIndex"></param>
        public void SetCustomSeriesPattern(int rowIndex, int patternIndex)
        {
            CustomSeriesPattern(rowIndex, patternIndex);
        }

        /// <summary>
        /// see interface
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="patternIndex"></param>
        public void SetCustomSegmentPattern(int rowIndex, int columnIndex, int patternIndex)
        {
            ISegment segment;
            // A pattern index of 0 or below is ignored. The segment is looked up by the key built
            // from row and column, and a missing segment or one without a custom style is skipped,
            // because the is test is false for null.
            if (patternIndex > 0)
            {
                segment = (ISegment)segments[Segment.CreateSegmentKey(rowIndex, columnIndex)];

                // Make sure this was a column that has a bar.
                if (segment is ICustomStyle)
                {
                    ((ICustomStyle)segment).SetPattern(PatternStyle.WizardPatterns.GetByDisplayOrderUI(patternIndex), true);
                }
            }
        }

        /// <summary>
        /// see interface
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="colorIndex"></param>
        public void SetCustomSegmentColor(int rowIndex, int columnIndex, int colorIndex)
        {
            ISegment segment;
            // Same rule as SetCustomSegmentPattern: an index above 0 and a segment with a custom
            // style, with the color looked up by UI display order.
            if (colorIndex > 0)
            {
                segment = (ISegment)segments[Segment.CreateSegmentKey(rowIndex, columnIndex)];
                // Make sure this was a column that has a bar.
                if (segment is ICustomStyle)
                {
                    WizColor color = (WizColor)WizColor.WizardColors.GetByDisplayOrderUI(colorIndex);
                    ((ICustomStyle)segment).SetColor(color, true);
                }
            }
        }

        #endregion

        #region segment link comparison lines
        /// <summary>
        /// see interface
        /// </summary>
        /// <param name="sourceRowIndex"></param>
        /// <param name="sourceColIndex"></param>
        /// <param name="destRowIndex"></param>
        /// <param name="destColIndex"></param>
        /// <param name="isDestLinkTop"></param>
        public void LinkSegmentTop(int sourceRowIndex, int sourceColIndex, int destRowIndex, int destColIndex, bool isDestLinkTop)
        {
            BarSegment sourceSegment, destSegment;

            //setup link points then create link object
            if (GetSegmentsToLink(sourceRowIndex, sourceColIndex, destRowIndex,
                                                destColIndex, out sourceSegment, out destSegment))
            {
                ConnectionPoint source = sourceSegment.GetConnectionPoint(RectPointEnum.TopRight);
                ConnectionPoint dest;
                if (isDestLinkTop)
                {
                    dest = destSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                }
                else
                {
                    dest = destSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                }

                this.segmentLinks.Add(new SegmentLink(source, dest, this.SegmentLinksLineStyle));
            }
        }


        /// <summary>
        /// see interface
        /// </summary>
        /// <param name="sourceRowIndex"></param>
        /// <param name="sourceColIndex"></param>
        /// <param name="destRowIndex"></param>
        /// <param name="destColIndex"></param>
        /// <param name="isDestLinkTop"></param>
        public void LinkSegmentBottom(int sourceRowIndex, int sourceColIndex, int destRowIndex, int destColIndex, bool isDestLinkTop)
        {
            BarSegment sourceSegment, destSegment;

            if (GetSegmentsToLink(sourceRowIndex, sourceColIndex, destRowIndex,
                            destColIndex, out sourceSegment, out destSegment))
            {
                // Same as LinkSegmentTop, except that the source end is the bottom-right point.
                ConnectionPoint source = sourceSegment.GetConnectionPoint(RectPointEnum.BottomRight);
                ConnectionPoint dest;
                if (isDestLinkTop)
                {
                    dest = destSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                }
                else
                {
                    dest = destSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                }

                this.segmentLinks.Add(new SegmentLink(source, dest, this.SegmentLinksLineStyle));
            }
        }

        public void RemoveSegmentLinks()
        {
            // Removes only manual links, collecting them first so the list is not changed while it
            // is enumerated; automatic comparison links stay. Connection points are then
            // recalculated, and both remove tools are enabled or disabled to match the links that
            // remain.
            ArrayList collection = new ArrayList();

            foreach (SegmentLink Sl in this.SegmentLinks)
            {
                if (Sl.ManualLink)
                {
                    collection.Add(Sl);
                }
            }

            foreach (SegmentLink Sl in collection)
            {
                this.SegmentLinks.Remove(Sl);
            }

            CalculateConnectionPoints();
            ((EngineToolbarManager)Shell.Window).SetToolEnabled(MenuItems.SEGMENTLINKS_REMOVE, (SelectedSegmentLinksCount > 0));

            Shell.Window.SetToolEnabled(MenuItems.SEGMENTLINKS_REMOVEALL, (SegmentLinksCount > 0));
        }

        public bool RemoveSelectedSegmentLinks()
        {
            // Selected manual links are deleted, while selected automatic links are only flagged
            // RemovedAutomaticLink, so later rebuilds carry the removed mark forward. The undo
            // entry, repaint and tool update happen only if at least one link was selected, and
            // that outcome is what the method returns.
            bool ret = false;
            ArrayList collection = new ArrayList();

            foreach (SegmentLink Sl in this.SegmentLinks)
            {
                if (Sl.Selected)
                {
                    if (Sl.ManualLink)
                    {
                        collection.Add(Sl);
                    }
                    else
                    {
                        Sl.RemovedAutomaticLink = true;
                    }

                    ret = true;
                }
            }

            if (collection.Count > 0)
            {
                foreach (SegmentLink sl in collection)
                {
                    this.SegmentLinks.Remove(sl);
                }
            }

            if (ret)
            {
                Session.UndoStack.Add(this, UndoOperationEnum.Remove_Segment_Link, null);
                Invalidate();

                Shell.Window.SetToolEnabled(MenuItems.SEGMENTLINKS_REMOVE, (SelectedSegmentLinksCount > 0));
                Shell.Window.SetToolEnabled(MenuItems.SEGMENTLINKS_REMOVEALL, (SegmentLinksCount > 0));
            }

            return ret;
        }

        public int SegmentLinksCount
        {
            get
            {
                if (segmentLinks == null)
                {
                    return 0;
                }

                return segmentLinks.Count;
            }
        }

        public int SelectedSegmentLinksCount
        {
            get
            {
                // Counts the selected links; the count is 0 when there is no link list.
                int count = 0;

                if (segmentLinks != null)
                {
                    foreach (SegmentLink sl in segmentLinks)
                    {
                        if (sl.Selected)
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }

        public bool HitTestSegmentLinks(PointF pt)
        {
            // The first link that contains the point and is visible is selected, gets its context
            // menu and enables the remove tool. Hidden links under the point are passed over, and
            // earlier selections are not cleared here.
            foreach (SegmentLink segLink in SegmentLinks)
            {
                if (segLink.Contains(pt))
                {
                    if (segLink.Visible)
                    {
                        segLink.Selected = true;
                        segLink.SetContextMenu();
                        Shell.Window.SetToolEnabled(MenuItems.SEGMENTLINKS_REMOVE, true);
                        return true;
                    }
                }
            }

            return false;
        }
      
        public void CalculateConnectionPoints()
        {
            // Placeholder bars are skipped. Each other bar works out its connection points from
            // the current links, the orientation and the reversed flag. Both this method and
            // ResetConnectionPoints cast every displayed bar to StackedBar.
            foreach (StackedBar sb in barsDisplayOrder)
            {
                if (!sb.IsPlaceholderBar)
                {
                    sb.CalculateConnectionPoints(segmentLinks, chartIsHorizontal, CategoricalIsReverse);
                }
            }
        }

        public void ResetConnectionPoints()
        {
            foreach (StackedBar sb in barsDisplayOrder)
            {
                if (!sb.IsPlaceholderBar)
                {
                    sb.ResetConnectionPoints(segmentLinks, chartIsHorizontal, CategoricalIsReverse);
                }
            }
        }

        public bool SegmentLinkExists(SegmentLink sl)
        {
            // Matching uses SegmentLink.IsEqual, so both manual and automatic links count.
            foreach (SegmentLink link in SegmentLinks)
            {
                if (link.IsEqual(sl))
                {
                    return true;
                }
            }
            return false;
        }

        public SegmentLink GetEqualAutomaticSegmentLink(SegmentLink sl)
        {
            // Only automatic links are matched; returns the first one equal to sl, or null if
            // there is none.
            foreach (SegmentLink link in SegmentLinks)
            {
                if (link.ManualLink)
                {
                    continue;
                }

                if (link.IsEqual(sl))
                {
                    return link;
                }
            }
            return null;
        }


        public void CalculateSegmentLinks()
        {
        }


        public bool ShowComparisonLines
        {
            get
            {
                return showComparisonLines;
            }
            set
            {
                // Only automatic links that the user has not removed change visibility; manual
                // links and removed links keep theirs. The flag itself is stored afterwards.
                for (int i = 0; i < SegmentLinks.Count; i++)
                {
                    if (!((SegmentLink)SegmentLinks[i]).ManualLink && !((SegmentLink)SegmentLinks[i]).RemovedAutomaticLink)
                    {
                        ((SegmentLink)SegmentLinks[i]).Visible = value;
                    }
                }
                showComparisonLines = value;
            }
        }
        #endregion

        #endregion

        #region growth and comparison lines

        /// <summary>
        /// Swaps the start and end bars of the selected growth line.
        /// </summary>
        public override void ChangeLineDirection()
        {
            if (SelectedGrowthLine != null)
            {
                // The start and end bars are swapped through clones. AllowBackward is then set
                // when the new start comes later in display order than the new end. With nothing
                // selected, an error message is shown instead, and the UI check runs in both
                // cases.
                Bar startBar = (Bar)selectedGrowthLine.StartBar.Clone();
                selectedGrowthLine.StartBar = (Bar)selectedGrowthLine.EndBar.Clone();
                selectedGrowthLine.EndBar = (Bar)startBar.Clone();
                selectedGrowthLine.AllowBackward = selectedGrowthLine.StartBar.DisplayOrder > selectedGrowthLine.EndBar.DisplayOrder;
            }
            else
            {
                Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Growth_Line, (string)null);
            }

            CheckGrowthLinesUI();
        }

        /// <summary>
        /// Swaps the start and end bars of the selected bar comparison line.
        /// </summary>
        public override void ChangeBarComparisonLineDirection()
        {
            if (selectedBarComparisonLine != null)
            {
                // Same swap as ChangeLineDirection, applied to the selected bar comparison line.
                Bar startBar = (Bar)selectedBarComparisonLine.StartBar.Clone();
                selectedBarComparisonLine.StartBar = (Bar)selectedBarComparisonLine.EndBar.Clone();
                selectedBarComparisonLine.EndBar = (Bar)startBar.Clone();
                selectedBarComparisonLine.AllowBackward = selectedBarComparisonLine.StartBar.DisplayOrder > selectedBarComparisonLine.EndBar.DisplayOrder;
            }
            else
            {
                Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Bar_Comparison, (string)null);
            }

            CheckBarComparisonLinesUI();
        }
        #endregion

        #region axis breaks and sorting

        public override AxisBreak.StyleEnum GetDefaultAxisBreakStyle()
        {
            // Stacked charts default to horizontal axis breaks.
            return AxisBreak.StyleEnum.Horizontal;
        }

        public override bool SupportsAxisBreakStyles()
        {
            return true;
        }

        protected override IComparer GetBarComparer(SortTypeEnum sortOrder)
        {
            // Bars are sorted by their totals with BarTotalComparer, built from the given sort
            // order and false.
            return new BarTotalComparer(sortOrder, false);
        }
        #endregion

        #endregion

    }
}
