/*
 * Manages the labels of a pie chart. It fills the label manager's series and legend list views,
 * rebuilds each slice label's text, colour and alignment from the pie policy's settings, and moves
 * labels with smart placement and fit testing. Most methods act only when the inherited chart is a
 * PieChartPolicy. Placement and fit testing share a shrinking Region of free space, so labels
 * handled earlier claim room before later ones. Annotation is not offered for pies and only
 * reports an error.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// PieChartLabelManager
    /// </summary>
    public class PieChartLabelManager : LabelManager, ISupportAutomaticAnnotation
    {
        /// <summary>
        /// Column indexes in the series list view, matching the order in which InitializeListViews
        /// adds the Series and Label columns.
        /// </summary>
        private const int COL_SERIES_NAME = 0;
        private const int COL_LABEL_TEXT = 1;
        /// <summary>
        /// Captions for the two control buttons set up in RefreshLabelManagerUI; they are read from
        /// resources once, when the class is first used.
        /// </summary>
        private static string SERIES_LABEL = Resources.Series;
        private static string LEGEND_LABEL = Resources.Legend;
        
        public PieChartLabelManager(IChartPolicy chartPolicy): base(chartPolicy)
        {
        }

        public override object Clone()
        {
            // Only the chart policy is passed to the new manager; nothing else from this instance
            // is handed on.
            return new PieChartLabelManager(chart);
        }

        public bool SupportAutomaticAnnotation()
        {
            // Pie labels are never annotated automatically, which matches Annotate and
            // AnnotateAllUnplaced only reporting an error.
            return false;
        }

        /// <summary>
        /// Update the way the data is shown
        /// </summary>
        protected override void UpdateLabelManagerListView()
        {
            // With no control attached there is no list view to fill, so nothing is done.
            if (labelManagerCtrl == null)
            {
                return;
            }

            // Series rows go into the first list view, then the base class fills the legend rows
            // of the second.
            updatepielabels();

            UpdateListViewLabelsOthers(LabelManagerListViewsEnum.ListView2); 

		}

        public override void saveButtonsLayout()
        {
            if (labelManagerCtrl == null)
            {
                return;
            }
            // Uses the same 2 that RefreshLabelManagerUI passes to SetupControlButtons, so the
            // saved layout matches the buttons created.
            labelManagerCtrl.SaveControlButtonLayout(2);
        }

        protected override void RefreshLabelManagerUI()
        {
            if (labelManagerCtrl == null)
            {
                return;
            }
            // An exception from the button setup or the base refresh is swallowed, leaving the UI
            // as it was with no message shown.
            try
            {
                labelManagerCtrl.SetupControlButtons(SERIES_LABEL, LEGEND_LABEL, null, null, 2);
                base.RefreshLabelManagerUI();
            }
            catch{}
        }
        
        protected override void InitializeListViews()
        {
            ArrayList chartSpecificlistViewColumnDefs;

            chartSpecificlistViewColumnDefs = new ArrayList();
            // The series list has four columns of equal width (0.25 each); the LabelText and
            // Status column types mark which columns hold the label text and its status.
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Series, 0.25, ColumnDataType.String, LabelViewColumnType.Other));
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Label1, 0.25, ColumnDataType.String, LabelViewColumnType.LabelText));
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Value, 0.25, ColumnDataType.Double, LabelViewColumnType.Other));
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Status, 0.25, ColumnDataType.String, LabelViewColumnType.Status));
            LabelManagerCtrlListViewDetails labelManagerCtrlListViewDetails;
            labelManagerCtrlListViewDetails = new LabelManagerCtrlListViewDetails(FunctionsUtil.GetResource("LblMgrSeriesList"), chartSpecificlistViewColumnDefs);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView1, labelManagerCtrlListViewDetails);

            chartSpecificlistViewColumnDefs = new ArrayList();

            // The legend list has three columns of 0.33 each, with no value column.
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Type, 0.33, ColumnDataType.String, LabelViewColumnType.Other));
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Label1, 0.33, ColumnDataType.String, LabelViewColumnType.LabelText));
            chartSpecificlistViewColumnDefs.Add(new LabelManagerCtrlItem(Resources.Status, 0.33, ColumnDataType.String, LabelViewColumnType.Status));
            labelManagerCtrlListViewDetails = new LabelManagerCtrlListViewDetails(FunctionsUtil.GetResource("Legend"), chartSpecificlistViewColumnDefs);
            labelManagerCtrl.AddListViewDetails(LabelManagerListViewsEnum.ListView2, labelManagerCtrlListViewDetails);
            labelManagerCtrl.SetMiscIcon(ChartTypeEnum.Pie);
        }
        
        private void updatepielabels()
        {
            try
            {
                // If the chart is not a pie policy, no series rows are added; an exception shows
                // its message and skips any remaining series.
                if (chart is PieChartPolicy)
                {
                    foreach (PieSeries series in (chart as PieChartPolicy).SeriesDisplayOrder)
                    {
                        // Each row is tied to its series object and shows that series' value in
                        // the Double column.
                        AddNewLabelLVItem(LabelManagerListViewsEnum.ListView1, series, series.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.SysMessage.DisplayErrorMessage(ex.Message);
            }
        }

        public override void Annotate()
        {
            // Pie labels cannot be annotated, so only an error message is shown.
            Shell.SysMessage.DisplayErrorMessage(Resources.Annotate_is_not_valid_for_pie_);
		}

        public override void AnnotateAllUnplaced()
        {
            Shell.SysMessage.DisplayErrorMessage(Resources.Annotate_All_Unplaced_is_not_v);
        }

        /// <summary>
        /// Update the text color of the labels whose color was not changed manually.
        /// </summary>
        public override void UpdateLabelTextColor()
        {
            // Labels whose colour the user changed keep it; all others get the colour computed by
            // their series.
            foreach (PieSeries series in (chart as PieChartPolicy).SeriesDisplayOrder)
            {
                if (!series.Label.IsColorChanged)
                {
                    series.SetLabelTextColor();
                }
            }
        }

        /// <summary>
        /// UpdateAnnontatedLabelsColor
        /// </summary>
        public override void UpdateAnnontatedLabelsColor()
        {
        }

        /// <summary>
        /// Calculate the labels - this will go through all the series and 
        /// calculate the values for the series labels.  Can be used for 
        /// thumnails, or other places where the label needs to be updated
        /// </summary>
        public override void CalculateLabels()
        {
            try
            {
                if (chart is PieChartPolicy)
                {
                    PieChartPolicy policy = chart as PieChartPolicy;
                    // Each label is changed between BeginUpdate and EndUpdate. Its text comes from
                    // the policy's number and percent formats, its display flags and the pie
                    // total. Then its colour is set, and it is laid out inside the series'
                    // LabelRect with an alignment chosen by quadrant.
                    foreach (PieSeries series in policy.SeriesDisplayOrder)
                    {
                        series.Label.BeginUpdate();
                        series.SetLabelText(policy.SegmentNumberFormat, policy.ShowSeriesTextLabels, policy.ShowValueLabels, policy.Total, policy.ShowValuePartLabels, policy.ShowPercentPartLabels, policy.SegmentPercentFormat);
                        series.SetLabelTextColor();
                        RectangleF labelRect = series.LabelRect;
                        ContentAlignment alignment = GetLabelContentAlignment(series.Quadrant, series.LabelInside);
                        series.Label.Recalculate(labelRect, alignment);
                        series.Label.EndUpdate();
                    }
                }
                // Legend labels are rebuilt as well when the chart provides a legend.
                if (chart is ILegend)
                {
                    CalculateLegendLabels(chart as ILegend);
                }

            }
            finally
            {
                // The base calculation runs even if the pie steps throw; the exception still
                // propagates afterwards.
                base.CalculateLabels();
            }
        }

        /// <summary>
        /// Returns a content alignment from a given pie quadrant.
        /// </summary>
        /// <param name="quadrant">Pie quadrant.</param>
        /// <param name="labelInside">Label is placed inside?</param>
        static ContentAlignment GetLabelContentAlignment(PieQuadrantEnum quadrant, bool labelInside)
        {
            // A label inside its slice is centred. An outside label aligns to the corner opposite
            // its quadrant's direction, so Northeast gives BottomLeft and Southwest gives
            // TopRight.
            if (labelInside)
            {
                return ContentAlignment.MiddleCenter;
            }
            switch (quadrant)
            {
                case PieQuadrantEnum.Northeast:
                    return ContentAlignment.BottomLeft;
                case PieQuadrantEnum.Southeast:
                    return ContentAlignment.TopLeft;
                case PieQuadrantEnum.Southwest:
                    return ContentAlignment.TopRight;
                case PieQuadrantEnum.Northwest:
                    return ContentAlignment.BottomRight;
            }
            // A quadrant value outside the four handled cases falls back to centred alignment.
            return ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Smart place the given array of labels with Smart place.
        /// </summary>
        /// <param name="labels">Array list containing labels (IWizLabel)</param>
        protected void SmartPlaceLabels(IList labels, IChartPolicy chartPolicy)
        {
            // Records whether any label was processed, so the undo entry, redraw and change event
            // happen only when something changed.
            bool somethingSmartPlaced = false;
            foreach (IWizLabel label in labels)
			{
                // Only visible labels whose status is Unplaced are handled; placed or hidden
                // labels keep their position.
                if (!label.Visible || label.Status != LabelStatusEnum.Unplaced)
                {
                    continue;
                }
                somethingSmartPlaced = true;
				// A legend item label is fitted with the full font settings, and its legend item
				// is then shown and no longer hidden by the auto-fit test.
				if (label.Parent is Legend.LegendItem)
                {
                    label.FitOrSmartPlace(chartPolicy.MaximumFontPoint, chartPolicy.FitTestMinimumFontSize, chartPolicy.FitTestFontSizeDecrement, chartPolicy.FitTestFontSizeSpread, chartPolicy.FitTestSmartPlaceMinimumFontSize);
                    ((Legend.LegendItem)label.Parent).Visible = true;
                    ((Legend.LegendItem)label.Parent).AutoFitTestHide = false;
                    continue;
                }
                // Starts smart placement below the fit-test range. With a maximum of 12, a spread
                // of 4 and a minimum of 6, max(8, 6) is 8 and SmartPlace gets 7. With a maximum of
                // 8 the result is max(4, 6) = 6, so SmartPlace gets 5.
                int newFontSize = Math.Max(chartPolicy.MaximumFontPoint - chartPolicy.FitTestFontSizeSpread, chartPolicy.FitTestMinimumFontSize);
                label.SmartPlace(newFontSize - 1, chartPolicy.FitTestSmartPlaceMinimumFontSize);
            }
            if (somethingSmartPlaced)
            {
                // One undo entry covers the whole batch of placed labels.
                Session.UndoStack.Add(chartPolicy, UndoOperationEnum.SmartPlace_Label);
                chartPolicy.Invalidate();
                OnLabelsChanged();
            }
            return;

        }
        public override void SmartPlace()
        {
			try
            {
                // Acts on the labels currently selected in the manager.
                SmartPlaceLabels(selectedLabels, chart);
            }
            catch(Exception ex)
            {
                ShowFitTestErrorMessage(ex, Resources.Error_while_smart_placing_label_);
            }
        }

        /// <summary>
        /// Smart place the given array of smart placed labels with Smart place.  
        /// The smart placed flag should have been set before calling this routine.
        /// </summary>
        /// <param name="labels">Array list containing labels (IWizLabel)</param>
        protected override void SmartPlaceSmartPlacedLabels(ArrayList labels)
        {
            Region placedRect;
			// Free space starts as the plot area, and each placed label's rectangle is cut out, so
			// the order of the list decides which label gets room first.
			placedRect = new Region(chart.ChartLayout.ChartPlotAreaRect);
			foreach (IWizLabel label in labels)
			{
				// Manual, hidden and empty labels, and legend item labels, are neither moved nor
				// reserved.
				if (!label.IsManualLabel && label.Visible && !label.IsLabelEmpty && label.LabelType != LabelTypeEnum.Legend_Item_Label
						)
				{
					// A label not flagged as smart placed is never moved here; if it is placed,
					// its rectangle is reserved so smart placed labels avoid it.
					if (!label.IsSmartPlaced)
					{
						if (label.IsPlaced)
						{
							placedRect.Exclude(label.LabelRect);
						}
						continue;
					}
					label.FitOrSmartPlace(chart.MaximumFontPoint, chart.FitTestMinimumFontSize, chart.FitTestFontSizeDecrement, chart.FitTestFontSizeSpread, chart.FitTestSmartPlaceMinimumFontSize);
					// If fitting cleared the smart placed flag and the label now overlaps reserved
					// space, it is smart placed again with the reduced font used in
					// SmartPlaceLabels.
					if (!label.IsSmartPlaced && WizDrawingUtilities.RectIntersectsOccupiedArea(placedRect, label.LabelRect, Session.MetafileGraphics.Graphics))
					{
						int newFontSize = Math.Max(chart.MaximumFontPoint - chart.FitTestFontSizeSpread, chart.FitTestMinimumFontSize);
						label.SmartPlace(newFontSize - 1, chart.FitTestSmartPlaceMinimumFontSize);
					}
					// Whatever rectangle the label ends with is reserved for the labels after it.
					placedRect.Exclude(label.LabelRect);
				}
			}
		}

        public override void SmartPlaceAllUnplaced()
		{
			// Takes every label from the list view; SmartPlaceLabels then keeps only the visible,
			// unplaced ones.
			IWizLabel[] unplacedLabels = GetAllLabelsFromListView();
			SmartPlaceLabels(unplacedLabels, chart);
		}

        protected override bool PerformFitTest(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, double desiredFitTestPercentage)
		{
			int successCount = 0;
			int failureCount = 0;
			
			if (chart is PieChartPolicy)
			{
				
				PieChartFitTest((PieChartPolicy)chart, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref successCount, ref failureCount);
				// No eligible labels means there is nothing to fit, so the test passes without
				// dividing by zero.
				if ((failureCount == 0))
				{
					return true;
				}
				
				// failureCount holds the number of eligible labels, counted before each is tried.
				// With 3 fits and 2 eligible labels the ratio is 1.5, which is compared with the
				// desired percentage.
				return ((float)successCount / (float)failureCount) >= desiredFitTestPercentage;
				
			}
			return false;
		}
		
		private static void PieChartFitTest(PieChartPolicy chart, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int successCount, ref int failureCount)
		{
			Region placedRect;
			// First pass: automatic labels that were not resized and whose text is unchanged are
			// unplaced, so the test starts from their default positions.
			foreach (ISeriesLabel sLabel in chart.SeriesDisplayOrder)
			{
				if (!sLabel.Label.IsManualLabel && !sLabel.Label.IsResized)
				{
					if (!sLabel.Label.IsTextChanged)
					{
						sLabel.Label.MakeUnplaced();
					}
				}
			}
			// Fit testing reserves space within the whole chart rectangle, not just the plot area
			// used by smart placement.
			placedRect = new Region(chart.ChartLayout.ChartRect);
			foreach (ISeriesLabel series in (ArrayList)(chart.SeriesDisplayOrder))
			{
				if (!series.Label.IsManualLabel && series.Label.Visible && !series.Label.IsLabelEmpty && !series.Label.IsResized)
				{
					if (!series.Label.IsTextChanged)
					{
						failureCount = failureCount + 1;
					}
				}
				// Every series is tried; FitTestRecursive returns false for labels that are
				// manual, hidden, empty, resized or text-changed.
				if (FitTestRecursive(placedRect, series.Label, fontPointMax, fontPointMin, fontPointSmartPlaceMin))
				{
					successCount = successCount + 1;
				}
			}
		}
		
		private static bool FitTestRecursive(Region placedRect, IWizLabel label, int fontPointMax, int fontPointMin, int fontPointSmartPlaceMin)
		{
			int fitTestFont;
			int fitTestSuccessCount;
			int fitTestFailureCount;
			
			fitTestFailureCount = 0;
			
			fitTestSuccessCount = 0;
			// The label must pass the base fit test with a decrement of 1 and must not be one of
			// the kinds excluded from automatic placement.
			if (!LabelManager.FitTestLabel(label, fontPointMax, fontPointMin, fontPointSmartPlaceMin, 1, ref fitTestFailureCount, ref fitTestSuccessCount, false) || label.IsManualLabel || !label.Visible || label.IsLabelEmpty || label.IsResized || label.IsTextChanged)
			{
				return false;
			}
			
			// An overlapping label is unplaced and retried one point smaller while still above the
			// minimum. Starting at 10 with a minimum of 8, the retry runs at 9, and a further step
			// to 8 is not taken. This call returns false whatever the retry gives.
			if (WizDrawingUtilities.RectIntersectsOccupiedArea(placedRect, label.LabelRect, Session.MetafileGraphics.Graphics))
			{
				label.MakeUnplaced();
				fitTestFont = (int)(label.FontSize - 1);
				if ((fitTestFont > fontPointMin))
				{
					FitTestRecursive(placedRect, label, fitTestFont, fontPointMin, fontPointSmartPlaceMin);
				}
				return false;
			}
			
			// A label that fits reserves its rectangle, so later labels must avoid it.
			placedRect.Exclude(label.LabelRect);
			return true;
		}

        /// <summary>
        /// Get all the labels in the chart, including the portions of the labels
        /// that are part of the series, such as Pie, that need to perform label positioning
        /// for the smart place and fit test.
        /// </summary>
        /// <returns>Array list containing IWizLabel objects</returns>
        protected override ArrayList GetAllLabels()
		{
			// Series labels come first, in display order, followed by the legend's labels when the
			// chart has a legend.
			ArrayList results = new ArrayList();
			
			if (chart is PieChartPolicy)
			{
				foreach (ISeriesLabel series in ((PieChartPolicy)chart).SeriesDisplayOrder)
				{
					results.Add(series.Label);
				}
			}
			
			if (chart is ILegend)
			{
				results.AddRange(((ILegend)chart).Legend.GetAllLabels(false));
			}
			return results;
		}
    }
}
