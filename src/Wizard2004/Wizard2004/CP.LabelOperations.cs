/*
 * Handles edit-menu and label commands against the chart policy that CP holds. These commands
 * apply dash style, weight and titles to the selected segment comparison line or vertical line,
 * show or hide the reference bubble and its label, hide whole categories of selected labels, and
 * report whether the selected labels carry a number format. Each command first tests whether the
 * policy implements the matching interface or class. Where it does not, the command usually does
 * nothing. Line edits read their dash style from the "tlbxPname" toolbar control as an int. Edits
 * are committed through RecalculateAndPushIntoUndoStack, while title edits use
 * RecalculateAndMergeUndoStack.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows;
using static Wizard2004.NumberFormat;

namespace Wizard2004
{
	public partial class CP
	{
		#region Edit Menu Items

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedSgmtLineStyle()
		{
			// With no segment comparison policy or no selected line, the method returns before
			// recalculating, so no undo entry is recorded.
			if (!(this.ChartPolicy is ISegmentComparisonLines) || (this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine == null)
				return;
			(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.Style.Style.Value = (DashStyle)(int)Shell.Window["tlbxPname"].Value;
			(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Modified;

			// The line is flagged Modified before the recalculation and undo push, so the undo
			// snapshot includes that status.
			RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Segment_Comparison_Line_Style);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSgmtLineTitle(string LineTitle)
		{
			this.SetLineTitle(StringResources.Segment_Comparison_Lines, LineTitle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedSgmtLineTitle(string title)
		{
			// The title label is set and the undo merge runs even when no segment comparison line
			// is selected; only the assignment to the line depends on a selection.
			SetSgmtLineTitle(title);
			if (this.ChartPolicy is ISegmentComparisonLines)
			{
				if ((this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine != null)
				{
					(this.ChartPolicy as ISegmentComparisonLines).SelectedSegmentComparisonLine.Title = title;
				}
			}
			RecalculateAndMergeUndoStack(UndoOperationEnum.Edit_Segment_Comparison_Line);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSelectedVLinesWidth(float width)
		{
			// The width change and its undo entry happen only when the policy has vertical lines
			// and one is selected.
			if (this.ChartPolicy is IVerticalLines)
			{
				var line = (this.ChartPolicy as IVerticalLines).SelectedVerticalLine;
				if (line != null)
				{
					line.Style.Width.Value = width;
					this.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Vertical_Line_Width);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedVerticalLineStyle()
		{
			if (this.ChartPolicy is IVerticalLines)
			{
				var Vline = (this.ChartPolicy as IVerticalLines).SelectedVerticalLine;
				if (Vline != null)
				{
					Vline.Style.Style.Value = (DashStyle)(int)Shell.Window["tlbxPname"].Value;
					this.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Vertical_Line_Dash_Style);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedVerticalLineStyleMenuItems()
		{
			// Works in the opposite direction from the setters above: it copies the selected
			// line's width, dash style and title into the toolbar controls and records nothing in
			// the undo stack.
			if (this.ChartPolicy is IVerticalLines)
			{
				var line = (this.ChartPolicy as IVerticalLines).SelectedVerticalLine;
				if (line != null)
				{
					SetTLWeightValue(Shell.Window["tlbxWpoint"], line.Style.Width.Value, 2);
					Shell.Window["tlbxPname"].Value = (int) line.Style.Style.Value;
					this.SetVerticalLineTitle(line.Title);
				}
			}
		}

		/************* general Vertical lines Title  *****************/

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetVerticalLineTitle(string LineTitle)
		{
			this.SetLineTitle(StringResources.Vertical_Lines, LineTitle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelectedVerticalLineTitle(string title)
		{
			SetVerticalLineTitle(title);
			if ((this.ChartPolicy is IVerticalLines) && ((this.ChartPolicy as IVerticalLines).SelectedVerticalLine != null))
			{
				(this.ChartPolicy as IVerticalLines).SelectedVerticalLine.Title = title;
			}
			// Like the segment variant, the title label and undo merge are applied whether or not
			// a vertical line is selected.
			this.RecalculateAndMergeUndoStack(UndoOperationEnum.Change_Vertical_Line_Title);
		}
		#endregion

		#region Operations

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReferenceBubble GetSelectedRefBubble()
		{
			// Returns null for any policy that is not a BubbleChartPolicy.
			return this.chartPolicy is BubbleChartPolicy? (this.chartPolicy as BubbleChartPolicy).ReferenceBubble: null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideRefBubble()
		{
			if (this.chartPolicy is IBubbleChart)
			{
				var cp = this.chartPolicy as IBubbleChart;
				if (cp != null)
				{
					cp.IsReferenceBubbleVisible = false;
					cp.ReferenceBubbleLabel.Visible = false;
					// Hiding the bubble also hides its label, and the change is recorded as a
					// Format_Axes undo operation.
					RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ToggleRefBubbleLabel()
		{
			if (this.chartPolicy is IBubbleChart)
			{
				var cp = this.chartPolicy as IBubbleChart;
				if (cp != null)
				{
					cp.ReferenceBubbleLabel.Visible = !cp.ReferenceBubbleLabel.Visible;
					// Chart labels are refreshed only when the label has just been made visible.
					if (cp.ReferenceBubbleLabel.Visible)
						this.chartPolicy.RefreshChartLabels();
					RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Axes);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RecalculateNewLabels()
		{
			this.chartPolicy.RecalculateChart();
			// Empty labels are unplaced only after the chart has been recalculated.
			Wizard2004.LabelManager.UnplaceEmpyLabels();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EnableHideSimilarLabels()
		{
			// Label types are compared by their enum names as strings. The method returns true on
			// the first selected type among the nine listed, and false for an empty selection.
			foreach (var type in Wizard2004.LabelManager.GetSelectedLabelTypes())
			{
				if (type.Equals(LabelTypeEnum.Bar_Total_Label.ToString()) ||
				    type.Equals(LabelTypeEnum.Y_Axis_Tick_Mark_Label.ToString()) ||
				    type.Equals(LabelTypeEnum.Y2_Axis_Tick_Mark_Label.ToString()) ||
				    type.Equals(LabelTypeEnum.X_Axis_Tick_Mark_Label.ToString()) ||
				    type.Equals(LabelTypeEnum.Bar_Label.ToString()) || type == LabelTypeEnum.Net_Line_Label.ToString() ||
				    type.Equals(LabelTypeEnum.Grand_Total_Label.ToString())
				    || type.Equals(LabelTypeEnum.Segment_Label.ToString()) ||
				    type.Equals(LabelTypeEnum.Series_Label.ToString()))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideSimilarLabels()
		{
			// A true somethingChanged triggers RecalculateChart at the end. addToUndoStack starts
			// true, so a Hide_Label entry is added even if no branch changed anything, unless the
			// segment pass below clears it.
			var somethingChanged = false;
			var addToUndoStack = true;
			foreach (var type in Wizard2004.LabelManager.GetSelectedLabelTypes())
			{

				// The bar total and axis tick branches only set flags on the policy and leave
				// somethingChanged false. The chart is still invalidated at the end because
				// addToUndoStack stays true.
				if (type.Equals(LabelTypeEnum.Bar_Total_Label.ToString()))
				{
					if (this.chartPolicy is IBarTotals)
					{
						(this.chartPolicy as IBarTotals).IncludeBarTotals = false;
					}
				}
				else if (type.Equals(LabelTypeEnum.Y_Axis_Tick_Mark_Label.ToString()))
				{
					if (this.chartPolicy is ILinearYAxis)
					{
						(this.chartPolicy as ILinearYAxis).YAxis.AreLabelsHidden = true;
					}
				}
				else if (type.Equals(LabelTypeEnum.Y2_Axis_Tick_Mark_Label.ToString()))
				{
					if (this.chartPolicy is ILinearY2Axis)
					{
						(this.chartPolicy as ILinearY2Axis).Y2Axis.AreLabelsHidden = true;
					}
				}
				else if (type.Equals(LabelTypeEnum.X_Axis_Tick_Mark_Label.ToString()))
				{
					if (this.chartPolicy is ILinearXAxis)
					{
						(this.chartPolicy as ILinearXAxis).XAxis.AreLabelsHidden = true;
					}
				}
				else if (type.Equals(LabelTypeEnum.Bar_Label.ToString()))
				{
					foreach (var dataRow in (this.chartPolicy as BarChartPolicy).Bars.Values)
					{
						var bar = dataRow as DataPointBar;
						if (bar != null)
						{
							bar.Label.Visible = false;
						}
					}
					somethingChanged = true;
					this.chartPolicy.LabelManager.UpdateContextMenuItems();
				}
				else if (type == LabelTypeEnum.Net_Line_Label.ToString())
				{
					var cp = this.chartPolicy as ISeriesAsNetLine;
					if (cp != null)
					{
						cp.IncludeNetLineValues = false;
						somethingChanged = true;
					}
				}
				else if (type == LabelTypeEnum.Grand_Total_Label.ToString())
				{
					// Grand totals are hidden through ShowLabelValues on a two-Y line chart, and
					// through ShowLineSegmentValues on any other policy implementing
					// ISegmentValues.
					if (this.chartPolicy is TwoYLineChartPolicy)
					{
						var cp = this.chartPolicy as TwoYLineChartPolicy;
						if (cp != null)
						{
							cp.ShowLabelValues = false;
							somethingChanged = true;
						}
					}
					else
					{
						var cp = this.chartPolicy as ISegmentValues;
						if (cp != null)
						{
							cp.ShowLineSegmentValues = false;
							somethingChanged = true;
						}
					}
				}
				else if (type.Equals(LabelTypeEnum.Series_Label.ToString()))
				{
					// XY and area charts hand the change to ChangeLabelDisplay with the
					// Bar_Total_Label type name, without setting somethingChanged.
					if (this.chartPolicy is XYChartPolicy || this.chartPolicy is AreaChartPolicy)
					{
						this.chartPolicy.ChangeLabelDisplay(LabelTypeEnum.Bar_Total_Label.ToString());
					}
					else if (this.chartPolicy is TwoYLineChartPolicy)
					{
						var cp = this.chartPolicy as TwoYLineChartPolicy;
						if (cp != null)
						{
							cp.ShowSeriesTextLabels = false;
							somethingChanged = true;
						}
					}
					else
					{
						var cp = this.chartPolicy as BarChartPolicy;
						if (cp != null)
						{
							// Only LineSeries entries in the display order have their labels
							// hidden; other series are left alone.
							foreach (var series in cp.SeriesDisplayOrder)
							{
								if (series is LineSeries)
								{
									(series as LineSeries).Label.Visible = false;
								}
							}
							somethingChanged = true;
							this.chartPolicy.LabelManager.UpdateContextMenuItems();
						}
					}
				}
			}
			// A second pass over the selection handles segment labels. It triggers for any
			// Segment_Label, or on a two-Y line chart for Segment or Segment_Value labels when
			// both series text and value labels are already off. It then delegates to
			// ChangeLabelDisplay, clears both flags and stops. For example, selecting Bar_Label
			// plus Segment_Label on a bar chart hides the bar labels in the first pass, but this
			// pass then skips the recalculation, the undo entry and the invalidate below.
			foreach (var type in Wizard2004.LabelManager.GetSelectedLabelTypes())
			{
				if ((this.chartPolicy is TwoYLineChartPolicy &&
				     (type == LabelTypeEnum.Segment_Label.ToString() ||
				      type == LabelTypeEnum.Segment_Value_Label.ToString())
				     && this.chartPolicy is ISegmentValues
				     && !(this.chartPolicy as ISegmentValues).ShowSeriesTextLabels
				     && !(this.chartPolicy as ISegmentValues).ShowValueLabels)
				    || type.Equals(LabelTypeEnum.Segment_Label.ToString()))
				{
					this.chartPolicy.ChangeLabelDisplay(LabelTypeEnum.Segment_Value_Label.ToString());
					somethingChanged = false;
					addToUndoStack = false;
					break;
				}
			}
			if (somethingChanged)
			{
				this.chartPolicy.RecalculateChart();
			}
			if (addToUndoStack)
			{
				Session.UndoStack.Add(this.chartPolicy, UndoOperationEnum.Hide_Label, null);
			}
			// The chart is invalidated and mini toolbars are hidden whenever an undo entry was
			// added or a change was made.
			if (addToUndoStack || somethingChanged)
			{
				this.chartPolicy.Invalidate();
				Session.AppWindow.HideMiniToolbars();
			}
		}
		#endregion
		#region Number Formatting

		public List<NForDTE> SelectedNumberFormats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _selectedNumberFormats; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { _selectedNumberFormats = value; }
		}

		public NumberFormatMerged SelectedNumberFormatsMerged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return selectedNumberFormatsMerged; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { selectedNumberFormatsMerged = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SelectedLabelsHaveNumberFormat()
		{
			// Returns true at the first selected label whose type is one of the nine covered by
			// the if and the switch together, and false when nothing is selected or no label
			// matches.
			foreach (IWizLabel label in Wizard2004.LabelManager.SelectedLabels)
			{
				if (label.LabelType == LabelTypeEnum.Grand_Total_Label
				    || label.LabelType == LabelTypeEnum.Reference_Bubble_Label
				    || label.LabelType == LabelTypeEnum.Data_Row_Label
				    || label.LabelType == LabelTypeEnum.Data_Column_Label)
				{
					return true;
				}

				switch (label.LabelType)
				{
					case LabelTypeEnum.Bar_Total_Label:
					case LabelTypeEnum.Y_Axis_Tick_Mark_Label:
					case LabelTypeEnum.X_Axis_Tick_Mark_Label:
					case LabelTypeEnum.Y2_Axis_Tick_Mark_Label:
					case LabelTypeEnum.Segment_Value_Label:
						return true;
				}
			}
			return false;
		}

		#endregion
	}
}
