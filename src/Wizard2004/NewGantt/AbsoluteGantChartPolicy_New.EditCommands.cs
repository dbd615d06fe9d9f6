/*
 * Selection-driven edit commands for the Gantt chart: restyling, moving, converting and deleting
 * whatever is currently selected. Most style setters walk ext2.GetUniqueObjects(SelectedObjects),
 * type-test each object and skip those that do not match. Move and single-delete commands branch
 * on the type of FirstSelectedObject instead. Deleting one object first chooses a neighbour to
 * select, then removes the object through Delete, which dispatches on the object's type. Deleting
 * a multi-selection removes each object and then clears the selection.
 */
using Wizard2004;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace NewGantt
{
    public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
    {
        #region Change Milestone weight

        /// <summary>
        /// Milestones get their marker weight and timelines their line-marker weight. Each then
        /// refreshes its appearance through UpdateAllButColorsIsCustom, and any other selected type
        /// is left unchanged.
        /// </summary>
        public void MarkerWeightIsChanged(float v) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is Milestone) {
                    Milestone m = obj as Milestone;
                    (m.Appearance as MilestoneAppearance).Marker.Weight = v;
                    m.Appearance.UpdateAllButColorsIsCustom();
                } else if (obj is Timeline) {
                    Timeline tl = obj as Timeline;
                    (tl.Appearance as TimelineAppearance).LineMarkersWeight = v;
                    tl.Appearance.UpdateAllButColorsIsCustom();
                }
            }
        }
        #endregion

        #region Move Up/Down list
        public void CallMoveTaskUp(Task t) {
            // Tasks come from GetSelectedTasksToMoveUpDown(true) rather than from the argument,
            // and each one is moved up in list order.
            foreach (Task subT in GetSelectedTasksToMoveUpDown(true)) {
                subT.MoveTaskUp();
            }
        }
        public void CallMoveTaskDown(Task t) {
            List<Task> parentTasks = GetSelectedTasksToMoveUpDown(false);
            // The order is reversed before moving down. If the list runs top to bottom, the lowest
            // task moves first, so a task never swaps places with a selected task just below it.
            parentTasks.Reverse();
            foreach (Task subT in parentTasks) {
                subT.MoveTaskDown();
            }
        }
        #endregion Move Up/Down

        #region Move tasks/labels to left
        public void MoveSelectedLeft() {
            // The kind of the first selected object decides the action for the whole selection.
            if (FirstSelectedObject is Task) {
                MoveSelectedTasksLeft();
            } else if (FirstSelectedObject is ITimeLinesAreaItem) {
                MoveSelected(-1);
            } else if (FirstSelectedObject is TimelinesHeaderRow) {
                TimelinesHeaderRow tr = FirstSelectedObject as TimelinesHeaderRow;
                // The range is read, shifted by one step of the header row's own unit through
                // Offset, and written back. Assigning it to tr.Range is what applies the change.
                DateRange r = tr.Range;
                r.StartDate = tr.Offset(r.StartDate, -1);
                // The duration is restored from the header row's current range, so the shifted
                // range keeps its length.
                r.Duration = tr.Range.Duration;
                tr.Range = r;
            }
        }

        public void MoveSelectedRight() {
            if (FirstSelectedObject is Task) {
                MoveSelectedTasksRight();
            } else if (FirstSelectedObject is ITimeLinesAreaItem) {
                MoveSelected(1);
            } else if (FirstSelectedObject is TimelinesHeaderRow) {
                TimelinesHeaderRow tr = FirstSelectedObject as TimelinesHeaderRow;
                DateRange r = tr.Range;
                r.StartDate = tr.Offset(r.StartDate, 1);
                r.Duration = tr.Range.Duration;
                tr.Range = r;
            }
        }

        /// <summary>
        /// Selected tasks are gathered from the task tree and outdented in reverse order. Each task
        /// is moved by its parent, and only when CanMoveTaskLeft allows it.
        /// </summary>
        public void MoveSelectedTasksLeft() {
            List<Task> l = new List<Task>();
            TasksListArea.TasksRoot.GetSelectedTasks(l);
            l.Reverse();
            foreach (Task t in l) {
                if (t.CanMoveTaskLeft()) {
                    t.ParentTask.MoveTaskLeft(t);
                }
            }
        }

        /// <summary>
        /// Indenting runs in collection order, with CanMoveTaskRight guarding each task; the parent
        /// performs the move.
        /// </summary>
        public void MoveSelectedTasksRight() {
            List<Task> l = new List<Task>();
            TasksListArea.TasksRoot.GetSelectedTasks(l);
            foreach (Task t in l) {
                if (t.CanMoveTaskRight()) {
                    t.ParentTask.MoveTaskRight(t);
                }
            }
        }

        #endregion

        #region Delete BEGIN
        /// <summary>
        /// Only the first selected object is deleted here. A neighbour is selected beforehand so
        /// that the selection moves on instead of being left on the removed object.
        /// </summary>
        public void DeleteSelectedObject() {
            IHSelectable o = FirstSelectedObject;

            Task t = FirstSelectedObject as Task;
            TimelineRow tr = FirstSelectedObject as TimelineRow;
            ITimelineRowItem item = FirstSelectedObject as ITimelineRowItem;
            ITimeLinesAreaItem area_item = null;
            // An object that is both a row item and an area item is handled as a row item, because
            // area_item stays null in that case.
            if (item == null) {
                area_item = FirstSelectedObject as ITimeLinesAreaItem;
            }
            TimelinesHeaderRow hr = FirstSelectedObject as TimelinesHeaderRow;

            IHSelectable toSelect;

            // Header rows are never deleted. They are only unhighlighted and the selection is
            // cleared.
            if (hr != null) {
                hr.Highlighted = false;
                ClearSelectedObjects();
                return;
            }
            toSelect = null;

            // For a row item, the next item in the same row is tried first, then the prior one,
            // then the row itself.
            if (item != null) {
                toSelect = item.ParentRow.GetItem(item, SingleHSelectableChangedDirection.Next);
                if (toSelect == null) {
                    toSelect = item.ParentRow.GetItem(item, SingleHSelectableChangedDirection.Prior);
                    if (toSelect == null) {
                        toSelect = item.ParentRow;
                    }
                }
            } else {
                if (area_item != null) {
                    // For an area item, the next item is tried and then the prior one. If neither
                    // exists, toSelect stays null and nothing is selected.
                    toSelect = TimelinesArea.GetItem(area_item, SingleHSelectableChangedDirection.Next);
                    if (toSelect == null) {
                        toSelect = TimelinesArea.GetItem(area_item, SingleHSelectableChangedDirection.Prior);
                    }
                } else {
                    if (t != null) {
                        Task parentTask = t.ParentTask;
                        // Example with siblings A, B, C: deleting C selects B, and deleting A or B
                        // selects the next sibling. Deleting an only child selects its parent,
                        // unless the parent is at level 0, which leaves toSelect null.
                        int index = parentTask.SubTasks.IndexOf(t);
                        if (index == parentTask.SubTasks.Count - 1) {
                            index--;
                            if (index >= 0) {
                                toSelect = parentTask.SubTasks[index];
                            } else {
                                if (parentTask.Level != 0) {
                                    toSelect = parentTask;
                                }
                            }
                        } else {
                            index++;
                            toSelect = parentTask.SubTasks[index];
                        }
                    } else {
                        if (tr != null) {
                            // For a timeline row, the next row is chosen.
                            toSelect = TimelinesArea.GetRow(tr, SingleHSelectableChangedDirection.Next, false);
                        }
                    }
                }
            }

            SelectSingleObject(toSelect);

            Delete(o);
            // When a task was deleted and no neighbour was found, selection falls back to the
            // first top-level task.
            if ((t != null) && (toSelect == null)) {
                SelectSingleObject(TasksListArea.TasksRoot.SubTasks[0]);
            }
        }

        public void DeleteSelected() {
            // The highlight is cleared before anything is removed.
            HighlightedObject = null;
            if (!IsMultiSelect) {
                DeleteSelectedObject();
            } else {
                // Every selected object is passed to Delete. No neighbour is chosen in this
                // branch, and the selection is simply emptied afterwards.
                foreach (IHSelectable o in SelectedObjects) {
                    Delete(o);
                }
                ClearSelectedObjects();
            }
        }

        /// <summary>
        /// The type checks run in a fixed order, so an object matching several kinds is handled by
        /// the first branch that matches. Row items are removed from their parent row only when
        /// they have one.
        /// </summary>
        protected void Delete(IHSelectable obj) {
            if (obj is ITimelineRowItem) {
                ITimelineRowItem item = obj as ITimelineRowItem;
                TimelineRow r = item.ParentRow;
                if (r != null) {
                    r.Remove(item);
                }
            } else {
                if (obj is ITimeLinesAreaItem) {
                    TimelinesArea.Remove(obj as ITimeLinesAreaItem);
                } else {
                    if (obj is WizLabel) {
                        WizLabel l = obj as WizLabel;
                        // Labels are not removed. Their text is emptied, and a parent that shows
                        // date text is switched to show nothing.
                        l.Text = "";
                        if (l.Parent as IShowDateText != null) {
                            (l.Parent as IShowDateText).TextToShow = TextToShow.None;
                        }
                    } else {
                        if (obj is Task) {
                            (obj as Task).DeleteTask();
                            TasksListArea.VerifyLevels();
                        } else {
                            if (obj is TimelineRow) {
                                TimelineRow tr = obj as TimelineRow;
                                // A timeline row is detached through its parent task, and nothing
                                // happens if it has none.
                                Task t = tr.ParentTask;
                                if (t != null) {
                                    t.RemoveTimeLineRow(tr);
                                }
                            } else {
                                if (obj is ILabel) {
                                    (obj as ILabel).WLabel.Text = "";
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Delete

        #region Convert
        /// <summary>
        /// Only Timeline objects in the selection take the new style.
        /// </summary>
        public void ConvertSelectedTimelinesTo(TimelineStyle newStyle) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is Timeline) {
                    (obj as Timeline).Style = newStyle;
                }
            }
        }
        #endregion Convert
        /// <summary>
        /// Only Timeline objects in the selection have their automatic range switched on or off.
        /// </summary>
        public void SetAutoRangeForSelectedObjects(bool isAuto) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is Timeline) {
                    (obj as Timeline).AutoRange = isAuto;
                }
            }
        }

        #region Change Color/Dash style/Line width/markers for selected objects
        /// <summary>
        /// Any selected object exposing IAppearance gets the colour as its background, whatever its
        /// concrete type.
        /// </summary>
        public void SetColorForSelectedObject(WizColor color) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                IAppearance ij = obj as IAppearance;
                if (ij != null) {
                    ij.Appearance.BackColor = color;
                }
            }
        }

        /// <summary>
        /// Only DateLine objects in the selection have their line dash style changed.
        /// </summary>
        public void ChangeDatelineStyle(DashStyle dashStyle) {
            foreach (IHSelectable o in ext2.GetUniqueObjects(SelectedObjects)) {
                if (o is DateLine) {
                    ((o as DateLine).Appearance as DatelineAppearance).Line.DashStyle = dashStyle;
                }
            }
        }

        public void ChangeTimelineDashStyle(DashStyle dashStyle) {
            // The first selected timeline's style picks the branch for the whole selection. Line
            // and Bracket styles take the dash on their line; any other style converts the
            // DashStyle value by number to BorderDashStyle and applies it to borders.
            if (FirstSelectedObject is Timeline) {
                Timeline tl = FirstSelectedObject as Timeline;
                if (tl.Style == TimelineStyle.Line || tl.Style == TimelineStyle.Bracket) {
                    foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                        if (obj is Timeline) {
                            (((obj as Timeline).Appearance) as TimelineAppearance).Line.DashStyle = dashStyle;
                        }
                    }
                } else {
                    // On this path every selected object with an appearance gets the border dash
                    // style, not only timelines.
                    ChangeBorderDashStyle((BorderDashStyle)dashStyle);
                }
            }
        }

        protected void ChangeBorderDashStyle(BorderDashStyle dashStyle) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is IAppearance) {
                    (obj as IAppearance).Appearance.BorderDashStyle = dashStyle;
                }
            }
        }

        /// <summary>
        /// The width goes to the line pen of each selected timeline.
        /// </summary>
        public void ChangeLineWidthInSelectedObjects(float w) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is Timeline) {
                    (((obj as Timeline).Appearance) as TimelineAppearance).Line.Width = w;
                }
            }
        }

        /// <summary>
        /// The marker style goes to each selected timeline's line.
        /// </summary>
        public void ChangeLineMarkersInSelectedObjects(LineMarkersEnum lm) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is Timeline) {
                    (((obj as Timeline).Appearance) as TimelineAppearance).LineMarkersStyle = lm;
                }
            }
        }

        /// <summary>
        /// After each timeline's bracket direction is set, a timeline that is also an ILabel has
        /// its label alignment reset.
        /// </summary>
        public void SetBracketUp(bool bracketUp) {
            foreach (IHSelectable obj in ext2.GetUniqueObjects(SelectedObjects)) {
                if (obj is Timeline) {
                    (((obj as Timeline).Appearance) as TimelineAppearance).BracketUp = bracketUp;
                    ILabel labOb = obj as ILabel;
                    if (labOb != null) {
                        labOb.ResetLabelAlignment();
                    }
                }
            }
        }
        #endregion Change
    }


}
