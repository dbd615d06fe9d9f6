/*
 * Computes the live preview for a mouse drag on the Gantt chart: where a dragged task would drop
 * among its siblings, or the snapped dates and rectangle of a dragged bar or header-row edge.
 * MouseDrag is the entry point; on its first call it keeps the selected draggable under the mouse
 * in dragObject and sets dragMode once. For non-task objects it first stores dayOffset and
 * verticalOffset, then calls GetHV, which calls GetNewDate and writes objStartDate and objEndDate.
 * MouseDrag then builds dragRect from those dates, so the fields must be refreshed in that order
 * on every call.
 */
using System;
using System.Drawing;
using System.Resources;
using Wizard2004;
using System.Linq;

namespace NewGantt
{
	public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, System.ICloneable, IFitTestParametersLabelsChanged
	{
		/// <summary>
		/// Gives the date the dragged edge would take: a plain dayOffset shift for most objects, or
		/// a date snapped to whole weeks, months, quarters or years for header rows.
		/// DateTime.MinValue means no edge applies.
		/// </summary>
		protected DateTime GetNewDate(IDraggable obj, DragMode side, PointF mousePosition)
		{
			// abbrev below is the horizontal mouse travel divided by this constant and truncated
			// toward zero, so it counts whole steps of it.
			const int day = 400;

			// When no drag is active, the side argument decides the edge, so GetHV can preview an
			// edge the mouse is only hovering over.
			if (!(obj is TimelinesHeaderRow) || obj is TimelinesHeaderRowDays || dragMode == DragMode.None)
			{
				if (dragMode == DragMode.MoveLeftEdge || side == DragMode.MoveLeftEdge)
					return obj.Range.StartDate.AddDays(dayOffset);
				else if (dragMode == DragMode.MoveRightEdge || side == DragMode.MoveRightEdge)
					return obj.Range.EndDate.AddDays(dayOffset);
				else return DateTime.MinValue;
			}

			// dayOffset drives shrinking and abbrev drives growing; both are measured from
			// dragStartPoint.
			var abbrev = (int)((mousePosition.X - dragStartPoint.X) / day);

			if (obj is TimelinesHeaderRowWeeks)
			{
				// Left edge: a positive dayOffset moves the start inward, a negative abbrev moves
				// it outward by whole weeks, and otherwise the start stays put.
				if (dragMode == DragMode.MoveLeftEdge)
				{
					if (dayOffset > 0)
					{
						// The new start is clamped to the end date. It stays unchanged while it is
						// still in the original start's week, and otherwise snaps to the first day
						// of its week.
						var date = obj.Range.StartDate.AddDays(dayOffset);
						if (date >= obj.Range.EndDate)
							date = obj.Range.EndDate;
						else if (obj.Range.StartDate.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek) ==
						         date.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek))
							date = obj.Range.StartDate;
						else
							date = date.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek);

						return date;
					}
					else if (abbrev < 0)
					{
						// If the start is not on a week boundary, reaching that boundary counts as
						// one step. For example, abbrev -2 from mid-week becomes -1, so the result
						// is one week before the current week's first day.
						var date = obj.Range.StartDate.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek);
						if (obj.Range.StartDate != date)
							abbrev++;
						return date.AddDays(7 * abbrev);
					}
					else
						return obj.Range.StartDate;
				}
				else if (dragMode == DragMode.MoveRightEdge)
				{
					// Right edge, growing: the end extends to a week's last day, and completing
					// the current partial week uses up one step.
					if (dayOffset >= 0)
					{
						if (abbrev > 0)
						{
							var date = obj.Range.EndDate.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek);
							var date2 = date.AddDays(7);
							// End plus one equals the next week's start only when the end is
							// already the week's last day. For example, abbrev 1 from mid-week
							// drops to 0 and returns the current week's last day.
							if (obj.Range.EndDate.AddDays(1) != date2)
								abbrev--;
							return date2.AddDays(7 * abbrev).AddDays(-1);
						}
						else return obj.Range.EndDate;
					}
					else
					{
						// Shrinking: the end is clamped to the start and unchanged within its own
						// week. Otherwise it snaps to the last day of the week containing the
						// shifted date.
						var date = obj.Range.EndDate.AddDays(dayOffset);
						if (date <= obj.Range.StartDate)
							return obj.Range.StartDate;
						if (obj.Range.EndDate.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek) ==
						    date.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek))
							return obj.Range.EndDate;

						date = date.FirstDateOfWeek(TimelinesHeader.FirstDayOfTheWeek);
						date = date.AddDays(7);
						return date.AddDays(-1);
					}
				}
				else return DateTime.MinValue;
			}
			// Same scheme as weeks, but a period is a calendar month, and Day - 1 subtracted from
			// a date gives the 1st of its month.
			if (obj is TimelinesHeaderRowMonths)
			{
				if (dragMode == DragMode.MoveLeftEdge)
				{
					if (dayOffset > 0)
					{
						var date = obj.Range.StartDate.AddDays(dayOffset);
						if (date >= obj.Range.EndDate)
							return obj.Range.EndDate;

						date = date.AddDays(-(date.Day - 1));

						if (obj.Range.StartDate.Month == date.Month &&
						    obj.Range.StartDate.Year == date.Year)
							return obj.Range.StartDate;

						return date;
					}
					else if (abbrev < 0)
					{
						// Example: a start of the 10th with abbrev -1 gives the 1st of the same
						// month; with abbrev -2 it gives the 1st of the previous month.
						var date = obj.Range.StartDate.AddDays(-(obj.Range.StartDate.Day - 1));
						if (obj.Range.StartDate != date)
							abbrev++;

						date = date.AddMonths(abbrev);
						return date;
					}
					else
						return obj.Range.StartDate;
				}
				else if (dragMode == DragMode.MoveRightEdge)
				{
					if (dayOffset >= 0)
					{
						if (abbrev > 0)
						{
							// Example: an end of 15 March with abbrev 2 gives date 1 March and
							// date2 1 April, abbrev 1, and a result of 30 April.
							var date = obj.Range.EndDate.AddDays(-(obj.Range.EndDate.Day - 1));
							var date2 = date.AddMonths(1);
							if (obj.Range.EndDate.AddDays(1) != date2)
								abbrev--;
							return date2.AddMonths(abbrev).AddDays(-1);
						}
						else return obj.Range.EndDate;
					}
					else
					{
						var date = obj.Range.EndDate.AddDays(dayOffset);
						if (date <= obj.Range.StartDate)
							return obj.Range.StartDate;
						if (obj.Range.EndDate.Month == date.Month &&
						    obj.Range.EndDate.Year == date.Year)
							return obj.Range.EndDate;

						date = date.AddDays(-(date.Day - 1));
						date = date.AddMonths(1);
						return date.AddDays(-1);
					}
				}
				else return DateTime.MinValue;
			}
			// Quarters and years repeat the month logic, with FirstDayOfQuarter or FirstDayOfYear
			// as the boundary and steps of 3 or 12 months.
			if (obj is TimelinesHeaderRowQuarters)
			{
				if (dragMode == DragMode.MoveRightEdge)
				{
					if (dayOffset >= 0)
					{
						if (abbrev > 0)
						{
							var date = obj.Range.EndDate.FirstDayOfQuarter();
							var date2 = date.AddMonths(3);
							if (obj.Range.EndDate.AddDays(1) != date2)
								abbrev--;
							return date2.AddMonths(3 * abbrev).AddDays(-1);
						}
						else return obj.Range.EndDate;
					}
					else
					{
						var date = obj.Range.EndDate.AddDays(dayOffset);
						if (date <= obj.Range.StartDate)
							return obj.Range.StartDate;
						if (obj.Range.EndDate.FirstDayOfQuarter() == date.FirstDayOfQuarter())
							return obj.Range.EndDate;

						date = date.FirstDayOfQuarter();
						date = date.AddMonths(3);
						return date.AddDays(-1);
					}
				}
				else if (dragMode == DragMode.MoveLeftEdge)
				{
					if (dayOffset > 0)
					{
						var date = obj.Range.StartDate.AddDays(dayOffset);
						if (date >= obj.Range.EndDate)
							return obj.Range.EndDate;
						if (obj.Range.StartDate.FirstDayOfQuarter() == date.FirstDayOfQuarter())
							return obj.Range.StartDate;

						return date.FirstDayOfQuarter();
					}
					else if (abbrev < 0)
					{
						var date = obj.Range.StartDate.FirstDayOfQuarter();
						if (obj.Range.StartDate != date)
							abbrev++;

						date = date.AddMonths(3 * abbrev);
						return date;
					}
					else return obj.Range.StartDate;
				}
				else return DateTime.MinValue;
			}
			else if (obj is TimelinesHeaderRowYears)
			{
				if (dragMode == DragMode.MoveRightEdge)
				{
					if (dayOffset >= 0)
					{
						if (abbrev > 0)
						{
							var date = obj.Range.EndDate.FirstDayOfYear();
							var date2 = date.AddMonths(12);
							if (obj.Range.EndDate.AddDays(1) != date2)
								abbrev--;
							return date2.AddMonths(12 * abbrev).AddDays(-1);
						}
						else return obj.Range.EndDate;
					}
					else
					{
						var date = obj.Range.EndDate.AddDays(dayOffset);
						if (date <= obj.Range.StartDate)
							return obj.Range.StartDate;
						if (obj.Range.EndDate.FirstDayOfYear() == date.FirstDayOfYear())
							return obj.Range.EndDate;

						date = date.FirstDayOfYear();
						date = date.AddMonths(12);
						return date.AddDays(-1);
					}
				}
				else if (dragMode == DragMode.MoveLeftEdge)
				{
					if (dayOffset > 0)
					{
						var date = obj.Range.StartDate.AddDays(dayOffset);
						if (date >= obj.Range.EndDate)
							return obj.Range.EndDate;
						if (obj.Range.StartDate.FirstDayOfYear() == date.FirstDayOfYear())
							return obj.Range.StartDate;

						return date.FirstDayOfYear();
					}
					else if (abbrev < 0)
					{
						var date = obj.Range.StartDate.FirstDayOfYear();
						if (obj.Range.StartDate != date)
							abbrev++;

						date = date.AddMonths(12 * abbrev);
						return date;
					}
					else return obj.Range.StartDate;
				}
				else return DateTime.MinValue;
			}
			else return DateTime.MinValue;
		}

		/// <summary>
		/// Builds the hover result: a cursor, tooltip text and, for date edits, the objStartDate
		/// and objEndDate fields. Checks run in priority order: bottom-edge resize, left edge,
		/// right edge, whole move, then task hit area. Returns null when none applies.
		/// </summary>
		protected HoverResult GetHV(PointF mousePosition, IDraggable obj, bool onlyEdges = false)
		{
			var hr = GetToolTipFor(obj);
			hr.ToolTipTitle = "";
			// During a drag, dragMode alone selects the branch. When idle, the mouse position must
			// be over the matching edge or rect.
			if (obj.CanResizeVertically && (dragMode == DragMode.MoveBottomEdge || obj.OverBottomEdge(mousePosition)))
			{
				hr.Cursor = MGCursor.SizeNS;
				var resizable = obj as IVerticalResizable;
				// HeightExtension counts extra rows, so 1 is added to show the total span, including the
				// rows dragged so far.
				hr.ToolTipText = string.Format("{0} {1}", Resources.Gantt_Vertical_Scale_x, 1 + resizable.HeightExtension + verticalOffset);
				return hr;
			}
			// The unbraced if covers both edge branches, so objects that cannot resize dates fall
			// straight to the move check.
			if (obj.CanResizeDates)
				if (dragMode == DragMode.MoveLeftEdge || dragMode == DragMode.None && obj.OverLeftEdge(mousePosition))
				{
					hr.Cursor = MGCursor.SizeWE;
					objStartDate = GetNewDate(obj, DragMode.MoveLeftEdge, mousePosition);
					objEndDate = obj.Range.EndDate;

					// Appends to the tooltip text from GetToolTipFor, whose title was cleared
					// above.
					hr.ToolTipText += string.Format("{0} {1}\n", Wizard2004.Resources._from, objStartDate.ToShortDateString());
					return hr;
				}
				else if (dragMode == DragMode.MoveRightEdge || dragMode == DragMode.None && obj.OverRightEdge(mousePosition))
				{
					hr.Cursor = MGCursor.SizeWE;
					objStartDate = obj.Range.StartDate;
					objEndDate = GetNewDate(obj, DragMode.MoveRightEdge, mousePosition);
					hr.ToolTipText += string.Format("{0} {1}\n", Wizard2004.Resources._to, objEndDate.ToShortDateString());
					return hr;
				}
			// onlyEdges skips the move branch, so only resize and task hits can match.
			if (!onlyEdges && obj.CanMoveRange &&
				(dragMode == DragMode.Move || dragMode == DragMode.None && obj.Rect.Contains(mousePosition)))
			{
				hr.Cursor = MGCursor.SizeAll;
				objStartDate = obj.Range.StartDate.AddDays(dayOffset);
				objEndDate = obj.Range.EndDate.AddDays(dayOffset);
				// A real shift of a resizable object shows both dates. Otherwise the tooltip is
				// replaced by the start date alone.
				if (dayOffset != 0 && obj.CanResizeDates)
				{
					hr.ToolTipText += string.Format("{0} {1}\n{2} {3}\n",
						Resources._from, objStartDate.ToShortDateString(), Resources._to, objEndDate.ToShortDateString());
				}
				else
					hr.ToolTipText = string.Format("{0} {1}", Resources._from, objStartDate.ToShortDateString());
				return hr;
			}
			if (obj is Task && (obj as Task).TaskHitRect.Contains(mousePosition) && CanDrag())
			{
				hr.Cursor = MGCursor.NoMoveVert;
				return hr;
			}
			return null;
		}

		/// <summary>
		/// Called on each mouse move during a drag; copy says whether the drag copies rather than
		/// moves.
		/// </summary>
		public HoverResult MouseDrag(PointF mousePosition, bool copy)
		{
			if (dragObject == null)
			{
				// Only the first call picks the object: the first selected IDraggable whose
				// MouseOver hit test passes. Later calls reuse dragObject.
				var t = SelectedObjects
					.Where(i => i is IDraggable)
					.Where(i => (i as IDraggable).MouseOver(mousePosition))
					.FirstOrDefault();

				dragObject = t as IDraggable;
			}

			if (dragObject == null)
			{
				return null;
			}
			else
			{
				if (dragMode == DragMode.None)
					SetDragMode(mousePosition, dragObject);
			}

			if (dragObject == null)
				return null;

			// Tasks are reordered among their siblings rather than redated. The hover line and
			// target are reset on every call and rebuilt only when a valid drop target is found.
			if (dragObject is Task)
			{
				var task = dragObject as Task;
				hoverLine.IsEmpty = true;
				hoverTask = null;

				bool overSelected = false;
				// When moving, a mouse over any selected task's rows means no drop target.
				if (!copy)
				{
					foreach (var selected in SelectedObjects)
					{
						if (Ext.ContainsY(((Task)selected).TaskRect, mousePosition.Y))
						{
							overSelected = true;
							break;
						}
					}
				}

				var offsetY = mousePosition.Y - dragStartPoint.Y;
				// Vertical travel must exceed one point, converted to himetric, before a target is
				// searched.
				if (!overSelected && Math.Abs(offsetY) > Conv.PointToHimetrics(1f))
				{
					// Upward travel targets the slot above the hovered task, and the line is drawn
					// along its top edge; downward travel uses the bottom edge.
					hoverActive = offsetY <= 0;
					hoverTask = task.ParentTask.GetSubTaskAt(mousePosition.Y, hoverActive);
					var subTaskIndex = task.ParentTask.SubTasks.IndexOf(hoverTask);

					var selectedIndexes = SelectedObjects.Select(i => task.ParentTask.SubTasks.IndexOf(i as Task));
					int selectedMinIndex = selectedIndexes.Min();
					int selectedMaxIndex = selectedIndexes.Max();

					if (hoverTask != null)
					{
						// A target inside the selected index span is rejected. Copying also allows
						// the outer slot of the first or last selected task. Example: with
						// selected indexes 3 to 5, hovering 4 shows nothing, 7 shows a line, and a
						// copy moving up over 3 shows a line on top of 3.
						if (subTaskIndex < selectedMinIndex || subTaskIndex > selectedMaxIndex ||
							copy && (subTaskIndex == selectedMinIndex && hoverActive || subTaskIndex == selectedMaxIndex && !hoverActive))
						{
							var taskRect = hoverTask.TaskRect;
							hoverLine = hoverActive
								? new LineF(Ext.TopLeft(taskRect), Ext.TopRight(taskRect))
								: new LineF(Ext.BottomLeft(taskRect), Ext.BottomRight(taskRect));
						}
						else
						{
							hoverLine.IsEmpty = true;
							hoverTask = null;
						}
					}
				}

				return new HoverResult() { Cursor = MGCursor.NoMoveVert, Sender = dragObject };
			}
			else // NOT TASK
			{
				IDraggable fnlObject = dragObject;
				// Adding half a day in the direction of travel makes the truncating division round
				// to the nearest day. With DayLength 10, travel 14 gives 1, 4 gives 0 and -6 gives
				// -1. GetHV and GetNewDate also see this adjusted X.
				mousePosition.X += this.TimelinesHeader.DayLength / 2f * ((mousePosition.X > dragStartPoint.X) ? 1 : -1);
				dayOffset = (int)((mousePosition.X - dragStartPoint.X) / this.TimelinesHeader.DayLength);

				if (fnlObject.CanResizeVertically)
				{
					var offsetY = mousePosition.Y - dragStartPoint.Y;
					// Same half-step rounding, in whole rows, for vertical resizing.
					if (mousePosition.Y > dragStartPoint.Y)
						offsetY += this.TimelinesArea.TimelineRowHeight / 2f;
					else
						offsetY -= this.TimelinesArea.TimelineRowHeight / 2f;
					verticalOffset = (int)(offsetY / this.TimelinesArea.TimelineRowHeight);
				}
				else
				{
					// Other objects use Math.Round, which rounds exact halves to the even number
					// by default.
					verticalOffset = (int) (Math.Round((mousePosition.Y - dragStartPoint.Y) / this.TimelinesArea.TimelineRowHeight));
				}

				// Must run before dragRect is built, because GetHV refreshes objStartDate and
				// objEndDate.
				var hr = GetHV(mousePosition, fnlObject, false);
			
				if (fnlObject is TimelinesHeaderRow)
				{
					dragRect = fnlObject.Rect;

					// The header row rect grows in whole steps of kDragTextSpacing while the edge is
					// dragged outward. Dragging inward uses the snapped dates that GetHV computed.
					int dk = (int)((mousePosition.X - dragStartPoint.X) / kDragTextSpacing) * kDragTextSpacing;

					// Outward: the left side moves by dk while the right edge stays fixed, since
					// Width grows by the same amount X shrinks.
					if (dragMode == DragMode.MoveLeftEdge)
					{
						if (dk < 0)
						{
							dragRect.Width -= dk;
							dragRect.X += dk;
						}
						else if (dayOffset > 0)
							dragRect = TimelinesHeader.GetRect(objStartDate, objEndDate, fnlObject.Rect, false);
					}
					else if (dragMode == DragMode.MoveRightEdge)
					{
						if (dk > 0)
							dragRect.Width += dk;
						else if (dayOffset < 0)
							dragRect = TimelinesHeader.GetRect(objStartDate, objEndDate, fnlObject.Rect, false);
					}
				}
				else if (fnlObject.CanResizeDates || fnlObject.CanMoveRange)
				{
					dragRect = TimelinesHeader.GetRect(objStartDate, objEndDate, fnlObject.Rect, false);
				}
				else
					dragRect = dragObject.Rect;

				// Row-dependent adjustments apply only while tlRowCurrent is set.
				if (tlRowCurrent != null)
				{
					if (fnlObject.CanResizeVertically && dragMode == DragMode.MoveBottomEdge)
					{
						var tl = fnlObject as ITimelineRowItem;
						if (tl != null)
							dragRect.Y = tl.ParentRow.Rect.Y;
						// Height covers one base row plus the extension and drag rows, floored at
						// one row. For example, an extension of 1 and verticalOffset -3 give one
						// row.
						int vOffset = (fnlObject as IVerticalResizable).HeightExtension +
							verticalOffset;
						if (vOffset < 0)
							vOffset = 0;
						dragRect.Height = (1 + vOffset) * TimelinesArea.TimelineRowHeight;
					}
					else
						if (fnlObject is IDraggableBetweenTimeRows)
					{
						// One-unit-wide guide lines at the preview's left and right edges span the
						// full timelines area height.
						dragLineLeft = Ext.LeftLine(dragRect, 0);
						dragLineLeft.Y = TimelinesArea.Rect.Y;
						dragLineLeft.Height = TimelinesArea.Rect.Height;
						dragLineLeft.Width = 1f;

						dragLineRight = Ext.RightLine(dragRect, 0);
						dragLineRight.Y = TimelinesArea.Rect.Y;
						dragLineRight.Height = TimelinesArea.Rect.Height;
						dragLineRight.Width = 1f;

						// Moves the preview to the current row while keeping the object's vertical
						// offset within its starting row.
						dragRect.Y = tlRowCurrent.Rect.Y +
							(dragObject.Rect.Y - tlRowStart.Rect.Y);
					}

					// Insets both sides by half the border width, so the preview's width shrinks
					// by one full border width.
					var del = StyleController.ChartBorderWidth / 2f;
					dragRect.Inflate(-del, 0);
				}

				return hr;
			}
		}
	}
}
