/*
 * Handles pointer, hover and arrow-key input for a chart policy, and serializes the chart. Mouse
 * moves either drag the selected labels, move the lasso, or count moves after a press until a
 * threshold switches into drag mode. Arrow keys try the selected chart items in a fixed order:
 * growth line, bar comparison line, segment comparison line, average line, vertical line, then
 * legend, and finally the selected labels. The shared moved flag decides whether the label
 * fallback runs and whether the chart is repainted. Serialization writes a fixed sequence of
 * values to one stream, so a reader must consume them in the same order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;
using System.Linq;
using static Wizard2004.Legend;

namespace Wizard2004{
	public abstract partial class ChartPolicy {
		/// <summary>
		/// MouseMove event handler for ChartControl.
		/// </summary>
		/// <param name="pt">pt is the point (usually of the mouse).</param>
		/// <param name="mouseButton">The  <see cref="MGMouseButtons"/> used during the mouse move.</param>
		/// <returns>NULL.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual HoverResult ChartMouseMove(PointF pt, MGMouseButtons mouseButton)
		{
			// startPoint is updated on every move, whichever branch runs below.
			startPoint = pt;

			// Drag mode: capture is set by the mouseDown branch below once enough moves have
			// passed. From then on the selected labels follow the pointer. Subtracting each
			// label's MouseOffset keeps its grab point under the cursor; for example, pt (100,50)
			// with offset (10,5) places the label at (90,45).
			if (capture && !mouseDown)
			{
				if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
				{
					foreach (IWizLabel label in Wizard2004.LabelManager.SelectedLabels)
					{
						PointF location = new PointF(pt.X - label.MouseOffset.X, pt.Y - label.MouseOffset.Y);
						// item dragging is disabled for legend items.
						if (label.Parent is LegendItem)
							continue;
						// Each label is moved on its own, but the chart is invalidated once after
						// the loop rather than per label.
						HandleMoveLabel(label, location);
					}
					Invalidate();
				}
			}
			else if (lasso) MoveLasso(pt);
			else if (mouseDown)
			{
				// While the button is held, moves are only counted. For example, with a threshold
				// of 3 the fourth move resets the count, sets capture and clears mouseDown, so the
				// next move takes the drag branch above.
				moveCount++;
				if (moveCount > MoveCountThreshold)
				{
					moveCount = 0;
					capture = true;
					mouseDown = false;
				}
			}
			// The method returns null on every path.
			return null;
		}

		/// <summary>
		/// Returns true if non label related chart elements are selected.
		/// </summary>
		public virtual bool NonLabelAndLegendChartObjectsSelected
		{
			// Both selection properties apply the same test: true when at least one segment is
			// selected.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return SelectedSegments.Count > 0; }
		}

		/// <summary>
		/// Returns true if non label chart elements are selected.
		/// </summary>
		public virtual bool NonLabelChartObjectsSelected
		{ [MethodImpl(MethodImplOptions.NoInlining)] get { return SelectedSegments.Count > 0; } }

		/// <summary>
		/// MouseHover event handler for ChartControl.
		/// </summary>
		/// <param name="pt">pt is the point (usually of the mouse).</param>
		/// <returns>NULL.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual HoverResult ChartMouseHover(PointF pt)
		{
			// Hover handling goes entirely through the label hover test.
			return MouseHoverLabels(pt);
		}

		/// <summary>
		/// Provides tooltips for Wizard labels.
		/// </summary>
		/// <param name="pt">The point where the mouse is located.</param>
		/// <returns>NULL.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual HoverResult MouseHoverLabels(PointF pt)
		{
			// When a label lies under pt, the result carries the label's ToString() as tooltip
			// text and the label as Sender. Otherwise the method returns null.
			IWizLabel wizLabel = labelManager.HoverTestLabels(pt);
			if (wizLabel != null)
			{	//tooltip event
				return new HoverResult(null)
				{
					ToolTipText = wizLabel.ToString(),
					Sender = wizLabel
				};
			}
			return null;
		}

		/// <summary>
		/// ESC key handler for the ChartControl.
		/// </summary>
		/// <param name="sender"> The Sender. </param>
		/// <param name="e"> The Event</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ChartESCKeyUp(object sender, EventArgs e)
		{
        }

		/// <summary>
		/// RectangleF is a struct, so the caller's ghostRect is not changed. Its copy is moved to
		/// pt, and the location is valid only if the whole rectangle lies inside ChartRect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool ValidLabelLocation(PointF pt, RectangleF ghostRect)
		{
			ghostRect.Location = pt;
			return ChartRect.Contains(ghostRect);
		}

		/// <summary>
		/// The moves the selected chart elements in the designated direction.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="KeyCode">The key code.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChartArrowKeyDown(object sender, Key KeyCode)
		{
			// moved records whether any branch handled the key. The label fallback only runs while
			// it is false, and the final repaint only when it is true.
			bool moved = false;
			PointF pt;

			// Growth lines: Up/Down apply only when the selected line is on a vertical chart, and
			// Left/Right only when it is not.
			IGrowthLines growthChartPolicy = this as IGrowthLines;
			if (growthChartPolicy != null)
			{
				if ((KeyCode == Key.Up || KeyCode == Key.Down) && (growthChartPolicy.SelectedGrowthLine != null && growthChartPolicy.SelectedGrowthLine.Selected && growthChartPolicy.SelectedGrowthLine.IsVerticalChart))
				{
					moved = true;
					WizardGrowthLine movingItem = growthChartPolicy.SelectedGrowthLine;
					movingItem.LineMovingAction = AdornmentLineActions.MoveUpDown;
					// The line is nudged from the midpoint of its drawn ends. For example, start
					// (10,20) and end (30,40) give (20,30), which Right then shifts by
					// NudgeMultiplier on X.
					var pointF2 = new PointF((movingItem.DrawingEndPoint.X + movingItem.DrawingStartPoint.X) / 2,
												(movingItem.DrawingEndPoint.Y + movingItem.DrawingStartPoint.Y) / 2);

					pointF2 = WizDrawingUtilities.NudgeItem(KeyCode, pointF2, NudgeMultiplier);
					// On a valid target the line is ghosted, repositioned, labels are refreshed,
					// the action is reset and an undo entry is pushed before returning. On an
					// invalid target the line is marked undrawable and execution continues with
					// moved already true.
					if (movingItem.ValidMovingArea(pointF2, this))
					{
						movingItem.GhostLinePosition(pointF2);

						SetDataLabels(movingItem, true);

						// BarsDisplayOrder is read through an as-cast, so this path assumes the
						// policy also implements IBarChartPolicy.
						movingItem.RepositionLine(pointF2, this, (this as IBarChartPolicy).BarsDisplayOrder);

						this.RefreshChartLabels();
						movingItem.LineMovingAction = AdornmentLineActions.None;
						movingItem.IsInGhostMoveMode = false;

						//Undo
						Session.UndoStack.Add(this, UndoOperationEnum.Move_Growth_Line, null);
						Invalidate();
						return;
					}
					movingItem.LineCanBeDrawn = false;
					Invalidate();
				}

				// Same sequence as the Up/Down branch above, but it also sets LineCanBeDrawn to
				// true before repositioning.
				if (KeyCode == Key.Left || KeyCode == Key.Right)
				{
					if (growthChartPolicy.SelectedGrowthLine != null && growthChartPolicy.SelectedGrowthLine.Selected && !growthChartPolicy.SelectedGrowthLine.IsVerticalChart)
					{
						moved = true;
						WizardGrowthLine movingItem = growthChartPolicy.SelectedGrowthLine;
						movingItem.LineMovingAction = AdornmentLineActions.MoveLeftRight;
						var pointF2 = new PointF((movingItem.DrawingEndPoint.X + movingItem.DrawingStartPoint.X) / 2,
												(movingItem.DrawingEndPoint.Y + movingItem.DrawingStartPoint.Y) / 2);
						pointF2 = WizDrawingUtilities.NudgeItem(KeyCode, pointF2, NudgeMultiplier);
						if (movingItem.ValidMovingArea(pointF2, this))
						{
							movingItem.GhostLinePosition(pointF2);
							movingItem.LineCanBeDrawn = true;
							movingItem.RepositionLine(pointF2, this, (this as IBarChartPolicy).BarsDisplayOrder);
							this.RefreshChartLabels();

							movingItem.LineMovingAction = AdornmentLineActions.None;
							movingItem.IsInGhostMoveMode = false;

							//Undo
							Session.UndoStack.Add(this, UndoOperationEnum.Move_Growth_Line, null);
							Invalidate();
							return;
						}
						movingItem.LineCanBeDrawn = false;
						Invalidate();
					}
				}
			}

			// Bar comparison lines: the key first chooses a moving action. Left/Right is skipped
			// for lines that IsAverageLineParallelAxis reports as parallel.
			IBarComparisonLines barChartPolicy = this as IBarComparisonLines;
			if (barChartPolicy != null && barChartPolicy.SelectedBarComparisonLine != null && barChartPolicy.SelectedBarComparisonLine.Selected)
			{
				if ((KeyCode == Key.Up || KeyCode == Key.Down) && barChartPolicy.SelectedBarComparisonLine.IsVerticalChart)
				{
					barChartPolicy.SelectedBarComparisonLine.LineMovingAction = AdornmentLineActions.MoveUpDown;
				}
				else if (KeyCode == Key.Left || KeyCode == Key.Right)
				{
					if (!IsAverageLineParallelAxis(barChartPolicy.SelectedBarComparisonLine))
						barChartPolicy.SelectedBarComparisonLine.LineMovingAction = AdornmentLineActions.MoveLeftRight;
				}

				// Only MoveLeftRight or None may continue. Any other action, including MoveUpDown
				// set just above, returns without moving anything or repainting.
				if (barChartPolicy.SelectedBarComparisonLine.LineMovingAction != AdornmentLineActions.MoveLeftRight &&
					barChartPolicy.SelectedBarComparisonLine.LineMovingAction != AdornmentLineActions.None)
					return;

				moved = true;
				// Unlike growth lines, the nudge reference here is the line's AuxiliaryStartPoint,
				// not its midpoint.
				pt = new PointF(barChartPolicy.SelectedBarComparisonLine.AuxiliaryStartPoint.X, barChartPolicy.SelectedBarComparisonLine.AuxiliaryStartPoint.Y);
				pt = WizDrawingUtilities.NudgeItem(KeyCode, pt, NudgeMultiplier);
				// An invalid target marks the line undrawable, repaints and returns, so later item
				// types are never tried.
				if (!barChartPolicy.SelectedBarComparisonLine.ValidMovingArea(pt, this))
				{
					barChartPolicy.SelectedBarComparisonLine.LineCanBeDrawn = false;
					Invalidate();
					return;
				}

				barChartPolicy.SelectedBarComparisonLine.GhostLinePosition(pt);
				barChartPolicy.SelectedBarComparisonLine.LineCanBeDrawn = true;
				((barChartPolicy.SelectedBarComparisonLine as WizardAdornmentLine)).RepositionLine(pt, this, (this as IBarChartPolicy).BarsDisplayOrder);
				barChartPolicy.SelectedBarComparisonLine.LineMovingAction = AdornmentLineActions.None;
				barChartPolicy.SelectedBarComparisonLine.IsInGhostMoveMode = false;

				// The chart is recalculated before the undo entry is recorded.
				RecalculateChart();
				Session.UndoStack.Add(this, UndoOperationEnum.Move_Bar_Comparison_Line, null);
				this.Invalidate();
				return;
			}

			// Segment comparison lines: Up/Down sets MoveUpDown only on non-vertical charts, and
			// Left/Right sets MoveLeftRight only on vertical ones. The same action gate as for bar
			// comparison lines follows.
			ISegmentComparisonLines segChartPolicy = this as ISegmentComparisonLines;
			if (segChartPolicy != null && segChartPolicy.SelectedSegmentComparisonLine != null && segChartPolicy.SelectedSegmentComparisonLine.Selected)
			{
				if ((KeyCode == Key.Up) || (KeyCode == Key.Down))
				{
					if (!segChartPolicy.SelectedSegmentComparisonLine.IsVerticalChart)
						segChartPolicy.SelectedSegmentComparisonLine.LineMovingAction = AdornmentLineActions.MoveUpDown;
				}
				else if (KeyCode == Key.Left || KeyCode == Key.Right)
				{
					if (segChartPolicy.SelectedSegmentComparisonLine.IsVerticalChart)
						segChartPolicy.SelectedSegmentComparisonLine.LineMovingAction = AdornmentLineActions.MoveLeftRight;
				}

				if (segChartPolicy.SelectedSegmentComparisonLine.LineMovingAction != AdornmentLineActions.MoveLeftRight &&
					segChartPolicy.SelectedSegmentComparisonLine.LineMovingAction != AdornmentLineActions.None)
					return;

				moved = true;
				pt = new PointF(segChartPolicy.SelectedSegmentComparisonLine.AuxiliaryStartPoint.X, segChartPolicy.SelectedSegmentComparisonLine.AuxiliaryStartPoint.Y);

				pt = WizDrawingUtilities.NudgeItem(KeyCode, pt, NudgeMultiplier);
				// Both the valid and invalid outcomes end in a return, so a selected segment
				// comparison line always stops further handling.
				if (segChartPolicy.SelectedSegmentComparisonLine.ValidMovingArea(pt, this))
				{
					segChartPolicy.SelectedSegmentComparisonLine.GhostLinePosition(pt);
					SetDataLabels(segChartPolicy.SelectedSegmentComparisonLine, true);

					segChartPolicy.SelectedSegmentComparisonLine.RepositionLine(pt, this, (this as IBarChartPolicy).BarsDisplayOrder);
					segChartPolicy.SelectedSegmentComparisonLine.LineMovingAction = AdornmentLineActions.None;
					segChartPolicy.SelectedSegmentComparisonLine.IsInGhostMoveMode = false;

					//Undo
					RecalculateChart();
					Session.UndoStack.Add(this, UndoOperationEnum.Move_Segment_Comparison_Line, null);
					Invalidate();
					return;
				}
				segChartPolicy.SelectedSegmentComparisonLine.LineCanBeDrawn = false;
				Invalidate();
				return;
			}

			// Average lines only move when IsAxisOrientationIdenticalToScreen holds. The nudge
			// here is always 1 unit, whatever NudgeMultiplier is.
			if (this is IAverageLines)
			{
				AverageLine movingAverageLine = (this as IAverageLines).selectedAverageLine;
				if (movingAverageLine != null && IsAxisOrientationIdenticalToScreen(movingAverageLine))
				{
					PointF nudgePointF = WizDrawingUtilities.NudgeItem(KeyCode, movingAverageLine.StartPoint, 1);
					bool canMove = false;
					if ((KeyCode == Key.Up || KeyCode == Key.Down) && movingAverageLine.IsVerticalChart)
					{
						canMove = true;
						movingAverageLine.LineMovingAction = AdornmentLineActions.MoveUpDown;
					}
					else if ((KeyCode == Key.Left || KeyCode == Key.Right) && !IsAverageLineParallelAxis(movingAverageLine))
					{
						canMove = true;
						movingAverageLine.LineMovingAction = AdornmentLineActions.MoveLeftRight;
					}

					// A key that does not suit the line's orientation marks it undrawable and
					// returns without an undo entry.
					if (!canMove)
					{
						movingAverageLine.LineCanBeDrawn = false;
						Invalidate();
						return;
					}

					if (movingAverageLine.ValidMovingArea(nudgePointF, this))
					{
						movingAverageLine.GhostLinePosition(nudgePointF);
						movingAverageLine.LineCanBeDrawn = true;
						Session.SetChartControlCursor(movingAverageLine.GetMovingCursor(movingAverageLine.LineMovingAction));

						double value = 0;
						LinearAxis llAxis = null;
						// The value is converted on the Y axis when the line's YAxis passes
						// Ext2.IsXorY, and otherwise on the Y2 axis if the policy has one.
						if (Ext2.IsXorY(movingAverageLine.YAxis))
							llAxis = (this as ILinearYAxis).YAxis;
						else if (this is ILinearY2Axis) llAxis = (this as ILinearY2Axis).Y2Axis;

						if (llAxis != null)
						{
							// Up and Right pass true as the last argument, Left and Down pass
							// false. If no linear axis was found, UpdateLineValue is not called at
							// all.
							switch (KeyCode)
							{
								case Key.Up:
								case Key.Right:
									value = (this as IAverageLines).GetAverageLineMovingValue(llAxis, nudgePointF, true, true);
									break;
								case Key.Left:
								case Key.Down:
									value = (this as IAverageLines).GetAverageLineMovingValue(llAxis, nudgePointF, true, false);
									break;
							}

							movingAverageLine.UpdateLineValue(this, value);
						}

						movingAverageLine.LineMovingAction = AdornmentLineActions.None;
						movingAverageLine.IsInGhostMoveMode = false;
					}
					else
					{
						// An invalid target does not return early: data labels are set with false,
						// the invalid-action cursor is shown, and the code below still runs.
						SetDataLabels(movingAverageLine, false);
						Session.SetChartControlCursor(movingAverageLine.GetMovingCursor(AdornmentLineActions.InvalidAction));
					}

					// Recalculation, the undo entry and the repaint run for both valid and invalid
					// targets.
					moved = true;
					RecalculateChart();
					Session.UndoStack.Add(this, UndoOperationEnum.Move_Average_Line, null);
					Invalidate();
					return;
				}
			}

			// Vertical lines: Up/Down only apply when IsVerticalOrientation is true, while
			// Left/Right always apply. The nudge is a fixed 1 unit.
			if (this is IVerticalLines)
			{
				/// Up,Down,  Left,Right
				VerticalLine selectedVL = (this as IVerticalLines).SelectedVerticalLine;
				if (selectedVL != null && IsAxisOrientationIdenticalToScreen(selectedVL))
				{
					bool canMove = false;
					var nudgePointF = WizDrawingUtilities.NudgeItem(KeyCode, selectedVL.StartPoint, 1);
					if (KeyCode == Key.Up || KeyCode == Key.Down)
					{
						if (selectedVL.IsVerticalOrientation)
						{
							canMove = true;
							selectedVL.LineMovingAction = AdornmentLineActions.MoveUpDown;
						}
					}
					if (KeyCode == Key.Left || KeyCode == Key.Right)
					{
						canMove = true;
						selectedVL.LineMovingAction = AdornmentLineActions.MoveLeftRight;
					}
					if (!canMove)
					{
						selectedVL.LineCanBeDrawn = false;
						Invalidate();
						return;
					}

					if (selectedVL.ValidMovingArea(nudgePointF, this))
					{
						selectedVL.GhostLinePosition(nudgePointF);
						selectedVL.LineCanBeDrawn = true;
						Session.SetChartControlCursor(selectedVL.GetMovingCursor(selectedVL.LineMovingAction));

						PointF mouseLocation = new PointF(nudgePointF.X, nudgePointF.Y);
						// The explicit cast means this path expects the policy to implement
						// ICategoricalXAxis with a CategoricalAxis as XAxis.
						CategoricalAxis ca = (CategoricalAxis)((this as ICategoricalXAxis).XAxis);
						if (ca != null)
						{
							switch (KeyCode)
							{
								case Key.Up:
								case Key.Right:
									// Up/Right and Left/Down map to the last argument true and
									// false. The returned point, not the raw nudged point, is
									// passed to UpdateVerticalLines.
									mouseLocation = (this as IVerticalLines).GetVerticalLineMovingPoint(ca, nudgePointF, true, true);
									break;
								case Key.Left:
								case Key.Down:
									mouseLocation = (this as IVerticalLines).GetVerticalLineMovingPoint(ca, nudgePointF, true, false);
									break;
							}

							(this as IVerticalLines).UpdateVerticalLines(ca, mouseLocation);
						}

						selectedVL.LineMovingAction = AdornmentLineActions.None;
						selectedVL.IsInGhostMoveMode = false;
					}
					else
					{
						SetDataLabels(selectedVL, false);
						Session.SetChartControlCursor(selectedVL.GetMovingCursor(AdornmentLineActions.InvalidAction));
					}

					// As with average lines, recalculation and an undo entry happen even when the
					// target was invalid.
					moved = true;
					RecalculateChart();
					Session.UndoStack.Add(this, UndoOperationEnum.Move_Vertical_Line, null);
					Invalidate();
					return;
				}
			}

			// legendRegion holds the legend's bounds as they were before any item moves. It limits
			// item nudges and is passed to ValidMoveLocation.
			ILegend legendChartPolicy = this as ILegend;
			if (legendChartPolicy != null)
			{
				RectangleF legendRegion = new RectangleF(legendChartPolicy.Legend.Location, (legendChartPolicy.Legend as Wizard2004.Legend).Size);
				// Selected legend items are each nudged by 1 unit and only moved if the new
				// location stays inside the legend. moved becomes true even when an item was kept
				// in place.
				if (!legendChartPolicy.Legend.newLegend)
				{
					foreach (LegendItem item in (legendChartPolicy.Legend as Wizard2004.Legend).GetLegendItems())
					{
						if (!item.Selected)
							continue;

						moved = true;
						pt = WizDrawingUtilities.NudgeItem(KeyCode, item.Location, 1);
						if (legendRegion.Contains(pt))
							legendChartPolicy.Legend.MoveLegendItem(item, pt);
					}

					// One recalculation and one undo entry cover all nudged items.
					if (moved)
					{
						this.RecalculateChart();
						Session.UndoStack.Add(this, UndoOperationEnum.Move_Legend_Item, null);
					}
				}

				// The whole legend moves by NudgeMultiplier when no items are selected or the
				// legend is new, provided AlignedCAGR is set.
				if ((legendChartPolicy.Legend.LegendItemsSelectedCount == 0 || legendChartPolicy.Legend.newLegend) && legendChartPolicy.Legend.AlignedCAGR != null)
				{
					pt = WizDrawingUtilities.NudgeItem(KeyCode, legendChartPolicy.Legend.Location, NudgeMultiplier);
					moved = true;
					if (WizDrawingUtilities.ValidMoveLocation(pt, legendRegion, chartLayout.ChartRect))
						legendChartPolicy.Legend.Move(pt);

					// A manual move cancels the automatic CAGR alignment, then the chart is
					// recalculated. An undo entry is added whether or not the move was accepted.
					if (legendChartPolicy.Legend.AutomaticItemPosition && legendChartPolicy.Legend.DefaultPosition == LegendDefaultPositionEnum.CAGR)
					{
						legendChartPolicy.Legend.CancelCAGRAlignment(0);
						this.RecalculateChart();
					}
					Session.UndoStack.Add(this, UndoOperationEnum.Move_Legend_Item, null);
				}
			}

            // Label fallback: it runs only if no earlier branch handled the key. Keys other than
            // the four arrows leave undo as NoOp, and then no undo entry is recorded.
            if (!moved && Wizard2004.LabelManager.SelectedLabels.Count > 0)
            {
                UndoOperationEnum undo = UndoOperationEnum.NoOp;
                switch (KeyCode)
                {
                    case Key.Left:
                        undo = UndoOperationEnum.Move_Label_Left;
                        break;
                    case Key.Right:
                        undo = UndoOperationEnum.Move_Label_Right;
                        break;
                    case Key.Up:
                        undo = UndoOperationEnum.Move_Label_Up;
                        break;
                    case Key.Down:
                        undo = UndoOperationEnum.Move_Label_Down;
                        break;
                }

                // Labels belonging to legend items are skipped, so moved becomes true only if at
                // least one other label was nudged.
                foreach (IWizLabel label in Wizard2004.LabelManager.SelectedLabels)
                {
                    // item dragging is disabled for legend items.
					if (label.Parent is LegendItem)
						continue;
					PointF adjLocation = WizDrawingUtilities.NudgeItem(KeyCode, label.Location, NudgeMultiplier);
					// The final false argument is passed to MoveLabel for every label. Listeners
					// are notified once after the loop via OnLabelsChanged.
					Wizard2004.LabelManager.MoveLabel(label, adjLocation, this, false);
					moved = true;
                }
                if (moved)
                    LabelManager.OnLabelsChanged();

				// MergeOrAdd receives the selected labels as an array along with the
				// direction-specific operation.
				if (undo != UndoOperationEnum.NoOp)
					Session.UndoStack.MergeOrAdd(this, undo, Wizard2004.LabelManager.SelectedLabels.ToArray());
            }

            // The repaint happens only when some branch reported a move. Branches that returned
            // earlier did their own invalidation.
            if (moved)
                this.Invalidate();
        }

		/// <summary>
		/// Returns true if the SHIFT key was the key moett recently pressed.
		/// </summary>
		public bool ShiftKey
		{
			// This is a bit test on the current modifier flags: true whenever the Shift flag is
			// set in Session.ModifierKeys.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (Session.ModifierKeys & Key.Shift) == Key.Shift; }
		}

		/// <summary>
		/// Gets a bool value indicating whether the control key was pressed the
		/// most recently.
		/// </summary>
		public bool CtrlKey
		{
			// Same bit test as ShiftKey, for the Ctrl flag.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (Session.ModifierKeys & Key.Ctrl) == Key.Ctrl; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ListViewLabelsDoubleClick()
		{
			// A double click in the labels list view triggers the label manager's SmartPlace.
			labelManager.SmartPlace();
		}

		/// <summary>
		/// How many pixels the arrow keys move items on the chart.
		/// Normally 4, but only 1 if control key is down.
		/// 
		/// Makes the arrow keys move one pixel on the chart grid.
		/// </summary>
		public int NudgeMultiplier
		{
			// Arrow keys move growth lines, comparison lines, the whole legend and labels by 4
			// units, or by 1 while Ctrl is held. Average lines, vertical lines and legend items
			// always use 1.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (CtrlKey ? 1 : 4); }
		}

		/// <summary>
		/// Clears all current chart segment selections (things that don't produce side effects).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearAllSelectedSegments()
		{
			// Clear lasso and copy items - this also clears selected segments
			ClearAllSelectionTrackers();

			// And pass changes along to whatever wants them
			Session.RaiseSegmentSelectionChanged(this);
		}

		/// <summary>
		/// Returns the field itself, not a copy, so changes made through this list change the
		/// selection directly.
		/// </summary>
		public ArrayList SelectedSegments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return selectedSegments; }
		}

		/// <summary>
		/// Saves the chart content to Wizard.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SaveChartData(System.IO.MemoryStream data)
		{
			// Selection is cleared before saving unless the shell is in silent mode. Any exception
			// from serialization is logged and reported as false rather than thrown.
			try
			{
				if (!Shell.SysMessage.SilentMode)
					this.DeselectAll(); // Once a data bar or axis is selected, Wizard will save that selection and open up that datatbar or axis ontop of others.

				SerializeChartData(data);
				
				return true;
			}
			catch (Exception e)
			{
				Shell.Logger.LogError(Strings.GetResString("UnableToSerializeChartData"), e);
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SerializeChartData(System.IO.MemoryStream data)
		{
			try
			{
				// Stream layout, in order: the int 3 as format version, the 2-D data array, the
				// session's data, then this policy object.
				var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

				// full format
				int WizVer = 3;		//Switched to binary serialization
				formatter.Serialize(data, WizVer);

				object[,] arrayList = ((IChartPolicy)this).GetDataArray();
				// A null data array is replaced by a 1×2 array of empty strings, so the array slot
				// in the stream is always filled.
				if ( arrayList == null)	// should not happen, but just in case
				{
					arrayList = new object[1, 2];
					arrayList[0, 0] = "";
					arrayList[0, 1] = "";
				}
				formatter.Serialize(data, arrayList);

				Session.Serialize(formatter, data);
				formatter.Serialize(data, this);
			}
			catch (Exception err)
			{
				Shell.Logger.LogError(Strings.GetResString("UnableToSerializeChartData"), err);
				// The error is logged here and rethrown. Through SaveChartData it is then logged a
				// second time and turned into false.
				throw err;
			}
		}

		#region Common toolbar functions

		/// <summary>
		/// Gets or sets the ChartStyle.
		/// </summary>
		public FormatChartStyleEnum ChartStyle
		{
			// ChartStyle, PatternAlgorithm and ColoringMode are plain accessors over their fields.
			// Setting them does not trigger recalculation or a repaint here.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return chartStyle; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { chartStyle = value; }
		}

		/// <summary>
		/// Gets or sets the pattern algorithm.
		/// </summary>
		public PatternAlgorithmEnum PatternAlgorithm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return patternAlgorithm; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { patternAlgorithm = value; }
		}

		public ColoringMode ColoringMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return coloringMode; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { coloringMode = value; }
		}

		#endregion
	}
}
