/*
 * Manages the labels of a chart that combines bars with line or area series: it fills the label
 * manager's three list views, collects every chart label, positions labels and runs a font-size
 * fit test. All members work on the inherited `chart` and `labelManagerCtrl`; the code assumes
 * `chart` can be cast to `BarChartPolicy`, `ISeriesChart` and `ICategoricalXAxis`, and it picks
 * the line-only or area-only steps by testing which interfaces the chart implements.
 * CalculateLabels positions labels first: series, comparison and growth lines, legend, bars, then
 * axes. PerformFitTest then adds up, across helper methods, how many labels fit and how many there
 * are.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Wizard2004
{
    /// <summary>
    /// Annotation is refused for this chart type, so the manager only lists, positions and
    /// fit-tests labels.
    /// </summary>
    public class SeriesChartLabelManager : LabelManager
    {
        /// <summary>
        /// These three static strings are read from resources once, when the type is first used,
        /// and become the three button lists passed to SetupControlButtons in
        /// RefreshLabelManagerUI.
        /// </summary>
        private static string seriesList = Wizard2004.Resources.Series;
        private static string barList = Wizard2004.Resources.Bar;
        private static string miscList = Wizard2004.Resources.Misc;

        #region Constructors

        /// <summary>
        /// The only state passed on is the chart policy handed to the base constructor; Clone
        /// relies on it being exposed as `chart`.
        /// </summary>
        public SeriesChartLabelManager(IChartPolicy chartPolicy)
            : base(chartPolicy)
        {
        }

        #endregion

        #region Overriden LabelManager methods

        /// <summary> 
        /// Creates a copy of this label manager for the same chart.
        /// </summary>
        public override object Clone()
        {
            // Only the chart reference goes to the new instance, so the copy works on the same
            // chart object as this manager.
            return new SeriesChartLabelManager(this.chart);
        }

        /// <summary>
        /// Annotation is not valid for this chart type
        /// </summary>
        public override void Annotate()
        {
            // Shows an error message instead of annotating; no label is changed.
            Shell.SysMessage.DisplayErrorMessage(Wizard2004.Resources.Annotate_is_not_valid_for_this);
        }

        /// <summary>
        /// Annotating all unplaced labels is not valid for this chart type
        /// </summary>
        public override void AnnotateAllUnplaced()
        {
            // Shows an error message, as Annotate does, and leaves all unplaced labels as they
            // are.
            Shell.SysMessage.DisplayErrorMessage(Wizard2004.Resources.Annotate_all_Unplaces_is_not_v);
        }

        /// <summary>
        /// Sets up three list views: label text with status, bar with status, and type, label and
        /// status for the other labels. In the first two views the width values add up to 1.0; in
        /// the three-column view they add up to 0.99.
        /// </summary>
        protected override void InitializeListViews()
        {
            ArrayList columns;

            //Label1 Status
            columns = new ArrayList();
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Label1, 0.50, ColumnDataType.String, LabelViewColumnType.LabelText));
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Status, 0.50, ColumnDataType.String, LabelViewColumnType.Status));
            LabelManagerCtrlListViewDetails lvdetails = new LabelManagerCtrlListViewDetails(null, columns);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView1, lvdetails);

            //Bar Status
            columns = new ArrayList();
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Bar, 0.50, ColumnDataType.String, LabelViewColumnType.Other));
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Status, 0.50, ColumnDataType.String, LabelViewColumnType.Status));
            lvdetails = new LabelManagerCtrlListViewDetails(null, columns);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView2, lvdetails);

            columns = new ArrayList();
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Type, 0.33, ColumnDataType.String, LabelViewColumnType.Other));
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText));
            columns.Add(new LabelManagerCtrlItem(Wizard2004.Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status));
            lvdetails = new LabelManagerCtrlListViewDetails(null, columns);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView3, lvdetails);

            labelManagerCtrl.SetMiscIcon(ChartTypeEnum.Series);
        }

        /// <summary>
        /// Uses the same `CategoricalSeries` integer key that RefreshLabelManagerUI passes to
        /// SetupControlButtons. If the control has not been created, nothing is saved.
        /// </summary>
        public override void saveButtonsLayout()
        {
            if (labelManagerCtrl == null)
                return;
            labelManagerCtrl.SaveControlButtonLayout((int)ChartTypeEnum.CategoricalSeries);
        }

        protected override void RefreshLabelManagerUI()
        {
            if (labelManagerCtrl == null)
                return;
            // Any exception from button setup or from the base refresh is swallowed. If
            // SetupControlButtons throws, the base refresh is skipped and the UI keeps its
            // previous state.
            try
            {
                labelManagerCtrl.SetupControlButtons(seriesList, barList, miscList, null, (int)ChartTypeEnum.CategoricalSeries);

                base.RefreshLabelManagerUI();
            }
            catch
            {
            }
        }
        /// <summary>
        /// update LabelManager ListView Labels and Status
        /// </summary>
        protected override void UpdateLabelManagerListView()
        {
            // don't do work if LabelManager is not visible
            if (labelManagerCtrl == null)
                return;

            //Label1 Status
            {
                // Assumes the chart implements ISeriesChart; the `as` cast gives null otherwise,
                // and the loop then throws. Series labels go first in ListView1, and the line
                // chart's value labels follow them.
                foreach (ISeriesLabel sl in (chart as ISeriesChart).SeriesToDisplay)
                    AddNewLabelLVItem(LabelManagerListViewsEnum.ListView1, sl.Label);

                // Value labels are listed only when ShowValueLabels is set, and only for each
                // series' VisibleSegments, matching what GetAllLabels collects.
                if (chart is ILineChart)
                {
                    ILineChart bc = chart as ILineChart;
                    if (bc.ShowValueLabels)
                    {
                        foreach (LineSeries ls in bc.LineSeries)
                        {
                            foreach (DataPointSegment dps in ls.VisibleSegments)
                                AddNewLabelLVItem(LabelManagerListViewsEnum.ListView1, dps.Label);
                        }
                    }
                }
            }

            //Bar Status
            {
                // Bar labels are added in BarsDisplayOrder, which is also the order
                // CalculateBarLabels uses to match bars with tick marks.
                foreach (IBarLabel bl in ((BarChartPolicy)chart).BarsDisplayOrder)
                {
                    AddNewLabelLVItem(LabelManagerListViewsEnum.ListView2, bl.Label);
                }
            }

            // ListView3 is filled by these calls in this order: growth lines, bar comparison
            // lines, segment comparison lines, then every other label.
            UpdateListViewLabelsGrowthLines(LabelManagerListViewsEnum.ListView3);
            UpdateListViewLabelsBarComparisonLines(LabelManagerListViewsEnum.ListView3);
            UpdateListViewLabelsSegmentComparisonLines(LabelManagerListViewsEnum.ListView3);

            UpdateListViewLabelsOthers(LabelManagerListViewsEnum.ListView3);
        }

        /// <summary>
        /// Set label text color for annotated labels
        /// </summary>
        public override void UpdateAnnontatedLabelsColor()
        {
        }

        ///<summary>
        ///return an array list containing all labels for this chart
        ///</summary>
        protected override ArrayList GetAllLabels()
        {
            // Each source is added only if the chart implements its interface. The X axis is also
            // skipped when it is null, while bar labels are always added.
            ArrayList labels = new ArrayList();

            if (chart is ILinearYAxis)
                labels.AddRange(((ILinearYAxis)chart).YAxis.GetAllLabels());

            if (chart is ILinearY2Axis)
                labels.AddRange(((ILinearY2Axis)chart).Y2Axis.GetAllLabels());

            if (chart is ICategoricalXAxis && ((ICategoricalXAxis)chart).XAxis != null)
                labels.AddRange(((ICategoricalXAxis)chart).XAxis.GetAllLabels());

            if (chart is ILegend)
                labels.AddRange(((ILegend)chart).Legend.GetAllLabels(false));

            foreach (IBarLabel bar in ((BarChartPolicy)chart).BarsDisplayOrder)
                labels.Add(bar.Label);

            ILineChart ilc = chart as ILineChart;

            // Value labels are collected under the same rule as in the list view: ShowValueLabels
            // must be on, and only visible segments count.
            if (ilc != null && ilc.ShowValueLabels)
            {
                foreach (LineSeries ls in ilc.LineSeries)
                    foreach (DataPointSegment dps in ls.VisibleSegments)
                        labels.Add(dps.Label);
            }

            // Series labels come from SeriesDisplayOrder here, while UpdateLabelManagerListView
            // lists SeriesToDisplay.
            if (chart is ILineChart || chart is IAreaSeries)
            {
                foreach (ISeriesLabel label in ((BarChartPolicy)chart).SeriesDisplayOrder)
                    labels.Add(label.Label);
            }

            if (chart is IGrowthLines)
            {
                foreach (WizardGrowthLine wgl in ((IGrowthLines)chart).GrowthLines)
                    labels.Add(wgl.Label);
            }

            if (chart is IBarComparisonLines)
            {
                foreach (BarComparisonLine bcl in ((IBarComparisonLines)chart).BarComparisonLines)
                    labels.Add(bcl.Label);
            }

            if (chart is ISegmentComparisonLines)
            {
                foreach (SegmentComparisonLine scl in ((ISegmentComparisonLines)chart).SegmentComparisonLines)
                    labels.Add(scl.Label);
            }

            // Data-table labels are appended last, after all chart-specific labels.
            labels.AddRange(GetAllDataTableLabels());

            return labels;
        }

        /// <summary>
        /// Set label text color for regular labels
        /// </summary>
        public override void UpdateLabelTextColor()
        {
            // Only area-series charts are recolored; for other chart types this method does
            // nothing. Manual labels are skipped so they keep their colour. The enumerator is
            // walked by hand and disposed in the finally block, just as a foreach loop would do.
            IEnumerator ie;

            if (chart is IAreaSeries)
            {
                ie = ((IAreaSeries)chart).AreaSeries.GetEnumerator();

                try
                {
                    while (ie.MoveNext())
                    {
                        AreaSeries asEntry = (AreaSeries)ie.Current;

                        if (asEntry.Label.IsManualLabel)
                            continue;

                        asEntry.SetLabelTextColor();
                    }
                }
                finally
                {
                    IDisposable disposable = ie as IDisposable;

                    if (disposable != null)
                        disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Puts each bar's label in the x-axis tick-mark slot with the same index. The tick label
        /// size is computed once and used for every bar. Any exception ends the loop quietly, so
        /// later bars keep their old positions while CalculateLabels goes on.
        /// </summary>
        private void CalculateBarLabels()
        {
            Axis xAxis = ((ICategoricalXAxis)chart).XAxis;
            int barCount;

            if (xAxis == null)
                return;

            try
            {
                SizeF tickmarkLabelSize = xAxis.GetTickMarkLabelSize(chart);

                // The count is read once. Bar i goes to tick slot i, so this relies on
                // BarsDisplayOrder following the axis order.
                barCount = ((BarChartPolicy)chart).BarsDisplayOrder.Count;

                for (int iPoint = 0; iPoint < barCount; iPoint++)
                {
                    IBarLabel bar = (IBarLabel)((BarChartPolicy)chart).BarsDisplayOrder[iPoint];

                    //--------------------------------------------------------
                    // Set the locations of the axis labels. 
                    //--------------------------------------------------------
                    PointF tickmarkStart = xAxis.GetTickMarkLabelLocation(
                        iPoint, tickmarkLabelSize, (IChartLayout)chart);

                    //---------------------------------------------------
                    // Set the color of the label text.
                    //---------------------------------------------------
                    bar.SetLabelTextColor();

                    //-----------------------------------------------------
                    // check if any existing tickmarklabel message needs overriding
                    //-----------------------------------------------------
                    bar.SetLabelText();

                    // With start (10, 200) and size (40, 15), for example, the label is
                    // recalculated into the box spanning x 10 to 50 and y 200 to 215.
                    RectangleF rect = new RectangleF(tickmarkStart, tickmarkLabelSize);

                    bar.Label.Recalculate(rect);
                }
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Calculate all control labels
        /// </summary>
        public override void CalculateLabels()
        {
            // Labels are computed in a fixed order, with bars and axes last. base.CalculateLabels
            // runs in the finally block, so it runs even if a step throws; the exception still
            // propagates afterwards.
            try
            {
                if (chart is ILineChart)
                    CalculateSeriesLabels(chart as ILineChart);

                if (chart is IAreaSeries)
                    CalculateSeriesLabels(chart as IAreaSeries);

                if (chart is IGrowthLines)
                    CalculateGrowthLinesLabels(chart as IGrowthLines);

                if (chart is IBarComparisonLines)
                    CalculateBarComparisonLinesLabels(chart as IBarComparisonLines);

                if (chart is ISegmentComparisonLines)
                    CalculateSegmentComparisonLinesLabels(chart as ISegmentComparisonLines);

                if (chart is ILegend)
                    CalculateLegendLabels(chart as ILegend);

                // Bar labels are computed for every chart, whichever interfaces it implements.
                CalculateBarLabels();

                CalculateAxesLabels(chart);
            }
            finally
            {
                base.CalculateLabels();
            }
        }

        /// <summary> 
        /// Tests how many of the chart labels fit within the allowed font sizes.
        /// </summary>
        /// <param name="fontPointMax">maximum allowed font size</param>
        /// <param name="fontPointMin">minimun allowed font size</param>
        /// <param name="fontPointDecrement">font size decrement</param>
        /// <param name="desiredFitTestPercentage">a value from 0.0 to 1.0</param>
        /// <returns>true if the share of labels in range reaches the desired percentage</returns>
        protected override bool PerformFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement,
                int fontPointSmartPlaceMin, double desiredFitTestPercentage)
        {
            // Every helper adds to these two counters by reference. A chart that implements both
            // ILineChart and IAreaSeries runs both blocks, so its bars, axes and data tables are
            // counted once in each block.
            int nChartLabelsInRange = 0;
            int nChartLabels = 0;

            if (chart is ILineChart)
            {
                ILineChart bc = chart as ILineChart;

                LabelManager.PerformBarLabelsFitTest((IBarChartPolicy)chart, fontPointMax, fontPointMin,
                                    fontPointDecrement, fontPointSmartPlaceMin,
                                    ref nChartLabelsInRange, ref nChartLabels);

                PerformAxesFitTests(chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin,
                                    ref nChartLabelsInRange, ref nChartLabels);

                PerformDataTablesFitTest(fontPointMax, fontPointMin, fontPointDecrement,
                                    fontPointSmartPlaceMin, ref nChartLabelsInRange, ref nChartLabels);

                LabelManager.PerformSeriesLabelsFitTest(bc, fontPointMax, fontPointMin,
                                    fontPointDecrement, fontPointSmartPlaceMin,
                                    ref nChartLabelsInRange, ref nChartLabels);

                PerformValueLabelsFitTest(bc, fontPointMax, fontPointMin,
                                    fontPointDecrement, fontPointSmartPlaceMin,
                                    ref nChartLabelsInRange, ref nChartLabels);

                if (chart is IGrowthLines)
                    PerformGrowthLinesFitTest(chart as IGrowthLines, fontPointMax, fontPointMin,
                                                fontPointDecrement, fontPointSmartPlaceMin, 
                                                ref nChartLabelsInRange, ref nChartLabels);

                if (chart is IBarComparisonLines)
                    PerformBarComparisonLinesFitTest(chart as IBarComparisonLines, fontPointMax, fontPointMin,
                                                    fontPointDecrement, fontPointSmartPlaceMin, 
                                                    ref nChartLabelsInRange, ref nChartLabels);

                if (chart is ISegmentComparisonLines)
                    PerformSegmentComparisonLinesFitTest(chart as ISegmentComparisonLines, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref nChartLabelsInRange, ref nChartLabels);
            }

            if (chart is IAreaSeries)
            {
                FitSeriesLabels(chart as IAreaSeries, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin,
                         ref nChartLabelsInRange, ref nChartLabels);

                LabelManager.PerformBarLabelsFitTest((IBarChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref nChartLabelsInRange, ref nChartLabels);
                PerformAxesFitTests(chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref nChartLabelsInRange, ref nChartLabels);
                PerformDataTablesFitTest(fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref nChartLabelsInRange, ref nChartLabels);
            }

            // A chart that is neither line nor area always fails the test, even though nothing was
            // measured.
            if (!(chart is ILineChart) && !(chart is IAreaSeries))
                return false;

            if (nChartLabels == 0)
                return true;

            // For example, 7 labels in range out of 10 gives 0.7, which fails a desired percentage
            // of 0.75 and passes 0.7.
            return (((float)nChartLabelsInRange / (float)nChartLabels) >= desiredFitTestPercentage);
        }

        /// <summary>
        /// Each area-series label is tested on its own through FitTestLabel, which adds to the
        /// shared counters; the trailing false argument is passed unchanged.
        /// </summary>
        private static void FitSeriesLabels(IAreaSeries chart, int fontPointMax, int fontPointMin, int fontPointDecrement,
                            int fontPointSmartPlaceMin, ref int nChartLabelsInRange, ref int nChartLabels)
        {
            IEnumerator ie = chart.AreaSeries.GetEnumerator();

            try
            {
                while (ie.MoveNext())
                {
                    LabelManager.FitTestLabel(((ISeriesLabel)ie.Current).Label, fontPointMax, fontPointMin,
                                    fontPointDecrement, fontPointSmartPlaceMin,
                                    ref nChartLabelsInRange, ref nChartLabels, false);
                }
            }
            finally
            {
                IDisposable disposable = ie as IDisposable;

                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Value labels are tested only when they are shown. fontPointSmartPlaceMin is not passed
        /// on to the placement routine.
        /// </summary>
        private static void PerformValueLabelsFitTest(ILineChart chart, int fontPointMax, int fontPointMin, int fontPointDecrement,
                                      int fontPointSmartPlaceMin, ref int nChartLabelsInRange, ref int nChartLabels)
        {
            if (chart.ShowValueLabels)
                PerformValueLabelsFitTest2(chart, fontPointMax, fontPointMin,
                                fontPointDecrement, ref nChartLabelsInRange, ref nChartLabels);
        }

        /// <summary>
        /// Places value labels greedily, from left to right, on a map of the plot area. The map is
        /// first seeded with the visible, non-manual, non-empty series labels. For each value
        /// label, each allowed font size is tried in turn, and the first spot that clears the map
        /// is taken and added to the map, so later labels avoid it. Every value label adds to
        /// nChartLabels; only placed ones add to nChartLabelsInRange.
        /// </summary>
        private static void PerformValueLabelsFitTest2(ILineChart bc, int fontPointMax, int fontPointMin, int fontPointDecrement,
                                        ref int nChartLabelsInRange, ref int nChartLabels)
        {
            // collect the value labels, sorted by x location
            ArrayList vlines = GetValueLabelArrayList(bc);

            IChartLayout iLayout = bc as IChartLayout;

            // Get the plot area rect.
            RectangleAnalizer valueLabelMap = new RectangleAnalizer(iLayout.ChartPlotAreaRect);

            // mark the visible series labels so that value labels keep out of them
            IEnumerator ie = bc.LineSeries.GetEnumerator();

            try
            {
                while (ie.MoveNext())
                {
                    ISeriesLabel series = (ISeriesLabel)ie.Current;

                    if (series.Label.IsManualLabel || !series.Label.Visible)
                        continue;

                    if (!series.Label.IsLabelEmpty)
                        valueLabelMap.addRect(series.Label.LabelRect);
                }
            }
            finally
            {
                IDisposable disposable = ie as IDisposable;

                // If the enumerator implements IDisposable, dispose.
                if (disposable != null)
                    disposable.Dispose();
            }

            // now see which value labels can be placed without intersections
            ie = vlines.GetEnumerator();

            try
            {
                while (ie.MoveNext())
                {
                    DataPointSegment dPoint = (DataPointSegment)ie.Current;

                    bool placed = false;

                    nChartLabels++;

                    RectangleF rect = dPoint.Label.LabelRect;
                    RectangleF intersectionRect = new RectangleF(0, 0, 0, 0);
                    RectangleF pointRect = rect;

                    // Font sizes are tried from largest to smallest; with max 12, min 8 and
                    // decrement 2 the tries are 12, 10 and 8. A resized label keeps its own font
                    // size on every pass, so its later passes repeat the same attempt.
                    for (int fontPoint = fontPointMax; fontPoint >= fontPointMin; fontPoint -= fontPointDecrement)
                    {
                        dPoint.Label.Recalculate(dPoint.LabelHomeRect);

                        if (dPoint.Label.IsResized)
                            dPoint.Label.FitInRange(float.IsNaN(dPoint.Label.FontSize) ? 0 : System.Convert.ToInt32(dPoint.Label.FontSize));
                        else
                            dPoint.Label.FitInRange(fontPoint);

                        rect = dPoint.Label.LabelRect;

                        // The candidate box is clamped into the plot area. For example, with the
                        // plot's right edge at 400, a box at X 380 with width 30 would end at 410,
                        // so it moves to X 370. Right and bottom are checked after left and top,
                        // so a box wider than the plot ends up aligned to the right edge.
                        if (rect.X < iLayout.ChartPlotAreaRect.Left)
                            rect.X = iLayout.ChartPlotAreaRect.Left;

                        if (rect.Y < iLayout.ChartPlotAreaRect.Top)
                            rect.Y = iLayout.ChartPlotAreaRect.Top;

                        if (rect.Right > iLayout.ChartPlotAreaRect.Right)
                            rect.X = iLayout.ChartPlotAreaRect.Right - rect.Width;

                        if (rect.Bottom > iLayout.ChartPlotAreaRect.Bottom)
                            rect.Y = iLayout.ChartPlotAreaRect.Bottom - rect.Height;

                        pointRect = dPoint.Label.HomeRect;

                        // pointRect keeps HomeRect's size but is moved to the label's X, half a
                        // label height above its Y. It is used only for the overlap check after a
                        // failed placement.
                        pointRect.Location = new PointF(dPoint.Label.LabelRect.X, dPoint.Label.LabelRect.Y - (dPoint.Label.LabelRect.Height / 2));

                        if (valueLabelMap.canPlaceLineLabel(rect, out intersectionRect))
                        {
                            valueLabelMap.addRect(rect);
                            placed = true;
                            break;
                        }
                    }

                    // After the loop the label is recalculated at the last box tried: the placed
                    // one, or the attempt at the smallest size. It is then refit at its current
                    // font size, with NaN treated as 0.
                    dPoint.Label.Recalculate(rect);
                    dPoint.Label.FitInRange(float.IsNaN(dPoint.Label.FontSize) ? 0 : System.Convert.ToInt32(dPoint.Label.FontSize));

                    if (placed)
                    {
                        dPoint.Label.MakePlaced();
                        nChartLabelsInRange++;
                    }
                    else
                    {
                        // intersectionRect is the blocking area reported by the last failed
                        // canPlaceLineLabel call. If it overlaps pointRect, the label becomes a
                        // box one unit high starting at the overlap's bottom, before being marked
                        // unplaced.
                        RectangleF overlapRect = RectangleF.Intersect(intersectionRect, pointRect);

                        if (!overlapRect.IsEmpty)
                            dPoint.Label.Recalculate(new RectangleF(new PointF(dPoint.Label.LabelRect.X, overlapRect.Bottom), new SizeF(dPoint.Label.LabelRect.Width, 1)));

                        dPoint.Label.MakeUnplaced();
                    }
                }
            }
            finally
            {
                IDisposable disposable = ie as IDisposable;

                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Collects the placement segments of every line series and sorts them by x location, so
        /// placement runs from left to right. This uses GetSegmentsForLabelPlacement rather than
        /// VisibleSegments. If value labels are hidden, the list is empty.
        /// </summary>
        private static ArrayList GetValueLabelArrayList(ILineChart bc)
        {
            ArrayList vlines = new ArrayList();

            if (bc.ShowValueLabels)
            {
                IEnumerator ie = bc.LineSeries.GetEnumerator();

                try
                {
                    while (ie.MoveNext())
                    {
                        vlines.AddRange(((LineSeries)ie.Current).GetSegmentsForLabelPlacement());
                    }
                }
                finally
                {
                    IDisposable disposable = ie as IDisposable;

                    if (disposable != null)
                        disposable.Dispose();
                }
            }

            vlines.Sort(new DataPointSegment.XLocationComparer());

            return vlines;
        }
        #endregion
    }
}
