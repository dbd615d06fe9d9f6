/*
 * Keeps the shared label selection in step with the list control, the chart and the spreadsheet,
 * and runs placement commands on chart labels. These commands remove bar segments from the "other"
 * series, reset manually placed labels and re-run fit-test smart placement. Several members are
 * static and use the static selectedLabels, allLabels and labelManagerCtrl fields, so all managers
 * share that state. Commands that change labels call OnLabelsChanged, which refreshes the legend
 * and selection, shifts overlapping labels on bubble and scatter charts, then redraws. An undo
 * entry is pushed only when something actually changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace Wizard2004
{
	public abstract partial class LabelManager : ILabelManager, ICloneable
	{
		#region internal events
		/// <summary>
		/// Each of the three sender types refreshes the selected collection; a chart-policy sender
		/// also makes the chart update and redraw. The tail from CalculateSelectedLabels onward
		/// runs for every sender, including ones matching none of these types.
		/// </summary>
		private void OnLabelSelectionChanged(object sender, EventArgs e)
		{
			if (sender is ILabelManagerCtrl)
				RefreshSelectedLabelsCollection();
			else if (sender is IChartPolicy)
			{
				RefreshSelectedLabelsCollection();
				CalculateSelectedLabels();
				chart.OnSelectedItemChange();
				chart.Invalidate();
			}
			else if (sender is ISpreadSheet)
				RefreshSelectedLabelsCollection();

			CalculateSelectedLabels();

			UpdateUIDisplay();

			OnLabelSelectionInvalidate();
		}

		#endregion

		#region Events
		protected void OnLabelSelectionInvalidate()
		{
			// Subscribers get this manager as sender and an empty EventArgs.
			if (SelectedLabelsCollectionChanged != null)
				SelectedLabelsCollectionChanged(this, new EventArgs());
		}

		#endregion

		#region Methods
		/// <summary>
		/// Clear Selected Labels in controller
		/// </summary>
		public static void ClearAllSelectedLabels()
		{
			// Passing false is what separates this from ClearAllSelectedLabelsExceptLegends, which
			// passes true.
			DeselectAllLabelsInCollection(false);

			// The static collection is cleared even when no list control exists.
			if (labelManagerCtrl != null)
				labelManagerCtrl.ClearSelectedLabels();
		}

		/// <summary>
		/// Clear Selected Labels in controller
		/// </summary>
		public static void ClearAllSelectedLabelsExceptLegends()
		{
			DeselectAllLabelsInCollection(true);

			if (labelManagerCtrl != null)
				labelManagerCtrl.ClearSelectedLabels();
		}

		/// <summary>
		/// Static method to extract an array of labels out of all the labels on the chart
		/// </summary>
		/// <returns>An array of all the labels from the current list view, or
		/// from the allLabels Arraylist if the LabelManagerCtrl is not available</returns>
		protected static IWizLabel[] GetAllLabelsFromListView()
		{
			IWizLabel[] t;

			try
			{
				// The control is asked only when it is a WinForms Control that is currently
				// visible; otherwise allLabels is copied into a new array.
				if (labelManagerCtrl is Control && ((Control)labelManagerCtrl).Visible)
				{
					t = labelManagerCtrl.GetAllLabels(LabelManagerListViewsEnum.CurrentView);
				}
				else
				{
					// Each element is cast, so a non-IWizLabel entry throws and falls into the
					// catch below.
					t = new IWizLabel[allLabels.Count];

					for (int i = 0; i < allLabels.Count; i++)
						t[i] = (IWizLabel)allLabels[i];
				}
			}
			catch (Exception e)
			{
				Shell.SysMessage.DisplayErrorMessage(e.Message);
				// After showing the error, callers get an empty array and simply iterate nothing.
				t = new IWizLabel[0];
			}

			return t;
		}

		/// <summary>
		/// All the labels in the current Listview should be selected.
		/// </summary>
		public void ViewSelectAll()
		{
			// The static collection is cleared before the control selects every item of its
			// current view.
			DeselectAllLabelsInCollection(false);

			if (labelManagerCtrl != null)
				labelManagerCtrl.ViewSelectAll();
		}
		/// <summary>
		/// Adds the currently selected label segments to other series of the chart
		/// </summary>
		public virtual void AddToOther(ArrayList sgmts, bool found)
		{
			// The base version only warns when the chart lacks IOtherSeries support.
			if(!(chart is IOtherSeries))
				MessageBox.Show(Resources.This_chart_type_does_not_suppo);
			}
		/// <summary>
		/// Removes the currently selected chart segments from other series 
		/// </summary>
		public void RemoveFromOther()
		{
			if (!(chart is IOtherSeries))
			{
				Shell.SysMessage.DisplayErrorMessage(Resources.This_chart_type_does_not_suppo, (string)null);
				return;
			}

			ArrayList segments = new ArrayList();
			// Only selected labels whose parent is a bar segment already in "other" qualify;
			// labels with any other parent are skipped.
			foreach (IWizLabel l in selectedLabels )
			{
				IBarSegment s = l.Parent as IBarSegment;
				if (s == null || !s.Label.IsInOther)
					continue;
				segments.Add(s);
			}
				// With no qualifying segment, the chart is not recalculated and the undo stack is
				// left untouched.
				if (segments.Count > 0)
				{
					RemoveSegmentsFromOther(segments);
					chart.RecalculateChart();
					Session.UndoStack.Add(chart, UndoOperationEnum.Remove_from_Other);
				}
		}

		/// <summary>
		/// Removes all chart segments from other series
		/// </summary>
		public void RemoveAllFromOther()
		{
			IOtherSeries other = chart as IOtherSeries;
			if (other == null)
			{
				MessageBox.Show(Resources.This_chart_type_does_not_suppo);
				return;
			}
			ArrayList selectedChartSegments = new ArrayList();
			foreach (IBarSegment s in other.GetBarSegments())
			{
				// This skips segments not in "other" and segments belonging to the "other" series
				// itself.
				if (!s .IsInOther || s.SeriesIsTheOtherSeries)
					continue;
				selectedChartSegments.Add(s);
			}

			if (selectedChartSegments.Count > 0)
			{
				RemoveSegmentsFromOther(selectedChartSegments);

				chart.RecalculateChart();

				// The undo entry is recorded against the IOtherSeries view of the chart, which is
				// the same object as chart.
				Session.UndoStack.Add(other, UndoOperationEnum.Remove_All_from_Other);
			}
		}

		protected void RemoveSegmentsFromOther(ArrayList sgmts)
		{
			// Non-IOtherSeries charts make this a no-op. Segments are removed one at a time by key
			// from the chart's Other series.
			IOtherSeries londonbridge = chart as IOtherSeries;
			if (londonbridge != null)
			{
				foreach (IBarSegment barSgmt in sgmts)
				{
					londonbridge.RemoveSegmentFromOtherSeries(londonbridge.Other,barSgmt.Key);
				}
			}
		}

		/// <summary>
		/// Resets the location of labels in the given collection to nulls
		/// </summary>
		/// <param name="labels">lists of labels to be reset to manual placed labels</param>
		/// <returns>true if any label has been reset</returns>
		protected bool PlaceManualLabels(IList labels)
		{
			bool reset = false;

			foreach (IWizLabel lg in labels)
			{
				// Only manual labels are reset. AutoPlace computes a new spot, and Move to that
				// Location applies it.
				if (!lg.IsManualLabel)
					continue;
				lg.AutoPlace();
				lg.Move(lg.Location);

					// A label keeps its colour when the user changed it or the policy disallows
					// it. Otherwise the colour is re-sampled at a point derived from the new
					// rectangle.
					if (!lg.IsColorChanged && Session.ChartPolicy.IsColorChangeEnable(lg))
					{
						PointF pf = WizLabel.CreateColorLocationPoint(lg.LabelRect);
						Session.ChartPolicy.UpdateLabelColorAtLocation(pf, lg);
					}

					reset = true;
				}
			// OnLabelsChanged fires once for the whole batch, not once per label.
			if (reset == true)
				OnLabelsChanged();

			return reset;
		}

		/// <summary>
		/// Resets the location of selected labels
		/// </summary>
		public void Place()
		{
			if (PlaceManualLabels(LabelManager.selectedLabels))
				Session.UndoStack.Add(chart, UndoOperationEnum.Place_Label);
		}

		/// <summary>
		/// Reset the location of all labels in the manager
		/// </summary>
		public void PlaceAllManual()
		{
			// Selection is cleared first, then every label from the list view, or from allLabels,
			// is reset.
			ClearAllSelectedLabels();
			if (PlaceManualLabels(LabelManager.GetAllLabelsFromListView()))
			{
				Session.UndoStack.Add(chart, UndoOperationEnum.Place_All_Manual);
			}
		}

		public static bool IsBubbleLableInside(IWizLabel l)
		{
			// Defaults to true, so non-bubble parents and any exception report the label as
			// inside.
			bool b = true;
			try
			{
				BubbleSeries comet = l.Parent as BubbleSeries;
				if (comet != null)
					b = comet.LabelInside;
			}
			catch
			{
			}
			return b;
		}

		public virtual void OnLabelsChanged()
		{
			Session.RaiseLabelsChanged(this);

			ILegend legendChart = chart as ILegend;
			if (legendChart != null)
			{
				// The legend is rebuilt, flagged for refresh and laid out in the region for its
				// default position.
				UpdateLegend();
				legendChart.Legend.SetToBeRefreshed(true);
				RefreshRadioForeColor();

				legendChart.Legend.CalculateLegend(legendChart.GetLegendRegion(legendChart.Legend.DefaultPosition), legendChart.GetLegendMaxSize());
			}

			FitTestLegend(true);

			RefreshSelectedLabelsCollection();

			///This code is for AutoPlaceShifting
			try
			{
				// Overlap shifting applies only to bubble and scatter policies.
				if (chart is BubbleChartPolicy || chart is ScatterChartPolicy)
				{
					bool shiftSmartPlaceLabels = false;
					bool shiftManualPlacedLabels = false;
					bool refreshVerticalLabels = false;
					foreach (IWizLabel l in selectedLabels)
					{
						// For each selected label that is manual, moved or edited, every other
						// visible series label overlapping it that is neither smart-placed nor
						// moved gets relocated. An edited label is moved to its own location again
						// after each relocation.
						if (l.IsManualLabel || l.Status == LabelStatusEnum.Moved || l.Status == LabelStatusEnum.Edited)
						{
							shiftManualPlacedLabels = true;
							for (int i = allLabels.Count - 1; i >= 0; i--)
							{
								IWizLabel l2 = allLabels[i] as IWizLabel;
								if (!l2.Visible || l.Equals(l2))
									continue;
								if (!(l2.Parent is ISeries) || (!l.LabelRect.IntersectsWith(l2.LabelRect) || l2.Status == LabelStatusEnum.SmartPlaced))
									continue;
								if (l2.Status == LabelStatusEnum.Moved)
									continue;
								RelocateSeriesLabelAndShiftLine(l2, l2.Location);
								if (l.Status == LabelStatusEnum.Edited)
									l.Move(l.Location);
							}
						}
						if (l.LabelType == LabelTypeEnum.Regression_Line_Label)
							shiftSmartPlaceLabels = true;
						if (l.IsAsianVerticalLabel)
							refreshVerticalLabels = true;
					}
					// Asian vertical labels take precedence: the policy refreshes all chart labels
					// instead of relocating and smart-placing.
					if (refreshVerticalLabels)
						Session.ChartPolicy.RefreshChartLabels();
					else if (shiftManualPlacedLabels || shiftSmartPlaceLabels)
					{
						RelocateLabels();
						SmartPlaceSmartPlacedLabels(allLabels);
					}
				}
			}
			catch
			{ }
			// Exceptions above are swallowed so that the redraw and the list-view update still
			// happen.
			chart.Invalidate();
			if (labelManagerCtrl != null)
				labelManagerCtrl.UpdateCurrentListViewItems();
		}

		/// <summary>
		/// Returns true as soon as any visible label is processed. Hidden labels still get restored
		/// and recoloured, but are not placed.
		/// </summary>
		private bool FitTestLabels(IList labels)
		{
			IWizLabel lb;
			IFitTestParameters fitTestParams;

			bool rtn = false;

			try
			{
				foreach (IWizLabel label in labels)
				{
					lb = label;

					// Annotated labels are restored and reselected before placement.
					if (lb.Annotated)
					{
						lb.Restore();
						lb.Selected = true;
					}

					ILabelParent lp = label.Parent as ILabelParent;
					if (lp != null)
						lp.SetLabelTextColor();

					if (!lb.Visible)
						continue;
					rtn = true;

					// Series-value labels on bar segments are first recentred within the segment's
					// own rectangle.
					if (lb.Parent is IBarSegment && lb.LabelType == LabelTypeEnum.SeriesValue)
					{
						IBarSegment s = (IBarSegment)lb.Parent;
						RectangleF r = new RectangleF(s.Location, s.Size);
						lb.Recalculate(r, ContentAlignment.MiddleCenter);
					}

					fitTestParams = chart;

					// Placement depends on the parent type. Bubbles reset their home rectangle,
					// and data-table value entries use their table's font size. Line series take
					// the chart's alignment, data-table entries use their own sizes with step and
					// spread of 1, and the rest use the chart's fit-test parameters.
					BubbleSeries bs = lb.Parent as BubbleSeries;
					if (bs != null)
					{
						bs.ResetLabelHomeRect();
						bs.Label.SmartPlace(fitTestParams.MaximumFontPoint, fitTestParams.FitTestSmartPlaceMinimumFontSize);
					}
					else if (lb.Parent is DataTableEntry.DataTableValueEntry)
					{
						DataTableEntry.DataTableValueEntry p = (DataTableEntry.DataTableValueEntry)lb.Parent;
						p.SmartPlaceLabel(p.Parent.FontSize, fitTestParams.FitTestSmartPlaceMinimumFontSize);
					}
					else if (lb.Parent is LineSeries && fitTestParams is ILineChart)
					{
						ContentAlignment c;
						TextAlignment a;

						ILineChart ilc = fitTestParams as ILineChart;

						GetLineLabelItemsAlignment(ilc, out c, out a);

						lb.ContentAlignment = c;

						lb.LineAlignment = a;

						lb.FitOrSmartPlace(
							fitTestParams.MaximumFontPoint,
							fitTestParams.FitTestMinimumFontSize,
							fitTestParams.FitTestFontSizeDecrement,
							fitTestParams.FitTestFontSizeSpread,
							fitTestParams.FitTestSmartPlaceMinimumFontSize);
					}
					else
					{
						DataTableEntry entry = lb.Parent as DataTableEntry;
						if (entry != null)
						{
							lb.FitOrSmartPlace(
								entry.FontSize,
								entry.MinimumFontSize,
								1,
								1,
								fitTestParams.FitTestSmartPlaceMinimumFontSize);
						}
						else
						{
							lb.FitOrSmartPlace(
								fitTestParams.MaximumFontPoint,
								fitTestParams.FitTestMinimumFontSize,
								fitTestParams.FitTestFontSizeDecrement,
								fitTestParams.FitTestFontSizeSpread,
								fitTestParams.FitTestSmartPlaceMinimumFontSize);
						}
					}

					///make sure the Legend Items are not hiding
					if (label.Parent is Legend.LegendItem)
					{
						(label.Parent as Legend.LegendItem).Visible = true;
						(label.Parent as Legend.LegendItem).AutoFitTestHide = false;
					}

				}
			}
			catch (Exception e)
			{
				// An exception stops the remaining labels; the return value reflects only labels
				// processed before it.
				ShowFitTestErrorMessage(e, "MakeFitTestGetLabelValues");
			}

			return rtn;
		}

		/// <summary>
		/// Smart place all selected labels
		/// </summary>
		public virtual void SmartPlace()
		{
			try
			{
				// Nothing is recorded or refreshed when no selected label was visible.
				if (FitTestLabels(selectedLabels))
				{
					OnLabelsChanged();

					Session.UndoStack.Add(chart, UndoOperationEnum.SmartPlace_Label);
				}
			}
			catch (Exception e)
			{
				ShowFitTestErrorMessage(e, "SmartPlace");
			}
		}
		#endregion
	}
}
