/*
 * Adds, removes, relabels and re-validates the chart's segment comparison lines, and routes mouse
 * down and hover events to them. The methods share the segmentComparisonLines collection and the
 * selectedSegmentComparisonLine field. Most edits run in the same order: change the line or
 * collection, call RecalculateChart, push an entry on Session.UndoStack, then refresh toolbar
 * state through CheckSegmentComparisonLinesUI. Hit testing walks the collection from last to
 * first, so the most recently added line under the pointer wins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.Runtime.CompilerServices;


namespace Wizard2004
{
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy,IBarChartPolicy, IHideShowBars,ISerie100Percent
	{
		#region IBarChartPolicy Members
		/// <summary>
		/// With clearCollection set, every line is dropped and true is returned, even if the
		/// collection was already empty. Otherwise only selected lines are removed, and the return
		/// value tells whether any were. Selection is cleared in both paths.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public bool RemoveSegmentComparisonLines(bool clearCollection, bool selectLabelsOnly = false)
		{
			bool removed = false;
			if (clearCollection)
			{
				this.SegmentComparisonLines.Clear();
				this.RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Remove_All_Segment_Comparison_Lines, null);
				Session.SelectedObjectChanged(this);
				this.selectedSegmentComparisonLine = null;
				this.CheckSegmentComparisonLinesUI();
				return true;
			}
			// Matches are gathered first and removed in a second pass, so the collection is not
			// changed while the first foreach is enumerating it.
			ArrayList selectedlines = new ArrayList();
			foreach (SegmentComparisonLine line in SegmentComparisonLines)
			{
				// A selected label counts as selecting its line, unless selectLabelsOnly is true.
				// The line's Selected flag is set as a side effect, so the line is removed below.
				if (line.Label.Selected && selectLabelsOnly == false)
				{
					line.Selected = true;
				}
				if (line.Selected)
				{
					selectedlines.Add(line);
					removed = true;
				}
			}
			foreach (SegmentComparisonLine line in selectedlines)
			{
				this.SegmentComparisonLines.Remove(line);
			}
			selectedlines.Clear();
			
			// Recalculation, the undo entry and the selection notice happen only when something
			// was removed. The selection reset and UI check below always run.
			if (removed)
			{
				this.RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Remove_Segment_Comparison_Line, null);
				Session.SelectedObjectChanged(this);
			}
			this.selectedSegmentComparisonLine = null;
			this.CheckSegmentComparisonLinesUI();

			return removed;
		}     
		/// <summary>
		/// Acts on the selected line only and does nothing when none is selected. Both flags true
		/// shows title and value, and showTitle alone shows the title. Any other combination,
		/// including both false, shows the value alone.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void ShowSegmentComparisonLineTitleAndValue(bool showTitle, bool showValue)
		{
			if (this.selectedSegmentComparisonLine != null)
			{
				if (showTitle && showValue)
				{
					selectedSegmentComparisonLine.TitleInLabelText = true;
					selectedSegmentComparisonLine.ValueInLabelText = true;
				}
				else if (showTitle)
				{
					selectedSegmentComparisonLine.TitleInLabelText = true;
					selectedSegmentComparisonLine.ValueInLabelText = false;
				}
				else
				{
					selectedSegmentComparisonLine.TitleInLabelText = false;
					selectedSegmentComparisonLine.ValueInLabelText = true;
				}
				// Marking the line Modified enables the save tool in
				// CheckSegmentComparisonLinesUI. It also makes UpdateSegmentComparisonLines drop
				// the line when called with removeModified.
				selectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Modified;
				this.CheckGrowthLinesUI();
				this.RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Show_Segment_Comparison_Line_Title_And_Value, null);
			}
		}
		/// <summary>
		/// Value text is on when either calculation is requested. For example, showNumber false and
		/// showPercent true gives ValueInLabelText true with only the percent calculation shown.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void ShowSegmentComparisonLineNumberAndPercent(bool showNumber, bool showPercent, bool showTitle)
		{
			if (this.selectedSegmentComparisonLine != null)
			{
				selectedSegmentComparisonLine.ValueInLabelText = (showNumber || showPercent);
				selectedSegmentComparisonLine.TitleInLabelText = showTitle;
				selectedSegmentComparisonLine.ShowNumberCalculation = showNumber;
				selectedSegmentComparisonLine.ShowPercentCalculation = showPercent;
				selectedSegmentComparisonLine.LineStatus = AdornmentLineStatus.Modified;
				this.CheckSegmentComparisonLinesUI();
				this.RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Show_Segment_Comparison_Line_Number_And_Percent, null);
			}
		}

		/// <summary>
		/// Deselects everything, then makes the new line the selected one and appends it. With
		/// refreshChart false, the line is added and selected but the recalculation, undo entry and
		/// selection notice are skipped.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void InsertSegmentComparisonLine(SegmentComparisonLine line, bool refreshChart = true)
		{
			this.DeselectAll();
			this.selectedSegmentComparisonLine = line;
			this.selectedSegmentComparisonLine.Selected = true;
			this.segmentComparisonLines.Add(this.selectedSegmentComparisonLine);
			if (refreshChart)
			{
				RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Insert_Segment_Comparison_Line, null);
				Session.SelectedObjectChanged(this.selectedSegmentComparisonLine);
			}
		}
		/// <summary>
		/// Re-binds every line to the current bars. A line is dropped when UpdateLine returns
		/// false, or when removeModified is set and its LineStatus is not None. Removals happen
		/// after the loop, so an exception caught below leaves the collection unchanged and is only
		/// logged.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void UpdateSegmentComparisonLines(bool InsOrDelEmptyBar, bool removeModified)
		{
			try
			{
				ArrayList removables=new ArrayList();
				foreach (SegmentComparisonLine uline in this.SegmentComparisonLines)
				{
					// Histogram charts, line charts and area charts always take the chart-wide value
					// format, overwriting any per-line value format on every update.
					if (GeneralizedType == GeneralizedType.Histogram || this is LineChartPolicy || this is AreaChartPolicy)
					{
						uline.ValueNumberFormat = (NumberFormat)this.SegmentComparisonLinesFormatNumber.Clone();
					}
					// The percent format is refreshed from the chart default only for lines
					// flagged to follow it, so custom percent formats survive updates.
					if (uline.PercentNumberFormatFollowsDefaults)
					{
						uline.PercentNumberFormat = (NumberFormat)this.SegmentComparisonLinesPercentNumberFormat.Clone();
					}
					// When the chart has an Other series, lines are updated against the Other bar
					// list; a line survives only if its bars still match that list.
					if (this is IOtherSeries && (this as IOtherSeries).Other != null)
					{
						IOtherSeries ser = this as IOtherSeries;
						if (!uline.UpdateLine(this, ser.GetOtherSeriesBarList(), InsOrDelEmptyBar))
						{
							removables.Add(uline);
							continue;
						}
						if(removeModified && uline.LineStatus!=AdornmentLineStatus.None)
						{
							removables.Add(uline);
						}
						continue;
					}
					// Charts without an active Other series validate lines against
					// barsDisplayOrder.
					if (uline.UpdateLine(this, this.barsDisplayOrder, InsOrDelEmptyBar) == false)
					{
						removables.Add(uline);
					}
					else
					{
						if (removeModified == true)
						{
							if (uline.LineStatus != AdornmentLineStatus.None)
							{
								removables.Add(uline);
							}
						}
					}
				}
				foreach (SegmentComparisonLine uline in removables)
				{
					this.SegmentComparisonLines.Remove(uline);
				}
				removables.Clear();
				this.CheckSegmentComparisonLinesUI();
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError(Resources.ERROR, ex);
			}
		}
		/// <summary>
		/// ShowAsNumberAndPercent is enabled whenever at least one line exists.
		/// RemoveComparisonLine is enabled only if some line is modified or has a label that is not
		/// hidden. RemoveAllComparisonLines is only ever disabled here, when the collection is
		/// empty. For a selected line, the save tool follows its modified status and the
		/// title/value options are synced to it.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void CheckSegmentComparisonLinesUI()
		{
			if (this.segmentComparisonLines.Count > 0)
			{

				Shell.Window.SetToolEnabled(Resources.ShowAsNumberAndPercent, true);
				bool linesVisible = false;
				foreach (SegmentComparisonLine line in this.segmentComparisonLines)
				{
					if (line.LineStatus != AdornmentLineStatus.None || line.Label.Status != LabelStatusEnum.Hidden)
					{
						linesVisible = true;
						break;
					}
				}
				if (linesVisible)
				{
					Shell.Window.SetToolEnabled(Resources.RemoveComparisonLine, true);
				}
				else
					Shell.Window.SetToolEnabled(Resources.RemoveComparisonLine, false);

			}
			else
			{
				Shell.Window.SetToolEnabled(Resources.RemoveAllComparisonLines, false);
				Shell.Window.SetToolEnabled(Resources.RemoveComparisonLine, false);
			}

			if (this.selectedSegmentComparisonLine != null)
			{
				if (this.selectedSegmentComparisonLine.LineStatus != AdornmentLineStatus.None)
					Shell.Window.SetToolEnabled(Resources.SaveGrowthLineChanges, true);
				else
					Shell.Window.SetToolEnabled(Resources.SaveGrowthLineChanges, false);
				this.SetShowTitleValueOptions(this.selectedSegmentComparisonLine);
			}
		}
		/// <summary>
		/// Does nothing if an earlier handler already claimed the click. For each line, selection
		/// markers are tested before the line body, so a marker takes priority over a body hit on
		/// the same line. Only a body hit also installs the line's context menu.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void MouseDownSegmentComparisonLines(PointF pt, ref bool handled)
		{
			if (handled) return;

			for (int i = this.SegmentComparisonLines.Count - 1; i >= 0; i--)
			{
				SegmentComparisonLine line = (SegmentComparisonLine)this.SegmentComparisonLines[i];
				AdornmentLineActions action;
				handled = line.HitSelectionMarkers(pt, out action);
				if (handled == true)
				{
					DeselectAll();
					this.SelectedSegmentComparisonLine = line;
					line.Selected = true;
					line.LineMovingAction = action;
					this.CheckSegmentComparisonLinesUI();
					this.Invalidate();
					return;
				}
				handled = line.Contains(pt, out action);
				if (handled == true)
				{
					DeselectAll();
					this.SelectedSegmentComparisonLine = line;
					line.Selected = true;
					line.LineMovingAction = action;
					line.SetContextMenu();
					this.CheckSegmentComparisonLinesUI();
					this.Invalidate();
					return;
				}
			}
			// A miss leaves nothing selected and reports the click as unhandled.
			handled = false;
			this.SelectedSegmentComparisonLine = null;
			this.ClearAllSelectedSegmentComparisonLines();
		}
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public void ClearAllSelectedSegmentComparisonLines()
		{
			foreach (SegmentComparisonLine line in this.SegmentComparisonLines)
			{
				line.Selected = false;
			}
			if (this.selectedSegmentComparisonLine != null)
			{
				this.selectedSegmentComparisonLine.Selected = false;
			}
		}
		/// <summary>
		/// Uses the same last-to-first, marker-then-body order as MouseDownSegmentComparisonLines,
		/// so both resolve the same line for a point. Returns null when nothing is hit.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public SegmentComparisonLine SegmentComparisonLinesContains(PointF pt)
		{
			for (int i = SegmentComparisonLines.Count-1; i >=0; i--)
			{
				SegmentComparisonLine line =(SegmentComparisonLine) this.SegmentComparisonLines[i];
				AdornmentLineActions action;
				if (line.HitSelectionMarkers(pt, out action))
				{
					return line;
				}
				if (line.Contains(pt))
				{
					return line;
				}
			}

			return null;
		}
		/// <summary>
		/// Only selection markers count here; hovering over the line body returns false.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public bool SegmentComparisonLinesHover(PointF pt)
		{
			for (int i = this.SegmentComparisonLines.Count - 1; i >= 0; i--)
			{
				AdornmentLineActions action;
				if (((SegmentComparisonLine)this.SegmentComparisonLines[i]).HitSelectionMarkers(pt, out action))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds a tooltip naming the line and its start and end bar and series. Stacked lines
		/// take the start bar from StartBarSegment.Bar instead of StartBar.
		/// </summary>
		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		public HoverResult MouseHoverSegmentComparisonLines(PointF pt)
		{
			HoverResult hr = new HoverResult(null);
			MGCursor cursor = MGCursor.NotSet;
			StringBuilder sbToolTip = new StringBuilder();
			SegmentComparisonLine line = SegmentComparisonLinesContains(pt);
			if (line != null)
			{
				cursor = line.CursorCheck(pt);
				hr.Cursor = cursor;
				sbToolTip.Append(string.Format(Resources.Segment_Comparison_Line_0, line.Label.Text)).AppendLine();
				if (line.IsStacked == false)
				{
					sbToolTip.Append(string.Format(Resources.From_0_1_To_2_3, new object[] { line.StartBar.Name, line.StartSegment.Series.Name, line.EndBar.Name, line.EndSegment.Series.Name }));
				}
				else
				{
					sbToolTip.Append(string.Format(Resources.From_0_1_To_2_3, new object[] { line.StartBarSegment.Bar.Name, line.StartBarSegment.Series.Name, line.EndBar.Name, line.EndBarSegment.Series.Name }));
				}
				hr.ToolTipText=sbToolTip.ToString();
				
				hr.Sender = line;
			}
			// Null is returned both when no line is under the point and when the hit line's
			// CursorCheck yields NotSet, because the cursor stays NotSet in both cases.
			if (hr.Cursor != MGCursor.NotSet && hr.ToolTipText != null)
			{
				return hr;
			}
			return null;
		}
		#endregion
	}
}
