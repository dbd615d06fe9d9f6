using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using Wizard2004;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;
using Path = System.IO.Path;

namespace NewGantt
{
    [DebuggerDisplay("{Level}:{Style}:\"{Text}\" SubTasks={SubTasks.Count} TRows={TimelineRows.Count}")]
    /// <summary>
    /// Represent a task.
    /// </summary>
    public partial class Task : Wizard2004.ISelectable, Wizard2004.IHSelectable, ITaskParented, ILabel, IVerticalResizable, IDraggable, IAppearance
    {
        protected int heightExtension;
        protected TaskStyle oldStyle;
        protected string text;
        protected WizLabel taskLabel;
        protected bool drawAutoSeparator;
        protected bool zebraHighlighted;
        public bool CanMoveRange { get; }
        public bool CanResizeDates { get; }
        /// <summary>
        /// tasks can be resized vertically
        /// </summary>
        public bool CanResizeVertically
        {
            get { return true; }
        }
        public virtual bool VerticalAlignmentAvailable
        {
            get { return true; }
        }

        public bool OverRightEdge(PointF pt)
        {
            return false;
        }
        public bool OverLeftEdge(PointF pt)
        {
            return false;
        }
        public bool OverBottomEdge(PointF pt)
        {
            return false;
        }

        public DateRange Range
        {
            get { return default(DateRange); }
            set { }
        }

        public void SetStartDate(DateTime date)
        {
            Range = Range.Offset((date - Range.StartDate).Days);
        }

        public void SetDuration(int duration)
        {
            DateRange range = Range;
            range.Duration = duration;
            Range = range;
        }


        private TaskStyle style;
        private TaskParentedCollection<TimelineRow> timelineRows;
        private TaskParentedCollection<Task> subTasks;
        private bool selected;
        private bool highlighted;
        private int level;
        private int indentLevel;
        protected Task parentTask;
        private StyleController styleController;
        private Appearance appearance;
        private NewGantt.Appearance separator;
        private bool drawSeparator = false;
        private bool backgroundIncludesTimeRow;
        private bool backgroundExcludesSubTasks;
        private bool isLastAtTheBottom;

        /// <summary>
        /// To store the rect of the task, calculated whith the call to CalculateRect;
        /// base on the heigh and width calculated inside the call to each task calculation
        /// </summary>
        public RectangleF TaskRect;
        /// <summary>
        /// the rect of the task for selection; start at the top of 
        /// the task and include all subtask to the bottom of the task;
        /// </summary>
        public RectangleF TaskHitRect;
        /// <summary>
        /// appart from TaskRect, this one include the timelines
        /// </summary>
        public RectangleF TaskAndTimeRowsRect;
        /// <summary>
        /// appart from TaskHitRect, this one include the timelines
        /// </summary>
        public RectangleF TaskHitAndTimeRowsRect;
        protected static int taskID = 1;

        public int HeightExtension
        {
            get
            {
                TimelineRow lastTimeRow = GetAllTimelineRows().LastOrDefault();
                if (lastTimeRow != null)
                    return lastTimeRow.HeightExtension;
                return 1;
            }
            set
            {
                TimelineRow lastTimeRow = GetAllTimelineRows().LastOrDefault();
                if (lastTimeRow != null)
                    lastTimeRow.HeightExtension = value;
            }
        }
        public TaskStyle Style
        {
            get { return this.style; }
            protected set { this.style = value; }
        }
        public StyleController StyleController
        {
            get { return this.styleController; }
            protected set { this.styleController = value; }
        }
        public Appearance Appearance
        {
            get { return this.appearance; }
            set { this.appearance = value; }
        }
        public IWizLabel WLabel
        {
            get { return taskLabel; } 
        }
        public string Text
        {
            get
            {
                if (WLabel != null)
                    return WLabel.Text;
                return this.text;
            }
            set
            {
                text = value;
                if (WLabel != null)
                    WLabel.Text = text;
            }
        }
        public bool TextIsDefault
        {
            get { return this.Text.Length == 0; }
        }

        public bool DrawSeparator
        {
            get { return this.drawSeparator; }
            set { this.drawSeparator = value; }
        }
        public Appearance Separator
        {
            get { return this.separator; }
            set { this.separator = value; }
        }
        public bool BackgroundIncludesTimeRow
        {
            get { return this.backgroundIncludesTimeRow; }
            set { this.backgroundIncludesTimeRow = value; }
        }
        public bool BackgroundExcludesSubTasks
        {
            get { return this.backgroundExcludesSubTasks; }
            set { this.backgroundExcludesSubTasks = value; }
        }
        public bool BackgroundIncludesSubTasks
        {
            get { return !this.BackgroundExcludesSubTasks; }
            set { this.BackgroundExcludesSubTasks = !value; }
        }
        public TaskParentedCollection<TimelineRow> TimelineRows
        {
            get { return this.timelineRows; }
            protected set { this.timelineRows = value; }
        }
        public TaskParentedCollection<Task> SubTasks
        {
            get { return this.subTasks; }
            protected set { this.subTasks = value; }
        }
        public bool Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }
        public bool Highlighted
        {
            get { return this.highlighted; }
            set { this.highlighted = value; }
        }
        public RectangleF Rect
        {
            get
            {
                if (Style == TaskStyle.Box)
                    return TaskAndTimeRowsRect;
                return TaskHitAndTimeRowsRect;
            }
            set { }
        }

        public int Level
        {
            get { return this.level; }
            protected set { this.level = value; }
        }
        public int IndentLevel
        {
            get { return this.indentLevel; }
            protected set { this.indentLevel = value; }
        }
        public Task ParentTask
        {
            get { return this.parentTask; }
            set
            {
                this.parentTask = value;
                if (value != null)
                {
                    // Level follows the parent, and re-assigning ParentTask on every child walks
                    // the whole subtree so that every descendant's Level is recomputed after a
                    // move.
                    Level = this.parentTask.Level + 1;
                    Ext.ForEach<Task>(this.SubTasks, a => a.ParentTask = this);
                }
            }
        }

        public bool IsLastAtTheBottom
        {
            get { return this.isLastAtTheBottom; }
            set { this.isLastAtTheBottom = value; }
        }

        protected Task()
        {
            this.timelineRows = new TaskParentedCollection<TimelineRow>(this);
            this.subTasks = new TaskParentedCollection<Task>(this);
            this.text = "";
        }

        /// <summary>
        /// The root of the task tree: level 0, a box with no timeline rows of its own.
        /// </summary>
        public Task(StyleController styleController)
            : this()
        {
            this.StyleController = styleController;
            this.Appearance = new Appearance(styleController.Appearances.Task);
            this.Style = TaskStyle.Box;
            oldStyle = this.Style;
            CreateLabel();
        }

