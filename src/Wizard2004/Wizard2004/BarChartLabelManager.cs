/*
 * Lays out, fit-tests, annotates and lists the labels of bar charts (stacked or clustered bars,
 * plus optional line, net line, grand total, growth line and comparison line labels).
 * CalculateLabels is the main pass: it sets segment, bar, total, line, axis, grand total and
 * legend labels, may then smart-place all unplaced labels, and the base CalculateLabels runs last.
 * The chart lives in the inherited chart field and is reached through interface casts, so each
 * step runs only for the capabilities the chart actually implements. Fit tests add to one pair of
 * placed/total counters passed by ref through all the helpers, and the ratio of the two decides
 * success. Annotation builds FreeSpace rectangles beside and above each stacked bar, trims them as
 * labels are put in, and keeps them in globalFreeSpaces.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// Beyond what the base class holds, the only instance state is globalFreeSpaces; the button
    /// captions are static and shared by every instance.
    /// </summary>
    public class BarChartLabelManager : LabelManager
    {
        /// <summary>
        /// Captions for the four control buttons, read from Resources once when the type is first
        /// used and handed to SetupControlButtons on each UI refresh.
        /// </summary>
        private static string seriesButtonText;

        private static string barButtonText;

        private static string totalsButtonText;

        private static string miscButtonText;

        /// <summary>
        /// Holds every FreeSpace computed in the latest AnnotateAnnotatedLabels pass. That pass
        /// replaces the list at its start, so older spaces are dropped, and the field is null until
        /// the first pass.
        /// </summary>
        public ArrayList globalFreeSpaces;

        static BarChartLabelManager()
        {
            seriesButtonText = Resources.Series;
            barButtonText = Resources.Bar;
            totalsButtonText = Resources.Totals;
            miscButtonText = Resources.Misc;
        }

        /// <summary>
        /// The policy goes straight to the base constructor; Clone builds a new manager the same
        /// way from this.chart.
        /// </summary>
        public BarChartLabelManager(IChartPolicy chartPolicy)
            : base(chartPolicy)
        {
        }

        /// <summary>
        /// Rows are split over four views: segment and line values in ListView1, bar labels in
        /// ListView2, totals and the grand total in ListView3, and growth, comparison and other
        /// labels sharing ListView4. The order of these calls is the order rows are filled.
        /// </summary>
        protected override void UpdateLabelManagerListView()
        {
            UpdateListViewLabelsSegments();
            UpdateListViewLabelsBars();
            UpdateListViewLabelsTotals();
            UpdateListViewLabelsGrowthLines(LabelManagerListViewsEnum.ListView4);
            UpdateListViewLabelsBarComparisonLines(LabelManagerListViewsEnum.ListView4);
            UpdateListViewLabelsSegmentComparisonLines(LabelManagerListViewsEnum.ListView4);
            UpdateListViewLabelsOthers(LabelManagerListViewsEnum.ListView4);
        }

        /// <summary>
        /// Defines the columns of the four list views. Within each view the numeric arguments add
        /// up to about one (0.32+0.33+0.15+0.2 = 1.0; three times 0.33 = 0.99). ListView1's column
        /// order (bar, label text, value, status) must match the four-string rows built in
        /// AddSegmentListViewItem and the related helpers.
        /// </summary>
        protected override void InitializeListViews()
        {
            ArrayList allHeaders = new ArrayList
            {
                new LabelManagerCtrlItem(Resources.Bar, 0.32, ColumnDataType.String, LabelViewColumnType.Other),
                new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText),
                new LabelManagerCtrlItem(Resources.Value, 0.15, ColumnDataType.Double, LabelViewColumnType.Other),
                new LabelManagerCtrlItem(Resources.Status, 0.2, ColumnDataType.String, LabelViewColumnType.Status)
            };
            LabelManagerCtrlListViewDetails labelManagerCtrlListViewDetails = new LabelManagerCtrlListViewDetails(null, allHeaders);
            LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView1, labelManagerCtrlListViewDetails);
            allHeaders = new ArrayList
            {
                new LabelManagerCtrlItem(Resources.Bar, 0.5, ColumnDataType.String, LabelViewColumnType.Other),
                new LabelManagerCtrlItem(Resources.Status, 0.5, ColumnDataType.String, LabelViewColumnType.Status)
            };
            labelManagerCtrlListViewDetails = new LabelManagerCtrlListViewDetails(null, allHeaders);
            LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView2, labelManagerCtrlListViewDetails);
            allHeaders = new ArrayList
            {
                new LabelManagerCtrlItem(Resources.Bar, 0.33, ColumnDataType.String, LabelViewColumnType.Other),
                new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText),
                new LabelManagerCtrlItem(Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status)
            };
            labelManagerCtrlListViewDetails = new LabelManagerCtrlListViewDetails(null, allHeaders);
            LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView3, labelManagerCtrlListViewDetails);
            allHeaders = new ArrayList
            {
                new LabelManagerCtrlItem(Resources.Type, 0.33, ColumnDataType.String, LabelViewColumnType.Other),
                new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText),
                new LabelManagerCtrlItem(Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status)
            };
            labelManagerCtrlListViewDetails = new LabelManagerCtrlListViewDetails(null, allHeaders);
            LabelManager.labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView4, labelManagerCtrlListViewDetails);
            LabelManager.labelManagerCtrl.SetMiscIcon(ChartTypeEnum.Bar);
        }

        /// <summary>
        /// The count 4 matches the four buttons set up in RefreshLabelManagerUI. The null check
        /// lets this run when no control has been created.
        /// </summary>
        public override void saveButtonsLayout()
        {
            if (LabelManager.labelManagerCtrl != null)
            {
                LabelManager.labelManagerCtrl.SaveControlButtonLayout(4);
            }
        }
        
        /// <summary>
        /// Buttons are set up before the base refresh runs. Any exception from either step is
        /// caught here and not passed on, so the caller goes on as if the refresh had finished.
        /// </summary>
        protected override void RefreshLabelManagerUI()
        {
            try
            {
                if (LabelManager.labelManagerCtrl != null)
                {
                    LabelManager.labelManagerCtrl.SetupControlButtons(BarChartLabelManager.seriesButtonText, BarChartLabelManager.barButtonText, BarChartLabelManager.totalsButtonText, BarChartLabelManager.miscButtonText, 4);
                    base.RefreshLabelManagerUI();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves each given segment into the chart's Other series by key and flags its label
        /// IsInOther. Labels are relocated and the chart recalculated when at least one segment
        /// moved, or when the caller passed found as true. If the chart has no Other series,
        /// nothing happens, even when found is true. The foreach casts every element to
        /// IBarSegment, so sgmts must hold only such items.
        /// </summary>
        public override void AddToOther(ArrayList sgmts, bool found)
        {
            IOtherSeries otherSeries = this.chart as IOtherSeries;
            if (otherSeries != null && otherSeries.Other != null)
            {
                foreach (IBarSegment segment in sgmts)
                {
                    otherSeries.AddSegmentToOtherSeries(otherSeries.Other, segment.Key);
                    segment.Label.IsInOther = true;
                    found = true;
                }
                if (found)
                {
                    // OnLabelsChanged relocates labels before the chart is recalculated to reflect
                    // the new Other membership.
                    this.OnLabelsChanged();
                    this.chart.RecalculateChart();
                }
            }
        }

        /// <summary>
        /// Annotates each selected label that is unplaced, smart-placed or manual. The font range
        /// runs from the chart maximum down to the larger of (maximum minus spread) and the
        /// smart-place minimum; for example max 12, spread 4 and minimum 6 give 12 down to 8. After
        /// one recalculation, stacked charts recompute elbows for each such label's annotation
        /// group. A single undo entry is added for the whole batch, and only when something was
        /// annotated.
        /// </summary>
        public override void Annotate()
        {
            bool unplacedAnnotated = false;

            ArrayList unplacedLabels = new ArrayList();

            foreach (IWizLabel label in LabelManager.selectedLabels)
            {
                if (!label.IsPlaced || label.IsSmartPlaced || label.IsManualLabel)
                {
                    unplacedAnnotated = true;
                    label.Annotate(this.chart.MaximumFontPoint, Math.Max(this.chart.MaximumFontPoint - this.chart.FitTestFontSizeSpread, this.chart.FitTestSmartPlaceMinimumFontSize));
                    unplacedLabels.Add(label);
                }
            }

            if (unplacedAnnotated)
            {
                // The chart is recalculated before the groups are built, so the grouping below
                // works from positions that include the new annotations.
                this.chart.RecalculateChart();

                IStackedBars stackedBars = this.chart as IStackedBars;
                if (stackedBars != null && unplacedLabels.Count > 0)
                {
                    foreach (IWizLabel label in unplacedLabels)
                    {
                        // The annotation groups are rebuilt from the current unplaced segment
                        // labels on each iteration. A label gets no elbows when there are no
                        // groups or when it belongs to none of them.
                        ArrayList annotationGroups = (ArrayList)this.ChartPolicy.CreateAnnotationGroups(GetUnplacedSegmentLabels(stackedBars));
                        if (annotationGroups == null)
                        {
                            continue;
                        }
                        ArrayList labelsGroup = LabelManager.GetLabelsGroup(annotationGroups, label);
                        if (labelsGroup == null)
                        {
                            continue;
                        }
                        this.ChartPolicy.CalculateElbows(labelsGroup, true, true);
                    }
                }

                // Invalidate and the undo entry run only when at least one label was annotated, so
                // a selection with nothing to annotate leaves the undo stack unchanged.
                this.ChartPolicy.Invalidate();
                Session.UndoStack.Add(this.chart, UndoOperationEnum.Annotate_Label, null);
            }
        }

        public override void OnLabelsChanged()
        {
            // Labels are relocated first; the base handling runs after, with positions and colors
            // already updated.
            RelocateLabels();

            base.OnLabelsChanged();
        }

        /// <summary>
        /// Collects, in bar display order and then segment display order, the labels of segments
        /// that are not in Other, have a label, are visible and are not yet placed. Placeholder and
        /// hidden bars are skipped. The result is an empty list, never null, when nothing
        /// qualifies.
        /// </summary>
        private static ArrayList GetUnplacedSegmentLabels(IStackedBars stackedBars)
        {
            ArrayList unplacedLabels = new ArrayList();
            foreach (IStackedBar bar in stackedBars.BarsDisplayOrder)
            {
                if (bar.IsPlaceholderBar || !bar.Visible)
                {
                    continue;
                }
                foreach (IBarSegment segment in bar.BarsSegmentsDisplayOrder)
                {
                    if (segment.IsInOther || null == segment.Label || segment.Label.IsPlaced || !segment.Label.Visible)
                    {
                        continue;
                    }
                    unplacedLabels.Add(segment.Label);
                }
            }
            return unplacedLabels;
        }

        /// <summary>
        /// Clears the selection, then annotates each unplaced visible segment label on a stacked
        /// chart, using the same font range as Annotate. A chart that is not stacked returns right
        /// after the selection is cleared. The recalculation, the refit and the single undo entry
        /// happen only when at least one label was annotated.
        /// </summary>
        public override void AnnotateAllUnplaced()
        {
            LabelManager.ClearAllSelectedLabels();

            IStackedBars stackedBars = this.chart as IStackedBars;
            if (stackedBars == null)
            {
                return;
            }

            /* Attempt to place the unplaced labels */
            bool labelPlaced = false;
            foreach (IWizLabel wizLabel in GetUnplacedSegmentLabels(stackedBars))
            {
                labelPlaced = true;
                wizLabel.Annotate(this.chart.MaximumFontPoint, Math.Max(this.chart.MaximumFontPoint - this.chart.FitTestFontSizeSpread, this.chart.FitTestSmartPlaceMinimumFontSize));
            }

            if (labelPlaced)
            {
                /* Recalculate, placing resized lables */
                this.chart.RecalculateChart();

                /* Recalcualte lables that were resized by the chart after the recalculation */
                this.RefitLabels();

                Session.UndoStack.Add(this.chart, UndoOperationEnum.Annotate_All_Unplaced, null);
            }
        }

        /// <summary>
        /// Re-runs placement of labels already flagged Annotated; the work is done in
        /// AnnotateAnnotatedLabels.
        /// </summary>
        public override void UpdateAnnontations()
        {
            this.AnnotateAnnotatedLabels();
        }

        /// <summary>
        /// Colors of net line and annotated labels are refreshed first, then each kind of optional
        /// line relocates its labels, and the base relocation runs last. A chart can implement
        /// several of these interfaces at once, so the checks are separate ifs and more than one
        /// can run.
        /// </summary>
        protected override void RelocateLabels()
        {
            // Update net line label colors
            this.UpdateNetLineLabelsColor();

            // Update annotated label colors
            this.UpdateAnnontatedLabelsColor();

            if (this.chart is ILineChart)
            {
                LabelManager.LocateLineLabels((ILineChart)this.chart);
                UpdateLineValueLabelsColor();
            }
            if (this.chart is IGrowthLines)
            {
                this.LocateGrowthLinesLabels((IGrowthLines)this.chart);
            }
            if (this.chart is IBarComparisonLines)
            {
                this.LocateBarComparisonLinesLabels((IBarComparisonLines)this.chart);
            }
            if (this.chart is ISegmentComparisonLines)
            {
                this.LocateSegmentComparisonLinesLabels((ISegmentComparisonLines)this.chart);
            }

            base.RelocateLabels();
        }

        /// <summary>
        /// SetBarSegmentLabels gives segment labels their text and segment rectangles before
        /// CreateBarSegmentLabels lays out each bar's own label, and totals follow. A chart that
        /// implements both the stacked and the cluster interface runs both blocks. An exception
        /// from any step shows the fit-test error message, and the base CalculateLabels runs in
        /// finally whether or not an exception occurred.
        /// </summary>
        public override void CalculateLabels()
        {
            try
            {
                /* Calculate lables */
                if (this.chart is IStackedBars)
                {
                    IStackedBars iStackedBars = this.chart as IStackedBars;
                    SetBarSegmentLabels();
                    CreateBarSegmentLabels();

                    /* Lable barTotals */
                    this.CreateBarTotalLabels(iStackedBars);
                }
                if (this.chart is IClusterBars)
                {
                    IClusterBars iClusterBars = this.chart as IClusterBars;
                    SetBarSegmentLabels();
                    CreateBarSegmentLabels();

                    this.CreateBarTotalLabels(iClusterBars);
                }
                ILineChart lineChart = this.chart as ILineChart;
                if (lineChart != null)
                {
                    // Line series labels, net line labels, axes, grand total, legend and growth or
                    // comparison line labels are computed after the bar labels, each only for
                    // charts that implement the matching interface.
                    LabelManager.CalculateSeriesLabels(lineChart);
                }
                if (this.chart is ISeriesAsNetLine)
                {
                    BarChartLabelManager.CalculateNetLineLabels((ISeriesAsNetLine)this.chart);
                }

                /* Axes labels */
                LabelManager.CalculateAxesLabels(this.chart);

                /* Lable GrandTotal */
                if (this.chart is IGrandTotal)
                {
                    this.CalculateGrandTotalLabel((IGrandTotal)this.chart);
                }

                /* Update ledgend colors and labels */
                if (this.chart is ILegend)
                {
                    this.CalculateLegendLabels((ILegend)this.chart);
                }

                if (this.chart is IGrowthLines)
                {
                    LabelManager.CalculateGrowthLinesLabels((IGrowthLines)this.chart);
                }
                if (this.chart is IBarComparisonLines)
                {
                    LabelManager.CalculateBarComparisonLinesLabels((IBarComparisonLines)this.chart);
                }
                if (this.chart is ISegmentComparisonLines)
                {
                    LabelManager.CalculateSegmentComparisonLinesLabels((ISegmentComparisonLines)this.chart);
                }
                
                // Attempt to annotate all the unplaced labels in the chart.
                if ((this.chart.AutoSmartPlaceAllUnplaced) && (this.chart.AutoSmartPlaceAllUnplacedReady))
                {
                    // The session's undo-in-progress flag is forced on during smart placement, so
                    // code that checks the flag treats these changes as part of an undo operation.
                    // The earlier value is put back afterwards.
                    bool UndoOperationInProgress = Session.IsUndoOperationInProgress;
                    Session.IsUndoOperationInProgress = true;
                    this.SmartPlaceAllUnplaced();
                    Session.IsUndoOperationInProgress = UndoOperationInProgress;
                }
            }
            catch (Exception e)
            {
                LabelManager.ShowFitTestErrorMessage(e, Resources.You_may_not_be_able_to_see_some_labels_in_the_chart_Please_try_deleting_certain_images_or_decrease_the_number_of_barchart_segments_of_labels);
            }
            finally
            {
                base.CalculateLabels();
            }
        }

        /// <summary>
        /// Sends the bar-total fit test to the stacked or cluster version; a chart without
        /// IBarTotals adds nothing to the counts.
        /// </summary>
        private static void PerformBarTotalsFitTest(IChartPolicy chart, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int placedLabels, ref int totalLabels)
        {
            IBarTotals barTotals = chart as IBarTotals;
            if (barTotals == null)
            {
                return;
            }
            if (chart is IStackedBars)
            {
                BarChartLabelManager.PerformStackedBarTotalsFitTest((IStackedBars)chart, barTotals, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
            }
            if (chart is IClusterBars)
            {
                BarChartLabelManager.PerformClusterBarTotalsFitTest((IClusterBars)chart, barTotals, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
            }
        }

        /// <summary>
        /// Rule set used when Settings.Current.UseOldFitTestRules is on. Every label group is
        /// fit-tested over the full font range and counted in one shared placed/total pair. Success
        /// is placed divided by total at or above the desired share; for example 9 of 12 placed is
        /// 0.75, which passes a desired 0.75 but fails 0.8. A chart with no labels passes, and any
        /// exception fails the test.
        /// </summary>
        private bool PerformOldFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, double desiredFitTestPercentage)
        {
            int placedLabels = 0;
            int totalLabels = 0;
            bool fitTestMeetsDesiredPercent = false;
            try
            {
                if (chart is IStackedBars)
                {
                    IStackedBars stackedBars = (IStackedBars)chart;
                    BarChartLabelManager.PerformBarSegmentLabelsFitTest((BarChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    LabelManager.PerformBarLabelsFitTest((IBarChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    if (chart is IBarTotals)
                    {
                        BarChartLabelManager.PerformStackedBarTotalsFitTest(stackedBars, (IBarTotals)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    }
                }
                if (chart is IClusterBars)
                {
                    IClusterBars clusterBars = (IClusterBars)chart;
                    BarChartLabelManager.PerformBarSegmentLabelsFitTest((BarChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    LabelManager.PerformBarLabelsFitTest((BarChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    if (chart is IBarTotals)
                    {
                        BarChartLabelManager.PerformClusterBarTotalsFitTest(clusterBars, (IBarTotals)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    }
                }
                // Data tables, net line, line series, axes, grand total and growth or comparison
                // lines are counted the same way as the bars, so all labels weigh equally in the
                // ratio.
                this.PerformDataTablesFitTest(fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                if (chart is ISeriesAsNetLine)
                {
                    BarChartLabelManager.PerformNetLineLabelsFitTest((ISeriesAsNetLine)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                }
                if (chart is ILineChart)
                {
                    LabelManager.PerformSeriesLabelsFitTest((ILineChart)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                }
                LabelManager.PerformAxesFitTests(chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                if (chart is IGrandTotal)
                {
                    BarChartLabelManager.PerformGrandTotalFitTest((IGrandTotal)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                }
                if (chart is IGrowthLines)
                {
                    LabelManager.PerformGrowthLinesFitTest((IGrowthLines)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                }
                if (chart is IBarComparisonLines)
                {
                    LabelManager.PerformBarComparisonLinesFitTest((IBarComparisonLines)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                }
                if (chart is ISegmentComparisonLines)
                {
                    LabelManager.PerformSegmentComparisonLinesFitTest((ISegmentComparisonLines)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                }
                // With no labels the ratio would divide by zero, so an empty chart is treated as
                // meeting the target.
                if (totalLabels == 0)
                {
                    fitTestMeetsDesiredPercent = true;
                }
                else
                {
                    float actualPercent = (float)placedLabels / (float)totalLabels;
                    fitTestMeetsDesiredPercent = actualPercent >= desiredFitTestPercentage;
                }
            }
            catch (Exception)
            {
                fitTestMeetsDesiredPercent = false;
            }
            return fitTestMeetsDesiredPercent;
        }

        /// <summary>
        /// Current rule set. Bar segment labels, plus bar totals when FitTestIncludeBarTotalLabels
        /// is set, are counted apart from all other labels. The percentage test uses only the bar
        /// counts; the result for the other labels decides only when there are no bar labels at
        /// all. A chart that is neither stacked nor clustered gets an exception that is logged and
        /// gives false.
        /// </summary>
        protected override bool PerformFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, double desiredFitTestPercentage)
        {
            int placedLabels = 0;
            int totalLabels = 0;
            int placedOtherLabels = 0;
            int totalOtherLabels = 0;
            bool fitTestMeetsDesiredPercent = false;

            if (Settings.Current.UseOldFitTestRules)
            {
                return PerformOldFitTest(fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin,
                                          desiredFitTestPercentage);
            }

            try
            {
                if ((chart is IStackedBars) || (chart is IClusterBars))
                {
                    this.PerformBarsFitTest(fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
                    // The other-label pass runs even when its result is not used, because it also
                    // leaves those labels sized at the best font point it found.
                    bool otherLabelsFit = this.PerformOtherLabelsFitTest(fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedOtherLabels, ref totalOtherLabels);
                    if (totalLabels == 0)
                    {
                        fitTestMeetsDesiredPercent = otherLabelsFit;
                    }
                    else
                    {
                        // For example 15 of 18 bar labels placed is about 0.833, which passes a
                        // desired 0.8 whatever happened to the other labels.
                        float actualPercent = (float)placedLabels / (float)totalLabels;
                        fitTestMeetsDesiredPercent = actualPercent >= desiredFitTestPercentage;
                    }
                }
                else
                {
                    throw new Exception(Resources.Labels_for_this_type_cannot_be_placed_in_Smart_Place_Mode);
                }
            }
            catch (Exception fitTestEx)
            {
                Shell.Logger.LogError(Resources.Could_not_perform_fit_test_, fitTestEx);
                fitTestMeetsDesiredPercent = false;
            }
            return fitTestMeetsDesiredPercent;
        }

        /// <summary>
        /// Counts bar segment labels and, when FitTestIncludeBarTotalLabels is set, bar totals,
        /// over the full font range into the shared counters.
        /// </summary>
        private void PerformBarsFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement,
            int fontPointSmartPlaceMin, ref int placedLabels, ref int totalLabels)
        {
            BarChartLabelManager.PerformBarSegmentLabelsFitTest((BarChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
            if (chart.FitTestIncludeBarTotalLabels)
            {
                BarChartLabelManager.PerformBarTotalsFitTest(chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels);
            }
        }

        /// <summary>
        /// Tries each whole font point from max down to min, one point at a time whatever the
        /// decrement, and resets the counts before each try. It returns true at the first size
        /// where every label fits. Otherwise it remembers the size with the most placed labels;
        /// only a strictly higher count replaces it, so on a tie the larger size wins. It then
        /// reruns the test at that size, leaving labels sized there, and returns false with the
        /// counts from the rerun.
        /// </summary>
        private bool PerformOtherLabelsFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int placedLabels, ref int totalLabels)
        {
            int maxPlacedLabels = 0;
            int bestFontPoint = fontPointMin;
            // When fontPointMax is below fontPointMin the loop does not run, the counts stay zero,
            // and the check after the loop returns true.
            for (int fontPoint = fontPointMax; fontPoint >= fontPointMin; fontPoint--)
            {
                placedLabels = 0;
                totalLabels = 0;
                this.PerformFitTestAtFontPoint(fontPoint, ref placedLabels, ref totalLabels);
                if (placedLabels == totalLabels)
                {
                    return true;
                }
                if (placedLabels > maxPlacedLabels)
                {
                    maxPlacedLabels = placedLabels;
                    bestFontPoint = fontPoint;
                }
            }
            // totalLabels here comes from the last size tried, the minimum. For example with sizes
            // 10, 9 and 8 placing 4, 5 and 5 of 6, the best size is 9 and the rerun below leaves
            // labels sized at 9.
            if (maxPlacedLabels >= totalLabels)
            {
                return true;
            }
            placedLabels = 0;
            totalLabels = 0;
            this.PerformFitTestAtFontPoint(bestFontPoint, ref placedLabels, ref totalLabels);
            return false;
        }

        /// <summary>
        /// Runs every fit test except the segment one with maximum, minimum and smart-place minimum
        /// all set to the same font point and a step of 1, so each label is tried at exactly that
        /// size. Bar totals are tested here only when they are not already counted with the bar
        /// labels in PerformBarsFitTest, so no total is counted twice.
        /// </summary>
        private void PerformFitTestAtFontPoint(int fontPoint, ref int placedLabels, ref int totalLabels)
        {
            if (!chart.FitTestIncludeBarTotalLabels)
            {
                BarChartLabelManager.PerformBarTotalsFitTest(chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
            LabelManager.PerformBarLabelsFitTest((IBarChartPolicy)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            this.PerformDataTablesFitTest(fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            if (chart is ISeriesAsNetLine)
            {
                BarChartLabelManager.PerformNetLineLabelsFitTest((ISeriesAsNetLine)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
            if (chart is ILineChart)
            {
                LabelManager.PerformSeriesLabelsFitTest((ILineChart)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
            LabelManager.PerformAxesFitTests(chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            if (chart is IGrandTotal)
            {
                BarChartLabelManager.PerformGrandTotalFitTest((IGrandTotal)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
            if (chart is IGrowthLines)
            {
                LabelManager.PerformGrowthLinesFitTest((IGrowthLines)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
            if (chart is IBarComparisonLines)
            {
                LabelManager.PerformBarComparisonLinesFitTest((IBarComparisonLines)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
            if (chart is ISegmentComparisonLines)
            {
                LabelManager.PerformSegmentComparisonLinesFitTest((ISegmentComparisonLines)chart, fontPoint, fontPoint, 1, fontPoint, ref placedLabels, ref totalLabels);
            }
        }

        /// <summary>
        /// Lays out each bar's own label, not its segment labels, in bar display order. Color and
        /// text are set first, then the label is recalculated inside the restriction rectangle, all
        /// between BeginUpdate and EndUpdate. A failure on one bar ends that bar's update, is
        /// logged and does not stop the other bars. A failure outside the loop shows the fit-test
        /// error message. Charts that are not IBarChartPolicy return unchanged.
        /// </summary>
        private void CreateBarSegmentLabels()
        {
            try
            {
                IBarChartPolicy iBarChartPolicy = this.chart as IBarChartPolicy;
                if (iBarChartPolicy == null)
                    return;

                // The bar count gives each bar its equal share of the plot on IBarGaps charts in
                // GetBarSegmentRestrictionRect.
                int barCount = iBarChartPolicy.BarsDisplayOrder.Count;

                foreach (IBarLabel iBarLabel in iBarChartPolicy.BarsDisplayOrder)
                {
                    try
                    {
                        iBarLabel.Label.BeginUpdate();
                        iBarLabel.SetLabelTextColor();
                        iBarLabel.SetLabelText();

                        RectangleF rect = GetBarSegmentRestrictionRect(iBarLabel, barCount);

                        iBarLabel.Label.Recalculate(rect);
                        iBarLabel.Label.EndUpdate();
                    }
                    catch (Exception e)
                    {
                        // EndUpdate is called on failure too, so a throwing bar does not leave its
                        // label stuck in update mode.
                        iBarLabel.Label.EndUpdate();
                        Shell.Logger.LogError(String.Format(Resources.Could_not_recalculate_bar_segment_text__0_, iBarLabel.ToString()), e);
                    }
                }
            }
            catch (Exception e)
            {
                LabelManager.ShowFitTestErrorMessage(e, Resources.You_may_not_be_able_to_see_some_labels_in_the_chart_Please_try_deleting_certain_images_or_decrease_the_number_of_barchart_segments_of_labels);
            }
        }

        /// <summary>
        /// Gives the area a bar's label may use. For horizontal bars the label goes in the left
        /// margin, from the left outer margin to the left inner margin minus the Y axis tick mark
        /// space. For vertical bars it goes below the plot, from 88.2 under the bottom inner margin
        /// down to the bottom title. Along the bar, the rectangle matches the bar itself, except on
        /// IBarGaps charts without clustered stacks, where it gets an equal share of the plot
        /// centered on the bar.
        /// </summary>
        private RectangleF GetBarSegmentRestrictionRect(IBarLabel barLabel, int barColumns)
        {
            float rectWidth;
            float rectHeight;
            float rectX;
            float rectY;

            if (barLabel.Horizontal)
            {
                // 303.39 is kept only when the chart is none of the four policy types checked
                // below.
                float yAxisSpacing = 303.39f;

                if (this.chart is StackedBarChartPolicy)
                {
                    yAxisSpacing = ((StackedBarChartPolicy)this.chart).YAxis.TickMarkSpace;
                }
                else if (this.chart is ClusterBarChartPolicy)
                {
                    yAxisSpacing = ((ClusterBarChartPolicy)this.chart).YAxis.TickMarkSpace;
                }
                else if (this.chart is BarMekkoChartPolicy)
                {
                    yAxisSpacing = ((BarMekkoChartPolicy)this.chart).YAxis.TickMarkSpace;
                }
                else if (this.chart is AreaChartPolicy)
                {
                    yAxisSpacing = ((AreaChartPolicy)this.chart).YAxis.TickMarkSpace;
                }

                // Example: left outer margin 0, left inner margin 2000 and tick mark space 300
                // give a width of 1700 starting at x 0.
                rectWidth = this.chart.ChartLayout.LeftInnerMarginChartValue
                    - this.chart.ChartLayout.LeftOuterMarginChartValue
                    - yAxisSpacing;
                rectX = this.chart.ChartLayout.LeftOuterMarginChartValue;

                // A stacked chart clustered by more than one keeps the bar's own height; this case
                // is checked before the IBarGaps share.
                if ((this.chart is StackedBarChartPolicy) && ((StackedBarChartPolicy)this.chart).ClusterByCount > 1)
                {
                    rectHeight = barLabel.Size.Height;
                    rectY = barLabel.Location.Y;
                }
                else if (this.chart is IBarGaps)
                {
                    // Example: inner plot from 1000 to 5000 with 4 bars gives a height of 1000; a
                    // bar at y 1800 with height 400 (center 2000) gets a rectangle from 1500 to
                    // 2500.
                    rectHeight = (this.chart.ChartLayout.BottomInnerMarginChartValue - this.chart.ChartLayout.TopInnerMarginChartValue) / barColumns;
                    rectY = barLabel.Location.Y + barLabel.Size.Height / 2 - rectHeight / 2;
                }
                else
                {
                    rectHeight = barLabel.Size.Height;
                    rectY = barLabel.Location.Y;
                }
            }
            else
            {
                // Vertical bars use the same three cases as the horizontal ones, applied to x and
                // width.
                if ((this.chart is StackedBarChartPolicy) && ((StackedBarChartPolicy)this.chart).ClusterByCount > 1)
                {
                    rectWidth = barLabel.Size.Width;
                    rectX = barLabel.Location.X;
                }
                else if (this.chart is IBarGaps)
                {
                    // Example: inner plot from 1000 to 9000 with 4 bars gives a width of 2000,
                    // centered on the bar's middle.
                    rectWidth = (this.chart.ChartLayout.RightInnerMarginChartValue - this.chart.ChartLayout.LeftInnerMarginChartValue) / barColumns;
                    rectX = barLabel.Location.X + barLabel.Size.Width / 2 - rectWidth / 2;
                }
                else
                {
                    rectWidth = barLabel.Size.Width;
                    rectX = barLabel.Location.X;
                }

                // The height runs from this start down to the bottom title value; if the title
                // sits above that start, the height comes out negative.
                rectY = this.chart.ChartLayout.BottomInnerMarginChartValue + 88.2f;
                rectHeight = this.chart.ChartLayout.BottomTitleChartValue - rectY;
            }

            return new RectangleF(new PointF(rectX, rectY), new SizeF(rectWidth, rectHeight));
        }

        /// <summary>
        /// For cluster charts, each visible segment has its own total label. Text is set only when
        /// the chart implements IBarTotals, with the Y2 format for segments whose series is on the
        /// Y2 axis. Anchor, alignment and the rectangle from GetBarTotalLabelRect depend on the
        /// sign of the value and on the bar direction. Each failure is logged for its segment, and
        /// the loop goes on.
        /// </summary>
        private void CreateBarTotalLabels(IClusterBars iClusterBars)
        {
            try
            {
                foreach (ClusterBar bar in iClusterBars.BarsDisplayOrder)
                {
                    foreach (ClusterBarSegment barSegment in bar.VisibleBarSegments)
                    {
                        try
                        {
                            barSegment.TotalLabel.BeginUpdate();
                            bar.SetTotalLabelTextColor();
                            if (iClusterBars is IBarTotals)
                            {
                                IBarTotals iBarTotals = (IBarTotals)iClusterBars;
                                NumberFormat labelTextFormat =
                                    barSegment.Series is ISeriesAxis && ((ISeriesAxis)barSegment.Series).Axis.Type() == AxisType.Y2Axis
                                      ? iBarTotals.BarTotalsY2NumberFormat
                                      : iBarTotals.BarTotalsNumberFormat;
                                barSegment.SetLabelTotalText(labelTextFormat);
                            }
                            // Value >= 0 counts zero as positive, so a zero total is placed on the
                            // positive side of its segment.
                            RectangleF labelTotalRect = GetBarTotalLabelRect(new RectangleF(barSegment.Location, barSegment.Size), (barSegment.Value >= 0), bar.Horizontal);
                            barSegment.TotalLabel.AnnotationAnchorType = ClusterBarSegment.GetLabelTotalAnchor(barSegment.Value, bar.Horizontal);
                            barSegment.TotalLabel.Recalculate(labelTotalRect, ClusterBarSegment.GetLabelTotalAlignment(barSegment.Value, bar.Horizontal));
                            barSegment.TotalLabel.EndUpdate();
                            // The size restriction is applied after EndUpdate: width for
                            // horizontal bars, height for vertical ones.
                            if (bar.Horizontal)
                            {
                                barSegment.TotalLabel.RestrictDisplayRectWidth();
                            }
                            else
                            {
                                barSegment.TotalLabel.RestrictDisplayRectHeight();
                            }
                        }
                        catch (Exception e)
                        {
                            barSegment.TotalLabel.EndUpdate();
                            Shell.Logger.LogError(String.Format(Resources.Could_not_recalculate_cluster_bar_segment_text_bar__0_BarSegment__1_, bar.ToString(), barSegment.ToString()), e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LabelManager.ShowFitTestErrorMessage(e, Resources.You_may_not_be_able_to_see_some_labels_in_the_chart_Please_try_deleting_certain_images_or_decrease_the_number_of_barchart_segments_of_labels);
            }
        }

        /// <summary>
        /// A stacked bar has two total labels, positive and negative. Both are opened for update
        /// and get color and text. A rectangle is computed only for those the bar includes, but
        /// both are closed and restricted. The text takes the chart's choices for showing the total
        /// as a sum with negatives and for putting the negative total above. Charts without
        /// IBarTotals return at once; a failure on one bar is logged and the loop goes on.
        /// </summary>
        private void CreateBarTotalLabels(IStackedBars iStackedBars)
        {
            try
            {
                IBarTotals barTotals = this.chart as IBarTotals;
                if (barTotals == null)
                    return;

                foreach (StackedBar bar in barTotals.BarsDisplayOrder)
                {
                    try
                    {
                        bar.LabelTotal.BeginUpdate();
                        bar.LabelNegTotal.BeginUpdate();

                        bar.SetTotalLabelTextColor();

                        // Text is set before IncludePositiveTotalLabel and
                        // IncludeNegativeTotalLabel are read below.
                        bar.SetLabelTotalText(barTotals.BarTotalsNumberFormat, iStackedBars.ShowTotalAsSumWithNegative, iStackedBars.ShowNegativeTotalAbove);

                        if (bar.IncludePositiveTotalLabel)
                        {
                            RectangleF labelTotalRect = GetBarTotalLabelRect(new RectangleF(bar.Location, bar.Size), true, bar.Horizontal);
                            bar.LabelTotal.Recalculate(labelTotalRect);
                        }
                        if (bar.IncludeNegativeTotalLabel)
                        {
                            RectangleF labelTotalRect = GetBarTotalLabelRect(new RectangleF(bar.Location, bar.Size), false, bar.Horizontal);
                            bar.LabelNegTotal.Recalculate(labelTotalRect);
                        }
                        bar.LabelTotal.EndUpdate();
                        bar.LabelNegTotal.EndUpdate();

                        if (bar.Horizontal)
                        {
                           bar.LabelTotal.RestrictDisplayRectWidth();
                           bar.LabelNegTotal.RestrictDisplayRectWidth();
                        }
                        else
                        {
                           bar.LabelTotal.RestrictDisplayRectHeight();
                           bar.LabelNegTotal.RestrictDisplayRectHeight();
                        }
                    }
                    catch (Exception e)
                    {
                        // Both labels are closed on failure so neither is left in update mode.
                        bar.LabelTotal.EndUpdate();
                        bar.LabelNegTotal.EndUpdate();
                        Shell.Logger.LogError(Resources.Could_not_recalculate_stacked_bar_text__ + bar.ToString(), e);
                    }
                }
            }
            catch (Exception e)
            {
                LabelManager.ShowFitTestErrorMessage(e, Resources.You_may_not_be_able_to_see_some_labels_in_the_chart_Please_try_deleting_certain_images_or_decrease_the_number_of_barchart_segments_of_labels);
            }
        }

        /// <summary>
        /// Fit-tests the total label of each visible segment in non-placeholder bars and adds the
        /// results to the shared counts; nothing is counted when bar totals are off. Bars are cast
        /// to IStackedBar and segments to IClusterBarSegment, so the display order must hold only
        /// such objects.
        /// </summary>
        private static void PerformClusterBarTotalsFitTest(IClusterBars iClusterBars,
            IBarTotals iBarTotals, int fontPointMax, int fontPointMin,
            int fontPointDecrement, int fontPointSmartPlaceMin,
            ref int placedLabels, ref int totalLabels)
        {
            if (!(iBarTotals.IncludeBarTotals))
            {
                return;
            }

            for (int i = 0; i < iClusterBars.BarsDisplayOrder.Count; i++)
            {
                var bar = (IStackedBar)iClusterBars.BarsDisplayOrder[i];
                if (!bar.IsPlaceholderBar)
                {
                    for (var j = 0; j < bar.VisibleBarSegments.Count; j++)
                    {
                        LabelManager.FitTestLabel(((IClusterBarSegment)bar.VisibleBarSegments[j]).TotalLabel, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels, false);
                    }
                }
            }
        }

        /// <summary>
        /// Counts up to two labels for each non-placeholder bar, the positive and the negative
        /// total, each only when the bar includes it, and only while bar totals are on.
        /// </summary>
        private static void PerformStackedBarTotalsFitTest(
            IStackedBars iStackedBars, 
            IBarTotals iBarTotals, 
            int fontPointMax, 
            int fontPointMin, 
            int fontPointDecrement, 
            int fontPointSmartPlaceMin, 
            ref int placedLabels, 
            ref int totalLabels)
        {
            if (iBarTotals.IncludeBarTotals)
            {
                for (int i = 0; i < iStackedBars.BarsDisplayOrder.Count; i++)
                {
                    StackedBar stackedBar = (StackedBar)iStackedBars.BarsDisplayOrder[i];
                    if (!stackedBar.IsPlaceholderBar)
                    {
                        if (stackedBar.IncludePositiveTotalLabel)
                        {
                            LabelManager.FitTestLabel(stackedBar.LabelTotal, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels, false);
                        }
                        if (stackedBar.IncludeNegativeTotalLabel)
                        {
                            LabelManager.FitTestLabel(stackedBar.LabelNegTotal, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the area a total may use beyond the end of the bar on the side its sign points
        /// to, keeping a gap of 88.2. Horizontal positive runs from bar right plus 88.2 to the
        /// right outer margin; for example bar right 3000 and margin 5000 give x 3088.2, width
        /// 1911.8. Horizontal negative runs from the left outer margin to bar left minus 88.2.
        /// Vertical positive runs from the top outer margin to bar top minus 88.2; vertical
        /// negative runs from bar bottom plus 88.2 down to the bottom title. The other dimension
        /// matches the bar.
        /// </summary>
        private RectangleF GetBarTotalLabelRect(RectangleF rect, bool isPositiveValue, bool horizontal)
        {
            float labelOffset = 88.2f;
            float x;
            float y;
            float width;
            float height;

            if (horizontal)
            {
                y = rect.Y;
                height = rect.Height;

                if (isPositiveValue)
                {
                    // When the bar ends within 88.2 of the margin, this width is zero or negative;
                    // no clamping is done.
                    width = this.chart.ChartLayout.RightOuterMarginChartValue - rect.Right - labelOffset;
                    x = rect.Right + labelOffset;
                }
                else
                {
                    x = this.chart.ChartLayout.LeftOuterMarginChartValue;
                    width = rect.X - x - labelOffset;
                }
            }
            else
            {
                width = rect.Width;
                x = rect.X;

                if (isPositiveValue)
                {
                    y = this.chart.ChartLayout.TopOuterMarginChartValue;
                    height = rect.Y - y - labelOffset;
                }
                else
                {
                    y = rect.Bottom + labelOffset;
                    height = this.chart.ChartLayout.BottomTitleChartValue - y;
                }
            }

            return new RectangleF(new PointF(x, y), new SizeF(width, height));
        }

        /// <summary>
        /// Gives each visible segment label, Other segments included, its text and a rectangle
        /// equal to its segment. Both casts are unchecked, so the chart must implement
        /// ISegmentValues and be a BarChartPolicy. The number and percent formats come from the Y2
        /// set when the segment's series is an ISeriesAxis on the Y2 axis, and from the primary set
        /// otherwise. The chart's flags choose which parts appear: series text, value, value part,
        /// percent part.
        /// </summary>
        private void SetBarSegmentLabels()
        {
            Boolean isOnSecondaryAxis;
            ISegmentValues segmentValues = (ISegmentValues)this.chart;

            foreach (IStackedBar bar in ((BarChartPolicy)this.chart).BarsDisplayOrder)
            {
                foreach (IBarSegment barSegment in bar.VisibleBarSegmentsAndOtherSegments)
                {
                    barSegment.Label.BeginUpdate();
                    barSegment.SetLabelTextColor();
                    ISeriesAxis iSeriesAxis = barSegment.Series as ISeriesAxis;
                    // Set which axis is used so the label number format can come from the correct seriessegment
                    if ((iSeriesAxis != null))
                    {
                        if ((iSeriesAxis.Axis.Type() == AxisType.Y2Axis))
                        {
                            isOnSecondaryAxis = true;
                        }
                        else
                        {
                            isOnSecondaryAxis = false;
                        }
                    }
                    else
                    {
                        isOnSecondaryAxis = false;
                    }
                    // A series that is not an ISeriesAxis counts as primary axis, so it gets the
                    // primary percent and number formats.
                    NumberFormat percentFormat = (isOnSecondaryAxis ? segmentValues.SegmentY2PercentFormat : segmentValues.SegmentPercentFormat);
                    NumberFormat numberFormat =
                       (((iSeriesAxis != null) && (iSeriesAxis.Axis.Type() == AxisType.Y2Axis))
                              ? segmentValues.SegmentY2NumberFormat : segmentValues.SegmentNumberFormat);
                    barSegment.SetLabelText(numberFormat,
                        segmentValues.ShowSeriesTextLabels,
                        segmentValues.ShowValueLabels,
                        segmentValues.ShowValuePartLabels,
                        segmentValues.ShowPercentPartLabels,
                        percentFormat
                    );
                    // The label starts out in exactly its segment's rectangle; the fit tests
                    // decide later whether it fits there.
                    barSegment.Label.Recalculate(new RectangleF(barSegment.Location, barSegment.Size));
                    barSegment.Label.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Fit-tests segment labels bar by bar while a RectangleAnalizer over the plot area records
        /// occupied rectangles. Visible non-empty line series labels, bar totals and bar labels are
        /// added first, then each visible segment label is added before its own test. Out-of-range
        /// and zero segments are skipped and not counted. For cluster bars, the labels of
        /// non-net-line points are then placed through the analyzer. An exception ends the pass
        /// without being reported, and the counts reached so far stay.
        /// </summary>
        private static void PerformBarSegmentLabelsFitTest(BarChartPolicy barChartPolicy, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int placedLabels, ref int totalLabels)
        {
            try
            {
                IChartLayout chartLayout = (IChartLayout)barChartPolicy;
                RectangleAnalizer rectangleAnalizer = new RectangleAnalizer(chartLayout.ChartPlotAreaRect);
                try
                {
                    // Line series labels are optional obstacles: a failure while collecting them
                    // is ignored and the test goes on without them.
                    if (barChartPolicy is ILineChart)
                    {
                        foreach (ISeriesLabel seriesLabel in ((ILineChart)barChartPolicy).LineSeries)
                        {
                            if (seriesLabel.Label.Visible && !seriesLabel.Label.IsLabelEmpty)
                            {
                                rectangleAnalizer.addRect(seriesLabel.Label.LabelRect);
                            }
                        }
                    }
                }
                catch
                {
                }

                foreach (IStackedBar iStackedBar in barChartPolicy.BarsDisplayOrder)
                {
                    //stacked bar label total cannot move
                    StackedBar stackedBar = iStackedBar as StackedBar;
                    if (stackedBar != null)
                    {
                        if (stackedBar.LabelTotal.Visible && !stackedBar.LabelTotal.IsLabelEmpty)
                        {
                            rectangleAnalizer.addRect(stackedBar.LabelTotal.LabelRect);
                        }
                        if (stackedBar.Label.Visible && !stackedBar.Label.IsLabelEmpty)
                        {
                            rectangleAnalizer.addRect(stackedBar.Label.LabelRect);
                        }
                    }

                    foreach (IBarSegment barSegment in iStackedBar.VisibleBarSegmentsAndOtherSegments)
                    {
                        if (barSegment.Label.Visible && !barSegment.Label.IsLabelEmpty)
                        {
                            rectangleAnalizer.addRect(barSegment.Label.LabelRect);
                        }

                        // A segment in Other that does not belong to the Other series itself only
                        // has its label flagged; it is neither counted nor tested.
                        if (barSegment.IsInOther && !barSegment.SeriesIsTheOtherSeries)
                        {
                            barSegment.Label.IsInOther = true;
                            continue;
                        }

                        // The negated comparison also skips NaN when AbsValue is floating point,
                        // since NaN > 0 is false.
                        if (barSegment.OutOfRange || !(barSegment.AbsValue > 0))
                        {
                            // don't include zeros
                            continue;
                        }
                        // Alignment is reset before each test so one left from an earlier pass
                        // does not shape this fit.
                        barSegment.ResetLabelAlignment();
                        // The false argument keeps this test to placements inside the bar, as the
                        // inline comment says.
                        bool placed = LabelManager.FitTestLabel(barSegment.Label, fontPointMax, fontPointMin,
                                     fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels,
                                     false /*only places inside of bars*/);
                        if (placed)
                        {
                            // An annotated label that now fits goes back to being a plain placed
                            // label only when it fits the font range and its status is not
                            // Resized, Edited or Annotated; otherwise it stays annotated.
                            if (barSegment.Label.Annotated && barSegment.Label.Status != LabelStatusEnum.Resized && barSegment.Label.FitInRange(fontPointMax, fontPointMin, fontPointDecrement) && barSegment.Label.Status != LabelStatusEnum.Edited && barSegment.Label.Status != LabelStatusEnum.Annotated)
                            {
                                barSegment.Label.MakePlaced();
                            }
                        }
                        else if (!barSegment.Label.Annotated && !barSegment.Label.IsSmartPlaced && !barSegment.Label.IsUserModified)
                        {
                            barSegment.Label.Restore();
                        }
                        barSegment.SetLabelTextColor();
                    }

                    ClusterBar clusterBar = iStackedBar as ClusterBar;
                    if (clusterBar != null)
                    {
                        // Net line points are handled with the net line labels elsewhere, so only
                        // the other line points are placed here.
                        foreach (DataPointSegment lineSegment in clusterBar.VisibleLineSegments)
                        {
                            if (lineSegment.Series is NetLineSeries)
                            {
                                continue;
                            }

                            bool bee = false;
                            // Each point label is counted before any try, so a label with no spot
                            // found still lowers the ratio; bee turns true only when a spot is
                            // found.
                            totalLabels++;
                            RectangleF newRect = lineSegment.Label.LabelRect;
                            RectangleF tryDest = new RectangleF(0, 0, 0, 0);
                            RectangleF destRect = newRect;

                            // Sizes are tried from max down by the decrement; for example max 12,
                            // min 6, step 2 tries 12, 10, 8 and 6. Each try recalculates the label
                            // in its home rectangle, fits it to that size, or to its own font size
                            // when the user resized it, keeps it inside the plot area and asks the
                            // analyzer for a free spot. The first accepted rectangle is registered
                            // so later labels avoid it.
                            for (int iter = fontPointMax; iter >= fontPointMin; iter -= fontPointDecrement)
                            {
                                lineSegment.Label.Recalculate(lineSegment.LabelHomeRect);
                                if (lineSegment.Label.IsResized)
                                {
                                    // Only fit the label into the specified size (if the label
                                    // was manually resized by the user).
                                    int fMin = (float.IsNaN(lineSegment.Label.FontSize)) ? 0 : Convert.ToInt32(lineSegment.Label.FontSize);
                                    // A NaN font size becomes 0 for this fit.
                                    lineSegment.Label.FitInRange(fMin);
                                }
                                else
                                {
                                    lineSegment.Label.FitInRange(iter);
                                }

                                newRect = lineSegment.Label.LabelRect;
                                // The rectangle is moved, never shrunk: a label wider than the
                                // plot is first set to the left edge and then pushed back by the
                                // right-edge check, so its left side can again lie outside the
                                // plot.
                                if (newRect.X < chartLayout.ChartPlotAreaRect.Left)
                                {
                                    newRect.X = chartLayout.ChartPlotAreaRect.Left;
                                }
                                if (newRect.Y < chartLayout.ChartPlotAreaRect.Top)
                                {
                                    newRect.Y = chartLayout.ChartPlotAreaRect.Top;
                                }
                                if (newRect.Right > chartLayout.ChartPlotAreaRect.Right)
                                {
                                    newRect.X = chartLayout.ChartPlotAreaRect.Right - newRect.Width;
                                }
                                if (newRect.Bottom > chartLayout.ChartPlotAreaRect.Bottom)
                                {
                                    newRect.Y = chartLayout.ChartPlotAreaRect.Bottom - newRect.Height;
                                }

                                // destRect keeps the home rectangle's size but is moved to the
                                // label's x and half a label height above its y; it is used only
                                // below, when no spot was found.
                                destRect = lineSegment.Label.HomeRect;
                                destRect.Location = new PointF(lineSegment.Label.LabelRect.X, lineSegment.Label.LabelRect.Y - lineSegment.Label.LabelRect.Height / 2);

                                if (rectangleAnalizer.canPlaceLineLabel(newRect, out tryDest))
                                {
                                    rectangleAnalizer.addRect(newRect);
                                    bee = true;
                                    break;
                                }
                            }

                            // The label is set to the last rectangle tried, at its current font
                            // size: the accepted one when a spot was found, otherwise the one from
                            // the smallest size tried.
                            lineSegment.Label.Recalculate(newRect);
                            lineSegment.Label.FitInRange((float.IsNaN(lineSegment.Label.FontSize)) ? 0 : Convert.ToInt32(lineSegment.Label.FontSize));

                            if (bee)
                            {
                                lineSegment.Label.MakePlaced();
                                placedLabels++;
                                continue;
                            }
                            // When nothing fit, the label is moved into a one-unit-high rectangle
                            // at the bottom of the overlap between the analyzer's last suggestion
                            // and destRect, if they overlap at all, and is then marked unplaced.
                            RectangleF mdest = RectangleF.Intersect(tryDest, destRect);
                            if (!mdest.IsEmpty)
                            {
                                lineSegment.Label.Recalculate(
                                    new RectangleF(new PointF(lineSegment.Label.LabelRect.X, mdest.Bottom), new SizeF(lineSegment.Label.LabelRect.Width, 1)));
                            }
                            lineSegment.Label.MakeUnplaced();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
        }

        /// <summary>
        /// Sets the text of each visible net line point, using the Y2 format for series on the Y2
        /// axis, then takes anchor, text alignment and rectangle from the segment. A line alignment
        /// the user changed is kept; otherwise the computed one is applied. Nothing is done when
        /// net line values are off.
        /// </summary>
        private static void CalculateNetLineLabels(ISeriesAsNetLine iSeriesAsNetLine)
        {
            if (!(iSeriesAsNetLine.IncludeNetLineValues))
            {
                return;
            }
            foreach (NetLineSeries netLineSeries in iSeriesAsNetLine.NetLineSeries)
            {
                ISeriesAxis iSeriesAxis = netLineSeries as ISeriesAxis;
                NumberFormat numberFormat = iSeriesAxis != null && iSeriesAxis.Axis.Type() == AxisType.Y2Axis
                    ? iSeriesAsNetLine.NetLineY2Format
                    : iSeriesAsNetLine.NetLineFormat;
                foreach (LineSegment lineSegment in netLineSeries.VisibleSegments)
                {
                    lineSegment.SetLabelText(numberFormat);
                    ContentAlignment pLabelLine;
                    TextAlignment textAlignment;
                    RectangleF pLabelLine2;
                    lineSegment.GetLabelInfo(out pLabelLine, out textAlignment, out pLabelLine2);
                    if (!lineSegment.Label.IsAlignmentChanged)
                    {
                        lineSegment.Label.LineAlignment = textAlignment;
                    }
                    lineSegment.Label.Recalculate(pLabelLine2, pLabelLine);
                }
            }
        }

        /// <summary>
        /// Fit-tests every label of each net line series over the font range. When a series has no
        /// custom font color, each of its labels is recolored from the chart at a point derived
        /// from its rectangle after its test. The cast to ChartPolicy means the chart must be one.
        /// Nothing is counted when net line values are off.
        /// </summary>
        private static void PerformNetLineLabelsFitTest(ISeriesAsNetLine iSeriesAsNetLine, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int placedLabels, ref int totalLabels)
        {
            if (!(iSeriesAsNetLine.IncludeNetLineValues))
            {
                return;
            }

            foreach (NetLineSeries netLineSeries in iSeriesAsNetLine.NetLineSeries)
            {
                ArrayList labels = netLineSeries.GetAllLabels();
                for (int i = 0; i < labels.Count; i++)
                {
                    IWizLabel wizLabel = (IWizLabel)labels[i];
                    LabelManager.FitTestLabel(wizLabel, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels, false);

                    /* Update foreground color if nessesary */
                    if (null == netLineSeries.CustomFont.FontColor)
                    {
                        PointF colorLocation = WizLabel.CreateColorLocationPoint(wizLabel.LabelRect);
                        ((ChartPolicy)iSeriesAsNetLine).UpdateLabelColorAtLocation(colorLocation, wizLabel);
                    }
                }
            }
        }

        /// <summary>
        /// Recolors net line labels the same way as the fit test, but during relocation, so their
        /// colors follow their current positions. Series with a custom font color keep it.
        /// </summary>
        private void UpdateNetLineLabelsColor()
        {
            ISeriesAsNetLine iSeriesAsNetLine = this.chart as ISeriesAsNetLine;
            if (iSeriesAsNetLine == null || !iSeriesAsNetLine.IncludeNetLineValues)
            {
                return;
            }
            foreach (NetLineSeries netLineSeries in iSeriesAsNetLine.NetLineSeries)
            {
                if (null == netLineSeries.CustomFont.FontColor)
                {
                    foreach (IWizLabel wizLabel in netLineSeries.GetAllLabels())
                    {
                        PointF colorLocation = WizLabel.CreateColorLocationPoint(wizLabel.LabelRect);
                        this.chart.UpdateLabelColorAtLocation(colorLocation, wizLabel);
                    }
                }
            }
        }

        /// <summary>
        /// Text is set before the rectangle so the recalculation works on the current grand total
        /// text.
        /// </summary>
        private void CalculateGrandTotalLabel(IGrandTotal iGrandTotal)
        {
            iGrandTotal.SetGrandTotalText();
            iGrandTotal.LabelGrandTotal.Recalculate(this.GetTitleLabelOuterRect());
        }

        private static void PerformGrandTotalFitTest(IGrandTotal iGrandTotal, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int placedLabels, ref int totalLabels)
        {
            if (iGrandTotal.IncludeGrandTotal)
            {
                LabelManager.FitTestLabel(iGrandTotal.LabelGrandTotal, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref placedLabels, ref totalLabels, false);
            }
        }

        /// <summary>
        /// The area spans from the right inner margin to the right outer margin and from the chart
        /// top down to the top inner margin; for example inner 8000, outer 9000, top 0 and top
        /// inner 600 give (8000, 0, 1000, 600).
        /// </summary>
        private RectangleF GetTitleLabelOuterRect()
        {
            PointF pt = new PointF(this.chart.ChartLayout.RightInnerMarginChartValue, this.chart.ChartLayout.ChartRect.Top);
            SizeF sz = new SizeF(this.chart.ChartLayout.RightOuterMarginChartValue - pt.X, this.chart.ChartLayout.TopInnerMarginChartValue - pt.Y);
            return new RectangleF(pt, sz);
        }

        /// <summary>
        /// Only the chart is passed on; nothing else from this instance, including
        /// globalFreeSpaces, is copied to the new manager.
        /// </summary>
        public override object Clone()
        {
            return new BarChartLabelManager(this.chart);
        }

        /// <summary>
        /// Searches forward from barIndex + 1 for the first visible, non-placeholder StackedBar,
        /// skipping nulls and other bar types. Returns null when barIndex is the last index or
        /// nothing after it qualifies.
        /// </summary>
        private static StackedBar GetNextStackedBar(IStackedBars iStackedBars, int barIndex)
        {
            // Get next stacked bar
            for (int i = (barIndex + 1); i < iStackedBars.BarsDisplayOrder.Count; i++)
            {
                IBar bar = (IBar)iStackedBars.BarsDisplayOrder[i];
                if (null == bar || !(bar is StackedBar))
                {
                    continue;
                }

                StackedBar sBar = (StackedBar)bar;
                if (sBar.Visible && !sBar.IsPlaceholderBar)
                {
                    return sBar;
                }
            }
            return null;
        }

        /// <summary>
        /// Only for sorted stacked charts: each annotated segment label is recolored from the chart
        /// at a point derived from its rectangle, since annotation moves labels away from where
        /// their color was first set. Every element of the display order is cast to StackedBar,
        /// placeholder bars included.
        /// </summary>
        public override void UpdateAnnontatedLabelsColor()
        {
            if (this.chart is IStackedBars && this.chart is ISeriesSorting)
            {
                /* Update annotations with elbows */
                IStackedBars stackedBars = (IStackedBars)this.chart;

                for (int barIdx = 0; barIdx < stackedBars.BarsDisplayOrder.Count; barIdx++)
                {
                    StackedBar stackedBar = (StackedBar)stackedBars.BarsDisplayOrder[barIdx];

                    for (int segIdx = 0; segIdx < stackedBar.BarsSegmentsDisplayOrder.Count; segIdx++)
                    {
                        IBarSegment segment = (IBarSegment)stackedBar.BarsSegmentsDisplayOrder[segIdx];
                        if (null != segment.Label && segment.Label.Annotated && this.chart is BarChartPolicy)
                        {
                            PointF p = WizLabel.CreateColorLocationPoint(segment.Label.LabelRect);
                            this.chart.UpdateLabelColorAtLocation(p, segment.Label);
                        }
                    }
                }
            }
        }

        public void DrawFreeSpaces(Graphics g)
        {
        }

        /// <summary>
        /// For sorted stacked charts, puts back each label already flagged Annotated. For each
        /// visible bar it collects the annotated segments, computes an elbow x that moves right
        /// with their count, builds free spaces beside and above the bar, and puts each segment's
        /// label into the first space whose bottom lies above the segment's bottom edge. Placed
        /// labels trim their space and get elbows. Labels crossing past the bar's right edge are
        /// kept in acrossBarLabels so the space above the next bar starts below them.
        /// </summary>
        protected override void AnnotateAnnotatedLabels()
        {
            try
            {
                // The list is replaced on each pass, so globalFreeSpaces holds only this pass's
                // spaces.
                this.globalFreeSpaces = new ArrayList();

                if (this.chart is IStackedBars && this.chart is ISeriesSorting)
                {
                    ArrayList acrossBarLabels = new ArrayList();
                    IStackedBars stackedBars = (IStackedBars)this.chart;

                    for (int barIndex = 0; barIndex < stackedBars.BarsDisplayOrder.Count; barIndex++)
                    {
                        StackedBar stackedBar = (StackedBar)stackedBars.BarsDisplayOrder[barIndex];
                        // The next visible bar caps how wide the space above this bar may be in
                        // GetFreeSpaces.
                        StackedBar nextStackedBar = GetNextStackedBar(stackedBars, barIndex);

                        if (stackedBar.IsPlaceholderBar || !stackedBar.Visible)
                        {
                            continue;
                        }

                        ArrayList allBarSegmentsList = stackedBar.BarsSegmentsDisplayOrder;
                        ArrayList annotatedSegments = null;

                        for (int segIndex = 0; segIndex < allBarSegmentsList.Count; segIndex++)
                        {
                            IBarSegment barSegment = (IBarSegment)allBarSegmentsList[segIndex];
                            if (!barSegment.Label.Annotated)
                            {
                                continue;
                            }
                            if (annotatedSegments == null)
                            {
                                annotatedSegments = new ArrayList();
                            }
                            annotatedSegments.Add(barSegment);
                        }

                        // A bar with no annotated segments gets no free spaces and adds nothing to
                        // globalFreeSpaces.
                        if (annotatedSegments == null)
                        {
                            continue;
                        }

                        float elbowX = GetElbowX(stackedBar.Location.X, annotatedSegments.Count);
                        ArrayList freeSpaces = GetFreeSpaces(stackedBar, nextStackedBar, allBarSegmentsList, elbowX, acrossBarLabels);
                        this.globalFreeSpaces.AddRange(freeSpaces);

                        ArrayList elbowLabels = new ArrayList();
                        // Segments are sorted vertically, and each placement shortens its space,
                        // so later labels in the same space go higher.
                        annotatedSegments.Sort(new SegmentPositionComparer(CompareTypeEnum.VerticalCompare));

                        foreach (IBarSegment barSegment in annotatedSegments)
                        {
                            foreach (FreeSpace freeSpace in freeSpaces)
                            {
                                // Only spaces whose bottom lies above the segment's bottom edge
                                // are used, so a label never goes below its own segment.
                                if (!(freeSpace.Rect.Bottom < barSegment.Location.Y + barSegment.Size.Height))
                                {
                                    continue;
                                }

                                RectangleF spaceRect = freeSpace.Rect;
                                // On BarMekko charts the space is narrowed when its bottom falls
                                // within the visible grand total label's height and it reaches
                                // past that label's left edge. The width loses the chart width
                                // minus the label's x minus 50; for example chart width 10000 and
                                // label x 8000 cut 1950.
                                if (this.chart is BarMekkoChartPolicy)
                                {
                                    IWizLabel grandTotalLabel = ((BarMekkoChartPolicy)this.chart).LabelGrandTotal;
                                    if (grandTotalLabel.Visible)
                                    {
                                        float spaceBottom = spaceRect.Location.Y + spaceRect.Size.Height;
                                        float grandTotalBottom = grandTotalLabel.Location.Y + grandTotalLabel.Size.Height;
                                        if (spaceBottom <= grandTotalBottom && spaceBottom >= grandTotalLabel.Location.Y && spaceRect.Right > grandTotalLabel.Location.X)
                                        {
                                            spaceRect.Size = new SizeF(spaceRect.Width - (this.chart.Size.Width - grandTotalLabel.Location.X - 50f), spaceRect.Height);
                                        }
                                    }
                                }

                                // The label is word-wrapped, anchored bottom-left in the space and
                                // left-aligned, then shrunk with the same minimum as Annotate, or
                                // to its own size when the user resized it.
                                barSegment.Label.WordWrap = true;
                                barSegment.Label.Recalculate(spaceRect, ContentAlignment.BottomLeft);
                                barSegment.Label.LineAlignment = TextAlignment.Left;
                                int smallestValueToUse = Math.Max(chart.MaximumFontPoint - chart.FitTestFontSizeSpread, chart.FitTestSmartPlaceMinimumFontSize);

                                bool labelResized;
                                if (barSegment.Label.IsResized)
                                {
                                    // Only fit the label into the specified size (if the label
                                    // was manually resized by the user).
                                    int fMin = (float.IsNaN(barSegment.Label.FontSize)) ? 0 : System.Convert.ToInt32(barSegment.Label.FontSize);
                                    labelResized = barSegment.Label.FitInRange(fMin, true);
                                }
                                else
                                {
                                    labelResized = barSegment.Label.FitInRange(smallestValueToUse, true);
                                }

                                // If the label cannot fit, it is marked unplaced and the next free
                                // space is tried; this space is left untrimmed.
                                if (!labelResized)
                                {
                                    barSegment.Label.MakeUnplaced();
                                    continue;
                                }

                                // The space now ends at the label's top, so a later label in the
                                // same space can only go above this one.
                                freeSpace.TrimBottomTo(barSegment.Label.LabelRect);
                                barSegment.Label.Annotated = true;
                                barSegment.Label.IsAnnotatedInSegment = freeSpace.IsInSegment;
                                if (barSegment.Label.IsPlaced)
                                {
                                    elbowLabels.Add(barSegment.Label);
                                    // Only labels outside the segment that pass the bar's right
                                    // edge are tracked, since those can overlap the space above
                                    // the next bar.
                                    if (!freeSpace.IsInSegment && barSegment.Label.LabelRect.Right > stackedBar.Location.X + stackedBar.Size.Width)
                                    {
                                        acrossBarLabels.Add(barSegment.Label);
                                    }
                                }
                                break;
                            }
                        }

                        if (elbowLabels.Count > 0)
                        {
                            // Elbows are computed once per bar, for the labels of that bar that
                            // ended up placed.
                            this.ChartPolicy.CalculateElbows(elbowLabels, true, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // If an exception is rethrown here, RaiseLabelsChanged below is not reached.
                throw e;
            }

            // This method will be called once after all labels have been placed
            Session.RaiseLabelsChanged(this);
        }

        /// <summary>
        /// Builds the candidate areas for one bar's annotations. It sorts the caller's segment list
        /// in place, then gives each segment the space from elbowX to the segment's right edge: two
        /// pieces, below and above the segment's own label, when that label is placed, visible and
        /// inside the segment, or else the whole segment height. For charts with a linear Y axis it
        /// then adds space above the bar, and only spaces with positive height are added there.
        /// </summary>
        private ArrayList GetFreeSpaces(StackedBar stackedBar, StackedBar nextStackedBar, ArrayList barSegments, float elbowX, ArrayList acrossBarLabels)
        {
            ArrayList freeSpaces = new ArrayList();
            WizColor segmentColor = null;

            barSegments.Sort(new SegmentPositionComparer(CompareTypeEnum.VerticalCompare));
            for (int i = 0; i < barSegments.Count; i++)
            {
                BarSegment segment = (BarSegment)barSegments[i];
                // The stored color is the segment's own color for Brush1 fills and a light color
                // otherwise; only FreeSpace keeps it.
                if (((AreaStyle)segment.Style).Pattern.BrushType == BrushTypeEnum.Brush1)
                {
                    segmentColor = ((AreaStyle)segment.Style).Color;
                }
                else
                {
                    segmentColor = WizColor.WizLightColor;
                }

                RectangleF segmentRectangle = new RectangleF(segment.Location, segment.Size);
                if (segment.Label.IsPlaced && segment.Label.Visible &&
                    segmentRectangle.Contains(new RectangleF(segment.Label.Location, segment.Label.Size)))
                {
                    // Example: a segment at x 1000 with width 600 and elbowX 1150 gives a space
                    // 450 wide.
                    float spaceWidth = segment.Size.Width - (elbowX - segment.Location.X);
                    freeSpaces.Add(new FreeSpace(new RectangleF(new PointF(elbowX, segment.Label.LabelRect.Bottom), new SizeF(spaceWidth, segment.Location.Y + segment.Size.Height - segment.Label.LabelRect.Bottom)), segmentColor, true));
                    freeSpaces.Add(new FreeSpace(new RectangleF(new PointF(elbowX, segment.Location.Y), new SizeF(spaceWidth, segment.Label.LabelRect.Top - segment.Location.Y)), segmentColor, true));
                }
                else
                {
                    freeSpaces.Add(new FreeSpace(new RectangleF(new PointF(elbowX, segment.Location.Y), new SizeF(segment.Size.Width - (elbowX - segment.Location.X), segment.Size.Height)), segmentColor, true));
                }
            }

            // Charts without a linear Y axis keep width 0 and offset 0, so the space above them
            // has no width.
            float spaceWidthAbove = 0f;
            float elbowOffset = 0f;
            bool yAxisLabelClear = true;

            if (this.chart is ILinearYAxis)
            {
                // With a visible Y2 axis that has series assigned, the space stops at the right
                // inner margin; otherwise it runs to the full chart width.
                if (this.chart is ILinearY2Axis && ((ILinearY2Axis)this.chart).Y2Axis.Visible && ((LinearAxis)((ILinearY2Axis)this.chart).Y2Axis).HasSeriesAssigned)
                {
                    spaceWidthAbove = this.chart.RightInnerMarginChartValue - elbowX;
                }
                else
                {
                    spaceWidthAbove = this.chart.Size.Width - elbowX;
                }

                // elbowOffset is the bottom of the highest label crossing over from an earlier
                // bar, so the space above this bar starts below it.
                elbowOffset = GetOverlappingLabelBottom(acrossBarLabels, stackedBar);
                if (nextStackedBar != null)
                {
                    // A following bar caps the width at its left edge minus 150, replacing the
                    // margin-based width; for example a next bar at 4000 and elbowX 2150 give
                    // 1700.
                    spaceWidthAbove = nextStackedBar.Location.X - elbowX - 150f /*Default space between 2 bars*/;
                }

                IWizLabel yAxisLabel = ((ILinearYAxis)this.chart).YAxis.Label;
                // A visible, placed, non-blank Y axis label reaching past the bar's left edge adds
                // a space from elbowOffset with height equal to the top outer margin minus the
                // label's bottom minus elbowOffset, and moves the main space above to start at the
                // top outer margin.
                if (yAxisLabel.Visible && yAxisLabel.IsPlaced && yAxisLabel.Text.Trim().Length > 0 && yAxisLabel.LabelRect.Right > stackedBar.Location.X)
                {
                    yAxisLabelClear = false;
                    freeSpaces.Add(new FreeSpace(new RectangleF(new PointF(elbowX, elbowOffset), new SizeF(spaceWidthAbove, this.chart.TopOuterMarginChartValue - (yAxisLabel.Location.Y + yAxisLabel.Size.Height) - elbowOffset)), WizColor.WizLightColor, false));
                }
            }

            float barTop = stackedBar.Location.Y;
            // With totals on, the space above stops at the top of the positive total label when it
            // is visible, placed and not manual, instead of at the bar top.
            if (((IBarTotals)this.chart).IncludeBarTotals && stackedBar.LabelTotal.Visible && stackedBar.LabelTotal.IsPlaced && !stackedBar.LabelTotal.IsManualLabel)
            {
                barTop = stackedBar.LabelTotal.LabelRect.Top;
            }

            float spaceHeight;
            float spaceY;
            // Example: bar top 3000 and elbowOffset 800 give a space from 800 with height 2200.
            // With the Y axis label in the way, a top outer margin of 500 gives height 2500,
            // reduced by 800 minus 500 to 2200, starting at 500.
            if (yAxisLabelClear)
            {
                spaceHeight = barTop - elbowOffset;
                spaceY = elbowOffset;
            }
            else
            {
                spaceHeight = barTop - this.chart.TopOuterMarginChartValue;
                if (elbowOffset > 0f)
                {
                    spaceHeight -= elbowOffset - this.chart.TopOuterMarginChartValue;
                }
                spaceY = this.chart.TopOuterMarginChartValue;
            }

            if (spaceHeight > 0f)
            {
                freeSpaces.Add(new FreeSpace(new RectangleF(new PointF(elbowX, spaceY), new SizeF(spaceWidthAbove, spaceHeight)), WizColor.WizLightColor, false));
            }

            return freeSpaces;
        }

        /// <summary>
        /// Sorts the given list in place vertically and returns the bottom of the first label whose
        /// right edge passes the bar's left edge. A null or empty list, or no such label, gives 0.
        /// </summary>
        private static float GetOverlappingLabelBottom(ArrayList labels, StackedBar stackedBar)
        {
            if (labels == null || labels.Count == 0)
            {
                return 0f;
            }

            labels.Sort(new LabelPositionComparer(CompareTypeEnum.VerticalCompare));
            for (int i = 0; i < labels.Count; i++)
            {
                IWizLabel label = (IWizLabel)labels[i];
                if (label.LabelRect.Right > stackedBar.Location.X)
                {
                    return label.LabelRect.Bottom;
                }
            }
            return 0f;
        }

        /// <summary>
        /// Example: 3 annotated segments give barX + SIDE_ELBOW_SIZE + 2 × ELBOWS_DISTANCE; a
        /// single segment gives barX + SIDE_ELBOW_SIZE.
        /// </summary>
        private static float GetElbowX(float barX, int annotatedCount)
        {
            return barX + (WizDrawingUtilities.SIDE_ELBOW_SIZE + WizDrawingUtilities.ELBOWS_DISTANCE * (annotatedCount - 1));
        }

        /// <summary>
        /// Recolors each bar's in-segment labels first, so the relocation that follows starts from
        /// those colors.
        /// </summary>
        public override void UpdateLabelTextColor()
        {
            foreach (IStackedBar bar in ((BarChartPolicy)this.chart).BarsDisplayOrder)
            {
                bar.SetInSegmentBarLabelColors();
            }

            /* Re-Locate labels and elbows */
            this.RelocateLabels();
        }

        /// <summary>
        /// ListView1 gets rows for segments that are in range or in Other, for non-net-line points
        /// of cluster bars, for net line points when they are shown, and one row for each line
        /// series. Zero-value segments and points are dropped by the row helpers.
        /// </summary>
        private void UpdateListViewLabelsSegments()
        {
            foreach (IStackedBar bar in ((BarChartPolicy)this.chart).BarsDisplayOrder)
            {
                if (bar.IsPlaceholderBar)
                {
                    continue;
                }
                foreach (IBarSegment barSegment in bar.VisibleBarSegmentsAndOtherSegments)
                {
                    if (!barSegment.OutOfRange || barSegment.IsInOther)
                    {
                        AddSegmentListViewItem(LabelManagerListViewsEnum.ListView1, barSegment);
                    }
                }
                ClusterBar clusterBar = bar as ClusterBar;
                if (clusterBar != null)
                {
                    foreach (DataPointSegment lineSegment in clusterBar.VisibleLineSegments)
                    {
                        if (lineSegment.Series is NetLineSeries)
                        {
                            continue;
                        }
                        AddLineSegmentListViewItem(LabelManagerListViewsEnum.ListView1, lineSegment);
                    }
                }
            }

            if (this.chart is ISeriesAsNetLine)
            {
                ISeriesAsNetLine iSeriesAsNetLine = (ISeriesAsNetLine)this.chart;
                if (iSeriesAsNetLine.IncludeNetLineValues)
                {
                    foreach (NetLineSeries netLineSeries in iSeriesAsNetLine.NetLineSeries)
                    {
                        foreach (LineSegment lineSegment in netLineSeries.VisibleSegments)
                        {
                            AddNetLineSegmentListViewItem(LabelManagerListViewsEnum.ListView1, lineSegment);
                        }
                    }
                }
            }

            if (this.chart is ILineChart)
            {
                foreach (ISeriesLabel seriesLabel in ((ILineChart)this.chart).LineSeries)
                {
                    AddSeriesListViewItem(LabelManagerListViewsEnum.ListView1, seriesLabel);
                }
            }
        }

        /// <summary>
        /// One row for each non-placeholder bar's label in ListView2.
        /// </summary>
        private void UpdateListViewLabelsBars()
        {
            foreach (IBarLabel barLabel in ((IBarChartPolicy)this.chart).BarsDisplayOrder)
            {
                if (barLabel is IStackedBar && ((IStackedBar)barLabel).IsPlaceholderBar)
                {
                    continue;
                }
                LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView2, barLabel.Label);
            }
        }

        /// <summary>
        /// The cast to IBarTotals is unchecked, so the chart must implement it. A chart that is not
        /// stacked is handled as clustered, with one row for each in-range or Other segment total.
        /// Stacked charts add the negative total before the positive one, both titled with the
        /// bar's label text. The grand total row is added whenever it is included, even with bar
        /// totals off.
        /// </summary>
        private void UpdateListViewLabelsTotals()
        {
            if (((IBarTotals)this.chart).IncludeBarTotals)
            {
                if (this.chart is IStackedBars)
                {
                    foreach (StackedBar stackedBar in ((IStackedBars)this.chart).BarsDisplayOrder)
                    {
                        if (stackedBar.IsPlaceholderBar)
                        {
                            continue;
                        }
                        if (stackedBar.IncludeNegativeTotalLabel)
                        {
                            LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView3, stackedBar.Label.Text, stackedBar.LabelNegTotal);
                        }
                        if (stackedBar.IncludePositiveTotalLabel)
                        {
                            LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView3, stackedBar.Label.Text, stackedBar.LabelTotal);
                        }
                    }
                }
                else
                {
                    foreach (ClusterBar clusterBar in ((IClusterBars)this.chart).BarsDisplayOrder)
                    {
                        if (clusterBar.IsPlaceholderBar)
                        {
                            continue;
                        }
                        foreach (ClusterBarSegment barSegment in clusterBar.VisibleBarSegments)
                        {
                            if (!barSegment.OutOfRange || barSegment.IsInOther)
                            {
                                LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView3, clusterBar.Label.Text, barSegment.TotalLabel);
                            }
                        }
                    }
                }
            }

            IGrandTotal iGrandTotal = this.chart as IGrandTotal;
            if (iGrandTotal != null && iGrandTotal.IncludeGrandTotal)
            {
                LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView3, Resources.Grand_Total, iGrandTotal.LabelGrandTotal);
            }
        }

        /// <summary>
        /// Zero-value segments get no row. The four strings follow ListView1's columns: bar name,
        /// label text, truncated value, status.
        /// </summary>
        private static void AddSegmentListViewItem(LabelManagerListViewsEnum listView, IBarSegment barSegment)
        {
            if (barSegment.AbsValue == 0)
            {
                return;
            }
            string[] columns = new string[4];
            columns[0] = barSegment.Bar.Name;
            columns[1] = barSegment.Label.Text;
            columns[2] = WizardMath.TruncateNumber(((IDataValue)barSegment).Value);
            columns[3] = barSegment.Label.StatusAsString;
            LabelManager.labelManagerCtrl.AddListViewItem(listView, barSegment.Label, columns);
        }

        /// <summary>
        /// Same columns and zero check as segment rows, for line points on cluster bars.
        /// </summary>
        private static void AddLineSegmentListViewItem(LabelManagerListViewsEnum listView, DataPointSegment lineSegment)
        {
            if (lineSegment.AbsValue == 0)
            {
                return;
            }
            string[] columns = new string[4];
            columns[0] = lineSegment.Bar.Name;
            columns[1] = lineSegment.Label.Text;
            columns[2] = WizardMath.TruncateNumber(lineSegment.Value);
            columns[3] = lineSegment.Label.StatusAsString;
            LabelManager.labelManagerCtrl.AddListViewItem(listView, lineSegment.Label, columns);
        }

        /// <summary>
        /// Series rows show the Line text in the bar column and leave the value empty.
        /// </summary>
        private static void AddSeriesListViewItem(LabelManagerListViewsEnum listView, ISeriesLabel seriesLabel)
        {
            string[] columns = new string[4];
            columns[0] = Resources.Line;
            columns[1] = seriesLabel.Label.Text;
            columns[2] = "";
            columns[3] = seriesLabel.Label.StatusAsString;
            LabelManager.labelManagerCtrl.AddListViewItem(listView, seriesLabel.Label, columns);
        }

        /// <summary>
        /// Unlike segment and point rows, net line rows are added even for zero values.
        /// </summary>
        private static void AddNetLineSegmentListViewItem(LabelManagerListViewsEnum listView, LineSegment lineSegment)
        {
            string[] columns = new string[4];
            columns[0] = lineSegment.Bar.Name;
            columns[1] = lineSegment.Label.Text;
            columns[2] = WizardMath.TruncateNumber(lineSegment.Value);
            columns[3] = lineSegment.Label.StatusAsString;
            LabelManager.labelManagerCtrl.AddListViewItem(listView, lineSegment.Label, columns);
        }

        /// <summary>
        /// Collects the labels this manager handles, but only when the chart has drawable data; the
        /// base labels are appended in every case. Stacked bars add segment labels, non-net-line
        /// point labels, bar labels and both total labels. Cluster bars add nonzero segment labels,
        /// the total label of each segment, all point labels and bar labels. Growth and comparison
        /// line labels, line series labels and net line labels, when shown, are added too.
        /// </summary>
        protected override ArrayList GetAllLabels()
        {
            ArrayList allLabels = new ArrayList();

            if (this.chart.ChartHasDrawableData())
            {
                if (this.chart is IStackedBars)
                {
                    foreach (StackedBar stackedBar in ((IStackedBars)this.chart).BarsDisplayOrder)
                    {
                        foreach (IBarSegment barSegment in stackedBar.VisibleBarSegmentsAndOtherSegments)
                        {
                            allLabels.Add(barSegment.Label);
                        }
                        foreach (DataPointSegment lineSegment in stackedBar.VisibleLineSegments)
                        {
                            if (lineSegment.Series is NetLineSeries)
                            {
                                continue;
                            }
                            allLabels.Add(lineSegment.Label);
                        }
                        allLabels.Add(stackedBar.Label);
                        allLabels.Add(stackedBar.LabelTotal);
                        allLabels.Add(stackedBar.LabelNegTotal);
                    }
                }
                if (this.chart is IGrowthLines)
                {
                    foreach (WizardGrowthLine growthLine in ((IGrowthLines)this.chart).GrowthLines)
                    {
                        allLabels.Add(growthLine.Label);
                    }
                }
                if (this.chart is IBarComparisonLines)
                {
                    foreach (BarComparisonLine barComparisonLine in ((IBarComparisonLines)this.chart).BarComparisonLines)
                    {
                        allLabels.Add(barComparisonLine.Label);
                    }
                }
                if (this.chart is ISegmentComparisonLines)
                {
                    foreach (SegmentComparisonLine segmentComparisonLine in ((ISegmentComparisonLines)this.chart).SegmentComparisonLines)
                    {
                        allLabels.Add(segmentComparisonLine.Label);
                    }
                }
                if (this.chart is IClusterBars)
                {
                    foreach (ClusterBar clusterBar in ((IClusterBars)this.chart).BarsDisplayOrder)
                    {
                        foreach (ClusterBarSegment barSegment in clusterBar.VisibleBarSegmentsAndOtherSegments)
                        {
                            // Zero segment labels are left out, but their total labels are still
                            // added.
                            if (barSegment.AbsValue > 0)
                            {
                                allLabels.Add(barSegment.Label);
                            }
                            allLabels.Add(barSegment.TotalLabel);
                        }
                        foreach (DataPointSegment lineSegment in clusterBar.VisibleLineSegments)
                        {
                            allLabels.Add(lineSegment.Label);
                        }
                        allLabels.Add(clusterBar.Label);
                    }
                }
                if (this.chart is ILineChart)
                {
                    foreach (LineSeries lineSeries in ((ILineChart)this.chart).LineSeries)
                    {
                        allLabels.Add(lineSeries.Label);
                    }
                }
                if (this.chart is ISeriesAsNetLine)
                {
                    ISeriesAsNetLine iSeriesAsNetLine = (ISeriesAsNetLine)this.chart;
                    if (iSeriesAsNetLine.IncludeNetLineValues)
                    {
                        foreach (NetLineSeries netLineSeries in iSeriesAsNetLine.NetLineSeries)
                        {
                            allLabels.AddRange(netLineSeries.GetAllLabels());
                        }
                    }
                }
            }

            allLabels.AddRange(base.GetAllLabels());
            return allLabels;
        }

        /// <summary>
        /// One area where an annotation label may go, with a color and a flag telling whether it
        /// lies inside a segment. The rectangle shrinks through TrimBottomTo as labels are put in,
        /// and IsInSegment can also be set after creation.
        /// </summary>
        private class FreeSpace
        {
            private RectangleF rect;

            private WizColor color;

            private bool isInSegment;

            public FreeSpace(RectangleF rect, WizColor color, bool isInSegment)
            {
                this.rect = rect;
                this.color = color;
                this.isInSegment = isInSegment;
            }

            public RectangleF Rect
            {
                get { return rect; }
            }

            public WizColor Color
            {
                get { return color; }
            }

            public bool IsInSegment
            {
                get { return isInSegment; }
                set { isInSegment = value; }
            }

            /// <summary>
            /// Keeps the top and the width and ends the space at the label's top: a space at y 100
            /// with height 500 and a label at y 300 ends up with height 200. A label above the
            /// space's top gives a negative height.
            /// </summary>
            public void TrimBottomTo(RectangleF labelRect)
            {
                RectangleF current = rect;
                rect = new RectangleF(current.Location, new SizeF(current.Size.Width, labelRect.Location.Y - current.Location.Y));
            }
        }
    }
}
