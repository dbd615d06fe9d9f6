/*
 * Handles mouse work on comparison lines drawn between bars: a press selects a line, moves drag a
 * ghost copy of it, and a release either commits the new position or cancels it.
 * MouseDownBarComparisonLines stores the hit line in selectedBarComparisonLine and records its
 * LineMovingAction. HandleMouseMoveBarComparisonLines reads that action together with the shared
 * capture, mouseDown and moveCount fields to validate and describe the ghost.
 * MouseUpBarComparisonLines then repositions the line using barsDisplayOrder and adds an undo
 * entry, or resets the drag state. CheckBarComparisonLinesUI re-syncs the toolbar after each
 * selection change, and the segment comparison members expose the line list, the selection, the
 * number formats and restore.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;


namespace Wizard2004
{
	/// <summary>
	/// <para>Derived from BarBubbleScatterChartPolicy, this is a base class for bar charts.</para>
	/// </summary>
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		#region Protected Methods
		/// <summary>
		/// <para>This method is used to check the MNU buttons and sets the toolbar ones to their respective enabled/disabled state.</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckBarComparisonLinesUI()
		{
			bool found;
			// With at least one line present, ClearAllLines is enabled as soon as one line has a
			// status or a non-empty label; in that case RestoreAllBarComparisonLines is left in
			// whatever state it already had.
			if(barComparisonLines.Count > 0)
			{
				Shell.Window.SetToolEnabled("NewLimitedComparisonLine", true);
				found = false;
				foreach(BarComparisonLine line in barComparisonLines)
				{
					if(line.LineStatus != AdornmentLineStatus.None || line.Label.Text.Length != 0)
					{
						found = true;
						break;
					}
				}
				if(found)
				{
					Shell.Window.SetToolEnabled("ClearAllLines", true);
				}
				else
				{
					// When every line is cleared and unlabelled, ClearAllLines is disabled and
					// RestoreAllBarComparisonLines is enabled.
					Shell.Window.SetToolEnabled("ClearAllLines", false);
					Shell.Window.SetToolEnabled("RestoreAllBarComparisonLines", true);
				}
			}
			else
			{
				Shell.Window.SetToolEnabled("ClearAllLines", false);
				Shell.Window.SetToolEnabled("RestoreAllBarComparisonLines", false);
			}
			// With no selected line, the ClearBarComparisonLine tool and the Title/Value options
			// are not touched at all.
			if(selectedBarComparisonLine != null)
			{
				// A line whose status is None has nothing left to clear, so clearing it is
				// disabled.
				if(selectedBarComparisonLine.LineStatus == AdornmentLineStatus.None)
				{
					Shell.Window.SetToolEnabled("ClearBarComparisonLine", false);
				}
				else
				{
					Shell.Window.SetToolEnabled("ClearBarComparisonLine", true);
				}
				SetShowTitleValueOptions(selectedBarComparisonLine);	// check the 'Title' and 'Value' options per saved options.
			}
		}

		/// <summary>
		/// <para>This method is used solely by the BarChartPolicies.</para>
		/// </summary>
		/// <param name="pt">A PointF struct of the (x,y) co-ordinates the users mouse was last located at.</param>
		/// <param name="handled"> Reference parameter - A boolean flag determining whether the event was already handled or the method was able to handle it.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseDownBarComparisonLines(PointF pt, ref bool handled)
		{
			// A press already claimed by an earlier handler is left alone, so other objects take
			// priority over comparison lines.
			if(handled)
			{
				return;
			}
			// Set selected object in case other objects on screen.
			for(int i = BarComparisonLines.Count - 1; i >= 0; i--)
			{
				// The loop walks the collection backwards, so where lines overlap, the one later
				// in the collection is picked first.
				BarComparisonLine comparisonLine = (BarComparisonLine) BarComparisonLines[i];
				AdornmentLineActions actions;
				// Selection markers are tested before the line body; a marker hit carries the
				// marker-specific action into LineMovingAction.
				handled = comparisonLine.HitSelectionMarkers(pt, out actions);
				if(handled)
				{
					DeselectAll();

					// The marker path repeats the same selection steps as the shared block below
					// and returns, while a body hit falls through to that block and breaks.
					SelectedBarComparisonLine = comparisonLine;
					comparisonLine.Selected = true;
					comparisonLine.LineMovingAction = actions;
					actions = AdornmentLineActions.None;
					comparisonLine.SetContextMenu();
					CheckBarComparisonLinesUI();
					Invalidate();
					return;
				}
				else
				{
					// The assignment inside the condition sets handled, so a body hit also tells
					// the caller the press was consumed.
					if(handled = comparisonLine.Contains(pt, out actions))
					{
						DeselectAll();
						SelectedBarComparisonLine = comparisonLine;
					}
					else
					{
						continue;
					}
				}

				comparisonLine.Selected = true;
				comparisonLine.LineMovingAction = actions;
				actions = AdornmentLineActions.None;
				comparisonLine.SetContextMenu();
				CheckBarComparisonLinesUI();
				Invalidate();
				break;
			}
			// Anywhere else
			if(!handled)
			{
				handled = false;
				// The press missed every line, so the selection is dropped and every line is
				// unmarked.
				SelectedBarComparisonLine = null;
				ClearAllSelectedBarComparisonLines();
			}
		}

		/// <summary>
		/// <para>Sets the BarComparisonLine X.Selected property to false for all BarComparisonLines.</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearAllSelectedBarComparisonLines()
		{
			foreach(BarComparisonLine comparisonLine in BarComparisonLines)
			{
				comparisonLine.Selected = false;
			}
			// The selected line is cleared separately as well, which covers a selection that is
			// not in BarComparisonLines.
			if(selectedBarComparisonLine != null)
			{
				selectedBarComparisonLine.Selected = false;
			}
		}

		/// <summary>
		/// <para>Iterates the BarComparisonLines collection and determines which line, if any, contains the mouse position.</para>
		/// </summary>
		/// <param name="pt">A PointF of type struct.</param>
		/// <returns>A BarComparisonLine of type class.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BarComparisonLine BarComparisonLinesContains(PointF pt)
		{
			BarComparisonLine returnComparisonLine;
			// Uses the same reverse order and the same marker-then-body test as
			// MouseDownBarComparisonLines, so a hover reports the line a press at the same point
			// would select; null means no line was hit.
			for(int i = BarComparisonLines.Count - 1; i >= 0; i--)
			{
				returnComparisonLine = (BarComparisonLine) BarComparisonLines[i];
				AdornmentLineActions actions;
				if(returnComparisonLine.HitSelectionMarkers(pt, out actions))
				{
					return returnComparisonLine;
				}
				else
				{
					if(returnComparisonLine.Contains(pt))
					{	// We found a match
						return returnComparisonLine;
					}
					else
					{
						continue;
					}
				}
			}
			returnComparisonLine = null;
			return returnComparisonLine;
		}

		/// <summary>
		/// <para>This method handles mouse hovers for bar comparison lines.</para>
		/// </summary>
		/// <param name="pt">The current mouse position.</param>
		/// <returns>The HoverResult object of type class.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HoverResult MouseHoverBarComparisonLines(PointF pt)
		{
			// The result starts with a NotSet cursor and is only returned if a hit line's
			// CursorCheck changes that cursor.
			HoverResult hoverResult = new HoverResult(null);
			MGCursor cursor = MGCursor.NotSet;
			StringBuilder sbHoverInfo = new StringBuilder();
			BarComparisonLine comparisonLine = BarComparisonLinesContains(pt);
			if(comparisonLine != null)
			{
				cursor = comparisonLine.CursorCheck(pt);
				hoverResult.Cursor = cursor;
				sbHoverInfo.Append(string.Format(CultureInfo.CurrentUICulture, Resources.Bar_Comparison_Line_0, comparisonLine.Label.Text)).AppendLine();
				// Non-stacked lines name the series of the start and end segments in the tooltip;
				// stacked lines name only the bars.
				if(comparisonLine.IsStacked == false)
				{
					sbHoverInfo.Append(string.Format(Resources.From_0_1_To_2_3, comparisonLine.StartBar.Name, comparisonLine.StartSegment.Series.Name, comparisonLine.EndBar.Name, comparisonLine.EndSegment.Series.Name));
				}
				else
				{
					sbHoverInfo.Append(string.Format(Resources.From_0_To_1, comparisonLine.StartBar.Name, comparisonLine.EndBar.Name));
				}
				hoverResult.ToolTipText = sbHoverInfo.ToString();
				hoverResult.Text = comparisonLine.Label.Text;
			}
			// A hit whose CursorCheck still gives NotSet yields null, the same as a miss.
			if(hoverResult.Cursor != MGCursor.NotSet)
			{
				if(hoverResult.ToolTipText == null)
				{
					return null;
				}
				else
				{
					return hoverResult;
				}
			}
			return null;
		}

		/// <summary>
		/// <para>This method handles mouse moves.</para>
		/// </summary>
		/// <param name="pt">A PointF struct.</param>
		/// <returns>A HoverResult structure.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HoverResult HandleMouseMoveBarComparisonLines(PointF pt)
		{
			// Null, rather than an empty result, tells the caller that no line is being dragged.
			HoverResult hoverResult = null;
			StringBuilder sbHoverInfo = new StringBuilder();
			// One BarComparisonLine has been selected for movement, if any.  Only one can
			// be selected at a time for movement on screen.
			if(selectedBarComparisonLine == null || selectedBarComparisonLine.Selected == false)
			{
				return hoverResult;
			}
			// If line has been selected for movement, determine user intent.
			hoverResult = new HoverResult(null);

			// Ghost handling runs only once capture is set and mouseDown is cleared, a state the
			// move counter further down produces.
			if(capture && !mouseDown)
			{
				switch(selectedBarComparisonLine.LineMovingAction)
				{
					case AdornmentLineActions.MoveUpDown:
					case AdornmentLineActions.MoveLeftRight:
						sbHoverInfo.Append(string.Format(Resources.Bar_Comparison_Line_0, selectedBarComparisonLine.Label.Text)).AppendLine();
						// The ghost follows the pointer even when the position is invalid, so the
						// user can see where the line would land.
						selectedBarComparisonLine.GhostLinePosition(pt);
						// Verify area is valid first
						if(selectedBarComparisonLine.ValidMovingArea(pt, this) == false)
						{
							// LineCanBeDrawn is the flag MouseUpBarComparisonLines checks, so an
							// invalid position here blocks the commit on release.
							selectedBarComparisonLine.LineCanBeDrawn = false;
							hoverResult.Cursor = selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction);
							sbHoverInfo.Append(Resources.Invalid_line_position);
							hoverResult.ToolTipText = sbHoverInfo.ToString();
						}
						else
						{
							selectedBarComparisonLine.LineCanBeDrawn = true;
							hoverResult.Cursor = selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction);
							if(selectedBarComparisonLine.IsStacked == false)
							{
								sbHoverInfo.Append(string.Format(Resources.From_0_1_To_2_3, selectedBarComparisonLine.StartBar.Name, selectedBarComparisonLine.StartSegment.Series.Name, selectedBarComparisonLine.EndBar.Name, selectedBarComparisonLine.EndSegment.Series.Name));
							}
							else
							{
								sbHoverInfo.Append(string.Format(Resources.From_0_To_1, selectedBarComparisonLine.StartBar.Name, selectedBarComparisonLine.EndBar.Name));
							}
							hoverResult.ToolTipText = sbHoverInfo.ToString();
							// Only a valid move sets the chart control cursor; an invalid one only
							// reports the cursor through the result.
							Session.SetChartControlCursor(selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction));
						}
						Invalidate();
						return hoverResult;
					case AdornmentLineActions.ChangeStartBar:
					case AdornmentLineActions.ChangeEndBar:
						selectedBarComparisonLine.GhostLinePosition(pt);
						// GhostSelectValidRect looks for the bar under the pointer using
						// barsDisplayOrder; an empty GhostRect means no valid target was found,
						// and that is treated the same as an invalid area.
						selectedBarComparisonLine.GhostSelectValidRect(pt, this, barsDisplayOrder);
						if(selectedBarComparisonLine.ValidMovingArea(pt, this) && !selectedBarComparisonLine.GhostRect.Equals(RectangleF.Empty))
						{	// We have a valid comparison to what was selected on the screen.
							selectedBarComparisonLine.LineCanBeDrawn = true;
							// During a bar change the first tooltip line shows MovingValue in
							// place of the label text.
							sbHoverInfo.Append(string.Format(Resources.Bar_Comparison_Line_0, selectedBarComparisonLine.MovingValue)).AppendLine();
							hoverResult.Cursor = selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction);
							if(selectedBarComparisonLine.IsStacked == false)
							{
								// ChangeEndBar swaps the end of the From/To text for the bar being
								// moved to, while ChangeStartBar swaps the start.
								if(selectedBarComparisonLine.LineMovingAction == AdornmentLineActions.ChangeEndBar)
								{
									sbHoverInfo.Append(string.Format(Resources.From_0_1_To_2_3, selectedBarComparisonLine.StartBar.Name, selectedBarComparisonLine.StartSegment.Series.Name, selectedBarComparisonLine.MovingToBar.Name, selectedBarComparisonLine.MovingToSegment.Series.Name));
								}
								else
								{
									sbHoverInfo.Append(string.Format(Resources.From_0_1_To_2_3, selectedBarComparisonLine.MovingToBar.Name, selectedBarComparisonLine.MovingToSegment.Series.Name, selectedBarComparisonLine.EndBar.Name, selectedBarComparisonLine.EndSegment.Series.Name));
								}
							}
							else
							{
								if(selectedBarComparisonLine.LineMovingAction == AdornmentLineActions.ChangeEndBar)
								{
									sbHoverInfo.Append(string.Format(Resources.From_0_To_1, selectedBarComparisonLine.StartBar.Name, selectedBarComparisonLine.MovingToBar.Name));
								}
								else
								{
									sbHoverInfo.Append(string.Format(Resources.From_0_To_1, selectedBarComparisonLine.MovingToBar.Name, selectedBarComparisonLine.EndBar.Name));
								}
							}
							hoverResult.ToolTipText = sbHoverInfo.ToString();
						}
						else
						{
							selectedBarComparisonLine.LineCanBeDrawn = false;
							sbHoverInfo.Append(string.Format(Resources.Bar_Comparison_Line_0, selectedBarComparisonLine.Label.Text)).AppendLine();
							hoverResult.Cursor = selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction);
							sbHoverInfo.Append(Resources.Invalid_line_position);
							hoverResult.ToolTipText = sbHoverInfo.ToString();
						}
						Invalidate();
						return hoverResult;
					case AdornmentLineActions.ChangeStartSegment:
					case AdornmentLineActions.ChangeEndSegment:
					// Segment changes and None are never dragged here: the line is always marked
					// undrawable and the tooltip reports an invalid position.
					case AdornmentLineActions.None:
					default:
						selectedBarComparisonLine.LineCanBeDrawn = false;
						Invalidate();
						sbHoverInfo.Append(string.Format(Resources.Bar_Comparison_Line_0, selectedBarComparisonLine.Label.Text)).AppendLine();
						sbHoverInfo.Append(Resources.Invalid_line_position);
						hoverResult.ToolTipText = sbHoverInfo.ToString();
						hoverResult.Cursor = selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction);
						return hoverResult;
				}
			}
			// Until ghost mode is active, moves are counted; on the 26th call moveCount reaches
			// 26, which is more than 25, so it resets to 0 and the next move enters ghost
			// handling.
			moveCount++;
			if(moveCount > 25)
			{
				moveCount = 0;
				capture = true;
				mouseDown = false;
			}
			hoverResult.Cursor = selectedBarComparisonLine.GetMovingCursor(selectedBarComparisonLine.LineMovingAction);
			sbHoverInfo.Append(string.Format(Resources.Bar_Comparison_Line_0, selectedBarComparisonLine.Label.Text)).AppendLine();
			// The line's ChartType decides the text here, not IsStacked: cluster types get series
			// names, and all other types get bar names only.
			if(selectedBarComparisonLine.ChartType == AdornmentLineChartTypes.HorizontalCluster || selectedBarComparisonLine.ChartType == AdornmentLineChartTypes.VerticalCluster)
			{
				sbHoverInfo.Append(string.Format(Resources.From_0_1_To_2_3, selectedBarComparisonLine.StartBar.Name, selectedBarComparisonLine.StartSegment.Series.Name, selectedBarComparisonLine.EndBar.Name, selectedBarComparisonLine.EndSegment.Series.Name));
			}
			else
			{
				sbHoverInfo.Append(string.Format(Resources.From_0_To_1, selectedBarComparisonLine.StartBar.Name, selectedBarComparisonLine.EndBar.Name));
			}
			hoverResult.ToolTipText = sbHoverInfo.ToString();
			return hoverResult;
		}

		/// <summary>
		/// <para>This method handles mouse ups on BarComparisonLines.</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseUpBarComparisonLines(PointF pt)
		{
			if(selectedBarComparisonLine == null)
			{
				return;
			}
			if(!selectedBarComparisonLine.Selected)
			{
				return;
			}
			// A release is committed only if the last move passed validation and the line is in
			// ghost move mode.
			if(selectedBarComparisonLine.LineCanBeDrawn && selectedBarComparisonLine.IsInGhostMoveMode)
			{
				// RepositionLine applies the new position before the action is examined, so the
				// chart recalculation below sees the moved line.
				selectedBarComparisonLine.RepositionLine(pt, this, barsDisplayOrder);
				// Each committed action returns the line to None, leaves ghost mode, recalculates
				// the chart and adds an undo entry named for the kind of change.
				switch(selectedBarComparisonLine.LineMovingAction)
				{
					case AdornmentLineActions.ChangeStartBar:
						selectedBarComparisonLine.LineMovingAction = AdornmentLineActions.None;
						selectedBarComparisonLine.IsInGhostMoveMode = false;
						RecalculateChart();
						Session.UndoStack.Add(this, UndoOperationEnum.Change_Bar_Comparison_Line_Starting_Bar);
						break;
					case AdornmentLineActions.ChangeEndBar:
						selectedBarComparisonLine.LineMovingAction = AdornmentLineActions.None;
						selectedBarComparisonLine.IsInGhostMoveMode = false;
						RecalculateChart();
						Session.UndoStack.Add(this, UndoOperationEnum.Change_Bar_Comparison_Line_Ending_Bar);
						break;
					case AdornmentLineActions.MoveUpDown:
					case AdornmentLineActions.MoveLeftRight:
						selectedBarComparisonLine.LineMovingAction = AdornmentLineActions.None;
						selectedBarComparisonLine.IsInGhostMoveMode = false;
						RecalculateChart();
						Session.UndoStack.Add(this, UndoOperationEnum.Move_Bar_Comparison_Line);
						break;
					default:
						// Any other action returns with LineMovingAction, ghost mode and the drag
						// counters left as they are.
						return;
				}
				return;
			}
			// When nothing is committed, the move is cancelled and the drag state is reset,
			// so the next press starts with a fresh move count.
			selectedBarComparisonLine.InvalidMoveAction();
			Invalidate();
			if(capture == true)
				capture = false;
			if(mouseDown == true)
				mouseDown = false;
			moveCount = 0;
		}

		/// <summary>
		/// <para>This method is used by the HorizontalBarPolicy.</para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ChangeBarComparisonLineDirection()
		{
		}
		#endregion

		#region SegmentComparisonLines

		#region Public Properties
		/// <summary>
		/// A null field yields a new empty list on each read, so callers can iterate without a null
		/// check; anything added to that list is not kept.
		/// </summary>
		public ArrayList SegmentComparisonLines
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if(segmentComparisonLines == null)
				{
					return new ArrayList();
				}
				else
				{
					return segmentComparisonLines;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				segmentComparisonLines = value;
			}
		}

		public SegmentComparisonLine SelectedSegmentComparisonLine
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return selectedSegmentComparisonLine;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				selectedSegmentComparisonLine = value;
			}
		}

		/// <summary>
		/// Holds the number format for segment comparison line values;
		/// SegmentComparisonLinesPercentNumberFormat holds the one for percentages.
		/// </summary>
		public NumberFormat SegmentComparisonLinesFormatNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return segCompLinesNumberFormat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				segCompLinesNumberFormat = value;
			}
		}

		public NumberFormat SegmentComparisonLinesPercentNumberFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return segCompLinesPctNumberFormat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				segCompLinesPctNumberFormat = value;
			}
		}
		#endregion

		/// <summary>
		/// Adapts the interface-typed label for GetBackgroundByLocation; the cast throws
		/// InvalidCastException if the label is not a WizLabel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AreaStyle GetBackgroundByLocationForSegmentComparisonLineLabels(PointF location, IWizLabel label)
		{
			return GetBackgroundByLocation(location, (WizLabel) label);
		}

		/// <summary>
		/// <para>This method is used to restores segment comparison lines.</para>
		/// </summary>
		/// <param name="restoreCollection">A boolean value indicating whether a collection should be restored or segment.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RestoreSegmentComparisonLines(bool restoreCollection)
		{
			if(restoreCollection == true)
			{
				// Each line restores itself against this policy first, then one recalculation and
				// one undo entry cover the whole batch.
				foreach(SegmentComparisonLine line in SegmentComparisonLines)
				{
					line.Restore(this);
				}
				RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Restore_All_Segment_Comparison_Lines);
			}
			else
			{
				// Requires selectedSegmentComparisonLine to be set; chart labels are refreshed
				// before the recalculation, a step the collection branch does not take.
				selectedSegmentComparisonLine.Restore(this);
				RefreshChartLabels();
				RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Restore_Segment_Comparison_Line);
			}
		}
		#endregion
	}
}