        /// <summary>
        /// A copy of src with copies of its timeline rows and subtasks, bound to styleController.
        /// </summary>
        public Task(Task src, StyleController styleController)
            : this()
        {
            this.StyleController = styleController;
            this.Appearance = src.Appearance.Clone(styleController.Appearances.Task);
            this.level = src.level;
            this.indentLevel = src.indentLevel;
            this.style = src.style;
            this.oldStyle = src.oldStyle;
            this.heightExtension = src.heightExtension;
            this.drawSeparator = src.drawSeparator;
            this.backgroundIncludesTimeRow = src.backgroundIncludesTimeRow;
            this.backgroundExcludesSubTasks = src.backgroundExcludesSubTasks;
            this.isLastAtTheBottom = src.isLastAtTheBottom;
            this.text = src.Text;
            if (src.separator != null)
                this.separator = src.separator.Clone(styleController);
            this.taskLabel = src.taskLabel != null ? (WizLabel)src.taskLabel.Clone() : null;
            if (this.taskLabel != null)
                this.taskLabel.Parent = this;
            else
                CreateLabel();
            foreach (TimelineRow row in src.TimelineRows)
                this.TimelineRows.Add(row.Clone(styleController));
            foreach (Task task in src.SubTasks)
                this.SubTasks.Add(task.Clone(styleController));
        }

        public Task(Task parent, IEnumerable<TimelineRow> timeRows = null)
            : this()
        {
            // The null check runs after ParentTask has already been assigned through the chained
            // constructor; the parent supplies the StyleController and the parent appearance used
            // below.
            if (parent == null)
                throw new Exception(StringsTable.ErrNullParentInTask);
            this.ParentTask = parent;
            this.StyleController = this.ParentTask.StyleController;
            this.Appearance = new Appearance(this.ParentTask.Appearance.ParentAppearance);
            // parent is never null here, so Level is always the parent's level plus one; the
            // ParentTask setter has already set the same value.
            this.Level = (parent == null) ? 0 : parent.Level + 1;
            // Level 0 is always a box; deeper tasks become bullets once they reach
            // FirstBulletedLevel. Example: with FirstBulletedLevel 2, levels 1 and 0 are boxes and
            // level 2 and below are bullets.
            this.Style = (this.Level != 0 && this.Level >= this.StyleController.FirstBulletedLevel) ? TaskStyle.Bullet : TaskStyle.Box;
            // Recording the style now lets UpdateTaskStyle detect a later change between box and
            // bullet.
            oldStyle = this.Style;
            CreateLabel();
            // A task is given at least one timeline row when none are handed over, so a new leaf
            // always has a row to draw.
            if (timeRows == null || timeRows.Count() == 0)
                this.TimelineRows.Add(new TimelineRow(StyleController));
            else
                TimelineRows.AddRange(timeRows);
        }

        /// <summary>
        /// Clone the task with all the children using the current StyleController
        /// </summary>
        public Task Clone()
        {
            return new Task(this, StyleController);
        }

        /// <summary>
        /// Clone the task with all the children using a new StyleController
        /// </summary>
        /// <param name="newStyleController"></param>
        /// <returns></returns>
        public Task Clone(StyleController newStyleController)
        {
            return new Task(this, newStyleController);
        }

        protected void CreateLabel()
        {
            ///we keep the original label if it exists
            WizLabel defaultLabel = taskLabel;
            if (this.Style == TaskStyle.Bullet)
            {
                Bullet a = new Bullet("", StringsTable.BulletsPlaceHolder);
                this.taskLabel = new WizBulletLabel(0, a, LabelTypeEnum.Task_Label, this, Text, WizColor.FieldColor, ContentAlignment.MiddleLeft) { DoNotDrawTextChangedMarks = true };
            }
            else
                this.taskLabel = new CenteredWizLabel(LabelTypeEnum.Task_Label, this, Text, WizColor.FieldColor, ContentAlignment.MiddleLeft) { DoNotDrawTextChangedMarks = true };
            // Task labels are laid out by Calculate through HomeRect, so they are never movable on
            // their own.
            this.taskLabel.IsMovable = false;
            if (defaultLabel != null)
            {
                if (defaultLabel.IsColorChanged)
                    taskLabel.SetColor(defaultLabel.Color);
                if (defaultLabel.IsFontStyleChanged)
                {
                    taskLabel.SetBold(defaultLabel.Bold);
                    taskLabel.SetItalic(defaultLabel.Italic);
                    taskLabel.SetUnderline(defaultLabel.Underline);
                }
                if (defaultLabel.IsResized)
                    taskLabel.SetFontSize(defaultLabel.FontSize);
                if (defaultLabel.IsNonCJKVFamilyChanged)
                    taskLabel.SetFontFamily(defaultLabel.FontFamily);
                if (defaultLabel.IsCJKVFamilyChanged)
                    taskLabel.SetCJKVFontFamily(defaultLabel.CJKVFontFamily);
            }
        }
        public virtual void SetLabelOrientation(TextOrientation textOrientation)
        {
            this.ResetLabelAlignment();
        }

        public virtual void ResetLabelAlignment()
        {
            // A label rotated by -90 is laid out vertically and is centered; any other rotation is
            // aligned middle left.
            if (this.WLabel.Rotation != -90)
            {
                this.WLabel.ContentAlignment = ContentAlignment.MiddleLeft;
                this.WLabel.LineAlignment = TextAlignment.Left;
            }
            else
            {
                this.WLabel.ContentAlignment = ContentAlignment.MiddleCenter;
                this.WLabel.LineAlignment = TextAlignment.Center;
            }
        }

        public virtual void UpdateLabelContentAlignment(Alignment alignment)
        {
            this.WLabel.ContentAlignment = this.WLabel.ContentAlignment.Update(alignment);
        }

