/*
 * Drives mouse editing of the selected segment comparison line on a bar chart: hover feedback
 * while dragging, committing or rejecting the drop, and reversing the line's direction.
 * HandleMouseMoveSegmentComparisonLines moves a ghost copy of the line, judges whether its spot is
 * valid and builds the tooltip. MouseUpSegmentComparisonLines then repositions the real line only
 * if the last move left it drawable, recalculates the chart and records an undo step. The two
 * methods share the capture, mouseDown and moveCount fields. Ghost feedback starts only once
 * capture is set, and a rejected drop clears all three. ChangeSegmentComparisonLineDirection swaps
 * the start and end bars and segments for line, stacked and cluster charts.
 */
using System;
using System.Drawing;
using System.Text;

namespace Wizard2004
{
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		/// <summary>
		/// Returns null when no line is selected; otherwise returns a HoverResult whose cursor and
		/// tooltip describe the line's current or ghosted endpoints.
		/// </summary>
		public HoverResult HandleMouseMoveSegmentComparisonLines(PointF pt)
		{
			HoverResult result = null;
			StringBuilder sb = new StringBuilder();
			// Only a line that is both stored and flagged Selected gets hover feedback; every
			// other pointer move yields null.
			if (selectedSegmentComparisonLine != null && selectedSegmentComparisonLine.Selected)
			{
				result = new HoverResult(null);
				// Ghost dragging runs only while capture is on and mouseDown is clear; until then
				// the else branch counts moves and shows a static description.
				if (capture && !mouseDown) //To add statement for codes not to run even if we use capture variable for mouse moving
				{

					// Actions not listed here, such as None, leave the builder empty, so the
					// tooltip set after the switch is an empty string.
					switch (selectedSegmentComparisonLine.LineMovingAction)
					{
						case AdornmentLineActions.MoveUpDown:
						case AdornmentLineActions.MoveLeftRight:
							sb.Append(string.Format(Resources.Segment_Comparison_Line_0, selectedSegmentComparisonLine.Label.Text)).AppendLine();
							// The ghost follows the pointer even over an invalid spot;
							// LineCanBeDrawn records the verdict that
							// MouseUpSegmentComparisonLines later reads to decide between
							// committing and cancelling.
							selectedSegmentComparisonLine.GhostLinePosition(pt);
							if (selectedSegmentComparisonLine.ValidMovingArea(pt, this))
							{
								selectedSegmentComparisonLine.LineCanBeDrawn = true;
								result.Cursor = selectedSegmentComparisonLine.GetMovingCursor(selectedSegmentComparisonLine.LineMovingAction);
								// The From/To text picks its segment properties by chart kind.
								// Line charts and clusters use StartSegment/EndSegment, and
								// stacked charts use StartBarSegment/EndBarSegment. Any other
								// chart type gets only the heading.
								if (selectedSegmentComparisonLine.IsLineChart)
								{
									sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
								}
								else if (selectedSegmentComparisonLine.IsStacked)
								{
									sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartBarSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndBarSegment.Series.Name));
								}
								else
								{
									if (selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster
										|| selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
									}
								}
								// Besides returning the cursor in the result, the moving cursor is
								// pushed straight to the chart control.
								Session.SetChartControlCursor(selectedSegmentComparisonLine.GetMovingCursor(selectedSegmentComparisonLine.LineMovingAction));
							}
							else
							{
								// Marking the line undrawable makes the next mouse-up cancel the
								// move instead of repositioning it; Invalidate repaints the chart.
								selectedSegmentComparisonLine.LineCanBeDrawn = false;
								Invalidate();
								sb.Append(string.Format(Resources.Segment_Comparison_Line_0, selectedSegmentComparisonLine.Label.Text)).AppendLine();
								sb.Append(Resources.Invalid_line_position);
								result.ToolTipText = sb.ToString();
								result.Cursor = selectedSegmentComparisonLine.GetMovingCursor(selectedSegmentComparisonLine.LineMovingAction);
							}
							break;

						// For endpoint changes, GhostSelectValidRect looks for a target using
						// barsDisplayOrder. An empty GhostRect means no target was found, and that
						// counts as invalid even inside a valid area.
						case AdornmentLineActions.ChangeStartBar:
						case AdornmentLineActions.ChangeEndBar:
							selectedSegmentComparisonLine.GhostLinePosition(pt);
							selectedSegmentComparisonLine.GhostSelectValidRect(pt, this, barsDisplayOrder);
							if (selectedSegmentComparisonLine.ValidMovingArea(pt, this) && !selectedSegmentComparisonLine.GhostRect.Equals(RectangleF.Empty))
							{
								selectedSegmentComparisonLine.LineCanBeDrawn = true;
								// Here the heading shows MovingValue instead of the label text.
								sb.Append(string.Format(Resources.Segment_Comparison_Line_0, selectedSegmentComparisonLine.MovingValue)).AppendLine();
								result.Cursor = selectedSegmentComparisonLine.GetMovingCursor(selectedSegmentComparisonLine.LineMovingAction);

								// ChangeStartBar substitutes MovingToBar and MovingToSegment into
								// the From half and keeps the current end. ChangeEndBar, in the
								// else branch, substitutes them into the To half.
								if (selectedSegmentComparisonLine.LineMovingAction == AdornmentLineActions.ChangeStartBar)
								{
									if (selectedSegmentComparisonLine.IsLineChart)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
									}
									else if (selectedSegmentComparisonLine.IsStacked)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndBarSegment.Series.Name));
									}
									else
									{
										if (selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster
											|| selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
										{
											sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
										}
									}
								}
								else
								{
									if (selectedSegmentComparisonLine.IsLineChart)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name));
									}
									else if (selectedSegmentComparisonLine.IsStacked)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartBarSegment.Series.Name, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name));
									}
									else
									{
										if (selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster
											|| selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
										{
											sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name));
										}
									}
								}
							}
							else
							{
								// An invalid target still gets the same From/To preview, headed by
								// the label text and followed by the invalid-position note.
								selectedSegmentComparisonLine.LineCanBeDrawn = false;
								result.Cursor = selectedSegmentComparisonLine.GetMovingCursor(selectedSegmentComparisonLine.LineMovingAction);

								sb.Append(string.Format(Resources.Segment_Comparison_Line_0, selectedSegmentComparisonLine.Label.Text)).AppendLine();

								if (selectedSegmentComparisonLine.LineMovingAction == AdornmentLineActions.ChangeStartBar)
								{
									if (selectedSegmentComparisonLine.IsLineChart)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
									}
									else if (selectedSegmentComparisonLine.IsStacked)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndBarSegment.Series.Name));
									}
									else
									{
										if (selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster
											|| selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
										{
											sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
										}
									}
								}
								else
								{
									if (selectedSegmentComparisonLine.IsLineChart)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name));
									}
									else if (selectedSegmentComparisonLine.IsStacked)
									{
										sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartBarSegment.Series.Name, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name));
									}
									else
									{
										if (selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster
											|| selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
										{
											sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.MovingToBar.Name, selectedSegmentComparisonLine.MovingToSegment.Series.Name));
										}
									}
								}

								sb.Append(Resources.Invalid_line_position);
								result.ToolTipText = sb.ToString();
							}

							break;
					}
					// This assignment runs for every action and gives the final tooltip from the
					// builder. Invalidate repaints the ghost on each captured move.
					result.ToolTipText = sb.ToString();
					Invalidate();
				}
				else
				{
					// This counter delays the start of the drag. From zero, the 26th call raises
					// moveCount to 26, which exceeds 25, so it resets the counter and turns
					// capture on. The earlier calls only show the static tooltip.
					moveCount = moveCount + 1;
					if (moveCount > 25)
					{
						moveCount = 0;
						capture = true;
						mouseDown = false;
					}
					result.Cursor = selectedSegmentComparisonLine.GetMovingCursor(selectedSegmentComparisonLine.LineMovingAction);
					sb.Append(string.Format(Resources.Segment_Comparison_Line_0, selectedSegmentComparisonLine.Label.Text)).AppendLine();
					// Cluster charts list bar and series names for both ends; other chart types
					// list only the two bar names.
					if (selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster
						|| selectedSegmentComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
					{
						sb.Append(string.Format(Resources.From_0_1_To_2_3, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.StartSegment.Series.Name, selectedSegmentComparisonLine.EndBar.Name, selectedSegmentComparisonLine.EndSegment.Series.Name));
					}
					else
					{
						sb.Append(string.Format(Resources.From_0_To_1, selectedSegmentComparisonLine.StartBar.Name, selectedSegmentComparisonLine.EndBar.Name));
					}
					result.ToolTipText = sb.ToString();
				}
			}

			return result;
		}

		/// <summary>
		/// Commits or cancels a drag when the mouse button is released, based on the state the last
		/// hover left behind.
		/// </summary>
		public void MouseUpSegmentComparisonLines(PointF pt)
		{
			if (selectedSegmentComparisonLine != null && selectedSegmentComparisonLine.Selected)
			{
				// Committing needs both the last hover's approval (LineCanBeDrawn) and the line to
				// be in ghost move mode.
				if (selectedSegmentComparisonLine.LineCanBeDrawn && selectedSegmentComparisonLine.IsInGhostMoveMode)
				{
					// RepositionLine runs while LineMovingAction still holds the drag kind. The
					// switch below reads that kind to reset the line and to choose the undo
					// operation.
					selectedSegmentComparisonLine.RepositionLine(pt, this,barsDisplayOrder);

					switch (selectedSegmentComparisonLine.LineMovingAction)
					{
						case AdornmentLineActions.MoveUpDown:
						case AdornmentLineActions.MoveLeftRight:
							// Each case clears the action and ghost mode before RecalculateChart,
							// then adds exactly one undo entry labelled with the kind of edit.
							selectedSegmentComparisonLine.LineMovingAction = AdornmentLineActions.None;
							selectedSegmentComparisonLine.IsInGhostMoveMode = false;
							RecalculateChart();

							Session.UndoStack.Add(this, UndoOperationEnum.Move_Segment_Comparison_Line);

							break;

						case AdornmentLineActions.ChangeStartBar:
							selectedSegmentComparisonLine.LineMovingAction = AdornmentLineActions.None;
							selectedSegmentComparisonLine.IsInGhostMoveMode = false;
							RecalculateChart();

							Session.UndoStack.Add(this, UndoOperationEnum.Change_Segment_Comparison_Line_Starting_Bar);

							break;

						case AdornmentLineActions.ChangeEndBar:
							selectedSegmentComparisonLine.LineMovingAction = AdornmentLineActions.None;
							selectedSegmentComparisonLine.IsInGhostMoveMode = false;
							RecalculateChart();

							Session.UndoStack.Add(this, UndoOperationEnum.Change_Segment_Comparison_Line_Ending_Bar);
							break;
					}
					// This early return skips the repaint and state reset below, so capture,
					// mouseDown and moveCount keep their values after a committed drag.
					return;
				}
				else
				{
					// On a rejected drop the line undoes its pending move through
					// InvalidMoveAction, and the code below repaints.
					selectedSegmentComparisonLine.InvalidMoveAction();
				}

				Invalidate();
				if (capture)
				{
					capture = false;
				}
				if (mouseDown)
				{
					mouseDown = false;
				}
				// Clearing the drag state means the next drag again waits through the move count
				// before ghost feedback starts.
				moveCount = 0;
			}
		}

		/// <summary>
		/// Reverses the selected line so its end becomes its start. The new endpoints are found by
		/// position in barsDisplayOrder and in each bar's visible segment list.
		/// </summary>
		public void ChangeSegmentComparisonLineDirection()
		{
			// With no selected line, the user sees an error, the comparison-line UI is refreshed,
			// and nothing changes.
			if (selectedSegmentComparisonLine == null)
			{
				Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Sgmt_Comparison);
				CheckSegmentComparisonLinesUI();
				return;
			}

			// The old start's bar index and segment index are captured before StartBar is
			// overwritten, because the new end is rebuilt from them.
			if (selectedSegmentComparisonLine.IsLineChart)
			{
				//line chart
				int oldStartBarIndex = barsDisplayOrder.IndexOf(selectedSegmentComparisonLine.StartBar);
				int oldStartBarSegIndex = ((DataPointBar)selectedSegmentComparisonLine.StartBar).VisibleSegments.IndexOf(selectedSegmentComparisonLine.StartSegment);

				// This looks the end bar up in barsDisplayOrder and reads it back, so the new
				// start is the old end bar. The code relies on both bars being present in
				// barsDisplayOrder.
				selectedSegmentComparisonLine.StartBar = (Bar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedSegmentComparisonLine.EndBar)];
				// StartBar now equals the old end bar, so this indexes the old end segment's
				// position within that same bar's VisibleSegments. The segment must be visible for
				// IndexOf to find it.
				selectedSegmentComparisonLine.StartSegment = (DataPointSegment)((DataPointBar)selectedSegmentComparisonLine.StartBar).VisibleSegments[((DataPointBar)selectedSegmentComparisonLine.EndBar).VisibleSegments.IndexOf(selectedSegmentComparisonLine.EndSegment)];

				selectedSegmentComparisonLine.EndBar = (Bar)barsDisplayOrder[oldStartBarIndex];
				selectedSegmentComparisonLine.EndSegment = (DataPointSegment)((DataPointBar)selectedSegmentComparisonLine.EndBar).VisibleSegments[oldStartBarSegIndex];
				// AllowBackward is true when the start now lies after the end in display order.
				// For example, a line from display order 1 to 4 becomes 4 to 1, so 4 > 1 sets it
				// true.
				selectedSegmentComparisonLine.AllowBackward = selectedSegmentComparisonLine.StartBar.DisplayOrder > selectedSegmentComparisonLine.EndBar.DisplayOrder;
			}
			else if (selectedSegmentComparisonLine.IsStacked)
			{
				//stacked chart
				int oldStartBarIndex = barsDisplayOrder.IndexOf(selectedSegmentComparisonLine.StartBar);
				// Stacked charts keep their endpoints in StartBarSegment/EndBarSegment and index
				// into VisibleDataPointSegments instead of VisibleSegments.
				int oldStartSegIndex = ((StackedBar)selectedSegmentComparisonLine.StartBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.StartBarSegment);

				selectedSegmentComparisonLine.StartBar = (Bar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedSegmentComparisonLine.EndBar)];


				// An element of VisibleDataPointSegments may be a BarSegment or a plain
				// DataPointSegment. Both branches assign the same element and differ only in the
				// cast.
				if (((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.EndBarSegment)] is BarSegment)
				{
					selectedSegmentComparisonLine.StartBarSegment = (BarSegment)((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.EndBarSegment)];
				}
				else
				{
					selectedSegmentComparisonLine.StartBarSegment = (DataPointSegment)((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.EndBarSegment)];
				}

				// The new end is the old start bar, and its segment is taken at the old start
				// segment's index in that bar's visible data-point segments.
				selectedSegmentComparisonLine.EndBar = (Bar)barsDisplayOrder[oldStartBarIndex];
				if (((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[oldStartSegIndex] is BarSegment)
				{
					selectedSegmentComparisonLine.EndBarSegment = (BarSegment)((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[oldStartSegIndex];
				}
				else
				{
					selectedSegmentComparisonLine.EndBarSegment = (DataPointSegment)((StackedBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[oldStartSegIndex];
				}
				selectedSegmentComparisonLine.AllowBackward = ((Bar)selectedSegmentComparisonLine.StartBar).DisplayOrder > ((Bar)selectedSegmentComparisonLine.EndBar).DisplayOrder;
			}
			else
			{
				//cluster chart
				int oldStartBarIndex = barsDisplayOrder.IndexOf(selectedSegmentComparisonLine.StartBar);
				// Cluster charts use StartSegment/EndSegment with
				// ClusterBar.VisibleDataPointSegments. Each element is tested for
				// ClusterBarSegment, with a plain DataPointSegment as the fallback.
				int oldStartSegIndex = ((ClusterBar)selectedSegmentComparisonLine.StartBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.StartSegment);

				selectedSegmentComparisonLine.StartBar = (Bar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedSegmentComparisonLine.EndBar)];

				if (((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.EndSegment)] is ClusterBarSegment)
				{
					selectedSegmentComparisonLine.StartSegment = (ClusterBarSegment)((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.EndSegment)];
				}
				else
				{
					selectedSegmentComparisonLine.StartSegment = (DataPointSegment)((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(selectedSegmentComparisonLine.EndSegment)];
				}

				selectedSegmentComparisonLine.EndBar = (Bar)barsDisplayOrder[oldStartBarIndex];
				// The old start segment index is reapplied to the old start bar, now the end,
				// which restores its original segment.
				if (((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[oldStartSegIndex] is ClusterBarSegment)
				{
					selectedSegmentComparisonLine.EndSegment = (ClusterBarSegment)((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[oldStartSegIndex];
				}
				else
				{
					selectedSegmentComparisonLine.EndSegment = (DataPointSegment)((ClusterBar)selectedSegmentComparisonLine.EndBar).VisibleDataPointSegments[oldStartSegIndex];
				}
				selectedSegmentComparisonLine.AllowBackward = selectedSegmentComparisonLine.StartBar.DisplayOrder > selectedSegmentComparisonLine.EndBar.DisplayOrder;
			}

			// The comparison-line UI is refreshed after every swap, just as it is on the
			// no-selection path.
			CheckSegmentComparisonLinesUI();
		}
	}
}
