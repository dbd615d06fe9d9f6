/*
 * Handles mouse input for the Gantt chart policy: margin-line resizing, dragging of selected
 * objects, hover highlighting and tooltips, and a vertical date cursor line. MouseDown either
 * captures a margin line or calls SetDragMode, which stores dragStartPoint, dragObject, dragMode
 * and the starting timeline row and resets the offsets. While the left button is held, MouseMove
 * moves the captured line or calls MouseDrag and updates the target row or task highlight. MouseUp
 * finishes a drag through DragMouseUp, or releases the captured line, and recalculates the chart.
 * The handlers share cursorLine, dragDate, HighlightedObject and the row fields, so these calls
 * depend on running in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Wizard2004;

namespace NewGantt
{
    public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
        /// <summary>
        /// Moves labelA so that the chosen edge or centre of its LabelRect matches labelB's; labelB
        /// is never moved.
        /// </summary>
        private static void AlignLabels(WizLabel labelA, WizLabel labelB, AlignTypeEnum align)
        {
            SizeF delta;
            // A missing label, or a label aligned to itself, leaves everything unchanged.
            if (labelA == null || labelB == null || labelA == labelB)
            {
                return;
            }
            delta = new SizeF(0.0f, 0.0f);

            switch (align)
            {
                case AlignTypeEnum.Left:
                    delta.Width = labelB.LabelRect.Left - labelA.LabelRect.Left;
                    break;
                case AlignTypeEnum.Right:
                    delta.Width = labelB.LabelRect.Right - labelA.LabelRect.Right;
                    break;
                case AlignTypeEnum.Top:
                    delta.Height = labelB.LabelRect.Top - labelA.LabelRect.Top;
                    break;
                case AlignTypeEnum.Centers:
                    // Difference of horizontal centres, e.g. A at Left 10, Width 20 (centre 20)
                    // and B at Left 40, Width 40 (centre 60) gives delta.Width 40.
                    delta.Width = labelB.LabelRect.Left + labelB.LabelRect.Width / 2 - (labelA.LabelRect.Left + labelA.LabelRect.Width / 2);
                    break;
                case AlignTypeEnum.Bottom:
                    delta.Height = labelB.LabelRect.Bottom - labelA.LabelRect.Bottom;
                    break;
                case AlignTypeEnum.Middles:
                    delta.Height = labelB.LabelRect.Top + labelB.LabelRect.Height / 2 - (labelA.LabelRect.Top + labelA.LabelRect.Height / 2);
                    break;
                // Any other align value leaves delta at zero, so the threshold check below skips
                // the move.
                default:
                    break;
            }
            // Offsets of half a unit or less are ignored, so labels already aligned up to float
            // rounding are not moved again.
            if ((Math.Abs(delta.Width) > 0.5) || Math.Abs(delta.Height) > 0.5)
            {
                labelA.Move(labelA.Location + delta);
            }
        }
        /// <summary>
        /// Функция создает список выбранных объектов state=true и прописывает 
        /// в него все таски между первым выбранным и данным. MEGA-HACK
        /// </summary>
        /// <param name="obj">объект с которым формируем список выбранных</param>
        public void AddTasksToMultiselection(IHSelectable obj)
        {
            // Range selection only works when both the first selected object and the new one are
            // tasks; otherwise nothing changes.
            if (FirstSelectedObject is Task && obj is Task)
            {
                List<Task> tasks = new List<Task>();
                this.TasksListArea.TasksRoot.GetTasksBetweenToTasks(tasks, FirstSelectedObject as Task, obj as Task);
                // If no tasks are found, the current selection is kept as it is.
                if (tasks.Count > 0)
                {
                    this.SelectedObjects.Clear();
                    this.SelectedObjects.AddRange(tasks);
                    this.SelectedObjects.ForEach(new Action<IHSelectable>(obj2 => obj2.Selected = true));
                }
            }
        }

        /// <summary>
        /// Mouse moving
        /// </summary>
        /// <param name="location">cursor position</param>
        /// <param name="mButton">Mouse buttons state</param>
        /// <param name="modifierKeys">Modifyer keys (ctrl/alt/shift) state</param>
        /// <returns>TDs</returns>
        public HoverResult MouseMove(PointF location, MGMouseButtons mButton, MGKeys modifyerKeys)
        {
            //hide old ruler
            cursorLine = new LineF();
            // The ruler is cleared first and is shown again only by a branch below that sets
            // cursorLine.
            HoverResult td = null;

            // With the left button held, this block handles line moves and drags and always
            // returns; the hover logic below only runs for other button states.
            if (mButton == MGMouseButtons.Left)
            {
                if (Layout.CapturedLine != null)
                {
                    // A captured margin line takes priority over dragging any object.
                    td = Layout.MoveCapturedLineTo(location);
                }
                else
                {
                    td = MouseDrag(location, modifyerKeys == MGKeys.Control);

                    if (dragObject is IDraggableBetweenTimeRows)
                    {
                        TimelineRow row = TimelinesArea.GetRowAt(location);
                        if (row != null)
                        {
                            // Row offset is the index difference from the drag's start row, e.g.
                            // start row at index 2 and cursor row at index 5 give 3.
                            rowOffset = TimelinesArea.TimelineRows.IndexOf(row) - TimelinesArea.TimelineRows.IndexOf(tlRowStart);
                            // When the move to another row is refused, the row is dropped so
                            // tlRowCurrent keeps its last allowed value.
                            if (rowOffset != 0 && !CanMoveBetweenRows(rowOffset))
                            {
                                row = null;
                            }
                        }
                        if (row != null)
                        {
                            tlRowCurrent = row;
                            // The target row is highlighted only when it differs from the start
                            // row; back on the start row, a row highlight is removed but other
                            // highlights stay.
                            if (tlRowCurrent != tlRowStart)
                            {
                                HighlightedObject = tlRowCurrent;
                            }
                            else if (HighlightedObject is TimelineRow)
                            {
                                HighlightedObject = null;
                            }
                        }
                    }
                    else if (dragObject is Task)
                    {
                        Task target = CheckObject(location) as Task;
                        if (target != null)
                        {
                            Task dragged = dragObject as Task;
                            // Climbs to the target's ancestors until it is no deeper than the
                            // dragged task, e.g. a level 1 task over a level 3 task highlights
                            // that task's level 1 ancestor; the loop stops at level 0.
                            while (dragged.Level < target.Level && target.Level > 0)
                            {
                                target = target.ParentTask;
                            }
                            HighlightedObject = target;
                        }
                        else
                        {
                            HighlightedObject = null;
                        }
                    }
                }

                // Holding Alt during a left-button drag shows the date cursor line while inside
                // the timelines area.
                if (modifyerKeys == MGKeys.Alt && TimelinesArea.Rect.Contains(location))
                {
                    var date = TimelinesHeader.GetDate(location.X);
                    cursorLine = TimelinesHeader.GetMidLine(date, TimelinesArea.Rect);
                }
                return td;
            }

            // Hovering a margin line takes precedence over any object and returns the resize hover
            // result.
            MarginLine line = Layout.CheckObject(location);
            if (line != null)
            {
                td = ResizeLineEx.GetHoverResult(line, location);
                return td;
            }

            // drag (does not work with ctrl)
            foreach (IHSelectable selected in SelectedObjects)
            {
                IDraggable drag = selected as IDraggable;
                if (drag != null)
                {
                    td = DragMouseMove(location, drag);
                    if (td != null)
                        break;
                }
            }

            if (td != null)
            {
                // Without a pressed button the tooltip title is prefixed with the date under the
                // cursor; dragDate keeps the last shown date, and Sender is cleared only when that
                // date changes.
                if (mButton == MGMouseButtons.None && TimelinesArea.Rect.Contains(location))
                {
                    var dragDate = TimelinesHeader.GetDate(location.X);
                    cursorLine = TimelinesHeader.GetMidLine(dragDate, TimelinesArea.Rect);
                    td.ToolTipTitle = Resources.Cursor_position + dragDate.ToShortDateString() + Environment.NewLine + td.ToolTipText;
                    // This fix prevents tooltip flickering
                    if (this.dragDate != dragDate)
                    {
                        this.dragDate = dragDate;
                        td.Sender = null;
                    }
                }
                else
                {
                    // In other button states the date title is dropped, and dragDate is reset to
                    // MinValue so the next shown date counts as a change.
                    td.ToolTipTitle = null;
                    if (this.dragDate != DateTime.MinValue)
                    {
                        this.dragDate = DateTime.MinValue;
                        td.Sender = null;
                    }
                }
            }

            // if no mouse button pressed - reaction to the object under mouse
            object owner = CheckObject(location);
            // Highlight rules: labels, objects with no drag hover result, or a default cursor get
            // highlighted; a selected object under a drag cursor loses the highlight; an
            // unselected one keeps whatever highlight was set before.
            if (owner == null)
            {
                HighlightedObject = null;
            }
            else if (owner is WizLabel || td == null || td.Cursor == MGCursor.Default)
            {
                HighlightedObject = owner as IHSelectable;
            }
            else
            {
                IHSelectable hovered = owner as IHSelectable;
                if (hovered != null && hovered.Selected)
                {
                    HighlightedObject = null;
                }
            }

            // no drag - usual highlight
            if (td == null && owner != null)
            {
                td = GetToolTipFor(owner);
                RectangleF rect = TimelinesArea.Rect;
                if (rect.Contains(location))
                {
                    IDraggable drag = owner as IDraggable;
                    if (owner is IStartEndDates)
                    {
                        // Objects with start and end dates get a "from ... to ..." range appended
                        // to the tooltip text.
                        DateRange range = drag.Range;
                        string str = String.Format(Resources._from + " {0} " + Resources.to + " {1}", range.StartDate.ToShortDateString(), drag.Range.EndDate.ToShortDateString());
                        td.ToolTipText = td.ToolTipText + str;
                    }
                    else if (drag != null && IsTaskResize(drag))
                    {
                        // A task resize hover shows only the start date.
                        td.ToolTipText = td.ToolTipText + Resources.Start + drag.Range.StartDate.ToShortDateString();
                    }
                    // Date tooltips
                    var dateTooltip = TimelinesHeader.GetDate(location.X);
                    cursorLine = TimelinesHeader.GetMidLine(dateTooltip, TimelinesArea.Rect);
                    td.ToolTipTitle = Resources.Cursor_position + dateTooltip.ToShortDateString() + Environment.NewLine + td.ToolTipText;
                    // This fix prevents tooltip flickering
                    if (this.dragDate != dateTooltip)
                    {
                        this.dragDate = dateTooltip;
                        td.Sender = null;
                    }
                }
            }

            // A single label in ghost move mode hides the ruler and highlight, overriding all
            // settings made above.
            if (SelectedObjects.Count == 1 &&
                SelectedObjects[0] is WizLabel &&
                (SelectedObjects[0] as WizLabel).IsInGhostMoveMode)
            {
                cursorLine = new LineF();
                HighlightedObject = null;
            }

            return td;
        }

        /// <summary>
        /// Mouse down (left key).
        /// </summary>
        /// <param name="location">cursor position</param>
        /// <param name="mButton">Mouse buttons state</param>
        /// <param name="clickedObject">object under cursor</param>
        /// <returns>TDs</returns>
        public HoverResult MouseDown(PointF location, MGMouseButtons mButton, ref IHSelectable clickedObject)
        {
            PointF mousePosition = location;
            object obj = CheckObject(mousePosition);
            // should try to capture resize line every time mouse button is down in the hover area
            if (obj is MarginLine && Layout.CaptureLine(mousePosition))
            {
                // Before the line resize starts, the top undo entry is updated with this policy
                // and the selection is cleared.
                Session.UndoStack.UpdateTop(this);
                this.ClearSelectedObjects();
                return ResizeLineEx.GetHoverResult(Layout.CheckObject(mousePosition), mousePosition);
            }
            else
            {
                // A click anywhere else releases any line still captured from before.
                Layout.ReleaseCapturedLine();
            }

            // clickedObject is set for every button, though drag mode is only prepared for the
            // left button.
            clickedObject = obj as IHSelectable;

            if (mButton == MGMouseButtons.Left)
            {
                // Start and current rows both begin at the row under the cursor, so rowOffset
                // starts from zero.
                this.tlRowCurrent = this.tlRowStart = this.TimelinesArea.GetRowAt(mousePosition);

                IDraggable drag = clickedObject as IDraggable;
                if (drag != null)
                {
                    // If SetDragMode gives no hover result, the method falls through and returns
                    // null.
                    var td = SetDragMode(mousePosition, drag);
                    if (td != null)
                    {
                        return td;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// TDs
        /// </summary>
        /// <param name="location">cursor position</param>
        /// <param name="mButton">Mouse buttons state</param>
        /// <param name="copy">true if ctrl is pressed</param>
        /// <returns>TDs</returns>
        public bool MouseUp(PointF location, MGMouseButtons mButton, bool copy)
        {
            PointF mousePosition = location;
            // Finishing a drag is tried first; the chart is recalculated only when DragMouseUp
            // reports success.
            if (dragObject != null && DragMouseUp(mousePosition, copy))
            {
                RecalculateChart();
                return true;
            }

            // Otherwise, releasing a held margin line also counts as a change; false means neither
            // happened.
            if (Layout.ReleaseCapturedLine())
            {
                RecalculateChart();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determinate drag mode for the object
        /// </summary>
        /// <param name="mousePosition">Cursor position</param>
        /// <param name="obj">the object</param>
        /// <returns></returns>
        public HoverResult SetDragMode(PointF mousePosition, IDraggable obj)
        {
            // Each call resets the drag state so offsets from an earlier drag do not carry over.
            dragStartPoint = mousePosition;
            dragObject = obj;
            tlRowCurrent = tlRowStart = TimelinesArea.GetRowAt(dragStartPoint);
            dayOffset = rowOffset = verticalOffset = 0;

            // Tests run in priority order: bottom edge, left edge, right edge, body move, task hit
            // area. A point on the left edge that is also inside Rect gives MoveLeftEdge.
            dragMode = DragMode.None;
            if (obj.CanResizeVertically && obj.OverBottomEdge(mousePosition))
            {
                dragMode = DragMode.MoveBottomEdge;
            }
            else if (obj.CanResizeDates && obj.OverLeftEdge(mousePosition))
            {
                dragMode = DragMode.MoveLeftEdge;
            }
            else if (obj.CanResizeDates && obj.OverRightEdge(mousePosition))
            {
                dragMode = DragMode.MoveRightEdge;
            }
            else if (obj.CanMoveRange && obj.Rect.Contains(mousePosition))
            {
                dragMode = DragMode.Move;
            }
            else if (obj is Task && (obj as Task).TaskHitRect.Contains(mousePosition) && CanDrag())
            {
                dragMode = DragMode.MoveTask;
            }
            // The hover result is computed even when no drag mode applies, so a cursor or tooltip
            // can still be shown.
            HoverResult td = GetHV(mousePosition, obj);
            if (dragMode == DragMode.None)
            {
                // Without a mode the drag object is cleared, so MouseMove and MouseUp do not treat
                // it as a drag; tlRowStart stays set.
                dragObject = null;
            }
            return td;
        }

        /// <summary>
        /// To show that object is draggable while mouse is hovered over it
        /// </summary>
        /// <param name="mousePosition">Cursor position</param>
        /// <param name="obj">the object</param>
        /// <returns></returns>
        public HoverResult DragMouseMove(PointF mousePosition, IDraggable obj)
        {
            // Gives the same hover result as SetDragMode but leaves all drag state unchanged.
            var result = GetHV(mousePosition, obj);

            return result;
        }
    }
}