        public void Calculate(PointF topLeft, List<LevelDescription> levelsWidths, float availableWidth, int indentLevel, RectangleF timeRowRect)
        {
            IndentLevel = indentLevel;
            // Level is recomputed on every layout pass so it stays consistent after tasks have
            // been moved in the hierarchy.
            Level = ParentTask == null ? 0 : ParentTask.Level + 1;
            // Zebra and separator settings apply only to levels that have a zebra entry; deeper
            // tasks keep their previous values. GetNext is called once per task per pass, so the
            // zebra order depends on the depth-first order of the calls.
            if (Level < StyleController.TasksZebra.Count)
            {
                this.zebraHighlighted = StyleController.TasksZebra[Level].GetNext();
                // levelsWidths is indexed by the same Level, so it must have at least as many
                // entries as TasksZebra.
                this.drawAutoSeparator = (levelsWidths[Level]).ShowSeparators;
            }
            float sum = topLeft.Y;
            ///set the heigt of the time lines
            foreach (TimelineRow row in TimelineRows)
            {
                timeRowRect.Y = sum;
                RectangleF rect = timeRowRect;
                // Each row is the base row height scaled by one plus its extension. Example: a
                // base height of 20 with HeightExtension 1 gives a 40-high row.
                rect.Height = timeRowRect.Height * (1 + row.HeightExtension);
                row.SetRect(rect);
                sum += timeRowRect.Height * (1 + row.HeightExtension);
            }
            float timelinesHeight = TimelineRows.Select(tr => tr.Rect.Height).Sum();
            // Levels beyond the described widths fall back to a width of 1000.
            float levelWidth = (Level < levelsWidths.Count) ? levelsWidths[Level].Width : 1000;
            // left position to use for the subtasks if we are drawing styles
            float vOffset = (Style == TaskStyle.Box) ? 0 : timelinesHeight;
            float hOffset = (Style == TaskStyle.Box) ? levelWidth : 0;
            // Below the root, a box uses up its level's width for its children, while a bullet
            // indents its children by one more step instead.
            if (Level > 0)
                if (Style == TaskStyle.Box)
                    availableWidth -= levelWidth;
                else
                    indentLevel++;
            foreach (Task item in SubTasks)
            {
                item.Calculate(topLeft + new SizeF(hOffset, vOffset), levelsWidths, availableWidth, indentLevel, timeRowRect);
                // Children are stacked one below the other, each starting at the bottom of the
                // previous child's TaskRect.
                vOffset += item.TaskRect.Height;
                item.IsLastAtTheBottom = false;
            }
            // Only the last child is flagged, so DrawBorders can skip the bottom line that would
            // overlap the parent's border.
            if (SubTasks.Count > 0)
                SubTasks[subTasks.Count - 1].isLastAtTheBottom = true;
            float subTasksHeight = SubTasks.Select(st => st.TaskRect.Height).Sum();
            float totalHeight = timelinesHeight + subTasksHeight;
            if (Style == TaskStyle.Bullet)
            {
                BulletEx bulletInfo = this.StyleController.GetBulletForLevel(Level);
                if (taskLabel is WizBulletLabel)
                {
                    (taskLabel as WizBulletLabel).Bullet = bulletInfo.Bullet;
                    (taskLabel as WizBulletLabel).Indentation = ((Level > 2 ? 3 * (taskLabel as WizBulletLabel).Spacing : 0) + bulletInfo.Identation);
                    (taskLabel as WizBulletLabel).TextIndentation = bulletInfo.TextIndentation;
                }
                // A bullet label spans all the width still available at its depth.
                levelWidth = availableWidth;
            }
            else
            {
                // A leaf box spans the widths of all deeper levels too, so its hit rectangle
                // reaches the timeline area. Example: level widths 100, 80 and 60 give a leaf at
                // level 1 a width of 140.
                if (SubTasks.Count == 0)
                    for (int i = Level + 1; i < levelsWidths.Count; i++)
                        ///This value will be used to compare with the spective total region
                        levelWidth += levelsWidths[i].Width;
            }
            TaskHitRect.Location = topLeft;
            TaskHitRect.Width = levelWidth;
            // A box hit area covers its subtasks; a bullet hit area covers only its own rows,
            // since its children are drawn below it.
            TaskHitRect.Height = Style == TaskStyle.Box ? totalHeight : timelinesHeight;
            // The label is inset by half the border width plus the text indent so text never
            // touches the border line.
            float margin = this.StyleController.ChartBorderWidth / 2 + this.StyleController.TextIndentInBoxes;
            // this is used in drawing because in box mode we have to draw
            // one line for every box, and after that a bigger one, one for
            // each level
            float widthForLabel = 0;
            // widthForLabel is the sum of this level's width and every deeper level's width, so a
            // box TaskRect always reaches the timeline column.
            for (int i = Level; i < levelsWidths.Count; i++)
                widthForLabel += levelsWidths[i].Width;
            TaskRect.Location = topLeft;
            TaskRect.Width = levelWidth;
            if (Style == TaskStyle.Box)
                TaskRect.Width = widthForLabel;
            TaskRect.Height = totalHeight;
            this.TaskAndTimeRowsRect = TaskRect;
            // The timeline-inclusive rectangles are the task rectangles widened by the full width
            // of the timeline area.
            this.TaskAndTimeRowsRect.Width += timeRowRect.Width;
            this.TaskHitAndTimeRowsRect= TaskHitRect;
            this.TaskHitAndTimeRowsRect.Width += timeRowRect.Width;
            RectangleF labelRect = TaskHitRect;
            labelRect.Inflate(-margin, -margin);
            WLabel.HomeRect = labelRect;
            oldStyle = Style;

            // The label color follows the nearest custom background, whether this task's own or an
            // ancestor's, so the text stays readable against it.
            Appearance backApp = GetTaskBackAppearance();
            Ext.UpdateLabelColor(taskLabel, backApp != null ? backApp : Appearance);
        }

        public Appearance GetTaskBackAppearance()
        { 
            // Only a custom background that also covers the subtasks is passed down to
            // descendants; otherwise the search moves up the parent chain, and null means no
            // ancestor has one.
            if (this.Appearance.BackColorIsCustom && BackgroundIncludesSubTasks)
                return this.Appearance;
            if (ParentTask != null)
                return ParentTask.GetTaskBackAppearance();
            return null;
        }

        public void CalculateExtraColumns(float ExtraColumn1Left, float ExtraColumn1Width, float ExtraColumn2Left, float ExtraColumn2Width)
        {
            if (TimelineRows.Count != 0)
                Ext.ForEach<TimelineRow>(TimelineRows, item => item.CalculateExtraColumns(ExtraColumn1Left, ExtraColumn1Width, ExtraColumn2Left, ExtraColumn2Width));
            Ext.ForEach<Task>(SubTasks, item => item.CalculateExtraColumns(ExtraColumn1Left, ExtraColumn1Width, ExtraColumn2Left, ExtraColumn2Width));
        }

