/*
 * Defines the abstract base for clustered bar charts, in which each category bar places its series
 * segments side by side instead of stacking them. CalculateChartPicture runs the layout pipeline:
 * it rebinds series to the y axis, refreshes totals and number formats, scales the y axis, fits
 * the categorical x axis to it, sizes every bar from its segment count, builds the border draw
 * list and updates growth, comparison and net lines. The drawing, label and hit-test overrides
 * then read that shared state: the axes, barsDisplayOrder, barsDrawOrder and the line collections.
 * Serialization stores the axes and the bar totals settings; the border draw list is not stored
 * and is rebuilt by CalculateDrawOrder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// The ClusterBarChartPolicy inherits from the BarChartPolicy and
    /// is used by all cluster bar chart policy classes.
    /// Implements: IBarGaps, IClusterBars, IFormatBars, ISeriesChart, ICustomSeriesStyle,
    /// ICustomSeriesPattern, IPlaceHolderBars, ISegmentValues, IBarTotals, ICategoricalXAxis,
    /// IFormatAxes, ILinearYAxis, IAverageLines,  IAxisBreak, IGrowthLines, ISeriesAsNetLine, ISegmentComparisonLines,
    /// IBarComparisonLines, IDataTable, ICustomSeriesBorder, ICustomSegmentStyle, ISupportAutomaticAnnotation, IHideShowBars,
    /// IBarChartPolicy
    /// </summary>
    [Serializable]
    abstract public class ClusterBarChartPolicy : BarChartPolicy,  IBarGaps, IClusterBars, IFormatBars, ISeriesChart,
                                                  ICustomSeriesStyle, ICustomSeriesPattern, IPlaceHolderBars,
                                                  ISegmentValues, IBarTotals, ICategoricalXAxis, IFormatAxes, ILinearYAxis,
                                                  IAverageLines, IAxisBreak, IGrowthLines, ISeriesAsNetLine, ISegmentComparisonLines,
                                                  IBarComparisonLines, IDataTable,
                                                  ICustomSeriesBorder, ICustomSegmentStyle, ISupportAutomaticAnnotation, IHideShowBars,
                                                  IBarChartPolicy
    {
        /// <summary>
        /// A new chart: its default axes, its total number formats and no bars drawn yet.
        /// </summary>
        protected ClusterBarChartPolicy()
        {
            // The primary and secondary axis totals get separate formats, because
            // CalculateChartPicture calculates totals for YAxis and Y2Axis series independently.
            barTotalsNumberFormat = new NumberFormat();
            barTotalsY2NumberFormat = new NumberFormat();
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
            // Starts empty; CalculateDrawOrder fills it with BorderLine objects that
            // DrawChartObjects paints after all bars.
            barsDrawOrder = new ArrayList();
        }

        /// <summary>
        /// A copy of the given chart (its fields).
        /// </summary>
        protected ClusterBarChartPolicy(ClusterBarChartPolicy cp)
        {
            // The field copy is driven by cp's runtime type, not by this class, so the concrete
            // chart type decides which fields are carried over.
            FieldCopy.CopyAll(this, cp, cp.GetType());
        }

        /// <summary>
        /// A chart read back: its axes and bar totals; no bars drawn yet.
        /// </summary>
        protected ClusterBarChartPolicy(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The Y2 totals format and the border draw list are not read from the stream. They
            // start fresh, and the draw list is refilled by the next CalculateDrawOrder.
            barTotalsY2NumberFormat = new NumberFormat();
            barsDrawOrder = new ArrayList();
            // These keys must match the ones written in GetObjectData, or GetValue and GetBoolean
            // fail for a missing entry.
            xAxis = (CategoricalAxis)info.GetValue(ChartKeys.XAxisKey, typeof(CategoricalAxis));
            yAxis = (LinearAxis)info.GetValue(ChartKeys.YAxisKey, typeof(LinearAxis));
            includeBarTotals = info.GetBoolean(ChartKeys.IncludeBarTotalsKey);
            barTotalsNumberFormat = (NumberFormat)info.GetValue(ChartKeys.BarTotalsNumberFormatKey, typeof(NumberFormat));
        }

        // private members
        protected bool includeBarTotals = true;
        /// <summary>
        /// Formats the total labels of bars on the primary axis; it is serialized, unlike the Y2
        /// counterpart.
        /// </summary>
        protected NumberFormat barTotalsNumberFormat;

        // axes
        protected LinearAxis yAxis;
        /// <summary>
        /// The categorical axis positions bars along the category direction, and the linear yAxis
        /// scales segment values.
        /// </summary>
        protected CategoricalAxis xAxis;

        // draw order
        protected ArrayList barsDrawOrder;

        /// <summary>
        /// Matches the initial value given to includeBarTotals.
        /// </summary>
        public const bool DefaultIncludeBarTotals = true;

        /// <summary>
        /// Applied by SetDefaultLabelDisplay, so a new chart shows series labels on the first bar
        /// only.
        /// </summary>
        public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowFirstBarOnly;

        // get default yAxis
        public static LinearAxis DefaultYAxis()
        {
            // The default value axis is built on the Y dimension with axis type YAxis and is
            // flagged as having series assigned.
            var axis = new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true };
            return axis;
        }

        // get default xAxis
        public static CategoricalAxis DefaultXAxis()
        {
            // The default category axis runs along the X dimension.
            return new CategoricalAxis(DimensionEnum.X, true, false);
        }

        //------------------------
        // Overrides
        //------------------------

        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // The base state is written first. The keys below must mirror those read in the
                // serialization constructor. The major unit key is written with a fixed value and
                // is not read back by this class's constructor.
                base.GetObjectData(info, content);

                info.AddValue(ChartKeys.MajorUnitTypeEnumKey, 1);
                info.AddValue(ChartKeys.XAxisKey, xAxis);
                info.AddValue(ChartKeys.YAxisKey, yAxis);
                info.AddValue(ChartKeys.IncludeBarTotalsKey, includeBarTotals);
                info.AddValue(ChartKeys.BarTotalsNumberFormatKey, barTotalsNumberFormat);
            }
            catch (SerializationException e)
            {
                throw e;
            }
        }

        // check card equality
        public override bool EqualsTo(object obj)
        {
            ClusterBarChartPolicy other = obj as ClusterBarChartPolicy;

            using (EqLogger logger = new EqLogger(typeof(ClusterBarChartPolicy)))
            {
                // The base comparison is recorded as BaseResult, each Log call records one field
                // pair, and LastResult is returned as the answer.
                EqLogger.BaseResult = base.EqualsTo(obj);

                EqLogger.Log("IncludeBarTotals", includeBarTotals, other.includeBarTotals);
                EqLogger.Log("BarTotalsNumberFormat", barTotalsNumberFormat, other.barTotalsNumberFormat);

                return EqLogger.LastResult;
            }
        }

        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // After the base conversion, chart objects, gap placeholders and adornment lines are
            // updated from the original chart. Assigning IncludeBarTotals to itself re-runs its
            // setter, which pushes the total label visibility to every displayed bar. Partial
            // borders are then enabled.
            base.PostConversion(originalChart, prm);

            // update the chart objects
            UpdateChartObjects();

            // update gap placeholders using what the users see
            UpdateAxisGapPlaceholders(true);

            // update bar totals lines
            UpdateAdornmentLines(originalChart);

            // refresh the bar total labels
            IncludeBarTotals = IncludeBarTotals;

            // allow borders to overlay
            AllowParialBorders(true);

            // cleanup
            foreach (ClusterBar bar in Bars.Values)
            {
                // Each bar's Width is reset to zero; bar sizes are assigned again by
                // CalculateBarLocationAndSize on the next layout.
                bar.Width = 0;
            }

            // The base result is ignored, and the conversion always reports success.
            return true;
        }

        // updates the chart height/width of each bar
        protected override void SetBarDimension()
        {
            // The current orientation is pushed to every bar and to each of its segments that
            // implements IClusterBarSegment; other segment kinds keep their setting.
            foreach (IBar bar in bars.Values)
            {
                bar.Horizontal = chartIsHorizontal;

                foreach (ISegment segment in bar.SegmentList.Values)
                {
                    IClusterBarSegment seg = segment as IClusterBarSegment;
                    if (seg != null) seg.Horizontal = chartIsHorizontal;
                }
            }
        }

        // create bar
        public override IBar CreateBar(string name, int columnIndex)
        {
            // A new bar takes the chart's current orientation and zero-total display setting at
            // creation. Later orientation changes reach it through SetBarDimension.
            return new ClusterBar(name, columnIndex, chartIsHorizontal)
                   {
                       ShowZeroTotalValue = ShowZeroTotals
                   };
        }

        // create series
        public override ISeries CreateSeries(string name, int rowIndex)
        {
            // The series is bound to the yAxis in use at creation; UpdateSeriesAxis rebinds every
            // series on each CalculateChartPicture, so a replaced axis is picked up there.
            StackedBarSeries series = new StackedBarSeries(name, rowIndex, yAxis);
            series.Style.Border.AllowPartialBorder = true;

            return series;
        }

        // create segment
        public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
        {
            // The segment type depends on the series at rowIndex. A net line gets a LineSegment, a
            // line series gets a DataPointSegment, and anything else gets a ClusterBarSegment in
            // the chart's orientation. The net line test comes first, so a NetLineSeries that is
            // also a LineSeries still gets a LineSegment.
            ISeries series = (ISeries)this.series[rowIndex];
            if (series is NetLineSeries)
            {
                return new LineSegment(rowIndex, columnIndex, text, val);
            }

            if (series is LineSeries)
                return new DataPointSegment(rowIndex, columnIndex, text, val);

            return new ClusterBarSegment(rowIndex, columnIndex, text, val, chartIsHorizontal);
        }

        public ISegment CreateSegment(ISegment sgmt)
        {
            // This copy overload tests only for LineSeries; every other series yields a
            // ClusterBarSegment built from sgmt.
            ISeries series = this.series[sgmt.RowIndex] as ISeries;
            if (series is LineSeries)
            {
                return new DataPointSegment(sgmt);
            }
            return new ClusterBarSegment(sgmt);
        }

        public override void DeselectAllChartObjects()
        {
            // The axis, line and axis break selections held by this class are cleared before the
            // base clears its own selections.
            xAxis.Selected = false;
            yAxis.Selected = false;
            ClearAllSelectedGrowthLines();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();
            ClearAllSelectedAxisBreaks();
            base.DeselectAllChartObjects();
        }
        public override bool NonLabelAndLegendChartObjectsSelected
        {
            get
            {
                // True when the base reports a selection, when a growth or bar comparison line is
                // both referenced and selected, or when either axis is selected. Otherwise the
                // result depends only on whether an axis break is selected.
                if (base.NonLabelAndLegendChartObjectsSelected ||
                    (selectedGrowthLine != null && selectedGrowthLine.Selected) ||
                    (selectedBarComparisonLine != null && selectedBarComparisonLine.Selected) ||
                    (yAxis.Selected || xAxis.Selected))
                    return true;
                return yAxis.AxisBreaks.Selected != null;
            }
        }

        // NonLabelsSelected
        // has an object other than label been selected. Most objects will have their own implementation
        public override bool NonLabelChartObjectsSelected
        {
            get
            {
                // Same test as NonLabelAndLegendChartObjectsSelected, but it starts from the
                // base's NonLabelChartObjectsSelected.
                if (base.NonLabelChartObjectsSelected ||
                    (selectedGrowthLine != null && selectedGrowthLine.Selected) ||
                    (selectedBarComparisonLine != null && selectedBarComparisonLine.Selected) ||
                    (yAxis.Selected || xAxis.Selected))
                    return true;
                return yAxis.AxisBreaks.Selected != null;
            }
        }

        //hit test segments
        public override ISelectable HitTestSegments(PointF pt)
        {
            // The first selected item steers the search. If it is a LineSeries, only net lines are
            // tested and bar segments are skipped (the result is null on a miss). With nothing
            // selected, net lines are tried first and then bar segments. If a bar segment is
            // selected, only bar segments are tested.
            bool segOrBarChart = false;

            if (selectedSegments.Count > 0)
            {
                if (selectedSegments[0] is LineSeries)
                    segOrBarChart = true;
            }

            if (selectedSegments.Count == 0 || segOrBarChart)
            {
                ISelectable obj = WizDrawingUtilities.HitTestObjects(pt, netLineSeries);
                if (obj != null) return obj;
            }

            return !segOrBarChart ? BarChartUtilities.HitTestBarSegments(pt, barsDisplayOrder) : null;
        }

        // hittest chart
        protected override bool HitTestChart(PointF pt)
        {
            // The base gets the first chance. Otherwise line and break selections are cleared, and
            // the search stops when labels or segments are already selected. Average lines, axis
            // breaks, the y axis and then the x axis are tried in that order, and the first hit
            // wins.
            if (base.HitTestChart(pt))
                return true;

            // deselect
            ClearAllSelectedGrowthLines();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();
            ClearAllSelectedAxisBreaks();

            // attempted a label selection
            if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
                return false;

            // only hittest the axes if there are no other segments that are selected
            if (selectedSegments.Count != 0)
                return false;

            // Both axes are deselected before testing, so a miss leaves neither axis selected.
            yAxis.Selected = false;
            xAxis.Selected = false;

            // hittest average lines
            if (yAxis.HitTestAverageLines(pt))
            {
                return true;
            }

            //hit test for axis breaks
            if (yAxis.AxisBreaks.HitTestAndSelect(pt) != null)
            {
                return true;
            }

            // must also hittest the axis type
            yAxis.Selected = WizDrawingUtilities.HitTest(yAxis, pt);
            if (yAxis.Selected)
            {
                // The hit axis prepares its own context menu before the hit is reported.
                yAxis.SetContextMenu();
                return true;
            }

            // hittest floaters
            xAxis.Selected = WizDrawingUtilities.HitTest(xAxis, pt);
            if (xAxis.Selected)
            {
                xAxis.SetContextMenu();
                return true;
            }

            return false;
        }

        public bool SupportAutomaticAnnotation()
        {
            // This chart type reports no support for automatic annotation.
            return false;
        }

        // draws the chart object that are selected
        protected override void DrawSelectedChartObjects(Graphics g)
        {
            // Each displayed bar draws its own selected segments. Any exception goes to
            // DrawingError, so a drawing failure does not escape the paint call.
            try
            {
                // draw the selected segments of each bar
                foreach (IStackedBar bar in barsDisplayOrder)
                {
                    bar.DrawSelectedSegments(g);
                }
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        // draws charts obejcts that always needs to be drawn unless
        // they are visible.
        protected override void DrawChartObjects(Graphics g)
        {
            // The order matters. Grid lines go first so the bars cover them. Border lines follow
            // all bars so each border overlays the fills and the borders of earlier segments. Axis
            // breaks are then drawn over the segments, and growth, comparison and net lines go on
            // top.
            try
            {
                yAxis.DrawGridLines(g);

                // draw the bars and segments
                foreach (ClusterBar bar in barsDisplayOrder)
                {
                    bar.Draw(g);
                }

                // draw the borders last as to overlay one another
                foreach (BorderLine borderLine in barsDrawOrder)
                {
                    borderLine.Draw(g, false);
                }

                yAxis.DrawBreaksOnSegments(g);

                // draw the growth lines
                for (int i = 0; i < growthLines.Count; i++)
                {
                    ((WizardGrowthLine)growthLines[i]).Draw(g);
                }
                foreach (BarComparisonLine comparisonLine in BarComparisonLines)
                {
                    comparisonLine.Draw(g);
                }

                foreach (SegmentComparisonLine segmentComparisonLine in segmentComparisonLines)
                {
                    segmentComparisonLine.Draw(g);
                }

                DrawNetLineSeries(g);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
            // Called outside the try block, so the axes are still drawn when an earlier step
            // throws; DrawAxes has its own error handler.
            DrawAxes(g);
        }

        protected virtual void DrawAxes(Graphics g)
        {
            try
            {
                xAxis.Draw(g);
                // The y axis receives the negated inPreview flag, so it draws differently in
                // preview.
                yAxis.Draw(g, !inPreview);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        /// <summary>
        /// Each axis draws only the label kinds selected by labelsToDraw; a failure is reported
        /// through DrawingError.
        /// </summary>
        protected virtual void DrawAxesLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            try
            {
                //draw axes
                xAxis.DrawLabels(g, labelsToDraw);
                yAxis.DrawLabels(g, labelsToDraw);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        // draw labels in charts that always
        // need to be drawn unless they are visible
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // Axis labels are drawn before and outside the try block, so an error in the bar or
            // line labels cannot suppress them.
            DrawAxesLabels(g, labelsToDraw);
            try
            {
                // draw the bars and segments as before
                foreach (ClusterBar bar in barsDisplayOrder)
                {
                    bar.DrawLabels(g, labelsToDraw);
                    // Total labels are drawn only while bar totals are included; segment labels
                    // are drawn either way.
                    if (includeBarTotals) bar.DrawTotalLabels(g, labelsToDraw);
                }
                for (int i = 0; i < growthLines.Count; i++)
                    ((WizardGrowthLine)growthLines[i]).DrawLabel(g, labelsToDraw);
                foreach (BarComparisonLine comparisonLine in BarComparisonLines)
                    comparisonLine.DrawLabel(g, labelsToDraw);
                foreach (SegmentComparisonLine comparisonLine in SegmentComparisonLines)
                    comparisonLine.DrawLabel(g, labelsToDraw);

                DrawNetLineLabels(g, labelsToDraw);

            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }


            // The data table has its own error handler, so it still draws when one of the label
            // steps above throws.
            try
            {
                DrawDataTable(g, labelsToDraw);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }


        //--------------------
        // Properties
        //--------------------

        // do the bars have value labels
        public bool ShowValueLabels
        {
            get
            {
                return showLabelValues;
            }
            set
            {
                showLabelValues = value;
            }
        }

        // number formatting to represent labels
        public NumberFormat SegmentNumberFormat
        {
            get
            {
                // The formatted value labels use this format. Its calculated decimal places are
                // also copied to NetLineFormat when the net line does not show percentages.
                return segmentNumberFormat;
            }
            set
            {
                segmentNumberFormat = value;
            }
        }


        //number formatting to represent segment percents
        public NumberFormat SegmentPercentFormat
        {
            get
            {
                // Its decimal places are recalculated on every CalculateChartPicture from the
                // YAxis percent data.
                return segmentPercentFormat;
            }
            set
            {
                segmentPercentFormat = value;
            }
        }

        // do the bars show value Part labels
        public bool ShowValuePartLabels
        {
            get
            {
                return showLabelValuePart;
            }
            set
            {
                showLabelValuePart = value;
            }
        }

        // do the bars show percent Part labels
        public bool ShowPercentPartLabels
        {
            get
            {
                return showLabelPercentPart;
            }
            set
            {
                showLabelPercentPart = value;
            }
        }

        // Total Number Format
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
        /// The secondary axis totals format is not serialized and comes back empty after
        /// deserialization.
        /// </summary>
        private NumberFormat barTotalsY2NumberFormat;

        // Total Number Format
        public NumberFormat BarTotalsY2NumberFormat
        {
            get
            {
                return barTotalsY2NumberFormat;
            }
            set
            {
                barTotalsY2NumberFormat = value;
            }
        }

        // include bar totals
        public bool IncludeBarTotals
        {
            get
            {
                return includeBarTotals;
            }
            set
            {
                // The setter pushes the visibility to each bar in barsDisplayOrder; bars outside
                // that list are not updated. Assigning the current value re-applies it, which
                // PostConversion relies on.
                includeBarTotals = value;
                for (int i = 0; i < barsDisplayOrder.Count; i++)
                {
                    ((IStackedBar)barsDisplayOrder[i]).HideShowBarTotalLabels(includeBarTotals);
                }
            }
        }

        // get the cluster bars
        public SortedList ClusterBars
        {
            get
            {
                // Returns the chart's own bars list, the same instance the chart uses, not a new
                // list.
                return bars;
            }
        }

        // get/set yAxis
        public LinearAxis YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                // Series keep their old axis until UpdateSeriesAxis runs at the start of
                // CalculateChartPicture.
                yAxis = value;
            }
        }

        // set the default series label display
        protected override void SetDefaultLabelDisplay()
        {
            // Applies the class default, ShowFirstBarOnly.
            seriesLabelDisplay = DefaultLabelDisplayFormat;
        }

        // updates series with the correct yAxis
        protected virtual void UpdateSeriesAxis()
        {
            // Every series must implement ISeriesAxis, because the foreach casts each value and
            // throws InvalidCastException otherwise.
            foreach (ISeriesAxis ser in series.Values)
            {
                ser.Axis = yAxis;
            }
        }

        // get/set xAxis
        public CategoricalAxis XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                // Gap type and gap percent are stored on the axis, so assigning a new axis also
                // replaces the BarGapType and BarGapValue settings.
                xAxis = value;
            }
        }
        //----------------------------
        // Calculate chart picture
        //----------------------------

        // return the location of the tickmarkLabel that will be drawn
        // for bar charts the last bar of the chart is drawn in the middle.
        // stacked bar charts have the labels drawn at the yaxis
        private PointF GetTickMarkLabelLocation(TickMark tickMark, SizeF tickMarkLabelSize)
        {
            SizeF size = Size;
            float x = LeftOuterMarginChartValue;
            // The label is centered vertically on the tick and placed at the left outer margin.
            // For example, a tick at Y 100 with a label 20 high gives y 90.
            float y = tickMark.Location.Y - tickMarkLabelSize.Height / 2;
            return new PointF(x, y);
        }

        // calculates segment width, gap etc.
        public override void CalculateChartPicture()
        {
            // Series are rebound first so that the totals and axis scaling below read the right
            // axis. Formats and decimals are settled before the axes are calculated.
            UpdateSeriesAxis();

            CalculateBarTotal(AxisType.YAxis, barTotalsNumberFormat, segmentNumberFormat);
            CalculateBarTotal(AxisType.Y2Axis, BarTotalsY2NumberFormat, SegmentY2NumberFormat);

            segmentPercentFormat.CalculateNumberOfDecimalPlaces(GetPercentValueData(AxisType.YAxis));
            SegmentY2PercentFormat.CalculateNumberOfDecimalPlaces(GetPercentValueData(AxisType.Y2Axis));

            LineSeriesNumberFormat.CalculateNumberOfDecimalPlaces(GetPlotValueDataLines(AxisType.YAxis));
            LineSeriesY2NumberFormat.CalculateNumberOfDecimalPlaces(GetPlotValueDataLines(AxisType.Y2Axis));

            // A net line takes its decimal places from the percent format when it shows
            // percentages and from the value format otherwise, separately for each axis.
            NetLineFormat.CalculatedDecimalPlaces = (NetLineFormat.ShowAsPercentage ? segmentPercentFormat : segmentNumberFormat).CalculatedDecimalPlaces;
            NetLineY2Format.CalculatedDecimalPlaces = (NetLineY2Format.ShowAsPercentage ? SegmentY2PercentFormat : SegmentY2NumberFormat).CalculatedDecimalPlaces;

            // The axes must be calculated before average lines and bar layout, because bars take
            // their sizes and positions from the axis lengths and points.
            CalculateAxes();

            UpdateAverageLines();

            // Bar layout precedes CalculateDrawOrder, which builds border lines from the segment
            // rectangles set here. The line updates run last because they attach to those
            // segments.
            CalculateBarLocationAndSize();

            GetGapsLocation();

            CalculateChartLegend();
            CalculateDrawOrder();

            UpdateGrowthLines(false, false);
            UpdateBarComparisonLines(false, false);
            UpdateSegmentComparisonLines(false, false);
            CalculateNetLines();
        }

        // calculates the Yaxis and calculates the xAxis to match the yAxis
        public virtual void CalculateAxes()
        {
            // The scale values are cloned before the calculation and cleaned afterwards. The x
            // axis is laid out from the y axis zero point and the displayed bar count, and the
            // axis break width follows the resulting x axis length.
            YAxis.CloneScaleValues();

            CalculateYAxis(yAxis);
            xAxis.CalculateAxis(ChartPlotAreaRect, yAxis.ZeroZeroPoint, barsDisplayOrder.Count, true, barsDisplayOrder);

            yAxis.AxisBreaks.SetResizeWidth(xAxis.Length);
            yAxis.CleanClonedScaleValues();
        }

        // calculate y axis
        protected virtual void CalculateYAxis(LinearAxis axis)
        {
            // calculate the y-axis
            axis.CalculateAxis((IBarPlotData[])barsDisplayOrder.ToArray(typeof(ClusterBar)), ChartPlotAreaRect);
        }

        // calculate the draw order of the segment borders.
        // to ensure that side segment borders draws over the bottom borders and so forth.
        public override void CalculateDrawOrder()
        {
            // The list is reused when present and cleared, so it reflects only the current layout.
            if (barsDrawOrder == null)
            {
                barsDrawOrder = new ArrayList();
            }
            else
            {
                barsDrawOrder.Clear();
            }

            foreach (IStackedBar curBar in barsDisplayOrder)
            {
                // Placeholder bars contribute no borders. Segments are walked in each bar's
                // display order, so a later segment's border lines are appended later and paint
                // over earlier ones.
                if (curBar.IsPlaceholderBar) continue;
                foreach (ISegment curSegment in (ArrayList)curBar.BarsSegmentsDisplayOrder)
                {
                    // Only bar segments inside the axis range have a rectangle to outline; line
                    // segments and out-of-range segments are skipped.
                    if (!(curSegment is IBarSegment) || ((IBarSegment)curSegment).OutOfRange)
                        continue;

                    RectangleF rect = new RectangleF(((IBarSegment)curSegment).Location, ((IBarSegment)curSegment).Size);
                    // The border comes from the segment when its border is custom, from the series
                    // when the series has a custom style, and from the segment's own style
                    // otherwise. The chosen border appends its lines for the segment rectangle to
                    // barsDrawOrder.
                    if (((IBarSegment)curSegment).Style.Border.IsCustom)
                    {
                        ((IBarSegment)curSegment).Style.Border.GetBorderLines(ref barsDrawOrder, rect);
                    }
                    else if (curSegment.Series is ICustomStyle)
                    {
                        ((ICustomStyle)curSegment.Series).Style.Border.GetBorderLines(ref barsDrawOrder, rect);
                    }
                    else
                    {
                        // no custom fill never call setbordervisiblity on the border
                        // just call get border lines
                        ((IBarSegment)curSegment).Style.Border.GetBorderLines(ref barsDrawOrder, rect);
                    }
                }
            }
        }

        // get total plot values
        public override List<double> GetBarTotalsPlotValueData(AxisType axisType)
        {
            // For each bar, the first non-null segment whose series sits on the requested axis
            // adds the bar's positive total, plus its negative total when that is non-zero; the
            // rest of the bar is then skipped. A bar with totals 30 and -10 adds both values, a
            // bar with 25 and 0 adds only 25, and a bar with no segment on the axis adds nothing.
            List<double> values = new List<double>();

            foreach (IBar bar in barsDisplayOrder)
            {
                foreach (ISegment segment in bar.SegmentList.Values)
                {
                    if (segment == null || !(segment.Series is ISeriesAxis) || ((segment.Series as ISeriesAxis).Axis.Type() != axisType))
                        continue;
                    values.Add(bar.PositiveSegmentsTotal);
                    if (bar.NegativeSegmentsTotal == 0)
                        break;
                    values.Add(bar.NegativeSegmentsTotal);
                    break;
                }
            }
            return values;
        }

        // gets the segments with the most visible segments
        protected virtual int GetMaxSegmentCount()
        {
            // Starting at 1 keeps the result at least 1, so SegmentHeightOrWidth never divides by
            // zero, even when every bar is empty.
            int segmentsCount = 1;

            foreach (IStackedBar bar in barsDisplayOrder)
            {
                if (bar.BarsSegmentsDisplayOrder.Count > segmentsCount)
                {
                    segmentsCount = bar.BarsSegmentsDisplayOrder.Count;
                }
            }
            return segmentsCount;
        }

        // calculate width or height(horizontal) of a segment
        protected float SegmentHeightOrWidth()
        {
            if (barsDisplayOrder.Count > 0)
            {
                // Each segment gets the same share: the space the x axis allots per bar, divided
                // by the largest segment count of any bar. With 120 units and at most 4 segments,
                // each segment is 30 wide, and bars with fewer segments come out narrower. The
                // result is 0 when there are no bars.
                double denominator = xAxis.BarSpaceAllocation(barsDisplayOrder.Count);
                return (float)denominator / GetMaxSegmentCount();
            }
            else
            {
                return 0;
            }
        }

        // Bar Location and Bar Sizes
        protected virtual void CalculateBarLocationAndSize()
        {
            // The orientation chosen here must match the one SetBarDimension pushed to the bars
            // and segments.
            if (chartIsHorizontal)
            {
                CalculateBarLocationAndSizeHorizontal();
            }
            else
            {
                CalculateBarLocationAndSizeVertical();
            }
        }

        // Bar Location and Bar Sizes
        protected virtual void CalculateBarLocationAndSizeVertical()
        {
            // No layout happens without bars, which also avoids placing anything when
            // SegmentHeightOrWidth returns 0.
            if (barsDisplayOrder.Count <= 0) return;

            // A bar's width is its segment count times the common segment width, and its height is
            // the full y axis length; for example, 3 segments at 30 give a bar 90 wide. The x axis
            // places the bar's left edge from its index and width. Each segment's width is then
            // forced to the common value while its height is kept, before the bar positions its
            // segments.
            float segmentWidth = SegmentHeightOrWidth();
            for (int j = 0; j < barsDisplayOrder.Count; j++)
            {
                ClusterBar bar = (ClusterBar)barsDisplayOrder[j];

                // use our own location instead of using the bar attached at yAxis
                bar.Size = new SizeF(((ArrayList)bar.BarsSegmentsDisplayOrder).Count * segmentWidth, YAxis.Length);
                bar.Location = new PointF(xAxis.GetBarLeftLocation(j, bar.Size.Width), yAxis.StartPoint.Y);
                bar.BarTickMarkLocation = xAxis.GetBarLocation(j);

                // let's set the bar's segments width to be equal
                for (int k = 0; k < bar.BarsSegmentsDisplayOrder.Count; k++)
                {
                    ((IBarSegment)bar.BarsSegmentsDisplayOrder[k]).Size = new SizeF(segmentWidth, ((IBarSegment)bar.BarsSegmentsDisplayOrder[k]).Size.Height);
                }

                bar.CalculateVerticalSegmentDisplay();
            }
        }

        protected void CalculateBarLocationAndSizeHorizontal()
        {
            if (barsDisplayOrder.Count <= 0) return;

            // The horizontal layout counts only visible segments. A bar starts at the y axis zero
            // point and gets its top from the x axis. Segments that are not ClusterBarSegment keep
            // their size.
            float segmentHeight = SegmentHeightOrWidth();

            for (int j = 0; j < barsDisplayOrder.Count; j++)
            {
                ClusterBar bar = (ClusterBar)barsDisplayOrder[j];
                bar.Size = new SizeF(yAxis.Length, bar.VisibleBarSegmentsCount * segmentHeight);
                float barTop = xAxis.GetBarTopLocation(j, bar.Size.Height);
                bar.Location = new PointF(yAxis.ZeroZeroPoint.X, barTop);
                bar.BarTickMarkLocation = xAxis.GetBarLocation(j);

                for (int segIndex = 0; segIndex < bar.VisibleBarSegments.Count; segIndex++)
                {
                    ClusterBarSegment seg = bar.VisibleBarSegments[segIndex] as ClusterBarSegment;
                    if (seg != null)
                    {
                        seg.Size = new SizeF(seg.Size.Width, segmentHeight);
                    }
                }
                bar.CalculateHorizontalSegmentDisplay();
            }
        }
        //---------------------------------------------
        //PlaceHolderBars


        // Sets chart gap properties
        public BarWidthTypeEnum BarGapType
        {
            get
            {
                // The gap settings live on the x axis and take effect at its next calculation.
                return xAxis.BarGapType;
            }
            set
            {
                xAxis.BarGapType = value;
            }
        }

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

        //sets the place holder property
        public void SetPlaceHolderBar(int columnIndex, bool isPlaceHolder)
        {
            // The lookup is by column key; when no bar is stored under it, the result is null and
            // the call does nothing.
            IStackedBar bar = (IStackedBar)bars[columnIndex];

            if (bar != null)
            {
                bar.IsPlaceholderBar = isPlaceHolder;
            }
        }

        // custom series pattern
        public void SetCustomSeriesPattern(int rowIndex, int patternIndex)
        {
            // The index is the pattern's position in the UI display order, as in the segment
            // variant below.
            CustomSeriesPattern(rowIndex, patternIndex);
        }



        // set the segment pattern
        public void SetCustomSegmentPattern(int rowIndex, int columnIndex, int patternIndex)
        {
            ISegment segment = null;

            // An index of zero or below leaves the segment unchanged. A missing segment, or one
            // without a custom style, also changes nothing, because null fails the ICustomStyle
            // test.
            if (patternIndex <= 0) return;

            segment = (ISegment)segments[Segment.CreateSegmentKey(rowIndex, columnIndex)];
            if (!(segment is ICustomStyle)) return;
            PatternStyle pattern = PatternStyle.WizardPatterns.GetByDisplayOrderUI(patternIndex);
            ((ICustomStyle)segment).SetPattern(pattern, true);

        }

        // set the segment color
        public void SetCustomSegmentColor(int rowIndex, int columnIndex, int colorIndex)
        {
            ISegment sgmt = null;

            // Same rules as the pattern setter: a colorIndex of zero or below, or a segment
            // without a custom style, leaves the segment unchanged, and the index is read in UI
            // display order.
            if (colorIndex <= 0) return;
            sgmt = (ISegment)segments[Segment.CreateSegmentKey(rowIndex, columnIndex)];
            if (!(sgmt is ICustomStyle)) return;
            WizColor c = (WizColor)WizColor.WizardColors.GetByDisplayOrderUI(colorIndex);
            ((ICustomStyle)sgmt).SetColor(c, true);

        }

        public void ApplyStyleToSegments(ArrayList segments, AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            // Styles an explicit list of segments; the overload below styles the current selection
            // instead.
            ApplySegmentsStyle(segments, style, styleOptions);
        }

        public void ApplyStyleToSelectedSegments(AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            ApplySegmentsStyle(style, styleOptions);
        }

        // sets the custom border of the series
        public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex)
        {
            ISeries series = null;
            series = (ISeries)this.series[rowIndex];
            // An index of zero or below leaves the series unchanged. Series without a custom style
            // are skipped, and the index picks a dash style in UI display order.
            if (borderStyleIndex <= 0) return;
            if (series is ICustomStyle)
            {
                System.Drawing.Drawing2D.DashStyle dash = LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex).DashStyle;
                ((ICustomStyle)series).SetBorder(dash, true);
            }
        }

        // change direction for growths
        public override void ChangeLineDirection()
        {
            // Start and end are swapped. The old start bar index and the start segment's position
            // among the visible segments are saved before being overwritten. The old end segment
            // then becomes the start, and the end segment is taken at the saved position in the
            // new end bar. AllowBackward becomes true when the new start bar's display order is
            // above the end bar's, for example a start at order 3 and an end at order 1.
            if (SelectedGrowthLine != null)
            {
                int a = barsDisplayOrder.IndexOf(selectedGrowthLine.StartBar);
                int b = ((ClusterBar)selectedGrowthLine.StartBar).VisibleBarSegments.IndexOf(selectedGrowthLine.StartSegment);

                // swap start
                selectedGrowthLine.StartBar = (Bar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedGrowthLine.EndBar)];
                selectedGrowthLine.StartSegment = (ClusterBarSegment)((ClusterBar)selectedGrowthLine.EndBar).VisibleBarSegments[((ClusterBar)selectedGrowthLine.EndBar).VisibleBarSegments.IndexOf(selectedGrowthLine.EndSegment)];

                // swap end
                selectedGrowthLine.EndBar = (Bar)barsDisplayOrder[a];
                selectedGrowthLine.EndSegment = (ClusterBarSegment)((ClusterBar)selectedGrowthLine.EndBar).VisibleBarSegments[b];
                selectedGrowthLine.AllowBackward = selectedGrowthLine.StartBar.DisplayOrder > (selectedGrowthLine.EndBar).DisplayOrder;
            }
            else
            {
                Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Growth_Line);
            }

            // The growth line UI state is rechecked whether or not a line was swapped.
            CheckGrowthLinesUI();
        }

        // change direction for comparisons
        public override void ChangeBarComparisonLineDirection()
        {
            // Mirrors ChangeLineDirection for the selected bar comparison line: the same saved
            // index and position, the same swap and the same AllowBackward rule.
            if (selectedBarComparisonLine != null)
            {
                int a = barsDisplayOrder.IndexOf(selectedBarComparisonLine.StartBar);
                int b = ((ClusterBar)selectedBarComparisonLine.StartBar).VisibleBarSegments.IndexOf(selectedBarComparisonLine.StartSegment);

                // swap start
                selectedBarComparisonLine.StartBar = (Bar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedBarComparisonLine.EndBar)];
                selectedBarComparisonLine.StartSegment = (ClusterBarSegment)((ClusterBar)selectedBarComparisonLine.EndBar).VisibleBarSegments[((ClusterBar)selectedBarComparisonLine.EndBar).VisibleBarSegments.IndexOf(selectedBarComparisonLine.EndSegment)];

                // swap end
                selectedBarComparisonLine.EndBar = (Bar)barsDisplayOrder[a];
                selectedBarComparisonLine.EndSegment = (ClusterBarSegment)((ClusterBar)selectedBarComparisonLine.EndBar).VisibleBarSegments[b];
                selectedBarComparisonLine.AllowBackward = selectedBarComparisonLine.StartBar.DisplayOrder > selectedBarComparisonLine.EndBar.DisplayOrder;
            }
            else
            {
                Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Bar_Comparison);
            }


            // The bar comparison UI state is rechecked whether or not a line was swapped.
            CheckBarComparisonLinesUI();
        }


        // update the seriesDisplayOrder list; will make sure
        //that all chart are display in correct order
        // Get NetLine and Other Series to Display
        public override void GetSeriesForDisplay()
        {
            base.GetSeriesForDisplay();

            // Both display lists are rebuilt from scratch each call. Every series is refreshed,
            // but only series with drawable data are displayed, and net lines are collected only
            // from those.
            seriesDisplayOrder = new ArrayList();

            // get items
            netLineSeries = new ArrayList();
            other = null;
            foreach (ISeries ser in series.Values)
            {
                // refresh data
                ser.RefreshSeriesData();

                // add item to display if it has drawable data
                if (ser.HasDrawableData())
                {
                    seriesDisplayOrder.Add(ser);

                    if (ser is NetLineSeries)
                    {
                        netLineSeries.Add(ser);
                    }
                }

                // The other series is found whether or not it has drawable data; if several exist,
                // the last one wins. UpdateOtherSeries receives null when there is none.
                if (ser is OtherSeries)
                {
                    other = (OtherSeries)ser;
                }
            }

            UpdateOtherSeries(other);

            // Displayed series are ordered by descending row. The horizontal data table is shown
            // only when a data row exists.
            seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));

            chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists(this);
        }

        protected override IComparer GetBarComparer(SortTypeEnum sortOrder)
        {
            // Bars are ordered by their totals in the requested direction; the false flag is
            // passed to BarTotalComparer unchanged.
            return new BarTotalComparer(sortOrder, false);
        }
    }
}
