/*
 * Turns user input on a Gantt chart (lasso drags, label drags, arrow keys and named command
 * strings) into selection changes and edits on an AbsoluteGantChartPolicy_New. That policy owns
 * the selection list, the layout, the tasks and the timeline rows. It is assigned from outside
 * through ChartPolicy and must be set before input arrives, because most members dereference it
 * directly. KeyDown and Execute2 are the two dispatchers: each type-tests the first selected
 * object, navigates through the selection helpers or calls a policy edit, and when the chart
 * changed it recalculates the chart and pushes the policy onto the session undo stack. Label drags
 * take two steps: HandleMoveLabel positions ghost rectangles and HandleLabelsMoved commits or
 * drops them, while undo and redo restore a policy object from the session stack into the chart
 * view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wizard2004;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace NewGantt
{
    /// <summary>
    /// Holds no selection or chart state of its own beyond the policy reference. Selection queries,
    /// navigation and edits all go through chartPolicy, and session-wide services such as the undo
    /// stack, chart view and app window are reached through the static Session and Shell objects.
    /// </summary>
    public class GanttController
    {
        /// <summary>
        /// Set through ChartPolicy before any input is handled. The selection properties below
        /// return null when it is unset, but Select, the lasso, the key handlers and Execute2
        /// dereference it directly.
        /// </summary>
        protected AbsoluteGantChartPolicy_New chartPolicy;
        public AbsoluteGantChartPolicy_New ChartPolicy
        {
            get {return chartPolicy;}
            set { chartPolicy = value; }
        }

        private EngineToolbarManager Window
        {
            get { return Shell.Window as EngineToolbarManager; }
        }

        /// <summary>
        /// Casts Shell.Window with `as`, so it is null whenever the shell window is not an
        /// EngineToolbarManager. The command code uses it for its string indexer, for toolbar items
        /// such as Edit.Undo, and for the MRUColors store that GetColor reads and writes.
        /// </summary>
        private EngineToolbarManager Toolbars
        {
            get { return Shell.Window as EngineToolbarManager; }
        }
        

        #region Selection

        /// <summary>
        /// Raised after a selection made through this controller. The sender argument is the newly
        /// selected object, not the controller, and the EventArgs carry nothing.
        /// </summary>
        public event EventHandler<EventArgs> SelectedObjectChanged;
        /// <summary>
        /// Passing the selection as sender lets handlers read it without querying
        /// FirstSelectedObject. With no subscribers the delegate is null and nothing is raised.
        /// Callers that change the selection through chartPolicy.SelectSingleObject directly, such
        /// as the task arrow helpers, must call this themselves, which KeyDown does.
        /// </summary>
        protected void OnSelectedObjectChaged(IHSelectable currentSelection)
        {
            if (this.SelectedObjectChanged != null)
                this.SelectedObjectChanged(currentSelection, new EventArgs());
                
        }

        /// <summary>
        /// Replaces the whole selection with obj through SelectSingleObject, then raises
        /// SelectedObjectChanged. A null obj returns before either step and keeps the current
        /// selection. Many navigation branches in KeyDown pass lookups that may return null and
        /// rely on this to turn a missing neighbour into a no-op.
        /// </summary>
        public void Select(IHSelectable obj)
        {
            if (obj == null)
                return;

            chartPolicy.SelectSingleObject(obj);
            OnSelectedObjectChaged(obj);
        }

        /// <summary>
        /// Forwards to the policy and is null when no policy is assigned. KeyDown and Execute2
        /// type-test this value to pick a branch, and they read it again after any step that may
        /// have changed the selection.
        /// </summary>
        public IHSelectable FirstSelectedObject
        {
            get 
            {
                if (chartPolicy != null)
                    return chartPolicy.FirstSelectedObject; 
                return null;
            }
        }

        /// <summary>
        /// Returns the policy's own list, not a copy made here, so SelectAllLabels and
        /// reverseLabelSelection can edit the selection through it. Null when no policy is set.
        /// </summary>
        public List<IHSelectable> SelectedObjects
        {
            get
            {
                if (chartPolicy != null)
                    return chartPolicy.SelectedObjects;
                return null;
            }
        }

        /// <summary>
        /// Answers whether the whole selection is of one kind. IsAssignableFrom accepts subclasses
        /// and interface implementers, so passing an interface type tests that every selected
        /// object implements it. An empty selection gives false, and the first object that fails
        /// returns false at once.
        /// </summary>
        public bool SelectedObjectAre(Type type)
        {
            if (SelectedObjects.Count == 0)
                return false;

            foreach (object obj in SelectedObjects)
            {
                if (!type.IsAssignableFrom(obj.GetType()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Stricter than SelectedObjectAre because runtime types must be equal, so a base-class
        /// object and a subclass object selected together give null. The reference type comes from
        /// the policy's first selected object; the loop checks that object too, and it always
        /// matches. An empty selection gives null.
        /// </summary>
        public Type GetSelectedObjectsType()
        {
            if (SelectedObjects.Count == 0)
                return null;

            Type type = chartPolicy.FirstSelectedObject.GetType();


            foreach (object obj in SelectedObjects)
            {
                if (type != obj.GetType())
                    return null;
            }
            return type; 
        }

        /// <summary>
        /// The object the policy marks as highlighted, kept apart from the selection list. The
        /// insert-after command in Execute2 sets it on the policy to the object it has just
        /// selected.
        /// </summary>
        public IHSelectable HighlightedObject
        {
            get
            {
                if (chartPolicy != null)
                    return chartPolicy.HighlightedObject;
                return null;
            }
        }

        /// <summary>
        /// Rebuilds or extends the selection from a dragged rectangle. Shift keeps the existing
        /// selection, except when a timeline row is first selected; any other modifier clears it
        /// first. Ctrl switches to label mode, where only the text labels of row items are picked,
        /// not the items themselves. Tasks in the task list and timeline header labels hit by the
        /// rectangle are added in every mode. Then each timeline row adds its visible extra-column
        /// cells and either its items or their labels.
        /// </summary>
        public void SelectObjectsInLasso(RectangleF lassoRect, Key ModifierKeys)
        {
            if ((ModifierKeys != Key.Shift) || (FirstSelectedObject is TimelineRow))
                chartPolicy.ClearSelectedObjects();

            // Read after the possible clear above, so it reflects only the selection that survived
            // that step. A Shift drag whose first selected object is a label keeps picking labels.
            bool isLabel = (FirstSelectedObject is IWizLabel);

            // Ctrl forces label mode. A selection whose first object is not a label is dropped so
            // that labels are not mixed with other objects.
            if (ModifierKeys == Key.Ctrl)
            {
                isLabel = true;
                if (!(FirstSelectedObject is IWizLabel))
                    chartPolicy.ClearSelectedObjects();
            }

            // Task rows hit by the rectangle join the selection in every mode, including label
            // mode.
            foreach (IHSelectable obj in chartPolicy.TasksListArea.CheckObject(lassoRect))
            {
                chartPolicy.AddObjectToMultiselection(obj);
            }

            // Header labels are included when their rectangle overlaps the lasso; GetLabels is
            // called with false.
            chartPolicy.TimelinesHeader.GetLabels(false).Where(label => lassoRect.IntersectsWith(label.LabelRect)).
           ForEach(label => chartPolicy.AddObjectToMultiselection(label));

            chartPolicy.TimelinesArea.GetRowsWithin(lassoRect);

            // Extra-column cells are tested only when their column is visible, so cells of hidden
            // columns are never picked.
            foreach (TimelineRow row in chartPolicy.TimelinesArea.TimelineRows)
            {
                if (chartPolicy.Layout.ExtraColumn1Visible && lassoRect.IntersectsWith(row.Column1Cell.Rect))
                    chartPolicy.AddObjectToMultiselection(row.Column1Cell);

                if (chartPolicy.Layout.ExtraColumn2Visible && lassoRect.IntersectsWith(row.Column2Cell.Rect))
                    chartPolicy.AddObjectToMultiselection(row.Column2Cell);

                foreach (ITimelineRowItem item in row.Items)
                {
                    ILabel label = item as ILabel;
                    // In label mode only labels with non-empty text are candidates. A label is
                    // picked when its rectangle overlaps the lasso or lies inside it, or when the
                    // lasso lies wholly inside the owning item, so a small drag inside a bar still
                    // selects that bar's label.
                    if (isLabel)
                    {
                        if ((label != null) && (""!=label.WLabel.Text))
                        {
                            IWizLabel wlabel = label.WLabel;
                        
                            if ((lassoRect.IntersectsWith(wlabel.LabelRect) || lassoRect.Contains(wlabel.LabelRect)) || (item.Rect.Contains(lassoRect)))
                                chartPolicy.AddObjectToMultiselection(wlabel);
                        }

                        // Skips the item test below, so in label mode the row items themselves
                        // never enter the selection.
                        continue;
                    }
                    
                    // Outside label mode an item is picked when it overlaps the lasso, lies inside
                    // it, or encloses it. The last case lets a short drag within one wide bar
                    // select that bar.
                    if (lassoRect.IntersectsWith(item.Rect) || lassoRect.Contains(item.Rect) || item.Rect.Contains(lassoRect))
                        chartPolicy.AddObjectToMultiselection(item);
                }
            }            
        }

        #endregion

        #region LabelSupport

        /// <summary>
        /// Computes the ghost position for a label being dragged. With shiftKey the move is locked
        /// to one axis. When the pointer X lies within the label's left and right edges, the label
        /// keeps its left edge and follows the pointer vertically; otherwise it keeps its top edge
        /// and follows horizontally. Example: for a label from X 100 to 200 with top 50, pointer
        /// (150, 80) gives (100, 80) and pointer (250, 80) gives (250, 50). Without shift the
        /// pointer location is used as it is.
        /// </summary>
        public void HandleMoveLabel(IWizLabel label, PointF location, bool shiftKey = false)
        {
            PointF newLocation;
            
            // Left + (Right - Left) equals Right, so this is an inclusive test of the label's
            // horizontal span.
            if (location.X >= label.LabelRect.Left && location.X <= label.LabelRect.Left + (label.LabelRect.Right - label.LabelRect.Left))
                newLocation = new PointF(label.LabelRect.Left, location.Y);
            else
                newLocation = new PointF(location.X, label.LabelRect.Top);

            // Discards the axis-locked point for ordinary drags; that point is kept only when
            // shiftKey is set.
            if (!shiftKey)
                newLocation = location;

            // A position whose ghost rectangle would leave the drawable area is ignored, so the
            // ghost stays at its last valid position rather than being clamped.
            if (ValidLabelLocation(newLocation, label.GhostRect))
                label.StartGhostMoveLabel(newLocation);
        }

        /// <summary>
        /// RectangleF is a struct, so ghostRect is a copy and moving it here leaves the label's own
        /// ghost rectangle unchanged. Contains requires the whole shifted rectangle to fall inside
        /// the drawable area. Touching an edge from inside still passes; crossing it fails.
        /// </summary>
        protected bool ValidLabelLocation(PointF pt, RectangleF ghostRect)
        {
            ghostRect.Location = pt;
            return (chartPolicy.Layout.DrawableArea.Contains(ghostRect));
        }

        /// <summary>
        /// Finishes the ghost moves that HandleMoveLabel started, for every selected label that is
        /// movable and still in ghost mode; other selected objects are skipped. With moveLabel
        /// false, each ghost move ends with EndGhostMoveLabel(true) and nothing is committed. With
        /// true, it ends with false, the label is marked placed and the result becomes true. The
        /// mouse offset is reset in both cases, so no offset carries into the next drag.
        /// </summary>
        public bool HandleLabelsMoved(bool moveLabel)
        {
            bool moved = false;
            foreach (IHSelectable obj in chartPolicy.SelectedObjects)
            {
                IWizLabel label = obj as IWizLabel;
                if ((label != null) && label.IsMovable && label.IsInGhostMoveMode)
                {
                    if (!moveLabel)
                        label.EndGhostMoveLabel(true);
                    else
                    {
                        label.EndGhostMoveLabel(false);
                        moved = true;
                        label.MakePlaced();
                    }

                    label.MouseOffset = new PointF(0, 0);
                }
            }

            // True when at least one label was committed. False when every ghost was dropped or no
            // label was in ghost mode.
            return moved;
        }

        /// <summary>
        /// Nudges every movable selected label one step in the arrow's direction; non-label and
        /// non-movable objects are skipped. Up subtracts from Y and Down adds, Left subtracts from
        /// X and Right adds. KeyDown passes 1 for plain arrows and 0.1 for Shift+arrows, which
        /// gives a coarse and a fine nudge.
        /// </summary>
        public bool MoveSelectedLabels(Key keyCode, float step)
        {
            bool moved = false;

            // The step arrives in points and is converted once, before the switch; a negative step
            // would reverse every direction.
            step = Conv.PointToHimetrics(step);
            float hOffSet = 0;
            float vOffSet = 0;

            switch (keyCode)
            {
                case  Key.Up: vOffSet = -step; break;
                case Key.Down: vOffSet = step; break;
                case Key.Left: hOffSet = -step; break;
                case Key.Right: hOffSet = step; break;
                // Non-arrow keys return false before any label is touched, which also keeps
                // KeyDown from flagging a change for them.
                default: return false; 
            }

            foreach (IHSelectable obj in chartPolicy.SelectedObjects)
            {
                IWizLabel label = obj as IWizLabel;
                if ((label != null) && label.IsMovable)
                {
                    PointF pt = label.Location;
                    pt.X += hOffSet;
                    pt.Y += vOffSet;
                    label.Move(pt);
                    // Set as soon as one label has been passed to Move. The caller uses it to
                    // decide on recalculation and an undo entry.
                    moved = true;

                    label.MouseOffset = new PointF(0, 0);
                }
            }

            return moved;
        }
        
        #endregion

        #region Arrows

        /// <summary>
        /// Selects the task above the selected one and returns it. Returns null when the selection
        /// is not a task or nothing lies above. Box-style tasks ask the task itself through
        /// GetTaskUp; other styles step back one place in the flat AllTasks list, so index 0 has
        /// nothing above. The change goes through SelectSingleObject directly, so no
        /// SelectedObjectChanged is raised here; KeyDown raises it for a non-null result.
        /// </summary>
        public Task SelectTaskUp()
        {
            if (!(this.FirstSelectedObject is Task))
                return null;

            Task t = this.FirstSelectedObject as Task;
            Task tUp = null;
            if (t.Style == TaskStyle.Box)
                tUp = t.GetTaskUp();
            else
            {
                int index = chartPolicy.AllTasks.IndexOf(t);
                if (index > 0)
                    tUp = chartPolicy.AllTasks[index - 1];

            }
            if (tUp != null)
            {
                chartPolicy.SelectSingleObject(tUp);
                return tUp;
            }
            return null;
        }
        /// <summary>
        /// Mirror of SelectTaskUp: Box tasks use GetTaskDown and other styles take the next entry
        /// of AllTasks. The last entry has nothing below, since the index must be under Count - 1.
        /// Returns the new selection or null, without raising SelectedObjectChanged.
        /// </summary>
        public Task SelectTaskDown()
        {
            if (!(this.FirstSelectedObject is Task))
                return null;

            Task t = this.FirstSelectedObject as Task;
            Task tDown;
            if (t.Style == TaskStyle.Box)
                tDown = (this.FirstSelectedObject as Task).GetTaskDown();
            else
            {
                int index = chartPolicy.AllTasks.IndexOf(t);
                tDown = null;
                if (index < chartPolicy.AllTasks.Count - 1)
                    tDown = chartPolicy.AllTasks[index + 1];

            }
            if (tDown != null)
            {
                chartPolicy.SelectSingleObject(tDown);
                return tDown;
            }
            return null;
        }
        /// <summary>
        /// Left from a Box-style task goes to its parent task. A top-level box, or a task of
        /// another style, stays where it is and null is returned. When the first selection is a
        /// timeline-area item instead, the policy's MoveSelectedLeft is called and null is still
        /// returned.
        /// </summary>
        public Task SelectTaskLeft()
        {
            if (this.FirstSelectedObject is Task)
            {
                Task t = this.FirstSelectedObject as Task;
                if (t.Style == TaskStyle.Box)
                {
                    Task tLeft = t.ParentTask;
                    if (tLeft != null)
                    {
                        chartPolicy.SelectSingleObject(tLeft);
                        return tLeft;
                    }
                }
            }
            else if (this.FirstSelectedObject is ITimeLinesAreaItem)
                chartPolicy.MoveSelectedLeft();
            return null;
        }
        
        /// <summary>
        /// Right from a task. A Box task with subtasks goes down to its first subtask; otherwise
        /// the target is the next thing to its right in the layout. With extra columns on the
        /// right, the timeline area sits next to the task, so the first item of the task's first
        /// timeline row is chosen, or that row when it has no items. With the columns on the left,
        /// the order is column 1, then column 2, then the row, depending on which columns are
        /// visible. The task must own at least one timeline row, since TimelineRows[0] is indexed
        /// directly.
        /// </summary>
        public IHSelectable SelectTaskRight()
        {
            // Stays null when the selection is not a task, which makes the method return null
            // without touching the selection.
            IHSelectable IHSelectable = null;
            Task t= this.FirstSelectedObject as Task;
            if (t != null)
            {
                if (t.Style == TaskStyle.Box && t.SubTasks.Count > 0) // select task's first sub task
                    IHSelectable = t.SubTasks[0];
                else
                {
                    
                    if(chartPolicy.Layout.ExtraColumnsOnTheRight)
                    {
                        TimelineRow tr = t.TimelineRows[0];
                        IHSelectable = tr.GetItem(null, SingleHSelectableChangedDirection.Next);
                        if (IHSelectable == null)
                            IHSelectable = tr;
                    }
                    else if(chartPolicy.Layout.ExtraColumn1Visible)
                    {
                        IHSelectable = t.TimelineRows[0].Column1Cell;
                    }
                    else if (chartPolicy.Layout.ExtraColumn2Visible)
                    {
                        IHSelectable = t.TimelineRows[0].Column2Cell;
                    }
                    else
                        IHSelectable = t.TimelineRows[0]; // select task's first timeline row;
                }
                
            }
            if (IHSelectable != null)
            {
                chartPolicy.SelectSingleObject(IHSelectable);
                return IHSelectable;
            }
            return null;
        }

         /// <summary>
         /// Runs the plain Down-arrow path of KeyDown and discards whether anything changed.
         /// </summary>
         public void MoveSelectionDown()
        {
            KeyDown(Key.Down, Key.None);
        }

        /// <summary>
        /// Central keyboard handler. It first handles Tab (a command for tasks, or a jump between
        /// an object and its label) and Up/Down on resource text cells. It then takes the current
        /// selection and runs the block whose modifiers match exactly: Alt jumps between rows and
        /// timeline-area items, no modifier navigates or nudges labels, Shift resizes or finely
        /// nudges, Ctrl+Shift changes duration from the left, and Ctrl moves objects. Navigation
        /// alone returns false; edits return true after a recalculation and an undo entry.
        /// </summary>
        public bool KeyDown(Key eKeyCode, Key ModifierKeys)
        {
            // Captured before the Tab and cell branches run, so it reflects the selection as the
            // key arrived. The task block further down uses this value even if an earlier step
            // changed the selection.
            Task t = chartPolicy.FirstSelectedObject as Task;

            // With a task selected, Tab and Shift+Tab run command strings through Execute, so any
            // exception there is logged and swallowed. Other modifiers with Tab do nothing for
            // tasks.
            if (eKeyCode == Key.Tab)
            {
                if (t != null)
                {
                    if (ModifierKeys == Key.None)
                        Execute("Placeholder.TabCommand");
                    else if (ModifierKeys == Key.Shift)
                        Execute("Placeholder.ShiftTabCommand");
                }
                else if (!chartPolicy.IsMultiSelect)
                {
                    // Without a task and with a single selection, Tab toggles between a label and
                    // its owner. A WizLabel selects its Parent, and an owner implementing ILabel
                    // selects its label when the text is non-empty. WizLabel is tested first, so a
                    // WizLabel goes to its owner even if it also implements ILabel.
                    if (this.FirstSelectedObject is WizLabel)
                        Select((this.FirstSelectedObject as WizLabel).Parent as IHSelectable);
                    else if (this.FirstSelectedObject is ILabel)
                    {
                        IWizLabel wlabel = (this.FirstSelectedObject as ILabel).WLabel;
                        if (wlabel.Text != "")
                            Select(wlabel);
                    }
                }
            }
            else if ((eKeyCode == Key.Up) || (eKeyCode == Key.Down))
            {
                // Up/Down on a resource text cell moves to the cell in the same column of the
                // adjacent timeline row. An index outside the list, such as Up from the first row
                // (0 - 1 = -1), leaves the selection as it is. This branch does not return, so the
                // modifier blocks below still run against the new selection.
                ResourceTextCell cell = chartPolicy.FirstSelectedObject as ResourceTextCell;
                if (cell != null)
                {
                    int rowIndex = chartPolicy.TimelinesArea.TimelineRows.IndexOf(cell.Parent as TimelineRow);
                    if (eKeyCode == Key.Down)
                        rowIndex++;
                    else
                        rowIndex--;

                    if ((rowIndex >= 0) && (rowIndex < chartPolicy.TimelinesArea.TimelineRows.Count))
                    {
                        TimelineRow nextRow = chartPolicy.TimelinesArea.TimelineRows[rowIndex];
                        // ColumnNo 1 picks Column1Cell; every other value picks Column2Cell.
                        Select((cell.ColumnNo == 1) ? nextRow.Column1Cell : (IHSelectable)nextRow.Column2Cell);
                    }
                }
            }

            bool changed = false;
            // These casts read FirstSelectedObject after the branches above, so they see anything
            // those branches just selected. Each is null unless the selection is of that type.
            TimelineRow row = this.FirstSelectedObject as TimelineRow;
            ITimelineRowItem item = this.FirstSelectedObject as ITimelineRowItem;
            TimelinesHeaderRow tlRow = this.FirstSelectedObject as TimelinesHeaderRow;
            ITimeLinesAreaItem timeAreaitem = null;
            // The timeline-area cast is taken only when the selection is not a row item, so an
            // object implementing both interfaces is handled as a row item.
            if (item == null)
                timeAreaitem = this.FirstSelectedObject as ITimeLinesAreaItem;

            // Alt+Up and Alt+Down jump between the two regions of the timeline side. From anywhere
            // outside the timeline-area items they select the first such item (GetItem with null
            // and Next). From an area item, Up enters the first timeline row and Down enters the
            // last one, selecting an item of that row or the row itself through SelectRowOrItem.
            if (ModifierKeys == Key.Alt)
            {
                switch (eKeyCode)
                {
                    case Key.Up:
                        if (timeAreaitem == null)
                        {
                            timeAreaitem = chartPolicy.TimelinesArea.GetItem(null, SingleHSelectableChangedDirection.Next);
                            Select(timeAreaitem);                            
                        }
                        else
                        {
                            SelectRowOrItem(chartPolicy.TimelinesArea.TimelineRows.FirstOrDefault(), 1);
                        }

                        break;

                    case Key.Down:
                        if (timeAreaitem == null)
                        {
                            timeAreaitem = chartPolicy.TimelinesArea.GetItem(null, SingleHSelectableChangedDirection.Next);
                            Select(timeAreaitem);                          
                        }
                        else
                        {
                            SelectRowOrItem(chartPolicy.TimelinesArea.TimelineRows.LastOrDefault(), -1);
                        }

                        break;
                }
            }

            // Plain arrows. A selected label is nudged by one point and counts as a change; every
            // other case is pure navigation and leaves changed false. After the area-item switch,
            // at most one of header row, task and row item is handled, then either the row block
            // or the resource-cell block.
            if (ModifierKeys == Key.None)
            {
                if (this.FirstSelectedObject is IWizLabel)
                {
                    if (MoveSelectedLabels(eKeyCode, 1f))
                        changed = true;
                }
                else
                {

                    ResourceTextCell con = this.FirstSelectedObject as ResourceTextCell;
                    // Area items step left and right among themselves; Up selects the first
                    // timeline row and Down the last. First() and Last() throw when there are no
                    // timeline rows, and the exception propagates out of KeyDown.
                    if (timeAreaitem != null)
                    {
                        switch (eKeyCode)
                        {
                            case Key.Left:
                                timeAreaitem = chartPolicy.TimelinesArea.GetItem(timeAreaitem, SingleHSelectableChangedDirection.Prior);
                                Select(timeAreaitem);
                                break;

                            case Key.Right:
                                timeAreaitem = chartPolicy.TimelinesArea.GetItem(timeAreaitem, SingleHSelectableChangedDirection.Next);
                                Select(timeAreaitem);
                                break;

                            case Key.Up:
                                Select(chartPolicy.TimelinesArea.TimelineRows.First());
                                break;

                            case Key.Down:
                                Select(chartPolicy.TimelinesArea.TimelineRows.Last());
                                break;
                        }

                    }

                    // Header rows move up and down among the visible rows only, and only when more
                    // than one is visible. Example: with visible rows Years, Months, Days and
                    // Months selected, Down gives index 2 and selects Days. Down again gives 3,
                    // which is out of range, so nothing changes. Left and Right set the index to
                    // -1 and are ignored.
                    if ((tlRow != null) && (chartPolicy.TimelinesHeader.Rows.Where(p => p.Visible).Count() > 1))
                    {
                        List<TimelinesHeaderRow> allRows = chartPolicy.TimelinesHeader.Rows.Where(p => p.Visible).ToList();
                        if (allRows != null)
                        {
                            int index = allRows.IndexOf(tlRow);
                            switch (eKeyCode)
                            {
                                case Key.Up:
                                    index = index - 1;
                                    break;
                                case Key.Down:
                                    index = index + 1;
                                    break;
                                default:
                                    index = -1;
                                    break;
                            }
                            if ((index >= 0) && (index < allRows.Count))
                                Select(allRows[index]);
                        }
                    }
                    else if (t != null)
                    {
                        switch (eKeyCode)
                        {
                            case Key.Down:
                                Task down = this.SelectTaskDown();
                                if (down != null)
                                    this.OnSelectedObjectChaged(down);
                                break;

                            case Key.Up:
                                Task up = this.SelectTaskUp();
                                if (up != null)
                                    this.OnSelectedObjectChaged(up);
                                break;
                            case Key.Right:
                                IHSelectable selected = this.SelectTaskRight();
                                if (selected != null)
                                    this.OnSelectedObjectChaged(selected);
                                break;
                            case Key.Left:
                                Task taskLeft = this.SelectTaskLeft();
                                if (taskLeft != null)
                                    this.OnSelectedObjectChaged(taskLeft);
                                break;
                        }

                    }
                    else if (item != null)
                    {

                        switch (eKeyCode)
                        {
                            case Key.Up:
                                {
                                    row = item.ParentRow;
                                    row = chartPolicy.TimelinesArea.GetRow(row, SingleHSelectableChangedDirection.Prior, false);                            
                                    Select((IHSelectable)row.GetItem(item, 0) ?? row);
                                    // Cleared so that the row block below does not act on this key
                                    // a second time.
                                    row = null;
                                }
                                break;

                            case Key.Left:
                                ITimelineRowItem left = item.ParentRow.GetItem(item, SingleHSelectableChangedDirection.Prior);
                                if (left != null)
                                    Select(left);
                                else
                                    row = item.ParentRow;
                                break;

                            case Key.Right:
                                ITimelineRowItem right = item.ParentRow.GetItem(item, SingleHSelectableChangedDirection.Next);
                                if (right != null)
                                    Select(right);
                                else
                                    row = item.ParentRow;
                                break;

                            case Key.Down:
                                row = item.ParentRow;
                                // GetRow is called with true here and with false for Up. When
                                // there is no next row, Down leaves the rows and selects the first
                                // timeline-area item (GetItem(null, 0)), if there is one.
                                row = chartPolicy.TimelinesArea.GetRow(row, SingleHSelectableChangedDirection.Next, true);
                                if (row != null)
                                {
                                    Select((IHSelectable)row.GetItem(item, 0) ?? row);
                                    row = null;
                                }
                                else
                                {
                                    timeAreaitem = chartPolicy.TimelinesArea.GetItem(null, 0);
                                    if (timeAreaitem != null)
                                        Select(timeAreaitem);
                                }
                                break;
                        }
                    }

                    // Handles a selected timeline row, or a row handed on by the item block. Left
                    // and Right enter a selected, non-empty row at its first or last item by date.
                    // Otherwise they cross to the neighbour in the layout, which depends on the
                    // column side. With columns on the left the order is task, column 1, column 2,
                    // timeline, so Left goes to column 2 or else column 1. With columns on the
                    // right it is task, timeline, column 1, column 2, so Left goes to the task and
                    // Right to column 1 or else column 2.
                    if (row != null)
                    {
                        switch (eKeyCode)
                        {
                            case Key.Left:
                                {
                                    if (row.Selected && row.DateOrderedItems.Count > 0)
                                    {
                                        Select(row.DateOrderedItems.First());
                                    }
                                    else if (chartPolicy.Layout.ExtraColumnsOnTheRight)
                                    {
                                        Select(row.ParentTask);
                                    }
                                    else if (chartPolicy.Layout.ExtraColumn2Visible)
                                    {
                                        Select(row.Column2Cell);
                                    }
                                    else if (chartPolicy.Layout.ExtraColumn1Visible)
                                    {
                                        Select(row.Column1Cell);
                                    }
                                }
                                break;
                            // Up and Down move to the adjacent row (GetRow with true). Past either
                            // end the first timeline-area item is selected; otherwise
                            // SelectRowOrItem picks an item of the new row with offset 1, or the
                            // row itself.
                            case Key.Up:
                                {
                                    row = chartPolicy.TimelinesArea.GetRow(row, SingleHSelectableChangedDirection.Prior, true);
                                    if (row == null)
                                    {
                                        timeAreaitem = chartPolicy.TimelinesArea.GetItem(null, 0);
                                        if (timeAreaitem != null)
                                            Select(timeAreaitem);
                                    }
                                    else
                                        SelectRowOrItem(row, 1);
                                }
                                break;
                            case Key.Down:
                                {
                                    row = chartPolicy.TimelinesArea.GetRow(row, SingleHSelectableChangedDirection.Next, true);
                                    if (row == null)
                                    {
                                        timeAreaitem = chartPolicy.TimelinesArea.GetItem(null, 0);
                                        if (timeAreaitem != null)
                                            Select(timeAreaitem);
                                    }
                                    else
                                        SelectRowOrItem(row, 1);
                                }
                                break;

                            case Key.Right:
                                {
                                    if (row.Selected && row.DateOrderedItems.Count > 0)
                                    {
                                        Select(row.DateOrderedItems.Last());
                                    }
                                    else if (chartPolicy.Layout.ExtraColumnsOnTheRight)
                                    {
                                        if (chartPolicy.Layout.ExtraColumn1Visible)
                                        {
                                            Select(row.Column1Cell);
                                        }
                                        else if (chartPolicy.Layout.ExtraColumn2Visible)
                                        {                                   
                                            Select(row.Column2Cell);
                                        }
                                    }
                                }

                                break;

                        }

                    }
                    else if (con != null)
                    {
                        switch (eKeyCode)
                        {
                            case Key.Left:
                                {
                                    if (con.ColumnNo == 1)
                                    {
                                        // Entering the row from its right end passes -1 to
                                        // SelectRowOrItem; entering it from the left, in the Right
                                        // branch below, passes 1.
                                        if (chartPolicy.Layout.ExtraColumnsOnTheRight)
                                            SelectRowOrItem((TimelineRow)con.Parent, -1);
                                        else
                                            Select(((TimelineRow)con.Parent).ParentTask);
                                            
                                    }
                                    else if (con.ColumnNo == 2)
                                    {
                                        if (chartPolicy.Layout.ExtraColumn1Visible)
                                        {
                                            Select(((TimelineRow)con.Parent).Column1Cell);

                                        }
                                        else if (chartPolicy.Layout.ExtraColumnsOnTheRight)
                                        {
                                            SelectRowOrItem((TimelineRow)con.Parent, -1);
                                        }
                                        else
                                        {
                                            Select(((TimelineRow)con.Parent).ParentTask);
                                        }

                                    }
                                }
                                break;

                            case Key.Right:
                                {
                                    if (con.ColumnNo == 1)
                                    {
                                        if (chartPolicy.Layout.ExtraColumn2Visible)
                                        {                                                
                                            Select(((TimelineRow)con.Parent).Column2Cell);
                                        }
                                        else if (!chartPolicy.Layout.ExtraColumnsOnTheRight)
                                        {                                                
                                            SelectRowOrItem((TimelineRow)con.Parent, 1);
                                        }

                                    }
                                    else if (con.ColumnNo == 2)
                                    {

                                        if (!chartPolicy.Layout.ExtraColumnsOnTheRight)
                                        {                                                
                                            SelectRowOrItem((TimelineRow)con.Parent, 1);
                                        }


                                    }
                                }

                                break;

                        }
                    }


                }

            }

            // Shift+arrows on a label nudge it by a tenth of a point. On anything else, Up and
            // Down change the policy's height extension by -1 and +1, and Left and Right change
            // the duration by -1 and +1. changed is set without checking what the policy did.
            if (ModifierKeys == Key.Shift)
            {
                // scale controls
                if (this.FirstSelectedObject is IWizLabel)
                {
                    if(MoveSelectedLabels(eKeyCode, 0.1f))
                        changed = true;
                        
                }
                else
                {
                    switch (eKeyCode)
                    {
                        case Key.Up:
                            chartPolicy.UpdateHeightExtension(-1);
                            changed = true;
                            break;

                        case Key.Left:
                            chartPolicy.UpdateDuration(-1);
                            changed = true;
                            break;

                        case Key.Right:
                            chartPolicy.UpdateDuration(1);
                            changed = true;
                            break;

                        case Key.Down:
                            chartPolicy.UpdateHeightExtension(+1);
                            changed = true;
                            break;


                    }
                }
            }

            // Ctrl+Shift changes duration on the left side. Left passes +1 and Right passes -1,
            // the reverse of the signs the Shift block gives UpdateDuration. Up and Down do
            // nothing here.
            if (ModifierKeys == (Key.Ctrl | Key.Shift))
            {
                switch (eKeyCode)
                {
                    case Key.Left:
                        chartPolicy.UpdateDurationToTheLeft(1);
                        changed = true;
                        break;

                    case Key.Right:
                        chartPolicy.UpdateDurationToTheLeft(-1);
                        changed = true;
                        break;
                }

            }

            // Ctrl moves the selection, and Left and Right always count as a change. Up and Down
            // move a timeline-area item to the neighbouring row, counted only when MoveToRow
            // reports success. A task is moved through CallMoveTaskUp or CallMoveTaskDown and
            // always counted. Other selections ignore Ctrl+Up and Ctrl+Down.
            if (ModifierKeys == Key.Ctrl)
            {

                switch (eKeyCode)
                {
                    case Key.Left:
                        chartPolicy.MoveSelectedLeft();
                        changed = true;
                        break;

                    case Key.Right:
                        chartPolicy.MoveSelectedRight();
                        changed = true;
                        break;

                    case Key.Up:
                        if (this.FirstSelectedObject is ITimeLinesAreaItem)
                        {
                            if (chartPolicy.MoveToRow(-1))
                                changed = true;
                        }
                        else if (this.FirstSelectedObject is Task)
                        {
                            chartPolicy.CallMoveTaskUp(this.FirstSelectedObject as Task);
                            changed = true;
                        }

                        break;

                    case Key.Down:
                        if (this.FirstSelectedObject is ITimeLinesAreaItem)
                        {
                            if (chartPolicy.MoveToRow(1))
                                changed = true;
                        }
                        else if (FirstSelectedObject is Task)
                        {
                            chartPolicy.CallMoveTaskDown(this.FirstSelectedObject as Task);
                            changed = true;
                        }
                        break;


                }
            }

            // Every keyboard edit is recorded under Edit_Label, whatever was edited, and the chart
            // is recalculated before the policy is pushed onto the undo stack. Pure navigation
            // never reaches this step.
            if (changed)
            {
                chartPolicy.RecalculateChart();
                Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Edit_Label);
            }
            return changed;
        }
        
        /// <summary>
        /// Selects an item of row found relative to no current item with the given offset, or the
        /// row itself when GetItem finds none. Callers mostly pass 1; -1 is used for Alt+Down to
        /// the last row and for Left from a resource cell into the row. A null row does nothing,
        /// which lets callers pass FirstOrDefault or LastOrDefault results taken from an empty
        /// list.
        /// </summary>
        protected void SelectRowOrItem(TimelineRow row, int itemOffset)
        {
            if (row == null)
                return;

            ITimelineRowItem item = row.GetItem(null, itemOffset);
            if (item != null)
                Select(item);
            else
                Select(row);
        }

        #endregion


        #region Execute Command

        /// <summary>
        /// Public entry point for the command strings matched in Execute2. Any exception from
        /// Execute2 is logged with an empty message and turned into false, so false means either a
        /// failure or a string the switch does not handle. A command that throws partway keeps
        /// whatever it changed before the throw, without a recalculation or an undo entry.
        /// </summary>
        public bool Execute(string cmd, object value = null)
        {
            try
            {
                return Execute2(cmd, value);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("", ex);
                return false;
            }
        }

        /// <summary>
        /// Runs one named command. A matched case keeps undoOperation at Format_Chart unless it
        /// sets NoOp, so most commands end with a recalculation, a diagnostic print and an undo
        /// entry, including those whose guard made them do nothing. chartChanged is true for every
        /// matched case and false only for unknown strings. value carries the command's argument
        /// and is cast per case; an argument of the wrong boxed type throws, and Execute catches
        /// it.
        /// </summary>
        protected bool Execute2(string cmd, object value)
        {

            bool openLabelEditor = false;
            UndoOperationEnum undoOperation = UndoOperationEnum.Format_Chart;
            bool chartChanged = true;

            // These lookups run before the switch for every command, even commands that use none
            // of them. The tasks root must have at least one subtask, since SubTasks[0] is indexed
            // directly.
            Task task = this.FirstSelectedObject as Task;
            Task theFirstTask = chartPolicy.TasksListArea.TasksRoot.SubTasks[0];
            // Falls back to the first top-level task when the selection is not a task. It is used
            // by the subtask and insert-before/after commands; other task commands use task and
            // need a task to be selected.
            Task selTask = task ?? theFirstTask;
            // The date under the mouse's current X position in the timeline header; the at-mouse
            // commands place new objects there.
            DateTime dateAtMouse = chartPolicy.TimelinesHeader.GetDate(Session.ChartView.GetChartMousePosition().X);

            switch (cmd)
            {

                case "Placeholder.DeleteSelected":
                    chartPolicy.DeleteSelected();
                    break;

                #region Style Commands

                case "Style.FontIncrease":
                    chartPolicy.IncreaseFontSize();
                    break;

                case "Style.FontDecrease":
                    chartPolicy.DecreaseFontSize();
                    break;

                case "Style.FontColor":
                    // A WizColor argument is used directly. Any other value is resolved by
                    // GetColor, which records or recalls the most recent colour for this command
                    // string.
                    WizColor color = value is WizColor ? value as WizColor : GetColor(cmd, value);
                    chartPolicy.SetFontColorForSelectedObjects(color);
                    break;

                case "Style.Balloon.Left":
                    chartPolicy.UpdateContentAlighment(Alignment.Left);
                    break;

                case "Style.Balloon.Center":
                    chartPolicy.UpdateContentAlighment(Alignment.Center);
                    break;

                case "Style.Balloon.Right":
                    chartPolicy.UpdateContentAlighment(Alignment.Right);
                    break;

                case "Style.Balloon.Top":
                    chartPolicy.UpdateContentAlighment(Alignment.Top);
                    break;

                case "Style.Balloon.Middle":
                    chartPolicy.UpdateContentAlighment(Alignment.Middle);
                    break;

                case "Style.Balloon.Bottom":
                    chartPolicy.UpdateContentAlighment(Alignment.Bottom);
                    break;


                case "Style.ShowText.Next":
                    SetShowTextForSelectedObject(TextToShow.Next);
                    break;

                case "Style.ShowText.Toggle":
                    // The toggle reads the checked state of the toolbar item rather than value:
                    // checked maps to Next, unchecked to None.
                    SetShowTextForSelectedObject(Toolbars["Placeholder.ShowTextToggleItem"].Checked ? TextToShow.Next : TextToShow.None);
                    break;

                case "Style.ShowText.None":
                    SetShowTextForSelectedObject(TextToShow.None);
                    break;

                case "Style.ShowText.Date":
                    SetShowTextForSelectedObject(TextToShow.Date);
                    break;

                case "Style.ShowText.StartDate":
                    SetShowTextForSelectedObject(TextToShow.Start);
                    break;

                case "Style.ShowText.EndDate":
                    SetShowTextForSelectedObject(TextToShow.End);
                    break;

                case "Style.ShowText.StartEndDate":
                    SetShowTextForSelectedObject(TextToShow.StartEnd);
                    break;

                case "Style.ShowText.Duration":
                    SetShowTextForSelectedObject(TextToShow.Duration);
                    break;

                case "Style.AlignLabels.Left":
                    chartPolicy.AlignSelectedLabels(AlignTypeEnum.Left);
                    break;

                case "Style.AlignLabels.Right":
                    chartPolicy.AlignSelectedLabels(AlignTypeEnum.Right);
                    break;

                case "Style.AlignLabels.Center":
                    chartPolicy.AlignSelectedLabels(AlignTypeEnum.Centers);
                    break;

                case "Style.AlignLabels.Middle":
                    chartPolicy.AlignSelectedLabels(AlignTypeEnum.Middles);
                    break;

                case "Style.AlignLabels.Bottom":
                    chartPolicy.AlignSelectedLabels(AlignTypeEnum.Bottom);
                    break;

                case "Placeholder.AlignLabelsTop":
                    chartPolicy.AlignSelectedLabels(AlignTypeEnum.Top);
                    break;

                case "Style.ResetSelectedLabels":
                    chartPolicy.ResetSelectedLabels();
                    break;

                case "Style.WrapSelectedLabels":
                    // The argument is negated before it reaches SetWrapSelectedLabels.
                    chartPolicy.SetWrapSelectedLabels(!(bool)value);
                    break;

                case "Style.SetTextVertical":
                    if ((this.FirstSelectedObject is IAppearance) || (this.FirstSelectedObject is IWizLabel))
                        chartPolicy.SetTextVertical();
                    break;

                case "Style.SetTextHorizontal":
                    if ((this.FirstSelectedObject is IAppearance) || (this.FirstSelectedObject is IWizLabel))
                        chartPolicy.SetTextHorizontal();
                    break;


                case "Style.FontNameChanged":
                    chartPolicy.FontNameChanged(value as string);
                    break;

                case "Style.AsianFontChanged":
                    chartPolicy.AsianFontNameChanged(value as string);
                    break;

                case "Style.SelectedLabelsBold":
                    chartPolicy.SetSelectedLabelsBold((bool)value);
                    break;

                case "Style.SelectedLabelsItalic":
                    chartPolicy.SetSelectedLabelsItalic((bool)value);
                    break;

                case "Style.SelectedLabelsUnderline":
                    chartPolicy.SetSelectedLabelsUnderline((bool)value);
                    break;

                case "Style.SelectedLabelsFontSize":
                    // (float)value unboxes, so the argument must be a boxed float; a boxed double
                    // or decimal throws.
                    chartPolicy.SetSelectedLabeFontSize((float)value);
                    break;

                    #endregion Style Commands

                #region TimelineCommand

                case "Timeline.ProcessBlock":
                    AddTimeLine(TimelineStyle.Process, dateAtMouse);
                    break;

                case "Timeline.Bar":
                    AddTimeLine(TimelineStyle.Bar, dateAtMouse);
                    break;

                case "Timeline.Bracket":
                    AddTimeLine(TimelineStyle.Bracket, dateAtMouse);
                    break;

                case "Timeline.Line":
                    AddTimeLine(TimelineStyle.Line, dateAtMouse);
                    break;

                case "Timeline.ConvertToBar":
                    chartPolicy.ConvertSelectedTimelinesTo(TimelineStyle.Bar);
                    break;
                case "Timeline.ConvertToProcess":
                    chartPolicy.ConvertSelectedTimelinesTo(TimelineStyle.Process);
                    break;
                case "Timeline.ConvertToLine":
                    chartPolicy.ConvertSelectedTimelinesTo(TimelineStyle.Line);
                    break;
                case "Timeline.ConvertToBracket":
                    chartPolicy.ConvertSelectedTimelinesTo(TimelineStyle.Bracket);
                    break;

                case "Timeline.PlaceSelectedTimelines":
                    chartPolicy.PlaceSelectedLabels();
                    break;

                case "Timeline.DateLine":
                    // Places a date line at the start of the visible header range and selects it
                    // at once. The at-mouse variant below uses the date under the mouse and also
                    // hides the mini toolbars.
                    chartPolicy.SelectSingleObject(chartPolicy.TimelinesArea.AddDateLine(chartPolicy.TimelinesHeader.Range.StartDate));
                    break;

                case "Placeholder.DateLineAtMouse":
                    chartPolicy.SelectSingleObject(chartPolicy.TimelinesArea.AddDateLine(dateAtMouse));
                    Session.AppWindow.HideMiniToolbars();
                    break;

                case "Timeline.Shading":
                    // New shadings span three days from their start date, for example from day D
                    // to day D+3 through AddDays(3). The at-mouse variant starts at the date under
                    // the mouse.
                    chartPolicy.SelectSingleObject(chartPolicy.TimelinesArea.AddTimeShading(chartPolicy.TimelinesHeader.Range.StartDate, chartPolicy.TimelinesHeader.Range.StartDate.AddDays(3)));
                    break;
                case "Timeline.ShadingAtMouse":
                    chartPolicy.SelectSingleObject(chartPolicy.TimelinesArea.AddTimeShading(dateAtMouse, dateAtMouse.AddDays(3)));                    
                    Session.AppWindow.HideMiniToolbars();
                    break;
                case "Timeline.ShadingFront":
                    chartPolicy.SetShadingFront((bool)value);
                    break;
                case "Timeline.Shading.Width":
                    // The width arrives as a boxed decimal and is scaled by 0.01 before it is set,
                    // so 150 becomes 1.5. Line weight below uses the decimal without scaling.
                    chartPolicy.SetBorderWidth((float)(decimal)value * 0.01f);
                    break;

                case "Timeline.BalloonTip.Start":
                    chartPolicy.SetStartTipInSelectedObjects((bool)value);
                    break;

                case "Timeline.BalloonTip.End":
                    chartPolicy.SetEndTipInSelectedObjects((bool)value);
                    break;

                case "Placeholder.ChangeBorderColor":
                    // Without a WizColor the border colour comes from GetColor with null, which
                    // recalls the last colour used with this command; value itself is not
                    // consulted.
                    chartPolicy.ChangeBorderColor(value is WizColor ? value as WizColor : GetColor(cmd, null));
                    break;

                case "Timeline.DashStyle":
                    {
                         // Date lines have their own dash-style setter, and every other selection
                         // uses the timeline setter. value must be a boxed DashStyle.
                         if (FirstSelectedObject is DateLine)
                            chartPolicy.ChangeDatelineStyle((DashStyle)value);
                        else
                            chartPolicy.ChangeTimelineDashStyle((DashStyle)value);
                    }
                    
                    break;

                case "Timeline.LineWeight":
                    chartPolicy.ChangeLineWidthInSelectedObjects((float)(decimal)value);
                    break;

                case "Timeline.ChangeLineMarkers":
                    // The argument is converted with ext.ToFloat, then truncated to int and cast
                    // to the marker enum.
                    chartPolicy.ChangeLineMarkersInSelectedObjects((LineMarkersEnum)(int)ext.ToFloat(value));
                    break;

                case "Timeline.AutoSize":
                    // The argument means automatic sizing, so true stores DateRangeIsManual =
                    // false.
                    chartPolicy.TimelinesHeader.DateRangeIsManual = !(bool)value;
                    break;

                case "Tiemline.AutoTimescaleForSelected":
                    chartPolicy.SetAutoRangeForSelectedObjects((bool)value);
                    break;

                // Both bracket commands act only when value is true: Down then calls
                // SetBracketUp(false) and Up calls SetBracketUp(true). A false value changes
                // nothing, yet still records an undo entry, because undoOperation stays
                // Format_Chart.
                case "Placeholder.BracketDown":
                    if ((bool)value)
                        chartPolicy.SetBracketUp(!(bool)value);
                    break;

                case "Placeholder.BracketUp":
                    if ((bool)value)
                        chartPolicy.SetBracketUp((bool)value);
                    break;

                #endregion TimelineCommand

                #region MilestoneCommand

                // The milestone goes into the selected row, or into the row under the mouse when
                // no row is selected, at the date under the mouse. With neither row, nothing is
                // added, but the mini toolbars are hidden and an undo entry is still recorded.
                case "Milestone":
                    TimelineRow row = FirstSelectedObject as TimelineRow;
                    if (row == null)
                        row = chartPolicy.TimelinesArea.GetRowAt(Session.ChartView.GetChartMousePosition());
                    if (row != null)
                    {
                        Milestone ms = new Milestone(dateAtMouse, chartPolicy.StyleController);
                        row.Add(ms);
                        chartPolicy.SelectSingleObject(ms);
                    }
                    Session.AppWindow.HideMiniToolbars();
                    break;

                #endregion MilestoneCommand

                #region Ribbon Insert Commands

                // Three command strings share this case. A selected row gets a new row before it;
                // InsertTimeRowBefore takes no argument and works from the policy's own selection.
                // A selected task gets a task before it, which is selected and later opened in the
                // label editor. The break inside the row branch only leaves the switch early.
                case "Insert.PlaceHoldRow":
                case "Insert.TaskRowBefore":
                case "Placeholder.InsertRowBefore":
                    if (FirstSelectedObject is TimelineRow)
                    {
                        chartPolicy.SelectSingleObject(chartPolicy.InsertTimeRowBefore());
                        break;
                    }
                    else if (FirstSelectedObject is Task)
                    {
                        chartPolicy.SelectSingleObject(chartPolicy.InsertTaskBefore(task));
                        Session.AppWindow.HideMiniToolbars();
                        openLabelEditor = true;
                    }
                    break;

                case "Insert.TimelineRow":
                case "Insert.TaskRowAfter":
                case "Placeholder.InsertRowAfter":
                    // Same split as the insert-before case: a selected row gets a new row after
                    // it.
                    if (FirstSelectedObject is TimelineRow)
                    {
                        chartPolicy.SelectSingleObject(chartPolicy.InsertTimeRowAfter());
                        break;
                    }
                    if (FirstSelectedObject is Task)
                    {
                        // Any open in-place edit is finished first, before the label editor is
                        // opened again at the end of Execute2.
                        Session.ChartView.FinishInPlaceEdit();
                        Session.AppWindow.HideMiniToolbars();
                        // Only a single selection inserts. With several objects selected nothing
                        // is inserted, though the undo entry is still recorded.
                        if (!chartPolicy.IsMultiSelect)
                        {
                            if (chartPolicy.FirstSelectedObject is Task)
                                chartPolicy.SelectSingleObject(chartPolicy.InsertTaskAfter(task));
                            else if (chartPolicy.FirstSelectedObject is ResourceTextCell)
                            {
                                ResourceTextCell ResourceTextCell = chartPolicy.FirstSelectedObject as ResourceTextCell;
                                int ndx = chartPolicy.TimelinesArea.TimelineRows.IndexOf(ResourceTextCell.Parent as TimelineRow) + 1;

                                if (ndx < chartPolicy.TimelinesArea.TimelineRows.Count)
                                {
                                    TimelineRow tr = chartPolicy.TimelinesArea.TimelineRows[ndx];

                                    chartPolicy.SelectSingleObject((ResourceTextCell.ColumnNo == 1) ? tr.Column1Cell : (IHSelectable)tr.Column2Cell);
                                    chartPolicy.HighlightedObject = chartPolicy.FirstSelectedObject;
                                }
                            }
                            openLabelEditor = true;
                        }
                        break;
                    }
                    break;
                #endregion Ribbon Insert Commands

                #region Get colors

                // The GetColor commands pass value through GetColor, so null recalls the last
                // colour used with the same command string and a WizColor is remembered for next
                // time.
                case "Style.BackColor.GetColor": 
                    chartPolicy.StyleController.Appearances.Header.BackColor = GetColor(cmd, value);
                    break;
                // Only column headers and header rows are coloured; for a header row, the header's
                // back colour is set. For any other selection undoOperation becomes NoOp, so no
                // recalculation or undo entry follows, while chartChanged stays true.
                case "Style.FontColor.GetColor":
                    if (chartPolicy.FirstSelectedObject is ColumnHeader)
                        chartPolicy.SetColorForSelectedObject(GetColor(cmd, value));
                    else if(chartPolicy.FirstSelectedObject is TimelinesHeaderRow)
                        chartPolicy.TimelinesHeader.Appearance.BackColor= GetColor(cmd, value);
                    else
                        undoOperation = UndoOperationEnum.NoOp;
                        break;
                case "Style.Border.GetColor":
                    chartPolicy.SetColorForSelectedObject(GetColor(cmd, value));
                    break;

                #endregion GetColors

                #region Ribbon Commands

                case "Ribbon.AddTimeline.ProcessBlock":
                    AddTimeLineFromRibbon(TimelineStyle.Process);
                    break;
                case "Ribbon.AddTimeline.Bar":
                    AddTimeLineFromRibbon(TimelineStyle.Bar);
                    break;
                case "Ribbon.AddTimeline.Bracket":
                    AddTimeLineFromRibbon(TimelineStyle.Bracket);
                    break;
                case "Ribbon.AddTimeline.Line":
                    AddTimeLineFromRibbon(TimelineStyle.Line);
                    break;
                case "Ribbon.AddMilestone":
                    AddMilestoneFromRibbon();
                    break;
                #endregion Ribbon Commands

                #region Move Tasks and Timelines


                // task is null when the selection is not a task, and it is passed on as it is.
                case "MoveTaskUp":
                    chartPolicy.CallMoveTaskUp(task);
                    break;
                case "MoveTaskDown":
                    chartPolicy.CallMoveTaskDown(task);
                    break;
                case "MoveTaskLeft":
                case "Placeholder.MoveTaskLeft":
                    // The left and right task moves act only when the policy's first selected
                    // object is a task; they then call the policy's move for the selected tasks.
                    if (chartPolicy.FirstSelectedObject is Task)
                        chartPolicy.MoveSelectedTasksLeft();
                    break;
                case "MoveTaskRight":
                case "Placeholder.MoveTaskRight":
                    if (chartPolicy.FirstSelectedObject is Task)
                        chartPolicy.MoveSelectedTasksRight();
                    break;

                #endregion Move Tasks and timelines

                #region Layout Commands

                case "ShowColumn1":
                case "Layout.Extra.Columns.Column1":
                    // Each column command rebuilds the whole layout from three flags: side, column
                    // 1 and column 2. Here the side is kept and column 2's current visibility is
                    // read from its header. Convert.ToBoolean accepts a bool or any convertible
                    // value, and null gives false.
                    chartPolicy.Layout.SetExtraColumnsLayout(chartPolicy.Layout.ExtraColumnsOnTheRight, Convert.ToBoolean(value), chartPolicy.ExtraColumn2Header.ColumnVisible);
                    break;

                case "ShowColumn2":
                case "Layout.Extra.Columns.Column2":
                    chartPolicy.Layout.SetExtraColumnsLayout(chartPolicy.Layout.ExtraColumnsOnTheRight, chartPolicy.ExtraColumn1Header.ColumnVisible, Convert.ToBoolean(value));
                    break;

                case "ShowColumnsRight":
                case "Placeholder.ExtraColumnsRight":
                    chartPolicy.Layout.SetExtraColumnsLayout(true, chartPolicy.ExtraColumn1Header.ColumnVisible, chartPolicy.ExtraColumn2Header.ColumnVisible);
                    break;

                case "ShowColumnsLeft":
                case "Placeholder.ExtraColumnsLeft":
                    chartPolicy.Layout.SetExtraColumnsLayout(false, chartPolicy.ExtraColumn1Header.ColumnVisible, chartPolicy.ExtraColumn2Header.ColumnVisible);
                    break;

                case "Placeholder.ExtraColumnsSwapSide":
                    // Flips the side while keeping both visibility flags.
                    chartPolicy.Layout.SetExtraColumnsLayout(!chartPolicy.Layout.ExtraColumnsOnTheRight, chartPolicy.Layout.ExtraColumn1Visible, chartPolicy.Layout.ExtraColumn2Visible);
                    break;

                case "Placeholder.ExtraColumnsOnLeft":
                    // The argument says the columns are on the left, so it is negated to get the
                    // on-the-right flag.
                    chartPolicy.Layout.SetExtraColumnsLayout(!(bool)value, chartPolicy.Layout.ExtraColumn1Visible, chartPolicy.Layout.ExtraColumn2Visible);
                    break;

                #endregion Layout Commands

                #region Task Column Commands

                case "HeaderNoColumns":
                case "TaskColumns.ShowHideAll":
                    // The three header styles each have two command aliases, and value is ignored.
                    chartPolicy.TasksHeader.Style = TaskColumnHeaderStyle.DoNotShow;
                    break;
                case "HeaderOneColumn":
                case "TaskColumns.ShowOneColumn":
                    chartPolicy.TasksHeader.Style = TaskColumnHeaderStyle.OneColumn;
                    break;
                case "HeaderAllColumns":
                case "TaskColumns.ShowMultiColumn":
                    chartPolicy.TasksHeader.Style = TaskColumnHeaderStyle.MultiColumn;
                    break;

                // The checked variants act only on true, so unchecking an option changes nothing,
                // though an undo entry is still recorded.
                case "Placeholder.TaskColumnsHideChecked":
                    if ((bool)value)
                        chartPolicy.TasksHeader.Style = TaskColumnHeaderStyle.DoNotShow;
                    break;
                case "Placeholder.TaskColumnsMultiChecked":
                    if ((bool)value)
                        chartPolicy.TasksHeader.Style = TaskColumnHeaderStyle.MultiColumn;
                    break;
                case "Placeholder.TaskColumnsOneChecked":
                    if ((bool)value)
                        chartPolicy.TasksHeader.Style = TaskColumnHeaderStyle.OneColumn;
                    break;

                #endregion Task Column Commands

                #region Header Row Commands


                # region Visible

                case "ShowYears":
                case "Header.Year.Visible":
                    // Header rows are found by interval type through the header's indexer. The
                    // Show* and Header.*.Visible pairs set visibility from value; the Toggle
                    // commands below invert the current state and ignore value.
                    chartPolicy.TimelinesHeader[IntervalType.Years].Visible = Convert.ToBoolean(value);
                    break;
                case "ShowQuarters":
                case "Header.Quarter.Visible":
                    chartPolicy.TimelinesHeader[IntervalType.Quarters].Visible = Convert.ToBoolean(value);
                    break;

                case "ShowMonths":
                case "Header.Month.Visible":
                    chartPolicy.TimelinesHeader[IntervalType.Months].Visible = Convert.ToBoolean(value);
                    break;

                case "ShowWeeks":
                case "Header.Week.Visible":
                    chartPolicy.TimelinesHeader[IntervalType.Weeks].Visible = Convert.ToBoolean(value);
                    break;

                case "ShowDays":
                case "Header.Day.Visible":
                    chartPolicy.TimelinesHeader[IntervalType.Days].Visible = Convert.ToBoolean(value);
                    break;

                case "Header.Day.Toggle":
                    chartPolicy.TimelinesHeader[IntervalType.Days].Visible = !chartPolicy.TimelinesHeader[IntervalType.Days].Visible;
                    break;

                case "Header.Week.Toggle":
                    chartPolicy.TimelinesHeader[IntervalType.Weeks].Visible = !chartPolicy.TimelinesHeader[IntervalType.Weeks].Visible;
                    break;

                case "Header.Month.Toggle":
                    chartPolicy.TimelinesHeader[IntervalType.Months].Visible = !chartPolicy.TimelinesHeader[IntervalType.Months].Visible;
                    break;

                case "Header.Quarter.Toggle":
                    chartPolicy.TimelinesHeader[IntervalType.Quarters].Visible = !chartPolicy.TimelinesHeader[IntervalType.Quarters].Visible;
                    break;

                case "Header.Year.Toggle":
                    chartPolicy.TimelinesHeader[IntervalType.Years].Visible = !chartPolicy.TimelinesHeader[IntervalType.Years].Visible;
                    break;

                #endregion visible

                #region Commands on Vertical Separators

                // The separator and zebra toggles follow the same pattern for each interval type,
                // inverting that row's current flag.
                case "Header.Day.VertSeparatorToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Days].ShowSeparators = !chartPolicy.TimelinesHeader[IntervalType.Days].ShowSeparators;
                    break;
                case "Header.Week.VertSeparatorToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Weeks].ShowSeparators = !chartPolicy.TimelinesHeader[IntervalType.Weeks].ShowSeparators;
                    break;
                case "Header.Month.VertSeparatorToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Months].ShowSeparators = !chartPolicy.TimelinesHeader[IntervalType.Months].ShowSeparators;
                    break;
                case "Header.Quarter.VertSeparatorToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Quarters].ShowSeparators = !chartPolicy.TimelinesHeader[IntervalType.Quarters].ShowSeparators;
                    break;

                case "Header.Year.VertSeparatorToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Years].ShowSeparators = !chartPolicy.TimelinesHeader[IntervalType.Years].ShowSeparators;
                    break;

                #endregion Commands on Vertical Separators

                #region Weekend Highligh Toggle Ribbon Command

                case "Header.WeekendHightlightToggle":
                    chartPolicy.TimelinesHeader.HightlightWeekends = !chartPolicy.TimelinesHeader.HightlightWeekends;
                    break;

                #endregion Weekend Highligh Toggle Ribbon Command

                #region ZebraToggle

                case "Header.Day.ZebraToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Days].ShowZebraShading = !chartPolicy.TimelinesHeader[IntervalType.Days].ShowZebraShading;
                    break;
                case "Header.Week.ZebraToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Weeks].ShowZebraShading = !chartPolicy.TimelinesHeader[IntervalType.Weeks].ShowZebraShading;
                    break;
                case "Header.Month.ZebraToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Months].ShowZebraShading = !chartPolicy.TimelinesHeader[IntervalType.Months].ShowZebraShading;
                    break;
                case "Header.Quarter.ZebraToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Quarters].ShowZebraShading = !chartPolicy.TimelinesHeader[IntervalType.Quarters].ShowZebraShading;
                    break;
                case "Header.Year.ZebraToggle":
                    chartPolicy.TimelinesHeader[IntervalType.Years].ShowZebraShading = !chartPolicy.TimelinesHeader[IntervalType.Years].ShowZebraShading;
                    break;

                #endregion ZebraToggle


                #region Selected Header Row

                // Acts on the selected header row only; with any other selection nothing changes,
                // but the undo entry is still recorded.
                case "Placeholder.HeaderRowSeparatorToggle":
                    TimelinesHeaderRow separatorRow = FirstSelectedObject as TimelinesHeaderRow;
                    if (separatorRow != null)
                        separatorRow.ShowSeparators = !separatorRow.ShowSeparators;
                    break;

                case "Placeholder.HeaderRowZebraToggle":
                    TimelinesHeaderRow zebraRow = FirstSelectedObject as TimelinesHeaderRow;
                    if (zebraRow != null)
                        zebraRow.ShowZebraShading = !zebraRow.ShowZebraShading;
                    break;

                // The Changed variants set the flag from value instead of inverting it.
                case "Placeholder.HeaderRowSeparatorChanged":
                    if (FirstSelectedObject is TimelinesHeaderRow)
                        (FirstSelectedObject as TimelinesHeaderRow).ShowSeparators = (bool)value;
                    break;

                case "Placeholder.HeaderRowZebraChanged":
                    if (FirstSelectedObject is TimelinesHeaderRow)
                        (FirstSelectedObject as TimelinesHeaderRow).ShowZebraShading = (bool)value;
                    break;

                #endregion Selected Header Row

                #endregion Header Row Commands

                #region Ribbon Task Bar Commands

                // task bar vertical lines
                case "TaskLevel1.VertSeparatorToggle":
                    // In these toggles the task levels are indexed 1 to 3.
                    chartPolicy.TasksListArea.Levels[1].ShowSeparators = !chartPolicy.TasksListArea.Levels[1].ShowSeparators;
                    break;

                case "TaskLevel2.VertSeparatorToggle":
                    chartPolicy.TasksListArea.Levels[2].ShowSeparators = !chartPolicy.TasksListArea.Levels[2].ShowSeparators;
                    break;

                case "TaskLevel3.VertSeparatorToggle":
                    chartPolicy.TasksListArea.Levels[3].ShowSeparators = !chartPolicy.TasksListArea.Levels[3].ShowSeparators;
                    break;

                // task bar zebra shadings
                case "Placeholder.TaskLevelZebraChanged":
                    // Uses the selected task's level, so a task must be selected; with none, task
                    // is null and the command throws inside Execute.
                    chartPolicy.TasksListArea.Levels[task.Level].ShowZebra = (bool)value;
                    break;

                // task bar zebra toggle
                case "TaskLevel1.ZebraRowToggle":
                    chartPolicy.TasksListArea.Levels[1].ShowZebra = !chartPolicy.TasksListArea.Levels[1].ShowZebra;
                    break;
                case "TaskLevel2.ZebraRowToggle":
                    chartPolicy.TasksListArea.Levels[2].ShowZebra = !chartPolicy.TasksListArea.Levels[2].ShowZebra;
                    break;
                case "TaskLevel3.ZebraRowToggle":
                    chartPolicy.TasksListArea.Levels[3].ShowZebra = !chartPolicy.TasksListArea.Levels[3].ShowZebra;
                    break;

                case "TaskLevel.VertSeparator.ToggleChanged":
                    // Like the zebra setter above, this uses the selected task's level and needs a
                    // task to be selected.
                    chartPolicy.TasksListArea.Levels[task.Level].ShowSeparators  = (bool)value;
                    break;

                case "StyleBulleted":
                case "Task.Style.Level1":
                case "Placeholder.TaskStyleLevel1":
                    chartPolicy.TasksListArea.UpdateTaskStyle(1);
                    break;
                case "StyleMixed":
                case "Task.Style.Level2":
                case "Placeholder.TaskStyleLevel2":
                    chartPolicy.TasksListArea.UpdateTaskStyle(2);
                    break;
                case "StyleBoxes":
                case "Task.Style.Level3":
                case "Placeholder.TaskStyleLevel3":
                    chartPolicy.TasksListArea.UpdateTaskStyle(4);
                    break;

                case "Task.SubTask.Level1":
                    // Passes the level number 1, 2 or 3 to SetMaxLevelLevel.
                    chartPolicy.TasksListArea.SetMaxLevelLevel(1);
                    break;
                case "Task.SubTask.Level2":
                    chartPolicy.TasksListArea.SetMaxLevelLevel(2);
                    break;
                case "Task.SubTask.Level3":
                    chartPolicy.TasksListArea.SetMaxLevelLevel(3);
                    break;

                #endregion Ribbon Task Bar Commands

                #region Timeshadings

                case "Layout.TimeShading.BackgroundIncludesSubTasks":
                    // Both time-shading flags are set on the selected task, so a task must be
                    // selected.
                    task.BackgroundIncludesSubTasks = (bool)value;
                    break;
                case "Layout.TimeShading.BackgroundIncludesTimeRow":
                    task.BackgroundIncludesTimeRow = (bool)value;
                    break;

                #endregion Timeshadings

                #region Reset Styles

                case "ResetToDefaultStyle":
                    chartPolicy.ResetToDefaultStyle();
                    break;

                #endregion Reset Styles

                #region Theme

                case "Layout.Theme":
                case "Placeholder.Theme":
                    chartPolicy.SetTheme(Convert.ToString(value));
                    break;

                #endregion Theme

                #region Undo

                // Undo and redo set NoOp so that the step itself is not pushed onto the undo
                // stack. Both recalculate the chart themselves.
                case "Edit.Undo":
                case "Placeholder.Undo":
                    ChartPolicyUndo("Menu");
                    undoOperation = UndoOperationEnum.NoOp;
                    break;

                case "Edit.Redo":
                case "Placeholder.Redo":
                    ChartPolicyRedo("Menu");
                    undoOperation = UndoOperationEnum.NoOp;
                    break;

                #endregion Undo

                #region Resource Columns

                // These Layout.* variants read the other flags from Layout rather than from the
                // column headers, and they unbox value as bool directly.
                case "Layout.ExtraColumns":
                    chartPolicy.Layout.SetExtraColumnsLayout((bool)value, chartPolicy.Layout.ExtraColumn1Visible, chartPolicy.Layout.ExtraColumn2Visible);
                    break;

                case "Layout.Column1":
                    chartPolicy.Layout.SetExtraColumnsLayout(chartPolicy.Layout.ExtraColumnsOnTheRight, (bool)value, chartPolicy.Layout.ExtraColumn2Visible);
                    break;

                case "Layout.Column2":
                    chartPolicy.Layout.SetExtraColumnsLayout(chartPolicy.Layout.ExtraColumnsOnTheRight, chartPolicy.Layout.ExtraColumn1Visible, (bool)value);
                    break;

                          
                # endregion Resource Columns

                #region Header Height Extention

                case "Header.HeightExtentionPositive":
                    // The same height-extension steps as Shift+Up and Shift+Down in KeyDown, but
                    // recorded under Format_Chart instead of Edit_Label.
                    chartPolicy.UpdateHeightExtension(+1);
                    break;

                case "Header.HeightExtentionNegative":
                    chartPolicy.UpdateHeightExtension(-1);
                    break;

                #endregion Header Height Extention

                case "Layout.TaskDuration":
                    // Acts only when value is a boxed int. Any other argument is ignored, but the
                    // command still counts as matched and records an undo entry.
                    if (value is int)
                        chartPolicy.SetDuration((int)value);
                    break;

                case "Layout.TaskStartDate":
                    // Acts only when value is a boxed DateTime, with the same undo behaviour as
                    // the duration case.
                    if (value is DateTime)
                        chartPolicy.SetStartDate((DateTime)value);
                    break;

                #region Add New Subtask
                // Adds a subtask under the selected task, or under the first top-level task when
                // no task is selected, then selects it and opens the label editor.
                case "Insert.NewSubTask":
                    IHSelectable task2 = chartPolicy.AddSubTask(selTask);
                    chartPolicy.SelectSingleObject(task2);
                    openLabelEditor = true;
                    break;

                #endregion Add New Subtask

                #region Add New Task After
                case "Insert.NewTask":
                    // Calls AddSubTask with task rather than selTask, so there is no fallback to
                    // the first task. It hides the mini toolbars and opens the label editor on the
                    // result.
                    IHSelectable newTask = chartPolicy.AddSubTask(task);
                    chartPolicy.SelectSingleObject(newTask);
                    Session.AppWindow.HideMiniToolbars();
                    openLabelEditor = true;
                    break;

                #endregion Add New Task After

                #region Add New Tasks "Before/After" and and TimelineRows "Before/After"

                case "Insert.InsertTaskBefore":
                    {
                        // Both insert commands use selTask, so with no task selected they insert
                        // next to the first top-level task.
                        chartPolicy.SelectSingleObject(chartPolicy.InsertTaskBefore(selTask));
                        openLabelEditor = true;
                    }
                    break;

                case "Insert.InsertTaskAfter":
                    {
                        chartPolicy.SelectSingleObject(chartPolicy.InsertTaskAfter(selTask));
                        openLabelEditor = true;
                    } break;

                #endregion Add New Tasks "Before/After" and and TimelineRows "Before/After"

                case "Style.SetLineDefault":
                    chartPolicy.SetLineDefaultStyleAlt((bool)value);
                    break;

                case "Style.ChangeBorderColor":
                    // A bool argument sets the selected task's separator flag, which needs a task
                    // to be selected. Anything else is treated as a colour, and a value that is
                    // not a WizColor arrives as null.
                    if (value is bool)
                        task.DrawSeparator = (bool)value;
                    else
                        chartPolicy.ChangeBorderColor(value as WizColor);

                    break;

                case "TimeShading.MarkerStyle":                    
                    // The marker style must be a boxed int, while the weight goes through
                    // ext.ToFloat.
                    chartPolicy.MarkerStyleIsChanged((int)value);
                    break;
                case "TimeShading.MarkerWeight":
                    chartPolicy.MarkerWeightIsChanged(ext.ToFloat(value));
                    break;

                // Unknown command strings skip recalculation and the undo stack, and make Execute
                // return false.
                default:
                    undoOperation = UndoOperationEnum.NoOp;
                    chartChanged = false;
                    break;

            }
             
             
            // Runs for every matched command that did not set NoOp: the chart is recalculated, the
            // task diagnostics are printed, and the current policy is pushed with the chosen undo
            // operation.
            if (undoOperation != UndoOperationEnum.NoOp)
            {
                chartPolicy.RecalculateChart();
                chartPolicy.TasksListArea.PrintTasksDiagnostic();
                Session.UndoStack.Add(chartPolicy, undoOperation);
            }

            // The label editor opens after the undo entry is recorded, for the commands that
            // inserted a task and selected it.
            if (openLabelEditor)
                Session.ChartView.OpenLabelEditor(-1);

            return chartChanged;
                     
        }

        /// <summary>
        /// Thin wrapper; the policy applies the choice to its own selection.
        /// </summary>
        public void SetShowTextForSelectedObject(TextToShow TextToShow)
        {
            chartPolicy.SetShowTextForSelectedObject(TextToShow);
        }

        /// <summary>
        /// Switches date text on or off for each selected object implementing IShowDateText; other
        /// objects are skipped. With none set, every such object shows None. Otherwise only objects
        /// currently showing None get a default, StartEnd for IStartEndDates and Date for
        /// ISingleDate, and objects already showing some text keep it. IStartEndDates is tested
        /// first, so an object implementing both gets StartEnd.
        /// </summary>
        protected void SetShowText(bool none)
        {
            IShowDateText showText = null;

            foreach (IHSelectable obj in SelectedObjects)
            {
                showText = obj as IShowDateText;
                if (showText == null)
                    continue;

                if (none)
                    showText.TextToShow = TextToShow.None;
                else if (obj is IStartEndDates)
                {
                    if (showText.TextToShow == TextToShow.None)
                        showText.TextToShow = TextToShow.StartEnd;

                }
                else if (obj is ISingleDate)
                {
                    if (showText.TextToShow == TextToShow.None)
                        showText.TextToShow = TextToShow.Date;
                }
            }

        }

        /// <summary>
        /// Adds a seven-day timeline of the given style starting at dtm, in a row taken from the
        /// selection. A selected row is used as it is. With a date shading selected, the row under
        /// the mouse is used. With a task selected, its first timeline row is used, and the start
        /// moves to the day after that row's range ends, or to the header start when the row is
        /// empty. Example: a row whose range ends on day 10 gets a timeline from day 11 to day 18.
        /// Without a row, the mini toolbars are hidden and nothing is added.
        /// </summary>
        protected void AddTimeLine(TimelineStyle style, DateTime dtm)
        {
            TimelineRow row = null;


            List<TimelineRow> rows = null;

            row = this.FirstSelectedObject as TimelineRow;

            if (row == null)
            {
                if (FirstSelectedObject is DateShading)
                    row = chartPolicy.TimelinesArea.GetRowAt(Session.ChartView.GetChartMousePosition());

                Task t = this.FirstSelectedObject as Task;
                if (t != null)
                    rows = t.GetAllTimelineRows();

                if (rows != null)
                {
                    if (rows.Count > 0)
                    {
                        row = rows[0];


                        DateRange range = row.Range;
                        if (range.IsEmpty)
                            dtm = chartPolicy.TimelinesHeader.Range.StartDate;
                        else
                            dtm = range.EndDate.AddDays(1);
                    }
                }
            }

            if (row == null)
            {
                Session.AppWindow.HideMiniToolbars();
                return;
            }

            Timeline timeline = new Timeline(dtm, dtm.AddDays(7), style, chartPolicy.StyleController);

            // Brackets are created showing their start and end dates; the other styles keep their
            // default.
            if (style == TimelineStyle.Bracket)
                timeline.TextToShow = TextToShow.StartEnd;

            row.Add(timeline);
            chartPolicy.SelectSingleObject(timeline);
            Session.AppWindow.HideMiniToolbars();

        }

        /// <summary>
        /// Ribbon version of AddTimeLine: the timeline always starts at the header's start date and
        /// runs seven days. The row is the selected row, else the selected task's first timeline
        /// row, else the first row of the timeline area. With no rows at all nothing is added.
        /// Unlike AddTimeLine, it does not hide the mini toolbars.
        /// </summary>
        protected void AddTimeLineFromRibbon(TimelineStyle style)
        {
            TimelineRow row = this.FirstSelectedObject as TimelineRow;
            DateTime dtm = chartPolicy.TimelinesHeader.Range.StartDate;

            if (row == null)
            {
                Task t = this.FirstSelectedObject as Task;                   
                if (t != null)
                {
                    row = t.GetAllTimelineRows().FirstOrDefault();
                }
            }

            if (row == null)
            {                   
                row = chartPolicy.TimelinesArea.TimelineRows.FirstOrDefault();
            }

            if (row == null)
                return;
               
            Timeline timeline = new Timeline(dtm, dtm.AddDays(7), style, chartPolicy.StyleController);

            if (style == TimelineStyle.Bracket)
                timeline.TextToShow = TextToShow.StartEnd;
       
            row.Add(timeline);
            chartPolicy.SelectSingleObject(timeline);
        }

        /// <summary>
        /// Places a milestone at the header's start date, choosing the row the same way as
        /// AddTimeLineFromRibbon.
        /// </summary>
        protected void AddMilestoneFromRibbon()
        {
           
            TimelineRow row = this.FirstSelectedObject as TimelineRow;

            if (row == null)
            {
                Task t = this.FirstSelectedObject as Task;                  
                if (t != null)
                {
                    row = t.GetAllTimelineRows().FirstOrDefault();
                }
            }

            if (row == null)
            {                   
                row = chartPolicy.TimelinesArea.TimelineRows.FirstOrDefault();
            }

            if (row == null)
                return;

            Milestone milestone = new Milestone(chartPolicy.TimelinesHeader.Range.StartDate, chartPolicy.StyleController);
            row.Add(milestone);
            chartPolicy.SelectSingleObject(milestone);
        }
        
        /// <summary>
        /// Resolves a colour argument and keeps a most-recently-used colour per command string. A
        /// WizColor is returned and its Name stored under item; the string Standard Colors returns
        /// null; null returns the colour last stored for item. Any other value returns null.
        /// Example: Placeholder.ChangeBorderColor without a WizColor passes null here, so it reuses
        /// the last colour given to that command.
        /// </summary>
        public WizColor GetColor(string item, object val)
        {
            WizColor selcolor = null;

            if (val is WizColor)
            {
                selcolor = val as WizColor;
                Toolbars.MRUColors[item] = selcolor.Name;
            }
            else if ("Standard Colors".Equals(val))
                selcolor = null;
            else if (val == null)
                selcolor = Toolbars.MRUColors.Get(item);

            return selcolor;
        }
        #endregion Execute Command

        #region Undo

        /// <summary>
        /// Undoes one step, only when the stack allows it, and keeps the redo entries available.
        /// </summary>
        protected void ChartPolicyUndo(string sender)
        {
            if (Session.UndoStack.CanUndo)
                ChartPolicyUndo(sender, 1, false);
        }

        /// <summary>
        /// Undoes count steps. The do-while runs at least once, so a count of 0 or less still
        /// undoes one step. Example: count 3 calls Undo three times, and chartPolicyObject ends up
        /// holding the object from the last call. With remove set, entries after the new current
        /// position are dropped. The restored object then becomes the chart view's policy, the
        /// chart is recalculated, the ribbon is flagged for refresh and listeners are told which
        /// sender triggered it.
        /// </summary>
        protected void ChartPolicyUndo(string sender, int count, bool remove)
        {
            object chartPolicyObject = null;

            do
            {
                Session.UndoStack.Undo(ref chartPolicyObject);

            } while (--count > 0);

            if (remove)
                Session.UndoStack.RemoveAfterCurrent();

            // The undo and redo items are enabled from the stack's state after the change; both
            // indexers reach the same shell window, one of them through the Toolbars cast.
            Toolbars["Edit.Undo"].Enabled = Session.UndoStack.CanUndo;
            Shell.Window["Edit.Redo"].Enabled = Session.UndoStack.CanRedo;
            Session.ChartView.ChartPolicy = chartPolicyObject;

            Session.Chart.RecalculateChart();
            Session.refreshRibbon = true;
            Session.RaiseUndoStackChanged(sender);
        }

        /// <summary>
        /// Redoes one step and refreshes the same state as undo: the toolbar enable flags, the
        /// chart view's policy, the recalculation, the ribbon refresh flag and the change event.
        /// </summary>
        protected void ChartPolicyRedo(string sender)
        {
            object chartPolicyObject = null;

            Session.UndoStack.Redo(ref chartPolicyObject);

            Shell.Window["Edit.Undo"].Enabled = Session.UndoStack.CanUndo;
            Toolbars["Edit.Redo"].Enabled = Session.UndoStack.CanRedo;

            Session.ChartView.ChartPolicy = chartPolicyObject;

            Session.Chart.RecalculateChart();
            Session.refreshRibbon = true;
            Session.RaiseUndoStackChanged(sender);

        }

        #endregion Undo

        /// <summary>
        /// Delegates to the policy, passing false, and returns its result.
        /// </summary>
        public bool ApplyPMSettings()
        {
            return ChartPolicy.ApplyPMSettings(false);
        }

        /// <summary>
        /// Selects every label the policy reports for spell checking. A label whose parent is a
        /// task or a resource text cell is replaced by that parent, so those owners are selected
        /// rather than their labels. The list is cleared and filled directly and each entry is then
        /// flagged Selected; SelectedObjectChanged is not raised.
        /// </summary>
        public void SelectAllLabels()
        {
            chartPolicy.SelectedObjects.Clear();
            chartPolicy.GetLabelsForSpellCheck().ForEach(a => chartPolicy.SelectedObjects.Add((a.Parent is Task) || (a.Parent is ResourceTextCell) ? a.Parent as IHSelectable : (IHSelectable)a));
            chartPolicy.SelectedObjects.ForEach(obj => obj.Selected = true);            
        }

        /// <summary>
        /// Inverts the selection over the same label set. The current selection is copied, cleared
        /// and unflagged, then every label target that was not selected before is added and
        /// flagged; targets are mapped to their task or resource-cell parent as in SelectAllLabels.
        /// Objects that are not label targets simply leave the selection. Example: with labels A, B
        /// and C and only B selected, the result is A and C.
        /// </summary>
        public void reverseLabelSelection()
        {
            List<IHSelectable> selectedLabels = new List<IHSelectable>(chartPolicy.SelectedObjects);
            chartPolicy.SelectedObjects.Clear();
            selectedLabels.ForEach(obj => obj.Selected = false);

            chartPolicy.GetLabelsForSpellCheck().ForEach(a =>
            {
                IHSelectable target = (a.Parent is Task) || (a.Parent is ResourceTextCell) ? a.Parent as IHSelectable : (IHSelectable)a;
                if (!selectedLabels.Contains(target))
                    chartPolicy.SelectedObjects.Add(target);
            });
            chartPolicy.SelectedObjects.ForEach(obj => obj.Selected = true);
        }
        

    }
}