        public void Draw(Graphics g)
        {
            var p = this.StyleController.GetChartBorderPen();
            try
            {
                // The root task at level 0 is never drawn itself; it only recurses into its
                // subtasks.
                if (Level != 0)
                {
                    if (ParentTask == null)
                        throw new Exception(StringsTable.ErrNullParentInTask);
                    if (this.Appearance.BackColorIsCustom)
                    {
                        using (System.Drawing.Brush b = new SolidBrush(this.Appearance.BackColor.Color))
                        {
                            if (Style == TaskStyle.Box)
                            {
                                // When the background includes the timeline rows but not the
                                // subtasks, a box fills its own cell and the timeline strip to the
                                // right of TaskRect, leaving the subtask column unfilled.
                                if (BackgroundIncludesTimeRow && !BackgroundIncludesSubTasks)
                                {
                                    WizDrawingUtilities.FillRectangle(g, b, this.TaskHitRect);
                                    RectangleF r = TaskAndTimeRowsRect;
                                    r.X += TaskRect.Width;
                                    r.Width -= TaskRect.Width;
                                    WizDrawingUtilities.FillRectangle(g, b, r);
                                }
                                else
                                {
                                    RectangleF r = TaskAndTimeRowsRect;
                                    if (!BackgroundIncludesTimeRow)
                                        r = TaskRect;
                                    // Excluding subtasks overrides including the timeline rows, so
                                    // the fill falls back to the hit rectangle alone.
                                    if (!BackgroundIncludesSubTasks)
                                        r = TaskHitRect;
                                    WizDrawingUtilities.FillRectangle(g, b, r);
                                }
                            }
                            else
                            {
                                RectangleF r = TaskHitRect;
                                if (BackgroundIncludesTimeRow)
                                    r = TaskHitAndTimeRowsRect;
                                // For a bullet, including subtasks extends the fill down to the
                                // full TaskRect height, which covers the children stacked below
                                // it.
                                if (BackgroundIncludesSubTasks)
                                    r.Height = TaskRect.Height;
                                WizDrawingUtilities.FillRectangle(g, b, r);
                            }
                        }
                    }
                    else
                        if (BackgroundIncludesTimeRow)
                        {
                            // Without a custom color of its own, the task paints only its timeline
                            // strip, using the inherited background or else its own appearance.
                            Appearance backApp = GetTaskBackAppearance();
                            if (backApp == null)
                                backApp = this.Appearance;
                            if (backApp != null)
                                using (System.Drawing.Brush b = new SolidBrush(backApp.BackColor.Color))
                                {
                                    RectangleF r = TaskHitAndTimeRowsRect;
                                    r.X += TaskRect.Width;
                                    r.Width -= TaskRect.Width;
                                    WizDrawingUtilities.FillRectangle(g, b, r);
                                }
                        }
                }
                Ext.ForEach<Task>(SubTasks, item => item.Draw(g));
            }
            finally
            {
                // The border pen is created for each call, so it is disposed here even if drawing
                // throws.
                if (p != null)
                    p.Dispose();
            }
        }

        public void DrawBorders(Graphics g)
        {
            var p = this.StyleController.GetChartBorderPen();
            try
            {
                if (Level != 0)
                {
                    // The last child skips its bottom line because the parent's bottom line
                    // already covers that edge.
                    if (!IsLastAtTheBottom && Style == TaskStyle.Box)
                        WizDrawingUtilities.DrawLine(g, p, TaskRect.BottomLeft(), TaskRect.BottomRight(), false);
                    if (Style == TaskStyle.Box && SubTasks.Count > 0)
                        WizDrawingUtilities.DrawLine(g, p, TaskHitRect.TopRight(), TaskHitRect.BottomRight(), false);
                }
                Ext.ForEach<Task>(SubTasks, item => item.DrawBorders(g));
                // Automatic separators are drawn for every task except the last one at level 1; a
                // task with its own separator is always drawn.
                if ((drawAutoSeparator && (!IsLastAtTheBottom || Level != 1) || DrawSeparator))
                {
                    using (Pen sepPen = StyleController.GetTaskSeparatorPen())
                    {
                        if (DrawSeparator)
                        {
                            // A task with its own separator uses the color and dash style from its
                            // appearance instead of the default separator pen.
                            sepPen.Color = this.Appearance.BorderColor.Color;
                            sepPen.DashStyle = (DashStyle)this.Appearance.BorderDashStyle;
                        }
                        // The separator runs from the left of the task cell to the right end of
                        // the timeline area.
                        WizDrawingUtilities.DrawLine(g, sepPen, TaskRect.BottomLeft(), TaskAndTimeRowsRect.BottomRight(), false);
                    }
                }
            }
            finally
            {
                if (p != null)
                    p.Dispose();
            }
        }

        public void DrawZebra(Graphics g)
        {
            if (Level != 0 && zebraHighlighted)
            {
                using (System.Drawing.Brush b = new SolidBrush(this.StyleController.Appearances.TaskZebra.BackColor.Color))
                    WizDrawingUtilities.FillRectangle(g, b, this.TaskAndTimeRowsRect);
            }
            Ext.ForEach<Task>(SubTasks, item => item.DrawZebra(g));
        }

        public void DrawLabels(Graphics g)
        {
            if (Level != 0)
            {
                WLabel.Draw(g);
            }
            Ext.ForEach<Task>(SubTasks, item => item.DrawLabels(g));
        }

        protected GraphicsPath[] GetHighlightSelectionPath()
        {
            GraphicsPath path = new GraphicsPath();
            // A bullet highlights its full width including the timeline rows; the outline is
            // inflated by the border width so it stays outside the drawn borders.
            RectangleF r = Rect;
            if (Style == TaskStyle.Bullet)
                r = TaskAndTimeRowsRect;
            float inf = this.StyleController.ChartBorderWidth;
            r.Inflate(inf, inf);
            path.AddRectangle(r);
            GraphicsPath hitPath = new GraphicsPath();
            hitPath.AddRectangle(TaskHitRect);
            return new GraphicsPath[] { path, hitPath };
        }

        public GraphicsPath[] GetHighlightPath()
        {
            return this.GetHighlightSelectionPath();
        }

        public GraphicsPath[] GetSelectionPath()
        {
            return this.GetHighlightSelectionPath();
        }

        public Wizard2004.IHSelectable CheckObject(PointF pt)
        {
            // The parent's hit rectangle is tested first; a box hit area covers its subtasks, so
            // for boxes the outermost matching task is returned.
            if (TaskHitRect.Contains(pt))
                return this;
            foreach (Task subt in this.SubTasks)
            {
                IHSelectable result = subt.CheckObject(pt);
                if (result != null)
                    return result;
            }
            return null;
        }

        public void CheckObject(RectangleF r, List<IHSelectable> result)
        {
            // Any overlap or containment in either direction counts as a match, and every matching
            // descendant is added as well.
            if (r.IntersectsWith(TaskHitRect) || TaskHitRect.Contains(r) || r.Contains(TaskHitRect))
                result.Add(this);
            foreach (Task subt in this.SubTasks)
                subt.CheckObject(r, result);
        }

        public virtual bool Contains(PointF pt)
        {
            return Rect.Contains(pt);
        }

        public bool Visible { get; protected set; }

        public virtual void DrawSelectionMarkers(Graphics g)
        {
        }

        public virtual void SetContextMenu()
        {
        }

