/*
 * Supplies the bubble- and scatter-chart behaviour of the label manager. It defines the
 * label-manager list-view columns, gathers series, axis, legend, reference-bubble and regression
 * labels, computes their home rectangles, and fit-tests them by stepping font sizes down. Data
 * labels are smart-placed by FitBubbleLabels. It builds a Region and a RectangleAnalizer of
 * occupied space, then for each label walks font sizes and search directions through TryPlaceLabel
 * and FindViableLabelSpot. The rectangleAnalizer field is shared state: FitBubbleLabels must
 * create it before those two helpers run, and every label it places is added to it so later
 * candidates are tested against it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// Class containing additional helper functions for Bubble charts, derives from LabelManager class
    /// </summary>
    public class BubbleChartLabelManager : LabelManager
    {
        #region data
        /// <summary>
        /// Captions passed to SetupControlButtons in RefreshLabelManagerUI for the two list views;
        /// being static, they are read from the resources once per type rather than per instance.
        /// </summary>
        static String labelListViewText = Resources.Series;
        static String statusListViewText = Resources.Misc;
        const int LABEL_LISTVIEW = 0;
        const int STATUS_LISTVIEW = 1;
        /// <summary>
        /// Occupancy map of rectangles already taken by series shapes and placed labels; it is
        /// recreated at the start of every FitBubbleLabels run and queried by FindViableLabelSpot,
        /// so it stays null until the first such run.
        /// </summary>
        RectangleAnalizer rectangleAnalizer;
        #endregion

        #region Initialization

        // Constructor
        public BubbleChartLabelManager(IChartPolicy chartPolicy) : base(chartPolicy){}

        // Clone Constructor - called in LabelManager.CreateLabelManager
        public override Object Clone()
        {
            // The clone shares the same chart policy but starts with a null rectangleAnalizer,
            // which FitBubbleLabels builds fresh on each run anyway.
            return new BubbleChartLabelManager(chart);
        }

        public override void Annotate()
        {
            // Manual annotation is rejected for this chart family; the call only shows an error
            // message and changes no label.
            Shell.SysMessage.DisplayErrorMessage(Resources.Annotate_is_not_valid_for_bubb);
        }

        public override void AnnotateAllUnplaced()
        {
            // Annotating all unplaced labels at once is rejected the same way, with only a message
            // shown.
            Shell.SysMessage.DisplayErrorMessage(Resources.Annotate_All_Unplaced_is_not_v);
        }

        // Creates the columns of the labels list view
        private void InitializeMasterLabels(ref ArrayList saveListViewDetails)
        {
            // Column widths are fractions of the list view: non-bubble charts get two columns of
            // 0.5 each, while bubble charts get an extra numeric Value column, so each of the
            // three takes 0.33.
            if (!(chart is IBubbleChart))
            {
                saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Label1, 0.5, ColumnDataType.String, LabelViewColumnType.LabelText));
                saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Status, 0.5, ColumnDataType.String, LabelViewColumnType.Status));
            }
            else
            {
                saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText));
                saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Value, 0.33, ColumnDataType.Double, LabelViewColumnType.Other));
                saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status));
            }
        }

        // create a column list
        protected override void InitializeListViews()
        {
            // Setup first list view for labels
            ArrayList saveListViewDetails;

            // These columns must match what AddPlotDataLabelsToLabelManager supplies: a value
            // argument is passed only for bubble charts, which are also the only case given a
            // Value column.
            saveListViewDetails = new ArrayList();
            InitializeMasterLabels(ref saveListViewDetails);
            LabelManagerCtrlListViewDetails ctrlListViewDetails = new LabelManagerCtrlListViewDetails("Labels List View", saveListViewDetails);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView1, ctrlListViewDetails);

            // Setup second list view for miscellaneous annotations
            saveListViewDetails = new ArrayList();
            // The miscellaneous list view has fixed Type, Label and Status columns whatever the
            // chart type.
            saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Type, 0.33, ColumnDataType.String, LabelViewColumnType.Other));
            saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText));
            saveListViewDetails.Add(new LabelManagerCtrlItem(Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status));
            ctrlListViewDetails = new LabelManagerCtrlListViewDetails("Misc View", saveListViewDetails);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView2, ctrlListViewDetails);

            // The misc list view icon is picked from the policy's interface; any policy not
            // implementing IScatterChart gets the bubble icon.
            if (this.ChartPolicy is IScatterChart)
            {
                labelManagerCtrl.SetMiscIcon(ChartTypeEnum.ScatterChart);
            }
            else
            {
                labelManagerCtrl.SetMiscIcon(ChartTypeEnum.BubbleChart);
            }
        }

        #endregion

        #region LabelManager processing functions

        // Save the control button layout
        public override void saveButtonsLayout()
        {
            if (labelManagerCtrl == null) return;
            // The button count 2 is the same count that RefreshLabelManagerUI passes to
            // SetupControlButtons.
            labelManagerCtrl.SaveControlButtonLayout(2);
        }

        // Called when the selection of the labelManager changes
        protected override void RefreshLabelManagerUI()
        {
            if (labelManagerCtrl == null) return;
            try
            {
                // Update the labelManagerControl UI.  These virtual functions allow derived chart objects to move items in there
                // label manager or to make individual settings on a labelManager UI wide basis.
                labelManagerCtrl.SetupControlButtons(labelListViewText, statusListViewText, null, null, 2);

                // The base refresh runs after the buttons are configured and inside the same try,
                // so a failure in either step is swallowed and the UI waits for a later refresh.
                base.RefreshLabelManagerUI();
            }
            catch { } // user probably switched to a different chart while the dialog was open - updates will come later
        }

        // Update the labels list view.  Inherited classes should call UpdateListViewLabels with the appropriate data
        protected override void UpdateLabelManagerListView()
        {
            if (labelManagerCtrl == null)
                return;            
            // ListView1 is filled before ListView2 is derived from it, and UpdateLists comes last
            // so the control receives both lists complete.
            AddPlotDataLabelsToLabelManager();
            // Add any additional labels to the helper lists based on the members in the master lists.
            UpdateListViewLabelsOthers(LabelManagerListViewsEnum.ListView2);
            labelManagerCtrl.UpdateLists();
        }
        
        private void AddPlotDataLabelsToLabelManager()
        {
            // SeriesDisplayOrder is read from the XYChartPolicy cast, so the chart policy is
            // expected to be an XYChartPolicy here; labels are added in display order.
            XYChartPolicy localchart = chart as XYChartPolicy;

            // Display labels for all series
            if (!(localchart is IBubbleChart))
            {
                foreach (ISeriesLabel seriesLabel in localchart.SeriesDisplayOrder)
                {
                    // Add labels to Labels list (regardless of Hidden/Visible state) and not change its Status.
                    LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView1, seriesLabel.Label);
                }
            }
            else
            {
                // Bubble charts also pass each series' data value, cast through IDataValue, to
                // fill the Value column, so every displayed series must implement IDataValue here.
                foreach (ISeriesLabel seriesLabel in localchart.SeriesDisplayOrder)
                {
                    // Add labels to Labels list (regardless of Hidden/Visible state) and not change its Status.
                    LabelManager.AddNewLabelLVItem(LabelManagerListViewsEnum.ListView1, seriesLabel.Label, ((IDataValue)seriesLabel).Value);
                }
            }
        }

        // Relocate all the labels on the chart. Called when changing fonts,
        // adding/removing labels and after every data reduction
        protected override void RelocateLabels()
        {
            // Regression labels are restacked first for any chart with regression lines, timed by
            // the performance monitor; only bubble charts then go on to refit their data labels.
            DebugControl.performanceMonitor.StartWatch("BubbleChartLabelManager.RelocateLabels");
            FitTrackingLabelsWhilePositioningRegressionLabels();
            DebugControl.performanceMonitor.StopWatchAndLog("BubbleChartLabelManager.RelocateLabels");

            if (!(chart is IBubbleChart))
                return;

            // The lowest font tried is the larger of the configured minimum and the maximum minus
            // the allowed spread, then capped at the maximum. For example, minimum 6, maximum 12
            // and spread 4 give max(6, 8) = 8, so FitBubbleLabels tries 12 down to 8. Minimum 6
            // with maximum 5 gives 6, which is capped to 5 so one size is still tried.
            int fontPointMin = Math.Max(chart.FitTestMinimumFontSize, chart.MaximumFontPoint - chart.FitTestFontSizeSpread);
            int totalLabelsPlaced = 0;
            int totalLabels = 0;
            if (fontPointMin > chart.MaximumFontPoint)
                fontPointMin = chart.MaximumFontPoint;
            // WordWrapReady false means existing label positions are not reset to home before the
            // search, unlike the scatter path in PerformFitTest.
            FitBubbleLabels(chart, chart.MaximumFontPoint, fontPointMin, chart.FitTestFontSizeDecrement, false, ref totalLabelsPlaced, ref totalLabels);
        }

        // Reset the text color of all series labels whose color was not changed by the user
        public override void UpdateLabelTextColor()
        {
            // Labels whose colour the user changed keep it; the others get their series' default
            // text colour, and RelocateLabels then refits the labels.
            foreach (ISeriesLabel seriesLabel in ((XYChartPolicy)chart).SeriesDisplayOrder)
            {
                if (!seriesLabel.Label.IsColorChanged)
                    seriesLabel.SetLabelTextColor();
            }
            RelocateLabels();
        }

        /// <summary>
        /// No-op override: colours of annotated labels are left unchanged for this chart family.
        /// </summary>
        public override void UpdateAnnontatedLabelsColor()
        {
        }

        // Update the reference bubble label
        private void StandardUpdateReferenceBubbleLabel() 
        {
            // Only bubble-chart policies have a reference bubble; for any other policy this does
            // nothing.
            IBubbleChart bubbleChartPolicy = chart as IBubbleChart;
            if (bubbleChartPolicy != null)
            {
                bubbleChartPolicy.UpdateReferenceBubbleLabel();                    
            }
        }

        // Let the XY chart calculate its series labels
        private void StandardCalculateXYSeriesLabels()
        {
            // Errors from the chart's own series-label calculation are reported and not rethrown,
            // so CalculateLabels still goes on to the axes and legend.
            try
            {
                IXYChartPolicy localchart = chart as IXYChartPolicy;

                if (localchart != null)
                {
                    localchart.CalculateSeriesLabels();
                }
            }
            catch (Exception e)
            {
                Shell.SysMessage.DisplayErrorMessage(e.Message);
            }
        }

        #endregion

        #region CalculateLabels

        // Calculate the plot data label rects called when the window size changes or data reeductation is performed
        public override void CalculateLabels()
        {
            try
            {
                // Order matters: the reference bubble and series labels come first, then the axes,
                // then the regression label rectangles and the legend. The finally block runs the
                // base calculation even when a step throws, after the error message is shown.
                StandardUpdateReferenceBubbleLabel();
                StandardCalculateXYSeriesLabels();
                
                CalculateAxesLabels(chart);
                CalculateAxesLabels(chart);

                DoBubbleChartSpecific();

                if (chart is ILegend)
                    CalculateLegendLabels(chart as ILegend);
            }
            catch (Exception e)
            {
                Shell.SysMessage.DisplayErrorMessage(e.Message);
            }
            finally
            {
                base.CalculateLabels();
            }
        }


        // Regression Line label calculations.
        private void DoBubbleChartSpecific()
        {
            IRegressionLines regressionLineChart = chart as IRegressionLines;

            if (regressionLineChart == null)
                return;

            regressionLineChart.SetRegressionLineLabelText();
            ArrayList visibleListLabels = regressionLineChart.GetVisibleRegressionLabels();
            // Returning on no visible labels also keeps the height division below from dividing by
            // zero.
            if (visibleListLabels.Count == 0) return;
            RectangleF areaRectangle = regressionLineChart.ChartLayout.ChartPlotAreaRect;

            // Take the 1/3 rectangle of the ChartPlotArea
            areaRectangle.X = areaRectangle.Right - (areaRectangle.Width / 3);
            areaRectangle.Width = areaRectangle.Width / 3;

            // Subdivide into equal parts for each visible label
            areaRectangle.Height = regressionLineChart.ChartLayout.ChartRect.Bottom - areaRectangle.Top;
            // The height runs from the plot top to the chart bottom and is then divided by the
            // visible count. For example, plot top 40, chart bottom 400 and 3 labels give 360 / 3
            // = 120. Each visible label receives this same rectangle as its HomeRect.
            areaRectangle.Height = areaRectangle.Height / visibleListLabels.Count;
            foreach (IWizLabel label in visibleListLabels)
            {
                label.HomeRect = areaRectangle;
            }
        }

        // 1)make a list of the visible regression labels
        // 2)stack the regression labels vertically, skipping smart-placed ones and manual ones that don't overlap their slot
        // 3)check if all the regression labels are within the chartPlotArea, if not make them unplaced.
        private void FitTrackingLabelsWhilePositioningRegressionLabels()
        {
            IRegressionLines localChart = chart as IRegressionLines;
            if (localChart == null) return;

            ArrayList visibleListLabels = localChart.GetVisibleRegressionLabels();
            if (visibleListLabels.Count == 0) return;
            RectangleF regionRect = localChart.ChartLayout.ChartPlotAreaRect;

            // Subdivide vertically.
            RectangleF ChartRect = localChart.ChartLayout.ChartRect;
            // The stacking region spans from the plot top down to the chart bottom, the same
            // vertical span DoBubbleChartSpecific uses, so labels below the plot area still count
            // as inside until the chart bottom.
            regionRect.Height = ChartRect.Bottom - regionRect.Top;

            // Position the regression labels and store associated info.
            float top = regionRect.Top;
            for (int i = 0; i < visibleListLabels.Count; i++)
            {
                IWizLabel regressionLabel = (IWizLabel)visibleListLabels[i];

                // Smart-placed labels keep their position and do not advance top, so the next
                // stacked label takes that slot.
                if (regressionLabel.IsSmartPlaced)
                    continue;

                if (regressionLabel.IsManualLabel)
                {
                    // A manual label is pulled into the stack only when its current rect overlaps
                    // the slot at its home X and the running top; otherwise it stays where it is
                    // and uses no stack height.
                    RectangleF rectunit = new RectangleF(regressionLabel.HomeRect.X, top, regressionLabel.LabelRect.Width, regressionLabel.LabelRect.Height);
                    if (!rectunit.IntersectsWith(regressionLabel.LabelRect))
                    {
                        continue;
                    }
                }
                RectangleF labelHomeRect = regressionLabel.LabelRect;
                labelHomeRect.Y = top;
                // The label is relaid out at the new Y and fitted at its current font size, and
                // only then is top advanced by the resulting height. For example, top 50 with
                // heights 20 and 20 places labels at 50 and 70 and leaves top at 90.
                regressionLabel.Recalculate(labelHomeRect);
                regressionLabel.FitInRange(Convert.ToInt32(regressionLabel.FontSize));
                top += regressionLabel.LabelRect.Height;
                // A label is unplaced once its bottom crosses the region bottom.
                if (top > regionRect.Bottom)
                {
                    // Since top only grows, the label that crosses the bottom is unplaced, and so
                    // is every later label that gets stacked.
                    regressionLabel.MakeUnplaced();                    
                }
            }
        }

        // Track each title failure on each run
        // This function is virtual to allow different charts to specialize this piece of the label manager
        protected override bool PerformFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin,
                    double desiredFitTestPercentage)
        {
            // These counters accumulate across every fit step below; each helper adds to them by
            // ref.
            int totalLabelsPlaced = 0;
            int totalLabels = 0;

            try
            {
                // Fit data point labels
                if (chart is IBubbleChart)
                {
                    // Bubble charts fit-test data labels in reverse draw order, while scatter
                    // charts use the smart placement of FitBubbleLabels with the word-wrap pass
                    // enabled. The checks are independent, so a policy implementing both
                    // interfaces goes through both.
                    FitPlotDataLabels(chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref totalLabelsPlaced, ref totalLabels);
                }

                if (chart is IScatterChart)
                {
                    FitBubbleLabels(chart, fontPointMax, fontPointMin, fontPointDecrement, true, ref totalLabelsPlaced, ref totalLabels);
                }

                // Need to place regression labels here.
                if ((chart is IRegressionLines))
                {
                    FitRegressionLabels(fontPointMax, fontPointMin, fontPointSmartPlaceMin, fontPointDecrement, ref totalLabelsPlaced, ref totalLabels);
                }

                // Fit axes labels
                LabelManager.PerformAxesFitTests(chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref totalLabelsPlaced, ref totalLabels);

                // if there is a ReferenceBubbleLabel, try to fit it
                FitReferenceBubbleLabel(fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref totalLabelsPlaced, ref totalLabels);

                // Return if the fit test passed here
                if (totalLabels == 0)
                    return true;

                // The test passes when the placed share reaches the desired fraction; for example,
                // 9 of 10 placed against 0.85 gives 0.9 and passes. The float cast avoids integer
                // division, which would yield 0 for any partial placement.
                return (totalLabelsPlaced / (float)totalLabels >= desiredFitTestPercentage);
            }
            catch (Exception e)
            {
                Shell.SysMessage.DisplayErrorMessage(e.Message);
                // Any error is reported and the fit test is treated as passed.
                return true;
            }
        }

        // Fit the visible Regression Line labels, reducing the font until all of them are placed.
        private void FitRegressionLabels(int fontPointMax, int fontPointMin, int fontPointSmartPlaceMin, int fontPointDecrement, ref int totalLabelsPlaced, ref int totalLabels)
        {
            IRegressionLines regressionLineChart = chart as IRegressionLines;

            if (regressionLineChart == null)
                return;

            ArrayList visibleLabelList = regressionLineChart.GetVisibleRegressionLabels();

            // One font size is tried per pass, from fontPointMax down by fontPointDecrement while
            // it stays at or above fontPointMin. Each pass resets the counters and fit-tests every
            // visible label at exactly that size, since max and min are both fontPoint. For
            // example, 12 to 8 by 2 tries 12, 10 and 8.
            int placed = 0;
            int notPlaced = 0;
            int fontPoint = fontPointMax;
            while (fontPoint >= fontPointMin)
            {
                placed = 0;
                notPlaced = 0;
                for (int i = 0; i < visibleLabelList.Count; i++)
                {
                    LabelManager.FitTestLabel((IWizLabel)visibleLabelList[i], fontPoint, fontPoint, fontPointDecrement, fontPointSmartPlaceMin, 
                        ref placed, ref notPlaced, false);
                }
                if (placed == notPlaced)
                {
                    break;
                }
                fontPoint -= fontPointDecrement;
            }
            totalLabelsPlaced += placed;
            totalLabels += notPlaced;
        }

        // This is the main chart - since the indvidual reference bubble belongs the series,
        // this part of the code involves the validation of the ReferenceBubble itself,
        private void FitReferenceBubbleLabel(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin,
            ref int totalLabelsPlaced, ref int totalLabels)
        {
            IBubbleChart localChart = chart as IBubbleChart;
            if (localChart == null)
                return;

            // Only a visible reference bubble is fit-tested; a hidden one is skipped and adds
            // nothing to the counters.
            if (localChart.IsReferenceBubbleVisible)
            {
                LabelManager.FitTestLabel(localChart.ReferenceBubbleLabel, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin,
                    ref totalLabelsPlaced, ref totalLabels, false);
            }
        }

        // Fit test all series labels in reverse draw order
        private void FitPlotDataLabels(IChartPolicy chart, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int totalLabelsPlaced, ref int totalLabels)
        {
            try
            {
                // Walking from the end of SeriesDrawOrder fits the last-drawn series first; any
                // exception is reported and ends the loop.
                ArrayList drawnBarLables = (ArrayList)((XYChartPolicy)chart).SeriesDrawOrder;
                for (int i = drawnBarLables.Count - 1; i >= 0; i--)
                {
                    LabelManager.FitTestLabel((drawnBarLables[i] as ISeriesLabel).Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin,
                        ref totalLabelsPlaced, ref totalLabels, false);
                }
            }
            catch (Exception e)
            {
                Shell.SysMessage.DisplayErrorMessage(e.Message);
            }
        }
        
        // no bad labels option
        private static void FitLabel(IXYChartPolicy localchart, IWizLabel label, int fontPointMax, int fontPointMin, int fontPointDecrement, ref int notFittedCount)
        {
            for (int fontSize = fontPointMax; fontSize >= fontPointMin; fontSize--)
            {
                if (label.Status != LabelStatusEnum.Unplaced)
                    continue;

                if (!label.IsColorChanged)
                {
                    label.Color = WizColor.FieldColor;
                }
                label.FitInRange(fontSize, true);
                label.HomeRect = label.LabelRect;

                if (!localchart.IntersectsChartObject(label))
                {
                    ++notFittedCount;
                    return;
                }
            }
        }

        // Reset and recalculate each SeriesToDisplay label
        private static void InitializePlaceMentCPMSpacer(IXYChartPolicy chart)
        {
            foreach (ISeriesPlotData seriesData in chart.SeriesToDisplay)
            {
                // Each displayed series label returns to its home rect without word wrap. Labels
                // that are neither smart-placed nor manual are marked unplaced, which sends them
                // into the search branch of FitBubbleLabels.
                seriesData.ResetLabelHomeRect();
                seriesData.Label.WordWrap = false;
                seriesData.Label.Recalculate(seriesData.LabelHomeRect);

                if (!seriesData.Label.IsSmartPlaced && !seriesData.Label.IsManualLabel)
                {
                    seriesData.Label.MakeUnplaced();
                }
            }
        }

        // Search for a viable label spot given a searchDirction (top-left-bottom-right)
        private bool FindViableLabelSpot(ReduceSideEnum searchDirection, RectangleF searchArea, ref RectangleF newLabelRect, Region difference)
        {
            RectangleF rect = newLabelRect;
            // The step is half the smaller label side, so a 40 x 12 label moves 6 units per try. A
            // zero-size label would never advance the loops, hence the early false.
            float stepSize = Math.Min(newLabelRect.Width / 2f, newLabelRect.Height / 2f);
            if (stepSize == 0)
                return false;

            switch (searchDirection)
            {
                // Top and Bottom slide along X first: leftwards from the start down to the search
                // area's left, then rightwards from one step past the start while the right edge
                // stays inside. The same two sweeps then run along Y. X keeps the last value
                // tried, so the vertical sweeps start from that shifted X.
                case ReduceSideEnum.Top:
                case ReduceSideEnum.Bottom:
                    // search horizontally, first to the left, then to the right
                    for (float x = rect.Left; x >= searchArea.Left; x -= stepSize)
                    {
                        newLabelRect.X = x;
                        // The first rectangle the analyzer accepts wins; because newLabelRect is
                        // passed by ref, the caller receives that position.
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    for (float x = rect.Left + stepSize; x + rect.Width <= searchArea.Right; x += stepSize)
                    {
                        newLabelRect.X = x;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    // then vertically, first upwards, then downwards
                    for (float y = rect.Top; y >= searchArea.Top; y -= stepSize)
                    {
                        newLabelRect.Y = y;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    for (float y = rect.Top + stepSize; y + rect.Height <= searchArea.Bottom; y += stepSize)
                    {
                        newLabelRect.Y = y;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    break;

                // Left and Right run the same four sweeps with the axes swapped: vertical first,
                // then horizontal.
                case ReduceSideEnum.Left:
                case ReduceSideEnum.Right:
                    // search vertically, first upwards, then downwards
                    for (float y = rect.Top; y >= searchArea.Top; y -= stepSize)
                    {
                        newLabelRect.Y = y;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    for (float y = rect.Top + stepSize; y + rect.Height <= searchArea.Bottom; y += stepSize)
                    {
                        newLabelRect.Y = y;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    // then horizontally, first to the left, then to the right
                    for (float x = rect.Left; x >= searchArea.Left; x -= stepSize)
                    {
                        newLabelRect.X = x;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    for (float x = rect.Left + stepSize; x + rect.Width <= searchArea.Right; x += stepSize)
                    {
                        newLabelRect.X = x;
                        if (rectangleAnalizer.canPlace(newLabelRect))
                            return true;
                    }
                    break;
            }
            // A None direction or exhausted sweeps return false; newLabelRect may then hold the
            // last position tried rather than the start.
            return false;
        }

        // The main algorithm to smart place a dataLabel
        private bool TryPlaceLabel(ISeriesPlotData spd, ReduceSideEnum searchDirection, int fontPointSize, Region difference, bool wordWrap = false)
        {
            // Get the current side and compute the homerect for that side
            SideEnum side = WizDrawingUtilities.GetSideFromSearchDirection(searchDirection);
            
            // The home rect is the outside position on the side that matches the search direction,
            // computed from the label's current size within the plot area; the label is then laid
            // out there.
            spd.LabelHomeRect = spd.GetOutSideLabelRect(side, spd.Label.Size, chart.ChartLayout.ChartPlotAreaRect);
            spd.Label.Recalculate(spd.LabelHomeRect);

            // Can it fit within the rectangle (shrink the font size)?
            // No?, then try the next side
            if (!spd.Label.FitInRange(fontPointSize, true))
                return false;

            // Yes, try the current side
            RectangleF searchRegion = spd.GetOutLabelSearchRegion(searchDirection, spd.Label.Size, chart.ChartPlotAreaRect);
            // The search starts from the home rect. On the word-wrap pass, bubble series push both
            // the search region and the start outward by the bubble border width. For example, Top
            // with a border width of 2 moves both up by 2.
            RectangleF newLabelRect = spd.LabelHomeRect;
            // nudge the search area and labelrect a little
            if (wordWrap == true && spd is BubbleSeries)
            {
                float nudge = (spd as BubbleSeries).GetBubbleBorderWidth();
                switch (searchDirection)
                {
                    case ReduceSideEnum.Top:
                        searchRegion.Location = NudgeBubbleLabel(Key.Up, searchRegion.Location, nudge);
                        newLabelRect.Location = NudgeBubbleLabel(Key.Up, newLabelRect.Location, nudge);
                        break;
                    case ReduceSideEnum.Bottom:
                        searchRegion.Location = NudgeBubbleLabel(Key.Down, searchRegion.Location, nudge);
                        newLabelRect.Location = NudgeBubbleLabel(Key.Down, newLabelRect.Location, nudge);
                        break;
                    case ReduceSideEnum.Left:
                        searchRegion.Location = NudgeBubbleLabel(Key.Left, searchRegion.Location, nudge);
                        newLabelRect.Location = NudgeBubbleLabel(Key.Left, newLabelRect.Location, nudge);
                        break;
                    case ReduceSideEnum.Right:
                        searchRegion.Location = NudgeBubbleLabel(Key.Right, searchRegion.Location, nudge);
                        newLabelRect.Location = NudgeBubbleLabel(Key.Right, newLabelRect.Location, nudge);
                        break;
                    default:
                        break;
                }
            }
            if (FindViableLabelSpot(searchDirection, searchRegion, ref newLabelRect, difference))
            {
                spd.LabelInside = false;
                // On success the label moves to the found location, LabelInside is cleared and the
                // label is marked placed.
                spd.Label.Reposition(newLabelRect.Location);

                spd.Label.MakePlaced();
                return true;
            }

            // It still doesn't fit, then try the next side
            if (!spd.Label.IsSmartPlaced)
            {
                // If this side fails, a smart-placed label keeps its previous position and status;
                // any other label is reset home and unplaced before the caller tries the next
                // direction.
                spd.ResetLabelHomeRect();
                spd.Label.MakeUnplaced();
            }
            return false;
        }

        public PointF NudgeBubbleLabel(Key keyCode, PointF oldLocation, float NudgeLength)
        {
            // Up subtracts from Y and Down adds, while Left and Right shift X; any other key
            // returns the point unchanged. For example, (10, 20) nudged Up by 3 gives (10, 17).
            PointF newLocation = new PointF();
            switch (keyCode)
            {
                case Key.Up:
                    newLocation.X = oldLocation.X;
                    newLocation.Y = oldLocation.Y - NudgeLength;
                    break;
                case Key.Down:
                    newLocation.X = oldLocation.X;
                    newLocation.Y = oldLocation.Y + NudgeLength;
                    break;
                case Key.Left:
                    newLocation.X = oldLocation.X - NudgeLength;
                    newLocation.Y = oldLocation.Y;
                    break;
                case Key.Right:
                    newLocation.X = oldLocation.X + NudgeLength;
                    newLocation.Y = oldLocation.Y;
                    break;
                default:
                    newLocation = oldLocation;
                    break;
            }
            return newLocation;
        }

        #region Public Member

        // This function has a new use, for both Bubble Chart, and Scatter charts.
        // 
        private void FitBubbleLabels(IChartPolicy chart, int fontPointMax, int fontPointMin, int fontPointDecrement, bool WordWrapReady, ref int totalLabelsPlaced, ref int totalLabels)
        {
            try
            {
                bool fitted = false;
                IXYChartPolicy localchart = chart as IXYChartPolicy;
                if (localchart == null)
                    return;

                // Re-position the pre-placed labels to their home.
                if (WordWrapReady)
                    InitializePlaceMentCPMSpacer(localchart);

                // 1) create the initial region
                Region difference = new Region(chart.ChartLayout.ChartPlotAreaRect);
                // 2) analyze the already occupied space
                rectangleAnalizer = new RectangleAnalizer(difference.GetBounds(Session.MetafileGraphics.Graphics));
                // exclude the regions of the series already drawn
                foreach (ISeriesPlotData spd in localchart.SeriesToDisplay)
                {
                    // The analyzer's bounds were taken before any exclusion, so they cover the
                    // whole plot area. The region loses each series' bounding box, and the
                    // analyzer records the bubble's outer rectangle for bubble series or the
                    // region bounds for the rest, so canPlace tests candidates against every
                    // plotted series.
                    difference.Exclude(spd.Region.GetBounds(Session.MetafileGraphics.Graphics));
                    if (spd is BubbleSeries)
                    {
                        // add the outer Rectangle of the bubble
                        rectangleAnalizer.addRect((spd as BubbleSeries).OuterRectangle);
                    }
                    else
                    {
                        // for all other series, use the bounds of the series region
                        rectangleAnalizer.addRect(spd.Region.GetBounds(Session.MetafileGraphics.Graphics));
                    }
                }
                // Labels are processed in reverse draw order, so the last-drawn series claims
                // space first; each visible label adds one to totalLabels.
                ArrayList listLabels = ((XYChartPolicy)chart).SeriesDrawOrder;
                for (int i = listLabels.Count - 1; i >= 0; i--)
                {
                    ISeriesPlotData spd = listLabels[i] as ISeriesPlotData;
                    fitted = false;
                    if (spd.Label.Visible)
                    {
                        totalLabels++;

                        // Placed labels that are not smart-placed stay where they are; their rect
                        // is reserved in both the region and the analyzer, and they count as
                        // placed.
                        if (spd.Label.IsPlaced &&
                            spd.Label.Status != LabelStatusEnum.SmartPlaced)
                        {
                            difference.Exclude(spd.Label.LabelRect);
                            rectangleAnalizer.addRect(spd.Label.LabelRect);
                            totalLabelsPlaced++;
                        }
                        else
                        {
                            // The search runs with word wrap off and plain styling. The clone
                            // keeps the original font size and styles so they can be restored
                            // after success or failure.
                            bool originalWordWrap = spd.Label.WordWrap;
                            spd.Label.WordWrap = false;
                            IWizLabel oldLabel = (IWizLabel)spd.Label.Clone();
                            spd.Label.Bold = false;
                            spd.Label.Italic = false;
                            spd.Label.Underline = false;
                            spd.Label.Strikeout = false;
                            // Two passes run: the first with LastRunFailed false, the second with
                            // it true, which makes TryPlaceLabel nudge bubble labels by the border
                            // width. Each pass tries sizes from max down to min one point at a
                            // time, and at each size every direction from NextSearchDirection
                            // until None.
                            bool LastRunFailed = false;
                            // we also use wordwrap, if the label can't be fit
                            for (int puzzleStep = 0; puzzleStep < 2; puzzleStep++)
                            {
                                //for font 1.. max
                                for (int fontSize = fontPointMax; fontSize >= fontPointMin; fontSize--)
                                {
                                    spd.LabelInside = false;
                                    // The label is shrunk to this size before the direction search
                                    // starts.
                                    spd.Label.FitInRange(fontSize);

                                    // everyside follows a list of side, to check, until one side is reading...
                                    ReduceSideEnum searchDirection = ReduceSideEnum.None;
                                    searchDirection = spd.NextSearchDirection(searchDirection);
                                    while (searchDirection != ReduceSideEnum.None)
                                    {
                                        if (TryPlaceLabel(spd, searchDirection, fontSize, difference, LastRunFailed))
                                        {
                                            // preserve the font sizes in some cases
                                            if (spd.Label.IsResized || oldLabel.IsLabelPartiallyEdited)
                                            {
                                                // Resized or partly edited labels keep their old
                                                // font size at the found spot instead of the size
                                                // the search shrank them to.
                                                spd.Label.HomeRect = spd.Label.LabelRect;
                                                spd.Label.SetFontSize(oldLabel.FontSize);
                                            }
                                            spd.Label.Bold = oldLabel.Bold;
                                            spd.Label.Underline = oldLabel.Underline;
                                            spd.Label.Strikeout = oldLabel.Strikeout;
                                            spd.Label.Italic = oldLabel.Italic;
                                            fitted = true;
                                            // The label is relaid out with its restored styles,
                                            // and its final rect is then reserved in the region
                                            // and the analyzer so later labels avoid it. The break
                                            // leaves the direction loop, and the fitted checks
                                            // leave the size and pass loops.
                                            spd.Label.Recalculate(spd.Label.LabelRect);

                                            totalLabelsPlaced++;
                                            difference.Exclude(spd.Label.LabelRect);
                                            rectangleAnalizer.addRect(spd.Label.LabelRect);
                                            break;
                                        }
                                        searchDirection = spd.NextSearchDirection(searchDirection);
                                    }
                                    if (fitted)
                                        break;
                                }
                                if (fitted)
                                    break;
                                // Switches on the nudged second pass after the first pass fails.
                                LastRunFailed = !LastRunFailed;
                            }
                            if (!fitted)
                            {
                                // On failure, word wrap and styles are restored and the home rect
                                // is emptied. Unedited labels become unplaced and regain the
                                // smart-placed flag if they were saved that way, while resized or
                                // edited ones stay placed at their old font size. The label does
                                // not count as placed.
                                spd.Label.WordWrap = originalWordWrap;
                                spd.EmptyLabelHomeRect();
                                if ((!spd.Label.IsResized) && (!spd.Label.IsLabelPartiallyEdited))
                                {
                                    spd.Label.MakeUnplaced();
                                    if (spd.Label.SerializedAsSmartPlace)
                                        spd.Label.IsSmartPlaced = true;
                                }
                                else
                                {
                                    spd.Label.SetFontSize(oldLabel.FontSize);
                                    spd.Label.MakePlaced();
                                }
                                spd.Label.Bold = oldLabel.Bold;
                                spd.Label.Italic = oldLabel.Italic;
                                spd.Label.Underline = oldLabel.Underline;
                                spd.Label.Strikeout = oldLabel.Strikeout;
                            }
                        }
                    }
                    // Text colour is reapplied to every series in the loop, including those whose
                    // label is hidden.
                    spd.SetLabelTextColor();
                }
            }
            catch(Exception e)
            {
                // Any error stops the remaining labels and is only reported; the counters keep
                // whatever was added so far.
                Shell.SysMessage.DisplayErrorMessage(e.Message);
            }
        }
        #endregion Public Member

        #endregion

        #region MainLabelRect Section
        protected override ArrayList GetAllLabels()
        {
            // Series labels are collected in display order, followed by axis and legend labels,
            // the reference bubble label only when it is visible, and the regression labels. Each
            // group is added only if the chart implements the matching interface.
            ArrayList allLabels = new ArrayList();
            foreach (ISeriesLabel seriesLabel in ((XYChartPolicy)chart).SeriesDisplayOrder)
            {
                allLabels.Add(seriesLabel.Label);
            }
            if(chart is ILinearXAxis)
                allLabels.AddRange(((ILinearXAxis)chart).XAxis.GetAllLabels());
            if (chart is ILinearYAxis)
                allLabels.AddRange(((ILinearYAxis)chart).YAxis.GetAllLabels());
            if (chart is ILegend)
                allLabels.AddRange(((ILegend)chart).Legend.GetAllLabels(false));

            IBubbleChart bubbleChart = chart as IBubbleChart;
            if (bubbleChart != null)
            {
                if (bubbleChart.IsReferenceBubbleVisible)
                    allLabels.Add(bubbleChart.ReferenceBubbleLabel);
            }
            IRegressionLines regressionChart = chart as IRegressionLines;
            if (regressionChart != null)
                allLabels.AddRange(regressionChart.GetRegressionLabels());
            return allLabels;
        }

        protected override ArrayList GetHiddenLabels()
        {
            // Starts from the base hidden list and adds the reference bubble label when it is not
            // shown, the mirror of GetAllLabels, which adds it only when shown.
            ArrayList hiddenLabels = base.GetHiddenLabels();
            IBubbleChart bubbleChart = chart as IBubbleChart;
            if (bubbleChart != null)
            {
                if (bubbleChart.IsReferenceBubbleVisible == false)
                    hiddenLabels.Add(bubbleChart.ReferenceBubbleLabel);
            }
            IRegressionLines regressionChart = chart as IRegressionLines;
            // Regression labels that are not visible are appended to the hidden list.
            if (regressionChart != null)
            {
                ArrayList visibleRegressionLabels = regressionChart.GetVisibleRegressionLabels();
                foreach (object regressionLabel in regressionChart.GetAllRegressionLabels())
                {
                    // ArrayList.Contains compares with Equals, so each label type's own equality
                    // decides membership, and the check scans the visible list once per label.
                    if (!visibleRegressionLabels.Contains(regressionLabel))
                        hiddenLabels.Add(regressionLabel);
                }
            }
            return hiddenLabels;
        }
        #endregion
    }
}
