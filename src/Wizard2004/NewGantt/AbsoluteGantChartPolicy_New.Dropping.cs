/*
 * Completes, cancels and checks drag operations on the Gantt chart's selection.
 * DragMouseUp(PointF, bool) takes a snapshot of the selection. In MoveTask mode it then reorders
 * or copies sibling tasks around hoverTask; otherwise it applies the accumulated dayOffset,
 * rowOffset and verticalOffset to each selected item through the per-object overload. Those
 * offsets and dragMode are shared fields set while the drag is in progress, and both the non-task
 * drop and CancelDragging reset them so the next drag starts from zero. MoveToRow checks every
 * selected row item with CanMoveBetweenRows before moving any of them, and CanDrag limits task
 * drags to one unbroken run of siblings.
 */
namespace NewGantt
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Wizard2004;

    public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
        protected bool DragMouseUp(PointF mousePosition, bool copy)
        {
            bool changed = false;
            // The selection is copied first because a copy-drop clears SelectedObjects and then
            // refills it with the clones, while the originals are still needed for the loop below.
            List<IHSelectable> selected = new List<IHSelectable>(SelectedObjects);
            if (copy)
            {
                ClearSelectedObjects();
            }
            if (dragMode == DragMode.MoveTask)
            {
                if (hoverTask != null)
                {
                    // The drop target's position among its siblings; hoverActive decides whether
                    // items land before it (false adds one so they land after).
                    int index = hoverTask.ParentTask.SubTasks.IndexOf(hoverTask);
                    if (!hoverActive)
                    {
                        index++;
                    }
                    // Only selected tasks that share hoverTask's parent are handled, taken in
                    // sibling order; the list is materialised so inserting or moving in SubTasks
                    // does not disturb the enumeration.
                    List<Task> tasks = new List<Task>(hoverTask.ParentTask.SubTasks.Where(t => selected.Contains(t)));
                    foreach (Task current in tasks)
                    {
                        if (copy)
                        {
                            Task draggable = current.Clone();
                            // Each clone goes in at index and index then advances, so the clones
                            // land in a row in their original order.
                            current.ParentTask.SubTasks.Insert(index, draggable);
                            index++;
                            draggable.Selected = true;
                            SelectedObjects.Add(draggable);
                        }
                        else
                        {
                            // Here index advances only when hoverActive is set; otherwise every
                            // task is moved to the same index.
                            current.ParentTask.SubTasks.Move(current, index);
                            if (hoverActive)
                            {
                                index++;
                            }
                        }
                    }
                    // The hover indicator and target are cleared so no stale drop marker remains
                    // for the next drag.
                    hoverLine.IsEmpty = true;
                    hoverTask = null;
                    changed = true;
                }
            }
            else
            {
                // Each item from the snapshot is handled on its own, and the drop counts as a
                // change if any one item changed.
                foreach (IHSelectable item in selected)
                {
                    if (this.DragMouseUp(copy, item))
                    {
                        changed = true;
                    }
                }
                // The offsets are reset only on this path; the MoveTask path leaves them as they
                // are.
                dayOffset = 0;
                verticalOffset = 0;
                rowOffset = 0;
            }
            dragMode = DragMode.None;
            return changed;
        }

        /// <summary>
        /// Applies the current dragMode and offsets to one object and returns true only if it
        /// changed something; an object that is not IDraggable returns false at once.
        /// </summary>
        protected bool DragMouseUp(bool copy, object ob)
        {
            IDraggable draggable = ob as IDraggable;
            bool changed = false;
            if (draggable == null)
            {
                return false;
            }
            // Bounds are taken before any change so a moved label can later be shifted by the same
            // distance as its item.
            RectangleF oldBounds = this.TimelinesHeader.GetRect(draggable.Range, draggable.Rect);
            if (this.dragMode != DragMode.MoveBottomEdge)
            {
                if (this.dragMode == DragMode.MoveLeftEdge)
                {
                    if (this.dayOffset != 0)
                    {
                        DateRange range = draggable.Range;
                        range.StartDate = draggable.Range.StartDate.AddDays(this.dayOffset);
                        // Example: start day 10, end day 12 and dayOffset +5 give start day 15,
                        // which is past the end, so Normalize is called and the start is then
                        // pushed one more day.
                        if (range.EndDate < range.StartDate)
                        {
                            range.Normalize();
                            range.StartDate = range.StartDate.AddDays(1.0);
                        }
                        draggable.Range = range;
                        changed = true;
                    }
                    // Left-edge drags return here; the other modes fall through to the common
                    // return at the end.
                    return changed;
                }
                if (this.dragMode == DragMode.MoveRightEdge)
                {
                    if (this.dayOffset != 0)
                    {
                        DateRange range = draggable.Range;
                        range.EndDate = draggable.Range.EndDate.AddDays(this.dayOffset);
                        // Dragging the right edge before the start calls Normalize, then pulls the
                        // end back one day and pushes the start forward one day.
                        if (range.EndDate < range.StartDate)
                        {
                            range.Normalize();
                            range.EndDate = range.EndDate.AddDays(-1.0);
                            range.StartDate = range.StartDate.AddDays(1.0);
                        }
                        draggable.Range = range;
                        changed = true;
                    }
                }
                else if (this.dragMode == DragMode.Move)
                {
                    // The shifted range is worked out once so that a copy and a plain move use the
                    // same dates; with dayOffset 0 the original range is kept.
                    DateRange movedRange = draggable.Range;
                    if (this.dayOffset != 0)
                    {
                        movedRange.StartDate = (draggable.Range.StartDate.AddDays((double) this.dayOffset));
                        movedRange.EndDate = (draggable.Range.EndDate.AddDays((double) this.dayOffset));
                    }
                    // On a copy the original keeps its range and the clone takes the shifted one.
                    if (copy)
                    {
                        ICloneable cloneable = draggable as ICloneable;
                        if (cloneable != null)
                        {
                            IDraggable clone = cloneable.Clone() as IDraggable;
                            if (clone != null)
                            {
                                clone.Range = movedRange;
                                clone.Selected = true;
                                if (clone is ITimelineRowItem)
                                {
                                    ITimelineRowItem sourceItem = draggable as ITimelineRowItem;
                                    // Example: source row 2 and rowOffset -1 target row 1. An
                                    // out-of-range target falls back to tlRowCurrent, and if that
                                    // is null the clone is added to no row.
                                    int rowIndex = this.TimelinesArea.TimelineRows.IndexOf(sourceItem.ParentRow) + this.rowOffset;
                                    if ((rowIndex >= 0) && (rowIndex < this.TimelinesArea.TimelineRows.Count))
                                    {
                                        this.TimelinesArea.TimelineRows[rowIndex].Add(clone as ITimelineRowItem);
                                    }
                                    else if (this.tlRowCurrent != null)
                                    {
                                        this.tlRowCurrent.Add(clone as ITimelineRowItem);
                                    }
                                }
                                else if (clone is ITimeLinesAreaItem)
                                {
                                    this.TimelinesArea.Add(clone as ITimeLinesAreaItem);
                                }
                                // The original is deselected and the clone becomes the selected
                                // object, in line with the cleared selection in the caller.
                                draggable.Selected = false;
                                SelectedObjects.Add((IHSelectable) clone);
                                clone.Selected = true;
                                changed = true;
                            }
                        }
                    }
                    else
                    {
                        if (this.dayOffset != 0)
                        {
                            draggable.Range = movedRange;
                            changed = true;
                        }
                        // The item's new bounds after the date change; its Y is replaced below if
                        // the item changes row.
                        RectangleF rectF = this.TimelinesHeader.GetRect(draggable.Range, draggable.Rect);
                        ITimelineRowItem item = draggable as ITimelineRowItem;
                        int index = 0;
                        if ((draggable is IDraggableBetweenTimeRows) && (item != null) && (this.rowOffset != 0))
                        {
                            // y keeps the item's vertical position inside its row so it sits at
                            // the same height in the new row.
                            float y = item.Rect.Y - item.ParentRow.Rect.Y;
                            index = this.TimelinesArea.TimelineRows.IndexOf(item.ParentRow);
                            index += this.rowOffset;
                            // A target row outside the list leaves the item in its current row.
                            if ((index >= 0) && (index < this.TimelinesArea.TimelineRows.Count))
                            {
                                item.ParentRow.Remove(item);
                                this.TimelinesArea.TimelineRows[index].Add(item);
                                RectangleF rect = item.ParentRow.Rect;
                                rectF.Y = rect.Y + y;
                                changed = true;
                            }
                        }
                        SelectableRectWithLabel obj2 = draggable as SelectableRectWithLabel;
                        // Only labels whose Status is Moved are shifted, by the same X and Y delta
                        // as the item's bounds, so they keep their place relative to the item.
                        if (((obj2 != null) && (obj2.WLabel != null)) && (obj2.WLabel.Status == LabelStatusEnum.Moved))
                        {
                            if (oldBounds.Location != rectF.Location)
                            {
                                obj2.WLabel.Move(new PointF(obj2.WLabel.Location.X + (rectF.X - oldBounds.X), obj2.WLabel.Location.Y + (rectF.Y - oldBounds.Y)));
                            }
                        }
                    }
                }
            }
            else if (this.verticalOffset != 0)
            {
                // Bottom-edge drag: the offset is added to HeightExtension and clamped at zero, so
                // 10 with an offset of -15 gives -5, which becomes 0.
                IVerticalResizable resizable = draggable as IVerticalResizable;
                if ((resizable != null) && (this.verticalOffset != 0))
                {
                    resizable.HeightExtension += this.verticalOffset;
                    if (resizable.HeightExtension < 0)
                    {
                        resizable.HeightExtension = 0;
                    }
                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>
        /// Returns false if any selected row item's target row would fall outside the row list;
        /// with no row items selected it returns true.
        /// </summary>
        public bool CanMoveBetweenRows(int rowOffset)
        {
            foreach (ITimelineRowItem rowItem in this.SelectedObjects.Where(s => s is ITimelineRowItem))
            {
                int num = TimelinesArea.TimelineRows.IndexOf(rowItem.ParentRow) + rowOffset;
                if ((num < 0) || (num >= this.TimelinesArea.TimelineRows.Count))
                {
                    return false;
                }
            }
            return true;
        }

        public bool MoveToRow(int rowOffset)
        {
            if (!this.CanMoveBetweenRows(rowOffset))
            {
                return false;
            }
            bool moved = true;
            // &= does not short-circuit, so every selected row item is moved even after one
            // returns false.
            SelectedObjects.Where(s => s is ITimelineRowItem).ForEach(s => moved &= this.MoveToRow((ITimelineRowItem) s, rowOffset));
            return moved;
        }

        public bool MoveToRow(ITimelineRowItem tm, int rowOffset)
        {
            float num3;
            int index = TimelinesArea.TimelineRows.IndexOf(tm.ParentRow) + rowOffset;
            if ((index < 0) || (index >= this.TimelinesArea.TimelineRows.Count))
            {
                return false;
            }
            // The item's offset inside its current row is kept so it can be placed at the same
            // height in the target row.
            num3 = tm.Rect.Y - tm.ParentRow.Rect.Y;
            IDraggable draggable = tm;
            // Bounds are taken before the move, and rect differs from them only in Y; MoveLabel
            // receives both.
            RectangleF bounds = this.TimelinesHeader.GetRect(draggable.Range, draggable.Rect);
            tm.ParentRow.Remove(tm);
            this.TimelinesArea.TimelineRows[index].Add(tm);
            RectangleF rect = bounds;
            rect.Y = tm.ParentRow.Rect.Y + num3;
            MoveLabel(tm as SelectableRectWithLabel, bounds, rect);
            return true;
        }

        /// <summary>
        /// Resets all drag state and returns true only if a drag was actually in progress.
        /// </summary>
        public bool CancelDragging()
        {
            dayOffset = 0;
            verticalOffset = 0;
            rowOffset = 0;
            dragObject = null;
            hoverTask = null;
            hoverLine.IsEmpty = true;
            if (dragMode != DragMode.None)
            {
                dragMode = DragMode.None;
                return true;
            }
            return false;
        }

        public bool CanDrag()
        {
            IEnumerable<Task> enumerable;
            // The task checks apply only when the first selected object is a Task; any other
            // selection may always be dragged.
            if (FirstSelectedObject is Task)
            {
                enumerable = from s in SelectedObjects where s is Task select (Task) s;
                // All selected tasks must share one parent.
                if (enumerable.GroupBy(t => t.ParentTask).Count() != 1)
                {
                    return false;
                }
                int num = enumerable.Min(t => t.ParentTask.SubTasks.IndexOf(t));
                // Example: indices 2, 3 and 4 give 4 - 2 = 2 = 3 - 1, so the drag is allowed;
                // indices 2 and 4 give 2, not 1, so it is refused.
                return (enumerable.Max(t => t.ParentTask.SubTasks.IndexOf(t)) - num) == (enumerable.Count() - 1);
            }
            return true;
        }

        private void ApplyBackgroundAppearance(IWizLabel label)
        {
            // The label's colour is taken from the background appearance under its rectangle.
            label.UpdateLabelColor(this.GetBackgroundAppearance(label.LabelRect));
        }

        private void DeselectAllTimelineRows()
        {
            this.TimelinesArea.TimelineRows.ForEach(row => row.Selected = false);
        }

        private void SetSelected(IHSelectable obj, bool selected)
        {
            obj.Selected = selected;
        }

        private static bool IsSelected(ISelectable obj)
        {
            return obj.Selected;
        }

        /// <summary>
        /// The header keeps the range that was fitted to the data as an automatic one.
        /// </summary>
        private void UpdateTimelinesHeader(TimelinesHeader header, bool dateRangeIsManual)
        {
            header.DateRangeIsManual = dateRangeIsManual;
        }

        private void UpdateTimelinesArea(TimelinesArea area)
        {
            area.Calculate();
        }

        private bool IsTaskResize(IDraggable drag)
        {
            return drag is Task;
        }

        private bool IsTextObject(IHSelectable selectable)
        {
            return ObjectIsText(selectable);
        }
    }
}