        public void UpdateTaskStyle()
        {
            // This rule differs from the constructor in one case: the root is a bullet here when
            // FirstBulletedLevel is 0.
            this.Style = (this.Level < this.StyleController.FirstBulletedLevel) ? TaskStyle.Box : TaskStyle.Bullet;
            if (oldStyle == TaskStyle.Bullet)
            {
                // A bullet that becomes a box with children hands its non-empty rows to its first
                // child, since a box parent keeps no rows of its own.
                if (Style == TaskStyle.Box && SubTasks.Count > 0)
                {
                    var trs = TimelineRows.Where(row => row.ItemsCount > 0);
                    SubTasks[0].TimelineRows.Insert(0, trs);
                    TimelineRows.Clear();
                }
            }
            else if (oldStyle == TaskStyle.Box && Style == TaskStyle.Bullet)
            {
                // A box that becomes a bullet needs at least one row of its own, because bullets
                // draw their rows beneath the label.
                if (TimelineRows.Count == 0)
                    AddNewTimeRow();
                WLabel.ContentAlignment = ContentAlignment.MiddleLeft;
            }
            if (oldStyle != Style)
                CreateLabel();
            oldStyle = Style;
            // Children update after their parent, so they see the parent's new rows and levels.
            Ext.ForEach<Task>(SubTasks, item => item.UpdateTaskStyle());
        }

        public void GetTasksBetweenToTasks(List<Task> lst, Task t1, Task t2)
        {
            foreach (Task task in SubTasks)
            {
                // Tasks are collected in depth-first order from whichever of t1 or t2 comes first,
                // until the other one has been added; both end tasks are included.
                if (task.Equals(t1) && !lst.Contains(t2))
                    lst.Add(task);
                else if (task.Equals(t2) && !lst.Contains(t1))
                    lst.Add(task);
                else if (lst.Contains(t1) && !lst.Contains(t2))
                    lst.Add(task);
                else if (lst.Contains(t2) && !lst.Contains(t1))
                    lst.Add(task);
                task.GetTasksBetweenToTasks(lst, t1, t2);
            }
        }

        public void GetSelectedTasks(List<Task> lst)
        {
            foreach (Task task in SubTasks)
            {
                if (task.Selected)
                    lst.Add(task);
                task.GetSelectedTasks(lst);
            }
        }

        public bool CheckSelectedTasksForOrder(List<Task> lst, int countSelected)
        {
            // An empty list means every selected task has been reached in one unbroken run.
            if (lst.Count == 0)
                return true;
            foreach (Task task in SubTasks)
            {
                if (task.Selected)
                {
                    countSelected++;
                    lst.Remove(task);
                    if (!task.CheckSelectedTasksForOrder(lst, countSelected))
                        return false;
                }
                else
                {
                    if (lst.Count > 0)
                    {
                        // An unselected task met after a selection has started, while selected
                        // tasks remain, means the selection is not contiguous.
                        if (countSelected > 0)
                            return false;
                        if (!task.CheckSelectedTasksForOrder(lst, countSelected))
                            return false;
                    }
                }
            }
            return true;
        }

        public List<TimelineRow> GetAllTimelineRows()
        {
            List<TimelineRow> lst = new List<TimelineRow>();
            lst.AddRange(TimelineRows);
            Ext.ForEach<Task>(SubTasks, item => lst.AddRange(item.GetAllTimelineRows()));
            return lst;
        }

        public List<IWizLabel> GetTasksLabels()
        {
            List<IWizLabel> lst = new List<IWizLabel>();
            if (Level != 0)
                lst.Add(WLabel);
            Ext.ForEach<Task>(SubTasks, subTask => lst.AddRange(subTask.GetTasksLabels()));
            return lst;
        }
        /// <summary>
        /// add all the labels
        /// </summary>
        /// <returns></returns>
        public List<IWizLabel> GetTimeLinesLabels()
        {
            List<IWizLabel> lst = new List<IWizLabel>();
            Ext.ForEach<TimelineRow>(TimelineRows, line => lst.AddRange(line.GetTimelinesLabels()));
            return lst;
        }

        public DateRange GetUsedRangeFromSubTasks()
        {
            DateRange range = new DateRange(true);
            Ext.ForEach<Task>(SubTasks, subtask =>
            {
                subtask.GetAllTimelineRows().ForEach(row =>
                {
                    range.Merge(row.Range);
                });
            });
            return range;
        }

        public int MaxLevel
        {
            get
            {
                if (SubTasks.Count == 0)
                    return Level;

                return SubTasks.Select(task => task.MaxLevel).Max();
            }
        }
        public int MaxLevelStartingFromTask(int n = 1)
        {
            if (SubTasks.Count == 0)
                return n;
            // Every child starts one level deeper than this task, so the result depends only on
            // depth.
            return SubTasks.Select((Func<Task, int>)(task => task.MaxLevelStartingFromTask(n + 1))).Max();
        }


        
        public Task AddSubTask()
        {
            List<TimelineRow> lstTimeRows = new List<TimelineRow>();
            // The first subtask of a box takes over the parent's rows, because a box with children
            // keeps no rows of its own; the new task then skips creating a default row.
            if (SubTasks.Count == 0 && Style == TaskStyle.Box)
            {
                lstTimeRows.AddRange(TimelineRows);
                TimelineRows.Clear();
            }
            Task t = new Task(this, lstTimeRows);
            SubTasks.Add(t);
            return t;
        }

        public void VerifyLevels(int maxLevel, int firstBulletedLevel, int parentLevel)
        {
           
        }

        public void EnsureMinLevel(int minLevel)
        {
           
        }
        /// <summary>
        /// Add a new subtask to the task and inserts it after <b>t</b> in the SubTask collection
        /// </summary>
        /// <param name="t">The task to add</param>
        public Task InsertSubTaskAfter(Task t)
        {
            // A new task is added at the end when t is not a child; InsertSubTaskBefore does not
            // add it to SubTasks in that case.
            Task result = new Task(this);
            int index = SubTasks.IndexOf(t);
            if (index >= 0)
                SubTasks.Insert(index + 1, result);
            else
                SubTasks.Add(result);
            return result;
        }
        /// <summary>
        /// Add a new subtask to the task and inserts it before <b>t</b> in the SubTask collection
        /// </summary>
        /// <param name="t">The task to add</param>
        public Task InsertSubTaskBefore(Task t)
        {
            Task result = new Task(this);
            int index = SubTasks.IndexOf(t);
            if (index >= 0)
                SubTasks.Insert(index, result);
            return result;
        }
        /// <summary>
        /// Return true if the item is the first one in the collection of subtasks
        /// of the parent task
        /// </summary>
        public bool IsFirstTask
        {
            get
            {
                if (ParentTask.SubTasks.IndexOf(this) == 0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Return true if the item is the last one in the collection of subtasks
        /// of the parent task
        /// </summary>
        public bool IsLastTask
        {
            get
            {
                if (ParentTask.SubTasks.IndexOf(this) == ParentTask.SubTasks.Count - 1)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Anywere tasks at level one may exist
        /// so there is only one case when we cannot move up a task
        /// when the task is the first at level one
        /// </summary>
        /// <returns></returns>
        public bool CanMoveTaskUp()
        {
            // Only the first task directly under the root cannot move up; a first task deeper down
            // moves out to sit before its parent.
            if (IsFirstTask && this.ParentTask.ParentTask == null)
                return false;
            else
                return true;
        }
        public void MoveTaskUp()
        {
            if (this.IsFirstTask)
            {
                if (this.ParentTask.ParentTask != null)
                {
                    Task parent = this.ParentTask.ParentTask;
                    Task oldParent = this.ParentTask;
                    int indexInParent = parent.SubTasks.IndexOf(oldParent);
                    this.RemoveFromParent();
                    parent.SubTasks.Insert(indexInParent, this);
                    // A box left without children must get a row back, since leaf boxes need one
                    // to draw.
                    if (oldParent.Style == TaskStyle.Box && oldParent.SubTasks.Count == 0)
                        oldParent.AddNewTimeRow();
                }
            }
            else
            {
                int indexInParent = this.ParentTask.SubTasks.IndexOf(this);
                // The swap with the previous sibling needs indexInParent to be at least 1, which
                // the IsFirstTask branch guarantees.
                this.ParentTask.SubTasks.Swap(indexInParent - 1, indexInParent);
            }
        }
        public bool CanMoveTaskDown()
        {
            if (IsLastTask && this.ParentTask.ParentTask == null)
                return false;
            return true;
        }
        /// <summary>
        /// the tasks first try to swap with its sibling.
        /// If it is not possible, there are three possible cases:
        /// - if it has a sibling below in upper level, it moves to that level
        /// - if it has a sibling below in lower level,
        ///   - if it has a parent it moves into him
        ///   - if not, it moves to the second level
        /// - if it does not have neither a sibling above not below
        ///   - if it has a parent, it moves where the parent is
        ///   - if not, nothing happens
        /// </summary>
        public void MoveTaskDown()
        {
            if (IsLastTask)
            {
                if (this.ParentTask.ParentTask != null)
                {
                    Task parent = this.ParentTask.ParentTask;
                    Task oldParent = this.ParentTask;
                    int indexInParent = parent.SubTasks.IndexOf(oldParent);
                    this.RemoveFromParent();
                    // The task is placed right after its former parent, one level up.
                    parent.SubTasks.Insert(indexInParent + 1, this);
                    if (oldParent.Style == TaskStyle.Box && oldParent.SubTasks.Count == 0)
                        oldParent.AddNewTimeRow();
                }
            }
            else
            {
                int indexInParent = this.ParentTask.SubTasks.IndexOf(this);
                this.ParentTask.SubTasks.Swap(indexInParent + 1, indexInParent);
            }
        }
        /// <summary>
        /// Get all the subtasks of this task
        /// </summary>
        /// <returns>List of tasks</returns>
        public List<Task> GetAllSubTasks(bool includeNested = true)
        {
            List<Task> result = new List<Task>();
            foreach (Task task in SubTasks)
            {
                result.Add(task);
                if (includeNested)
                    result.AddRange(task.GetAllSubTasks());
            }
            return result;
        }

        /// <summary>
        /// Returns the subtask of the task that contains the "y" value, searching imediatly
        /// with a down or up sense
        /// </summary>
        /// <param name="y">y value where you are looking</param>
        /// <param name="up">if true it searches up, if not, down</param>
        public Task GetSubTaskAt(float y, bool up)
        {
            List<Task> tsks;
            // A y value above or below the whole task snaps to the first or last subtask.
            if (y < TaskAndTimeRowsRect.Top)
                return SubTasks.FirstOrDefault();
            else if (y > TaskAndTimeRowsRect.Bottom)
                return SubTasks.LastOrDefault();
            tsks = new List<Task>(SubTasks);
            if (up)
            {
                foreach (Task task in SubTasks)
                    if (Ext.MidPoint(task.TaskAndTimeRowsRect).Y > y)
                        return task;
            }
            else
            {
                tsks.Reverse();
                foreach (Task task in tsks)
                {
                    if (Ext.MidPoint(task.TaskAndTimeRowsRect).Y < y)
                        return task;
                }
            }
            // When no subtask midpoint matches, the side of this task's own midpoint picks the
            // first or last subtask; exactly at the midpoint the result is null.
            if (y < Ext.MidPoint(TaskRect).Y)
                return SubTasks.FirstOrDefault();
            else if (y > Ext.MidPoint(TaskRect).Y)
                return SubTasks.LastOrDefault();
            return null;
        }

        /// <summary>
        /// Get the task up this task
        /// </summary>
        /// <returns>Task up this task</returns>
        public Task GetTaskUp()
        {
            int n = ParentTask.SubTasks.IndexOf(this);
            if (n > 0)
                return ParentTask.SubTasks[n - 1];
            // On the first child, the task above is the previous branch's last child, or the
            // branch itself when it has no children.
            Task tmpParent = GetPreviousTask();
            if (tmpParent != null && tmpParent.SubTasks.Count > 0)
                return tmpParent.SubTasks[tmpParent.SubTasks.Count - 1];
            return tmpParent;
        }
        /// <summary>
        /// Get the task down this task
        /// </summary>
        /// <returns>Task down this task</returns>
        public Task GetTaskDown()
        {
            int n = 0;
            if (IsLastTask)
            {
                Task tmpParent = GetNextTask();
                if (tmpParent != null && tmpParent.SubTasks.Count > 0)
                    return tmpParent.SubTasks[0];
                return tmpParent;
            }
            n = ParentTask.SubTasks.IndexOf(this);
            return ParentTask.SubTasks[n + 1];
        }
        /// <summary>
        /// This method gets any task that is not the calling task, using a parent as a reference, and returns
        /// the task up it
        /// </summary>
        /// <param name="parent">The task to start looking for. It is in the hierachy but it is not the starting one</param>
        /// <returns>Return the task up parent</returns>
        public Task GetPreviousParentWithSiblings(Task parent)
        {
            Task p = parent.ParentTask;
            if (p == null)
                return null;
            if (p.SubTasks.Count > 1)
            {
                int i = p.SubTasks.IndexOf(parent);
                if (i > 0)
                    return p.SubTasks[i - 1];
            }
            return GetPreviousParentWithSiblings(p);
        }
        /// <summary>
        /// This method gets any task that is not the calling task, using a parent as a reference, and returns
        /// the task down it
        /// </summary>
        /// <param name="parent">The task to start looking for. It is in the hierachy but it is not the starting one</param>
        /// <returns>Return the task down parent</returns>
        public Task GetNextParentWithSiblings(Task parent)
        {
            Task p = parent.ParentTask;
            if (p == null)
                return null;
            if (p.SubTasks.Count > 1)
            {
                int i = p.SubTasks.IndexOf(parent);
                if (p.SubTasks.Count - 1 != i)
                    return p.SubTasks[i + 1];
            }
            return GetNextParentWithSiblings(p);
        }
        /// <summary>
        /// Return the complete next task that is not a child of the calling task,
        /// descending through first children while it is above the level of the calling task
        /// </summary>
        /// <returns></returns>
        public Task GetNextTask()
        {
            Task result = GetNextParentWithSiblings(ParentTask);
            // The descent stops one level above this task, so the result is a sibling-level
            // neighbor or its parent.
            while (result != null && result.Level < Level - 1 && result.SubTasks.Count > 0)
                result = result.SubTasks[0];
            return result;
        }
        /// <summary>
        /// Return the complete previous task that is not a child of the calling task
        /// </summary>
        /// <returns></returns>
        public Task GetPreviousTask()
        {
            Task result = GetPreviousParentWithSiblings(ParentTask);
            while (result != null && result.Level < Level - 1 && result.SubTasks.Count > 0)
                result = result.SubTasks[result.SubTasks.Count - 1];
            return result;

        }
        /// <summary>
        /// Returns bool indicating if a the calling task can be moved with the method MoveTaskRight to its
        /// brother
        /// </summary>
        public bool CanMoveTaskRight()
        {
            // Level 3 is treated as the deepest level, so tasks there never indent further.
            if (Level == 3)
                return false;
            if (Level == 2 && ParentTask.SubTasks.IndexOf(this) == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Returns bool indicating if a the calling task can be moved with the method MoveTaskRight to its
        /// brother
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool CanMoveTaskRight(List<IHSelectable> lst)
        {
            if (Level == 3)
                return false;
            // A first child can be indented only when its parent is also part of the
            // multi-selection and moves with it.
            if (ParentTask.SubTasks.IndexOf(this) != 0)
                return true;
            if (lst.Count == 1)
                return false;
            foreach (IHSelectable item in lst)
                if (((Task)item).Equals(ParentTask))
                    return true;
            return false;
        }
        /// <summary>
        /// Returns bool indicating if a the calling task can be moved with the method MoveTaskRightWithChildren
        /// to its
        /// brother
        /// </summary>
        public bool CanMoveTaskRightWithChildren()
        {
            if (Level == 3)
                return false;
            if (Level == 2 && SubTasks.Count > 0)
                return false;
            else if (Level == 1)
            {
                // Indenting with children must not push grandchildren beyond level 3, so a level-1
                // task whose children have children cannot move.
                using (var tsks = SubTasks.GetEnumerator())
                    while (tsks.MoveNext())
                    {
                        if (tsks.Current.SubTasks.Count > 0)
                            return false;
                    }
            }
            if (ParentTask.SubTasks.IndexOf(this) == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Returns bool indicating if a the calling task can be moved with the method MoveTaskLeft
        /// to its parent as brother
        /// </summary>
        public bool CanMoveTaskLeft()
        {
            if (Level == 1)
                return false;
            return true;
        }
        /// <summary>
        /// when we want to move a task to the left with the container if it has children
        /// we need to move this task siblings wich are after him and move them to 
        /// be his childre. Then we have to move this one with his children
        /// </summary>
        /// <param name="task">the task to move with it's children</param>
        public void MoveTaskLeft(Task task)
        {
            if (ParentTask == null)
                return;
            int parentIndex = ParentTask.SubTasks.IndexOf(this);
            // When the outdented task is a leaf, its later siblings become its children so the
            // visual order is preserved.
            bool noSubTasksInTask = task.SubTasks.Count == 0;
            List<Task> tasksAfterThis = new List<Task>();
            if (noSubTasksInTask)
            {
                int indexForTask = SubTasks.IndexOf(task);
                using (var tsks = SubTasks.GetEnumerator())
                    while (tsks.MoveNext())
                        if (SubTasks.IndexOf(tsks.Current) > indexForTask)
                            tasksAfterThis.Add(tsks.Current);
            }
            task.RemoveFromParent();
            // The task is placed right after this task, in this task's parent.
            ParentTask.SubTasks.Insert(parentIndex + 1, task);
            if (noSubTasksInTask)
            {
                foreach (Task t in tasksAfterThis)
                {
                    Task tempTask = t.ParentTask;
                    t.RemoveFromParent();
                    task.SubTasks.Add(t);
                    // Once the outdented task becomes a box parent, its rows move down to the
                    // adopted child, or to that child's first child if it has children.
                    if (task.Style == TaskStyle.Box)
                    {
                        if (t.SubTasks.Count == 0)
                            t.TimelineRows.AddRange(task.TimelineRows);
                        else
                            t.SubTasks[0].TimelineRows.AddRange(task.TimelineRows);
                        task.TimelineRows.Clear();
                    }
                    if (tempTask.Style == TaskStyle.Box && tempTask.SubTasks.Count == 0)
                        tempTask.AddNewTimeRow();
                }
            }
            // This task is left with no children and no rows, so a leaf box gets a fresh row.
            if (Style == TaskStyle.Box && tasksAfterThis.Count == 0 && SubTasks.Count == 0 && TimelineRows.Count == 0)
                AddNewTimeRow();
        }
        /// <summary>
        /// Move a subtask, with its children, to the level of this task,
        /// placing it right after this task
        /// </summary>
        /// <param name="task">the task to move with it's children</param>
        public void MoveTaskLeftWithChildren(Task task)
        {
            int parentIndex = ParentTask.SubTasks.IndexOf(this);
            task.RemoveFromParent();
            if (parentIndex >= 0)
                ParentTask.SubTasks.Insert(parentIndex + 1, task);
            else
                ParentTask.SubTasks.Add(task);
        }
        /// <summary>
        /// Methos to move the calling task to the right, in the hierarchy of the tasks list
        /// and placing it at the end of the subtasks collection of his newly created brother
        /// </summary>
        /// <param name="task">Param to send the selected task</param>
        public void MoveTaskRight(Task task)
        {
            int indexInCalledTask = SubTasks.IndexOf(task);
            if (indexInCalledTask > 0)
            {
                Task destinationTask = SubTasks[indexInCalledTask - 1];
                List<Task> lstSubtasks = new List<Task>();
                // The children are copied first because RemoveFromParent and the re-adds below
                // change the collections being moved.
                foreach (Task t in task.SubTasks)
                    lstSubtasks.Add(t);
                task.RemoveFromParent();
                destinationTask.SubTasks.Add(task);
                if (task.Style == TaskStyle.Box)
                {
                    // The destination gains a child, so a box destination hands its rows to the
                    // moved task.
                    if (destinationTask.TimelineRows.Count > 0)
                    {
                        task.TimelineRows.AddRange(destinationTask.TimelineRows);
                        destinationTask.TimelineRows.Clear();
                    }
                    else
                    {
                        if (task.TimelineRows.Count == 0)
                            task.AddNewTimeRow();
                    }
                }
                // The moved task's former children become its siblings under the destination
                // instead of moving one level deeper.
                foreach (Task t in lstSubtasks)
                {
                    t.RemoveFromParent();
                    destinationTask.SubTasks.Add(t);
                }
            }
        }
        public void MoveTaskRightWithChildren(Task task)
        {
            int indexInCalledTask = SubTasks.IndexOf(task);

            if (indexInCalledTask > 0)
            {
                Task destinationTask = SubTasks[indexInCalledTask - 1];
                task.RemoveFromParent();
                destinationTask.SubTasks.Add(task);
                // A box destination gains a child, so its rows move down to the moved task, or to
                // that task's first child when the moved task is a box parent.
                if (destinationTask.Style == TaskStyle.Box && destinationTask.TimelineRows.Count > 0)
                {
                    Task receiver = (task.Style == TaskStyle.Box && task.SubTasks.Count > 0) ? task.SubTasks[0] : task;
                    receiver.TimelineRows.AddRange(destinationTask.TimelineRows);
                    destinationTask.TimelineRows.Clear();
                }
            }
        }



        public TimelineRow AddNewTimeRowBefore(TimelineRow row)
        {
            TimelineRow result = new TimelineRow(this.StyleController);
            var index = this.TimelineRows.IndexOf(row);
            // IndexOf returns -1 for a row that is not present, and Insert then throws instead of
            // appending.
            this.TimelineRows.Insert(index, result);
            return result;
        }

        public TimelineRow AddNewTimeRowAfter(TimelineRow row)
        {
            TimelineRow result = new TimelineRow(this.StyleController);
            int i = TimelineRows.IndexOf(row);
            if (i >= 0)
                TimelineRows.Insert(i + 1, result);
            else
                TimelineRows.Add(result);
            return result;
        }

        public void RemoveTimeLineRow(TimelineRow row)
        {
            // A task always keeps at least one timeline row; removing the last one is ignored.
            if (TimelineRows.Count > 1)
                TimelineRows.Remove(row);
        }

        public TimelineRow AddNewTimeRow()
        {
            TimelineRow result = new TimelineRow(StyleController);
            TimelineRows.Add(result);
            return result;
        }
        /// <summary>
        /// Remove the calling task from its parent
        /// </summary>
        protected void RemoveFromParent()
        {
            if (ParentTask != null)
                ParentTask.RemoveSubTask(this);
        }
        /// <summary>
        /// Remove a task from the calling task when removing from Parent
        /// </summary>
        /// <param name="task"></param>
        protected void RemoveSubTask(Task task)
        {
            if (CanRemoveSubTask(task))
                this.SubTasks.Remove(task);
        }
        /// <summary>
        /// Delete the task from the ganttchart
        /// If the deleted task was the only child of the parent task
        /// one new child has to be generated to fill the parent
        /// because the tasks at leve two must have a child at least
        /// </summary>
        public void DeleteTask()
        {
            if (ParentTask != null)
            {
                if (ParentTask.CanRemoveSubTask(this))
                {
                    ParentTask.SubTasks.Remove(this);
                    // The root must keep at least one task, so deleting the last top-level task
                    // creates an empty one.
                    if (ParentTask.Level == 0 && ParentTask.SubTasks.Count == 0)
                    {
                        ParentTask.AddSubTask();
                    }
                    else
                    {
                        // A box parent left without children takes the deleted task's rows so it
                        // still has rows to draw.
                        if (ParentTask.Style == TaskStyle.Box && ParentTask.SubTasks.Count == 0)
                            ParentTask.TimelineRows.AddRange(TimelineRows);
                    }
                }
            }
        }
        /// <summary>
        /// Checks that the calling Task can be removed
        /// from the parent
        /// </summary>
        /// <param name="task">Task to test</param>
        public bool CanRemoveSubTask(Task task)
        {
            return true;
        }
        /// <summary>
        /// Get all the selected tasks that descend from this one
        /// </summary>
        /// <returns></returns>
        public List<Task> GetSelectedTasks()
        {
            List<Task> selectedTasks = new List<Task>();
            if (this.Level != 0 && this.Selected)
                selectedTasks.Add(this);
            Ext.ForEach<Task>(SubTasks, subTask => selectedTasks.AddRange(subTask.GetSelectedTasks()));
            return selectedTasks;
        }

        public void CheckForTimelineRows()
        {
            foreach (Task subt in SubTasks)
            {
                if (subt.Style == TaskStyle.Box && subt.SubTasks.Count == 0 && subt.TimelineRows.Count == 0)
                    subt.AddNewTimeRow();
                subt.CheckForTimelineRows();
            }
        }

        public void PrintDiagnostic()
        {
            string text = null;
            using (var tks = SubTasks.GetEnumerator())
                while (tks.MoveNext())
                {
                    Task t = tks.Current;
                    // Tabs match the level, so the output reads as an indented tree.
                    for (int i = 0; i <= t.Level; i++)
                        text += "\t";
                    text += t.Text + ":" + t.ParentTask.Text + " " + t.Level + " " + t.TimelineRows.Count + "\n";
                    t.PrintDiagnostic();
                }
        }

        public void FromXML(XPathNavigator node)
        {
            // The loaded label is wrapped in the type that matches the current style, and oldStyle
            // is synced so the next UpdateTaskStyle does not rebuild it.
            if (this.Style == TaskStyle.Box)
                this.taskLabel = new CenteredWizLabel(this.taskLabel);
            else
            {
                BulletEx bulletInfo = this.StyleController.GetBulletForLevel(Level);
                this.taskLabel = new WizBulletLabel(bulletInfo.Identation, bulletInfo.TextIndentation, bulletInfo.Bullet, this.taskLabel);
            }
            oldStyle = Style;
        }
        /// <summary>
        /// Reset all the custom colors of this task and its subtasks
        /// </summary>
        public void ResetCustomColors()
        {
            this.Appearance.ResetCustomColors();
            this.WLabel.ResetColor();
            Ext.ForEach<Task>(this.SubTasks, task => task.ResetCustomColors());
            Ext.ForEach<TimelineRow>(this.TimelineRows, row =>
                {

                    row.Column1Cell.Appearance.ResetCustomColors();
                    row.Column1Cell.WLabel.ResetColor();
                    row.Column2Cell.Appearance.ResetCustomColors();
                    row.Column2Cell.WLabel.ResetColor();
                    row.Appearance.ResetCustomColors();
                    row.Items.ForEach(item =>
                    {
                        item.Appearance.ResetCustomColors();
                        // Some timeline items may have no label, so their color reset is skipped.
                        item.WLabel?.ResetColor();
                    });
                });
        }
    }
}
