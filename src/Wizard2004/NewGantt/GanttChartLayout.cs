/*
 * Models a Gantt chart page layout as ten draggable guide lines whose positions are fractions of
 * the chart's pixel Size. From those lines it derives the drawable area, the header row and the
 * rectangles of the task column, the timelines and two optional extra columns. The extra columns
 * sit either between the task column and the timelines or against the right edge, and their widths
 * depend on the side and on which columns are visible. Positions come from SetMargins or FromXML,
 * after which Calculate turns every line into drawable geometry. Mouse editing runs CaptureLine,
 * then MoveCapturedLineTo, which clamps the drop value and shifts dependent lines, then
 * ReleaseCapturedLine; CapturedLine and the lines list are the state these calls share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.XPath;
using Wizard2004;

namespace NewGantt
{
    /// <summary>
    /// Holds the lines of  a gantt chart and their positions
    /// </summary>
    public partial class GanttChartLayout
    {
        /// <summary>
        /// Set true by every drag that actually moves a line and false by SetMargins, so it tells
        /// whether the positions still match the margins last applied.
        /// </summary>
        [Serialize(null)]
        public bool IsCustom { get; set; }
        /// <summary>
        /// True places the extra columns against the Right line after the timelines; false places
        /// them directly after TaskColumnRight. It is changed through SetExtraColumnsLayout, which
        /// also moves the lines.
        /// </summary>
        [Serialize(null)]
        public bool ExtraColumnsOnTheRight { get; protected set; }
        /// <summary>
        /// Mirrored into ExtraColumn1Line.Visible by SetExtraColumn1Visible; the width getters
        /// return 0 for a hidden column.
        /// </summary>
        [Serialize(null)]
        public bool ExtraColumn1Visible { get; protected set; }
        /// <summary>
        /// Mirrored into ExtraColumn2Line.Visible by SetExtraColumn2Visible; a hidden column 2 has
        /// width 0.
        /// </summary>
        [Serialize(null)]
        public bool ExtraColumn2Visible { get; protected set; }
        
        /// <summary>
        /// Width remembered when column 1 is hidden and reused when it is shown again; 0 means no
        /// width yet and is replaced by 0.1, a tenth of the chart width.
        /// </summary>
        [Serialize(null)]
        protected double extraColumn1SavedWidth { get; set; }
        /// <summary>
        /// Width remembered for column 2 while it is hidden, with the same 0 to 0.1 default as
        /// column 1.
        /// </summary>
        [Serialize(null)]
        protected double extraColumn2SavedWidth { get; set; }

        protected bool taskLevel2Visible = false;
        protected bool taskLevel3Visible = false;
        /// <summary>
        /// Pixel size that every fractional position is multiplied by; a zero dimension collapses
        /// every derived rectangle along that axis.
        /// </summary>
        [Serialize("Size")]
        public SizeF Size { get; set; }

        // Lines ..........................................................................
        [Serialize(null)]
        public MarginLine TopLine { get; protected set; }
        [Serialize(null)]
        public MarginLine LeftLine { get; protected set; }
        [Serialize(null)]
        public MarginLine BottomLine { get; protected set; }
        [Serialize(null)]
        public MarginLine RightLine { get; protected set; }
        [Serialize(null)]
        public MarginLine HeaderHeightLine { get; protected set; }
        [Serialize(null)]
        public MarginLine TaskColumnRightLine { get; protected set; }
        [Serialize(null)]
        public MarginLine TaskLevel1Line { get; protected set; }
        [Serialize(null)]
        public MarginLine TaskLevel2Line { get; protected set; }
        [Serialize(null)]
        public MarginLine ExtraColumn1Line { get; protected set; }
        [Serialize(null)]
        public MarginLine ExtraColumn2Line { get; protected set; }

        // Accesors ...........................................................................

        public double Left
        {
            // Each position accessor forwards to its line's Value, a fraction of Size along the
            // line's axis. Setting a value does not recalculate the line's geometry, so callers
            // follow with that line's Calculate(Size) or with Calculate().
            get
            {
                return (LeftLine.Value);
            }
            set
            {
                LeftLine.Value = value;
            }
        }

        public double Top
        {
            get
            {
                return TopLine.Value;
            }
            set
            {
                TopLine.Value = value;
            }
        }

        public double Right
        {
            get
            {
                return RightLine.Value;
            }
            set
            {
                RightLine.Value = value;
            }
        }

        public double Bottom
        {
            get
            {
                return BottomLine.Value;
            }
            set
            {
                BottomLine.Value = value;
            }
        }

        public double HeaderBottom
        {
            get
            {
                return (HeaderHeightLine.Value);
            }
            set
            {
                HeaderHeightLine.Value = value;
            }
        }


        public double TaskLevel1
        {
            get
            {
                return TaskLevel1Line.Value;
            }
            set
            {
                TaskLevel1Line.Value = value;
            }
        }


        public double TaskLevel2
        {
            get
            {
                return TaskLevel2Line.Value;
            }
            set
            {
                TaskLevel2Line.Value = value;
            }
        }


        public double TaskColumnRight
        {
            get
            {
                return TaskColumnRightLine.Value;
            }
            set
            {
                TaskColumnRightLine.Value = value;
            }
        }


        public double ExtraColumn1
        {
            get
            {
                return ExtraColumn1Line.Value;
            }
            set
            {
                ExtraColumn1Line.Value = value;
            }
        }


        public double ExtraColumn2
        {
            get
            {
                return ExtraColumn2Line.Value;
            }
            set
            {
                ExtraColumn2Line.Value = value;
            }
        }


        /// <summary>
        /// Width of the task column as a fraction, measured from the Left margin rather than from
        /// 0.
        /// </summary>
        public double TaskColumnWidth
        {
            get
            {
                return TaskColumnRight - Left;
            }
        }
        
        /// <summary>
        /// Width left for the timelines after the task column and the visible extra columns.
        /// Example: Left 0.05, Right 0.95, TaskColumnRight 0.35, and both extra columns visible on
        /// the left at 0.45 and 0.55 gives 0.9 - 0.3 - 0.1 - 0.1 = 0.4.
        /// </summary>
        public double TimeLinesColumnWidth 
        {
            get
            {
                var result = Right - Left;

                result -= TaskColumnWidth;

                if (this.ExtraColumn1Visible)
                    result -= ExtraColumn1Width;

                if (this.ExtraColumn2Visible)
                    result -= ExtraColumn2Width;

                return result;
            }
        }
        
        /// <summary>
        /// Column 1's width is the gap to the line on its right or left. On the right side that is
        /// ExtraColumn2 when column 2 is visible, else Right; on the left side it is measured back
        /// from TaskColumnRight. A hidden column gives 0, and the result is rounded to four
        /// decimals before it feeds frames and saved widths.
        /// </summary>
        public double ExtraColumn1Width
        {
            get
            {
                var result = 0.0;

                if (this.ExtraColumn1Visible)
                {    
                    if (this.ExtraColumnsOnTheRight)
                    {
                        if (this.ExtraColumn2Visible)
                        {
                            result = ExtraColumn2 - ExtraColumn1;
                        }
                        else
                        {
                            result = this.Right - ExtraColumn1;
                        }
                    }
                    else
                    {
                        result = ExtraColumn1 - TaskColumnRight;
                    }
                }        

                return Math.Round(result, 4);
            }
        }
        
        /// <summary>
        /// Column 2 is the outer extra column. On the right side it ends at Right; on the left side
        /// it starts at ExtraColumn1 when column 1 is visible, else at TaskColumnRight. With
        /// ExtraColumn2 at 0.85 and Right at 0.95 on the right side, the width is 0.1.
        /// </summary>
        public double ExtraColumn2Width
        {
            get
            {
                var result = 0.0;

                if (this.ExtraColumn2Visible)
                {                
                    if (this.ExtraColumnsOnTheRight)
                    {
                        result = this.Right - ExtraColumn2;                
                    }
                    else
                    {
                        if (this.ExtraColumn1Visible)
                        {
                            result = ExtraColumn2 - ExtraColumn1;
                        }
                        else
                        {
                            result = ExtraColumn2 - TaskColumnRight;
                        }
                    }
                }        

                return Math.Round(result, 4);
            }
        }

        // Derived Values .....................................................

        protected float headerRowHeight
        {
            // Header height in pixels: the fraction between Top and HeaderBottom times
            // Size.Height. For example, 0.1 of a 500 pixel height gives 50.
            get
            {
                return (float)(Size.Height * (HeaderBottom - Top));
            }
        }

        /// <summary>
        /// Pixel rectangle inside the four margin lines; each fraction is cast to float before
        /// scaling. Size 1000x500 with Left 0.05, Top 0.1, Right 0.95 and Bottom 0.9 gives x 50, y
        /// 50, width 900 and height 400.
        /// </summary>
        public RectangleF DrawableArea
        {
            get
            {
                return (
                    new RectangleF(
                        new PointF(Size.Width * (float)Left, Size.Height * (float)Top),
                        new SizeF(
                            Size.Width * ((float)Right - (float)Left),
                            Size.Height * ((float)Bottom - (float)Top)
                        )
                    )
                );
            }
        }


        /// <summary>
        /// The task column starts at the drawable area's left edge and spans its full height. Every
        /// frame uses the same header height, so the header rows line up across columns.
        /// </summary>
        public ColumnFrame TaskColumnFrame
        {
            get
            {
                float width = (float)(this.Size.Width * TaskColumnWidth);

                ColumnFrame columnFrame = new ColumnFrame();
                columnFrame.Rect = new System.Drawing.RectangleF(this.DrawableArea.Location, new System.Drawing.SizeF(width, this.DrawableArea.Height));
                columnFrame.HeaderHeight = this.headerRowHeight;
                return columnFrame;
            }
        }

        /// <summary>
        /// The timelines start at TaskColumnRight, pushed right by both extra column widths when
        /// the extras sit on the left; hidden columns add 0. With the example above, left = (0.35 +
        /// 0.2) * Size.Width.
        /// </summary>
        public ColumnFrame TimelinesColumnFrame
        {
            get
            {
                float width = (float)(this.Size.Width * this.TimeLinesColumnWidth);

                var left = (float)(this.TaskColumnRight);
                if (!this.ExtraColumnsOnTheRight)
                {
                    left += (float)(this.ExtraColumn1Width + this.ExtraColumn2Width);
                }
                left = left * this.Size.Width;

                ColumnFrame columnFrame = new ColumnFrame();
                columnFrame.Rect = new System.Drawing.RectangleF(new System.Drawing.PointF(left, this.DrawableArea.Location.Y), new System.Drawing.SizeF(width, this.DrawableArea.Height));
                columnFrame.HeaderHeight = this.headerRowHeight;
                return columnFrame;
            }
        }

        /// <summary>
        /// Column 1 starts where the timelines frame ends when the extras are on the right,
        /// otherwise where the task column frame ends. Its left edge is therefore derived from
        /// those frames, not from the ExtraColumn1 value.
        /// </summary>
        public ColumnFrame ExtraColumn1Frame
        {
            get
            {
                float left = 0;

                if (this.ExtraColumnsOnTheRight)
                {
                    left = this.TimelinesColumnFrame.Rect.Right;
                }
                else
                {   
                    left = this.TaskColumnFrame.Rect.Right;
                }

                var width = (float)(this.Size.Width * this.ExtraColumn1Width);
    
                ColumnFrame columnFrame = new ColumnFrame();
                columnFrame.Rect = new System.Drawing.RectangleF(new System.Drawing.PointF(left, this.DrawableArea.Location.Y), new System.Drawing.SizeF(width, this.DrawableArea.Height));
                columnFrame.HeaderHeight = this.headerRowHeight;
                return columnFrame;
            }
        }

        /// <summary>
        /// Column 2 always starts at column 1's right edge. When column 1 is hidden its width is 0,
        /// so column 2 starts where column 1 would have.
        /// </summary>
        public ColumnFrame ExtraColumn2Frame
        {
            get
            {
                float left = this.ExtraColumn1Frame.Rect.Right;

                var width = (float)(this.Size.Width * this.ExtraColumn2Width);

                ColumnFrame columnFrame = new ColumnFrame();
                columnFrame.Rect = new System.Drawing.RectangleF(new System.Drawing.PointF(left, this.DrawableArea.Location.Y), new System.Drawing.SizeF(width, this.DrawableArea.Height));
                columnFrame.HeaderHeight = this.headerRowHeight;
                return columnFrame;
            }
        }

        /// <summary>
        /// Header band spanning the whole drawable width, across every column, with the same pixel
        /// height the column frames use.
        /// </summary>
        public RectangleF HeaderRow
        {
            get
            {
                return (
                    new RectangleF(
                        DrawableArea.TopLeft(),
                        new SizeF(DrawableArea.Width, headerRowHeight)
                    )
                );
            }
        }


        /// <summary>
        /// c'tor
        /// </summary>
        public GanttChartLayout()
        {
            // Saved widths start at 0 so that the first time an extra column is shown it gets the
            // 0.1 default.
            extraColumn1SavedWidth = 0;
            extraColumn2SavedWidth = 0;

            // Each line records its orientation, the margin it stands for and a label from the
            // resources. MoveCapturedLineTo(PointF) positions vertical lines by X and horizontal
            // lines by Y.
            TopLine = new MarginLine(LineOrientationEnum.Horizontal, MarginType.Top, Wizard2004.Resources.Gantt_Margin_Top);
            BottomLine = new MarginLine(LineOrientationEnum.Horizontal, MarginType.Bottom, Wizard2004.Resources.Gantt_Margin_Bottom);
            LeftLine = new MarginLine(LineOrientationEnum.Vertical, MarginType.Left, Wizard2004.Resources.Gantt_Margin_Left);
            RightLine = new MarginLine(LineOrientationEnum.Vertical, MarginType.Right, Wizard2004.Resources.Gantt_Margin_Right);

            HeaderHeightLine = new MarginLine(LineOrientationEnum.Horizontal, MarginType.HeaderHeight, Wizard2004.Resources.Gantt_Margin_Header_Height);

            TaskColumnRightLine = new MarginLine(LineOrientationEnum.Vertical, MarginType.TaskColumnRight, Wizard2004.Resources.Gantt_Margin_Task_Right);
            TaskLevel1Line = new MarginLine(LineOrientationEnum.Vertical, MarginType.TaskLevel1, Wizard2004.Resources.Gantt_Margin_Task_L1);
            TaskLevel2Line = new MarginLine(LineOrientationEnum.Vertical, MarginType.TaskLevel2, Wizard2004.Resources.Gantt_Margin_Task_L2);

            ExtraColumn1Line = new MarginLine(LineOrientationEnum.Vertical, MarginType.ExtraColumn1, Wizard2004.Resources.Gantt_Margin_Extra_Column1);
            ExtraColumn2Line = new MarginLine(LineOrientationEnum.Vertical, MarginType.ExtraColumn2, Wizard2004.Resources.Gantt_Margin_Extra_Column2);

            // The list has to be built after all ten line properties are assigned, because it
            // stores the references as they are at this moment.
            AddToList();
        }

        /// <summary>
        /// Copies every flag, the saved widths and Size, and takes each line's Clone() result. It
        /// then rebuilds lines so that hit-testing and drawing on the copy go through the copy's
        /// own line properties.
        /// </summary>
        public GanttChartLayout(GanttChartLayout src)
        {
            IsCustom = src.IsCustom;
            ExtraColumnsOnTheRight = src.ExtraColumnsOnTheRight;
            ExtraColumn1Visible = src.ExtraColumn1Visible;
            ExtraColumn2Visible = src.ExtraColumn2Visible;
            extraColumn1SavedWidth = src.extraColumn1SavedWidth;
            extraColumn2SavedWidth = src.extraColumn2SavedWidth;
            taskLevel2Visible = src.taskLevel2Visible;
            taskLevel3Visible = src.taskLevel3Visible;
            Size = src.Size;

            TopLine = src.TopLine.Clone();
            BottomLine = src.BottomLine.Clone();
            LeftLine = src.LeftLine.Clone();
            RightLine = src.RightLine.Clone();
            HeaderHeightLine = src.HeaderHeightLine.Clone();
            TaskColumnRightLine = src.TaskColumnRightLine.Clone();
            TaskLevel1Line = src.TaskLevel1Line.Clone();
            TaskLevel2Line = src.TaskLevel2Line.Clone();
            ExtraColumn1Line = src.ExtraColumn1Line.Clone();
            ExtraColumn2Line = src.ExtraColumn2Line.Clone();

            AddToList();
        }

        /// <summary>
        /// This order is the hit-test priority of CheckObject and the painting order of Draw. Where
        /// lines overlap, the earlier one is captured and the later one is drawn on top. Assigning
        /// a new object to a line property afterwards leaves this list pointing at the old one
        /// until this method runs again.
        /// </summary>
        protected void AddToList()
        {
            lines = new List<MarginLine>();
            lines.Add(TopLine);
            lines.Add(BottomLine);
            lines.Add(LeftLine);
            lines.Add(RightLine);
            lines.Add(HeaderHeightLine);
            lines.Add(TaskColumnRightLine);
            lines.Add(TaskLevel1Line);
            lines.Add(TaskLevel2Line);
            lines.Add(ExtraColumn1Line);
            lines.Add(ExtraColumn2Line);
        }

        protected List<MarginLine> lines;


        /// <summary>
        /// Clone() - Returns a copy of the object.
        /// </summary>
        /// <returns></returns>
        public GanttChartLayout Clone()
        {
            return (new GanttChartLayout(this));
        }

        /// <summary>
        /// SetTaskLevels
        /// </summary>   
        public void SetTaskLevelsMargins(bool level1Visible, bool level2Visible)
        {
            // A newly shown level 1 is placed a third of the way across the task column; an
            // already visible line keeps its position. Hiding level 1 collapses it onto
            // TaskColumnRight and also forces level 2 hidden.
            if(level1Visible)
            {
                if (!this.TaskLevel1Line.Visible)
                {
                    TaskLevel1 = Left + TaskColumnWidth / 3;
                }
            }
            else
            {
                TaskLevel1 = TaskColumnRight;
                level2Visible = false;
            }

            if (level2Visible)
            {
                if (!this.TaskLevel2Line.Visible)
                {
                    // TaskLevel1Line.Visible still holds the old state here, because it is only
                    // updated below. So when both levels are switched on together, level 2 goes to
                    // two thirds instead of halfway. Example: Left 0.05 and TaskColumnRight 0.35
                    // put level 1 at 0.15 and level 2 at 0.25; with level 1 already at 0.15,
                    // halfway to 0.35 is also 0.25.
                    if (this.TaskLevel1Line.Visible)
                    {
                        TaskLevel2 = TaskLevel1 + (TaskColumnRight - TaskLevel1) / 2;
                    }
                    else
                    {
                        TaskLevel2 = Left + 2 * TaskColumnWidth / 3;
                    }
                }
            }
            else
            {
                // A hidden level 2 sits on level 1, which itself sits on TaskColumnRight when
                // level 1 is hidden too.
                TaskLevel2 = TaskLevel1;
            }

            TaskLevel1Line.Visible = level1Visible;
            TaskLevel2Line.Visible = level2Visible;

            // Only the two level lines are recalculated, since no other line is changed by this
            // method.
            TaskLevel1Line.Calculate(Size);
            TaskLevel2Line.Calculate(Size);
        }

        /// <summary>
        /// Visibility is applied before the side, so a side switch measures the widths of the
        /// columns that will actually be shown. Hidden columns count as 0, and their lines end up
        /// on top of a neighbour.
        /// </summary>
        public void SetExtraColumnsLayout(bool columnsOnTheRight, bool column1Visible, bool column2Visible)
        {            
            this.SetExtraColumn1Visible(column1Visible);                   
            this.SetExtraColumn2Visible(column2Visible);
            this.SetExtraColumnsOnTheRight(columnsOnTheRight);                    
        }
        

        protected void SetExtraColumnsOnTheRight(bool value)
        {
            // The widths are read before the flag changes, because each width getter measures
            // differently depending on ExtraColumnsOnTheRight.
            var column1Width = ExtraColumn1Width;
            var column2Width = ExtraColumn2Width;

            // Moving to the right stacks column 2 against Right and column 1 before it; moving to
            // the left stacks column 1 after TaskColumnRight and column 2 after it. Example:
            // widths 0.1 and 0.1 with Right 0.95 give 0.75 and 0.85; back on the left with
            // TaskColumnRight 0.35 they give 0.45 and 0.55. Keeping the same side moves nothing.
            if (!ExtraColumnsOnTheRight & value)
            {
                ExtraColumn2 = Right - column2Width;
                ExtraColumn1 = Right - column2Width - column1Width;
            }
            else if (ExtraColumnsOnTheRight && !value)
            {
                ExtraColumn2 = TaskColumnRight + column1Width + column2Width;
                ExtraColumn1 = TaskColumnRight + column1Width;
            }
            
            ExtraColumnsOnTheRight = value;
        }

        /// <summary>
        /// Showing column 1 restores its saved width, 0.1 if none, next to its neighbour; hiding it
        /// stores the current width first. A call whose value matches the current flag only resyncs
        /// the line's Visible flag.
        /// </summary>
        protected void SetExtraColumn1Visible(bool value)
        {
            if (value)
            {
               if (!ExtraColumn1Visible)
                {
                    if (extraColumn1SavedWidth == 0)
                    {
                        extraColumn1SavedWidth = 0.1;
                    }

                    if (!ExtraColumnsOnTheRight)
                    {
                        if (extraColumn1SavedWidth > 0)
                        {
                            // ExtraColumn2Width is still measured with column 1 hidden, that is
                            // from TaskColumnRight, so column 2 keeps its own width and is pushed
                            // right by the restored column 1.
                            ExtraColumn1 = TaskColumnRight + extraColumn1SavedWidth;
                            ExtraColumn2 = ExtraColumn1 + ExtraColumn2Width;
                        }
                    }
                    else
                    {
                        if (extraColumn1SavedWidth > 0)
                        {
                            // On the right, column 2 stays against Right and column 1 is inserted
                            // in front of it.
                            ExtraColumn1 = Right - ExtraColumn2Width - extraColumn1SavedWidth;
                        }
                    }                       
                }
            }
            else
            {
                if (ExtraColumn1Visible)
                {
                    // Captured while the column is still visible, so the width is measured to the
                    // neighbouring line.
                    extraColumn1SavedWidth = ExtraColumn1Width;

                    if (!ExtraColumnsOnTheRight)
                    {
                        // Pulls column 2 back by the removed width so that its width, now measured
                        // from TaskColumnRight, stays the same. On the right nothing moves,
                        // because column 2's width is measured from Right.
                        ExtraColumn2 -= extraColumn1SavedWidth;
                    }
                }
            }
            ExtraColumn1Visible = value;

            this.ExtraColumn1Line.Visible = ExtraColumn1Visible;
        }

        /// <summary>
        /// Mirrors SetExtraColumn1Visible with the sides swapped: on the right, column 2 is the
        /// column next to the fixed edge.
        /// </summary>
        protected void SetExtraColumn2Visible(bool value)
        {
            if (value)
            {
                if (!ExtraColumn2Visible)
                {
                    if (extraColumn2SavedWidth == 0)
                    {
                        extraColumn2SavedWidth = 0.1;
                    }

                    if (ExtraColumnsOnTheRight)
                    {
                        if (extraColumn2SavedWidth > 0)
                        {
                            // With column 2 still flagged hidden, ExtraColumn1Width measures
                            // column 1 to Right, so column 1 keeps its old width and moves left in
                            // front of the restored column 2.
                            ExtraColumn2 = Right - extraColumn2SavedWidth;
                            ExtraColumn1 = ExtraColumn2 - ExtraColumn1Width;
                        }
                    }
                    else
                    {
                        if (extraColumn2SavedWidth > 0)
                        {
                            // On the left, column 2 is placed after column 1's width (0 if
                            // hidden), counted from TaskColumnRight.
                            ExtraColumn2 = TaskColumnRight + ExtraColumn1Width + extraColumn2SavedWidth;
                        }
                    }
                }
            }
            else
            {
                if (ExtraColumn2Visible)
                {
                    extraColumn2SavedWidth = ExtraColumn2Width;

                    if (ExtraColumnsOnTheRight)
                    {
                        // ExtraColumn2Width is still measured with column 2 visible (Right -
                        // ExtraColumn2). Column 1 slides right by that amount, so its width, now
                        // measured to Right, is unchanged.
                        ExtraColumn1 += ExtraColumn2Width;
                    }
                }
            }
            ExtraColumn2Visible = value;
            this.ExtraColumn2Line.Visible = this.ExtraColumn2Visible;     
        }

        /// <summary>
        /// Calculate()
        /// </summary>
        public void Calculate()
        {
            // Recomputes every line's geometry from its Value and Size and clears its hit
            // rectangles, so no hit areas from earlier geometry remain.
            foreach (MarginLine line in lines)
            {
                line.Calculate(Size);
                line.HitRects.Clear();
            }

        }

        /// <summary>
        /// Equals()
        /// </summary>
        /// <param name="margins"></param>
        /// <returns></returns>
        public bool Equals(GanttChartLayout margins)
        {
            // All line positions and the extra column settings are compared.
            return (Top == margins.Top && Left == margins.Left && Bottom == margins.Bottom && Right == margins.Right
                && HeaderBottom == margins.HeaderBottom && TaskColumnRight == margins.TaskColumnRight
                && TaskLevel1 == margins.TaskLevel1 && TaskLevel2 == margins.TaskLevel2
                && ExtraColumn1 == margins.ExtraColumn1 && ExtraColumn2 == margins.ExtraColumn2
                && ExtraColumnsOnTheRight == margins.ExtraColumnsOnTheRight
                && ExtraColumn1Visible == margins.ExtraColumn1Visible && ExtraColumn2Visible == margins.ExtraColumn2Visible);
        }

        /// <summary>
        /// Draw()
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // Paints every line in list order, so later lines cover earlier ones where they
            // overlap.
            lines.ForEach(line => line.Draw(g));
        }

        /// <summary>
        /// Returns the first line in list order whose outline contains the point, or null when none
        /// does.
        /// </summary>
        public MarginLine CheckObject(PointF pt)
        {
            foreach (MarginLine line in lines)
            {
                if (line.IsOutlineVisible(pt))
                {
                    return (line);
                }
            }

            return (null);
        }

        /// <summary>
        /// The line being dragged. CaptureLine sets it and ReleaseCapturedLine clears it; both
        /// MoveCapturedLineTo overloads need it and return null without it.
        /// </summary>
        public MarginLine CapturedLine { get; protected set; }

        /// <summary>
        /// A miss returns false and leaves any earlier capture in place rather than clearing it.
        /// </summary>
        public bool CaptureLine(PointF pt)
        {
            MarginLine line;

            line = CheckObject(pt);
            if (line == null)
            {
                return (false);
            }

            CapturedLine = line;

            return (true);
        }

        /// <summary>
        /// ReleaseCapturedLine()
        /// </summary>
        /// <returns></returns>
        public bool ReleaseCapturedLine()
        {
            // Reports whether a line had been captured before clearing it.
            bool foo = (CapturedLine != null);
            CapturedLine = null;
            return (foo);
        }


        /// <summary>
        /// The first delta is newValue minus the current value, positive when moving right or down.
        /// The constraints use it to predict where companion lines would land. Constraints only run
        /// when hv is supplied; each one clamps newValue and sets hv's cursor to No when it had to
        /// clamp.
        /// </summary>
        public HoverResult MoveCapturedLineTo(double newValue, HoverResult hv = null)
        {
            if (CapturedLine == null)
            {
                return null;
            }

            var delta = newValue - CapturedLine.Value;


            if (hv != null)
            {
                // Only one of these tests can match, since CapturedLine is a single line; a line
                // with no constraint here moves freely.
                if (CapturedLine == HeaderHeightLine)
                {
                    newValue = HeaderHeightConstraint(newValue, hv);
                }
                if (CapturedLine == TopLine)
                {
                    newValue = TopLineConstraint(newValue, hv, delta);
                }
                if (CapturedLine == BottomLine)
                {
                    newValue = BottomLineConstraint(newValue, hv);
                }
                if (CapturedLine == LeftLine)
                {
                    newValue = LeftConstraint(newValue, hv, delta);
                }
                if (CapturedLine == TaskLevel1Line)
                {
                    newValue = TaskLevel1Constraint(newValue, hv);
                }
                if (CapturedLine == TaskLevel2Line)
                {
                    newValue = TaskLevel2Constraint(newValue, hv);
                }
                if (CapturedLine == TaskColumnRightLine)
                {
                    newValue = TaskColumnRightConstraint(newValue, hv);
                }
                if (CapturedLine == ExtraColumn1Line) {
                    newValue = ExtraColumn1Constraint(newValue, hv);
                }
                if (CapturedLine == ExtraColumn2Line)
                {
                    newValue = ExtraColumn2Constraint(newValue, hv, delta);
                }
                if (CapturedLine == RightLine)
                {
                    newValue = RightConstraint(newValue, hv, delta);
                }
            }

            // Delta is recomputed with the opposite sign, old minus new, so the "-= delta" steps
            // below move companion lines by the same amount as the captured line. Example: moving
            // Left from 0.05 to 0.08 gives delta -0.03, and TaskColumnRight rises by 0.03.
            delta = CapturedLine.Value - newValue;
          

            // Moves smaller than 0.001 of the chart are ignored and leave IsCustom untouched.
            if (Math.Abs(delta) < 0.001)
            {
                return hv;
            }

            // Moving Left shifts the whole task column, its level lines and any extra columns
            // attached after it, so all their widths stay the same.
            if (CapturedLine == LeftLine)
            {
                TaskColumnRight -= delta;
                TaskColumnRightLine.Calculate(Size);
                TaskLevel1 -= delta;
                TaskLevel1Line.Calculate(Size);
                TaskLevel2 -= delta;
                TaskLevel2Line.Calculate(Size);

                if (!ExtraColumnsOnTheRight)
                {
                    ExtraColumn1 -= delta;
                    ExtraColumn1Line.Calculate(Size);
                    ExtraColumn2 -= delta;
                    ExtraColumn2Line.Calculate(Size);
                }
            }
            else if (CapturedLine == TopLine)
            {
                // Moving Top shifts the header line by the same amount, keeping the header height.
                HeaderBottom -= delta;
                HeaderHeightLine.Calculate(Size);
            }
            else if (CapturedLine == RightLine)
            {
                // The Right line only carries extra columns that are attached to it on the right
                // side.
                if (ExtraColumnsOnTheRight)
                {
                    ExtraColumn1 -= delta;
                    ExtraColumn1Line.Calculate(Size);
                    ExtraColumn2 -= delta;
                    ExtraColumn2Line.Calculate(Size);
                }
            }
            else if (CapturedLine == TaskColumnRightLine)
            {
                // TaskColumnRight carries left-side extra columns along, keeping their widths.
                if (!ExtraColumnsOnTheRight)
                {
                    ExtraColumn1 -= delta;
                    ExtraColumn1Line.Calculate(Size);
                    ExtraColumn2 -= delta;
                    ExtraColumn2Line.Calculate(Size);
                }
            }
            else if (CapturedLine == ExtraColumn1Line)
            {
                // On the left side, column 2 follows column 1 so that column 2 keeps its width.
                if (!ExtraColumnsOnTheRight)
                {
                    ExtraColumn2 -= delta;
                    ExtraColumn2Line.Calculate(Size);
                }
            }
            else if (CapturedLine == ExtraColumn2Line)
            {
                // On the right side, column 1 follows column 2 so that column 1 keeps its width.
                if (ExtraColumnsOnTheRight)
                {
                    ExtraColumn1 -= delta;
                    ExtraColumn1Line.Calculate(Size);
                }
            }

            // The captured line is set last, after its companions, and then recalculated; any
            // effective drag marks the layout as custom.
            CapturedLine.Value = newValue;

            CapturedLine.Calculate(Size);
            IsCustom = true;

            return (hv);
        }

        /// <summary>
        /// Converts the pixel point to a fraction along the captured line's axis: X for vertical
        /// lines, Y for horizontal ones. It always supplies a hover result, so the constraints
        /// apply. Float division by a zero Size dimension gives infinity or NaN rather than an
        /// exception.
        /// </summary>
        public HoverResult MoveCapturedLineTo(PointF pt)
        {
            HoverResult hv = null;
            double newValue = 0;

            if (CapturedLine != null)
            {
                hv = ResizeLineEx.GetHoverResult(CapturedLine, pt, true);

                if (CapturedLine.Orientation == LineOrientationEnum.Vertical)
                {
                    newValue = pt.X / Size.Width;
                }
                else
                {
                    newValue = pt.Y / Size.Height;
                }
                return (MoveCapturedLineTo(newValue, hv));
            }

            return null;
        }

        /// <summary>
        /// Keeps the header line at least 0.01 below Top and 0.01 above Bottom. The upper bound is
        /// checked last, so it wins when the margins are less than 0.02 apart.
        /// </summary>
        private double HeaderHeightConstraint(double a, HoverResult b)
        {
            if (a <= Top + 0.01)
            {
                a = Top + 0.01;
                b.Cursor = MGCursor.No;
            }

            if (a >= Bottom - 0.01)
            {
                a = Bottom - 0.01;
                b.Cursor = MGCursor.No;
            }

            return a;
        }

        /// <summary>
        /// Moving Top also moves the header line by delta, so the limit is on where that header
        /// line would end up. Example: Top 0.05, HeaderBottom 0.15 and Bottom 0.95, dragged to 0.9:
        /// delta 0.85 would put the header at 1.0, past 0.94, so Top becomes 0.94 - 0.1 = 0.84.
        /// Below 0, Top stops at 0.
        /// </summary>
        private double TopLineConstraint(double a, HoverResult b, double delta)
        {
            double min = 0;

            min = HeaderBottom - Top;

            double newHeaderBottom = HeaderBottom + delta;

            if (a < 0)
            {
                a = 0;
                b.Cursor = MGCursor.No;
                return a;
            }    
            else if (newHeaderBottom >= Bottom - 0.01)
            {
                a = Bottom - 0.01 - min;
                b.Cursor = MGCursor.No;
            }
        
            return a;
        }

        /// <summary>
        /// Only an upper cap at 1 is applied to the bottom line.
        /// </summary>
        private double BottomLineConstraint(double a, HoverResult b)
        {
            if (a >= 1)
            {
                a = 1;
                b.Cursor = MGCursor.No;
            }

            return a;
        }

        /// <summary>
        /// Left carries the task column and any left-side extra columns, so the limit is on the
        /// rightmost of those lines: column 2 if visible, else column 1, else TaskColumnRight. max
        /// is that line's distance from Left, and ColumnOnTheLeftNewPosition turns its allowed end
        /// position back into a Left value.
        /// </summary>
        private double LeftConstraint(double a, HoverResult b, double delta)
        {
            bool moveTaskColumn = true;

            // Clamping at 0 turns off the task column check, but the left-side extra column check
            // below still runs.
            if (a < 0)
            {
                a = 0;
                b.Cursor = MGCursor.No;
                moveTaskColumn = false;
            }                

            if(!this.ExtraColumnsOnTheRight)
            {
                if (this.ExtraColumn2Line.Visible)
                {
                    moveTaskColumn = false;
                    var max1 = this.ExtraColumn2 - Left;                        
                    var x1 = ColumnOnTheLeftNewPosition(delta, a, ExtraColumn2Line, max1);
                    if (x1 != a)
                    {
                        a = x1;
                        b.Cursor = MGCursor.No;
                    }
                }
                else if (this.ExtraColumn1Line.Visible)
                {
                    moveTaskColumn = false;

                    var max2 = this.ExtraColumn1 - Left;
                    var x2 = ColumnOnTheLeftNewPosition(delta, a, this.ExtraColumn1Line, max2);
                    if (x2 != a)
                    {
                        a = x2;
                        b.Cursor = MGCursor.No;
                    }
                }
            }

            // Example: Left 0.05, TaskColumnRight 0.35, Right 0.95 and no extras visible. Dragging
            // Left to 0.7 would put the column edge at 1.0, so Left becomes 0.95 - 0.3 - 0.01 =
            // 0.64 and the edge lands at 0.94.
            if (moveTaskColumn)
            {
                double max = TaskColumnRight - Left;
                double x = ColumnOnTheLeftNewPosition(delta, a, this.TaskColumnRightLine, max);        
                if (x != a)
                {
                    a = x;
                    b.Cursor = MGCursor.No;
                }               
            }

            return a;
        }

        /// <summary>
        /// Level 1 stays between Left and the next line to its right (level 2 when visible, else
        /// TaskColumnRight), with a 0.01 gap on each side. The upper bound is applied last.
        /// </summary>
        private double TaskLevel1Constraint(double a, HoverResult b)
        {
            if (a <= Left + 0.01)
            {
                a = Left + 0.01;
                b.Cursor = MGCursor.No;
            }

            if (this.TaskLevel2Line.Visible && a >= TaskLevel2 - 0.01)
            {
                a = TaskLevel2 - 0.01;
                b.Cursor = MGCursor.No;
            }
            else if (!this.TaskLevel2Line.Visible && a >= TaskColumnRight - 0.01)
            {
                a = TaskColumnRightLine.Value - 0.01;
                b.Cursor = MGCursor.No;
            }

            return a;
        }

        /// <summary>
        /// Level 2 stays at least 0.01 right of level 1 and 0.01 left of TaskColumnRight.
        /// </summary>
        private double TaskLevel2Constraint(double a, HoverResult b)
        {
            if (a <= TaskLevel1 + 0.01)
            {
                a = TaskLevel1 + 0.01;
                b.Cursor = MGCursor.No;
            }
            if (a >= TaskColumnRight - 0.01)
            {
                if (a >= TaskColumnRightLine.Value - 0.01)
                {
                    a = TaskColumnRightLine.Value - 0.01;
                    b.Cursor = MGCursor.No;
                }
            }


            return a;
        }

        /// <summary>
        /// The lower limit is the innermost visible line inside the task column: level 2, else
        /// level 1, else Left. The upper limit is the first visible extra column line, else Right.
        /// Both keep a 0.01 gap, and the upper limit applies whichever side the extra columns are
        /// on.
        /// </summary>
        private double TaskColumnRightConstraint(double a, HoverResult b)
        {
            if (this.TaskLevel2Line.Visible)
            {
                if (a <= TaskLevel2 + 0.01)
                {
                    a = TaskLevel2 + 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            else if (this.TaskLevel1Line.Visible)
            {
                if (a <= TaskLevel1 + 0.01)
                {
                    a = TaskLevel1 + 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            else if (a <= Left + 0.01)
            {
                a = Left + 0.01;
                b.Cursor = MGCursor.No;
            }

            if (this.ExtraColumn1Line.Visible)
            {
                if (a >= this.ExtraColumn1 - 0.01)
                {
                    a = this.ExtraColumn1Line.Value - 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            else if (this.ExtraColumn2Line.Visible )
            {
                if (a >= ExtraColumn2 - 0.01)
                {
                    a = ExtraColumn2 - 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            else
            {
                if (a >= Right - 0.01)
                {
                    a = Right - 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            return a;
        }

        /// <summary>
        /// Column 1 is kept between TaskColumnRight and column 2, or Right when column 2 is hidden.
        /// The lower limit is applied last, so it wins when the space is under 0.02.
        /// </summary>
        private double ExtraColumn1Constraint(double a, HoverResult b)
        {
            if (this.ExtraColumn2Line.Visible)
            {
                if (a >= this.ExtraColumn2 - 0.01)
                {
                    a = this.ExtraColumn2 - 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            else if (a >= this.Right - 0.01)
            {
                a = this.Right - 0.01;
                b.Cursor = MGCursor.No;
            }

            if (a <= TaskColumnRight + 0.01)
            {
                a = TaskColumnRightLine.Value + 0.01;
                b.Cursor = MGCursor.No;
            }

            return a;
        }

        /// <summary>
        /// With both columns on the right, dragging column 2 also drags column 1 by delta.
        /// ColumnOnTheRightNewPosition stops column 2 where column 1 would hit TaskColumnRight +
        /// 0.01, keeping column 1's width max. Otherwise column 2 only stays right of column 1 or
        /// of TaskColumnRight. The Right cap is applied last.
        /// </summary>
        private double ExtraColumn2Constraint(double a, HoverResult b, double delta)
        {
            if (this.ExtraColumn1Line.Visible)
            {
                if (ExtraColumnsOnTheRight)
                {
                    double max = ExtraColumn2 - ExtraColumn1;
                    double x = ColumnOnTheRightNewPosition(delta, a, ExtraColumn1Line, max);
                    if (a != x)
                    {
                        a = x;
                        b.Cursor = MGCursor.No;
                    }
                }
                else if (a <= ExtraColumn1 + 0.01)
                {
                    a = ExtraColumn1 + 0.01;
                    b.Cursor = MGCursor.No;
                }
            }
            else if (a <= TaskColumnRight + 0.01)
            {
                a = TaskColumnRight + 0.01;
                b.Cursor = MGCursor.No;
            }

            if (a >= Right - 0.01)
            {
                a = Right - 0.01;
                b.Cursor = MGCursor.No;
            }

            return a;
        }

        /// <summary>
        /// Right is capped at 1. With right-side extras, the leftmost visible extra line moves with
        /// Right, so Right stops where that line would meet TaskColumnRight + 0.01. With no extras
        /// visible, Right itself stays right of the task column. With left-side extras, only the
        /// cap applies.
        /// </summary>
        private double RightConstraint(double a, HoverResult b, double delta)
        {
            if (a > 1)
            {
                a = 1;
                b.Cursor = MGCursor.No;
            }

            if(ExtraColumnsOnTheRight)
            {
                if (this.ExtraColumn1Line.Visible)
                {
                    if (ExtraColumnsOnTheRight)
                    {
                        var max = this.Right - this.ExtraColumn1;                            
                        var x = ColumnOnTheRightNewPosition(delta, a, this.ExtraColumn1Line, max);
                        
                        if (a != x)
                        {
                            a = x;
                            b.Cursor = MGCursor.No;
                        }
                    }
                }
                else if (this.ExtraColumn2Line.Visible)
                {
                    if (ExtraColumnsOnTheRight)
                    {
                        var max = this.Right - this.ExtraColumn2;
                        var x = ColumnOnTheRightNewPosition(delta, a, this.ExtraColumn2Line, max);

                        if (a != x)
                        {
                            a = x;
                            b.Cursor = MGCursor.No;
                        }
                    }
                }
                else if (a <= TaskColumnRight + 0.01)
                {
                    a = TaskColumnRight + 0.01;
                    b.Cursor = MGCursor.No;
                }
            }

            return a;
        }

        /// <summary>
        /// Returns val unchanged unless moving the given line by dv would bring it to
        /// TaskColumnRight + 0.01 or further left; then it returns the position diff to the right
        /// of that limit. Example: TaskColumnRight 0.35, ExtraColumn1 0.75, Right 0.95, with Right
        /// dragged to 0.5: dv -0.45 puts column 1 at 0.30, so Right becomes 0.36 + 0.2 = 0.56 and
        /// column 1 ends at 0.36.
        /// </summary>
        public double ColumnOnTheRightNewPosition(double dv, double val, MarginLine lineOnLeft, double diff)
        {
            if (lineOnLeft.Value + dv <= TaskColumnRight + 0.01)
            {
                val = TaskColumnRight + 0.01 + diff;
            }

            return val;
        }

        /// <summary>
        /// Counterpart for lines moving right. dv is added to the given line to predict where it
        /// lands. The limit is the first visible right-side extra column line, else Right, minus
        /// 0.01, and val becomes that limit minus diff.
        /// </summary>
        public double ColumnOnTheLeftNewPosition(double dv, double val, MarginLine lineOnLeft, double diff)
        {
            var x = lineOnLeft.Value + dv;
            var autoMove = true;
            if (ExtraColumnsOnTheRight)
            {
                if (ExtraColumn1Line.Visible)
                {
                    autoMove = false;
                    if (x >= ExtraColumn1 - 0.01)
                    {
                        val = ExtraColumn1 - diff - 0.01;
                    }
                }
                else if (ExtraColumn2Line.Visible)
                {
                    autoMove = false;
                    if (x >= ExtraColumn2 - 0.01)
                    {
                        val = ExtraColumn2Line.Value - diff - 0.01;
                    }
                }
            }

            if (autoMove)
            {
                if (x > this.Right - 0.01)
                {
                    val = Right - diff - 0.01;
                }
            }
            return val;
        }


        public void FromXML(XPathNavigator node)
        {
            // Recomputes all line geometry first, then places extra column lines that were never
            // positioned and syncs their visibility.
            this.Calculate();

            
            this.CalculateExtraColumns();

        }

        protected void CalculateExtraColumns()
        {
            // Both extra lines at exactly 0 are taken as not yet placed. Only then are they
            // stacked from the saved widths, which default to 0.1, against Right or after
            // TaskColumnRight. Example on the left with TaskColumnRight 0.35 and column 1 visible:
            // 0.45 and 0.55.
            if (this.ExtraColumn1 == 0 && this.ExtraColumn2 == 0)
            {
                if (extraColumn1SavedWidth <= 0)
                {
                    extraColumn1SavedWidth = 0.1f;
                }

                if (extraColumn2SavedWidth <= 0)
                {
                    extraColumn2SavedWidth = 0.1f;
                }

                if (this.ExtraColumnsOnTheRight)
                {
                    if (this.ExtraColumn2Visible)
                    {
                        this.ExtraColumn2 = this.Right - extraColumn2SavedWidth;
                    }

                    // A hidden column 2 adds no width, so column 1 is measured back from Right
                    // directly.
                    this.ExtraColumn1 = (this.ExtraColumn2Visible ? this.ExtraColumn2 : this.Right) - this.extraColumn1SavedWidth;
                }
                else
                {
                    if (this.ExtraColumn1Visible)
                    {
                        ExtraColumn1 = TaskColumnRight + extraColumn1SavedWidth;
                    }

                    ExtraColumn2 = (this.ExtraColumn1Visible?ExtraColumn1:TaskColumnRight) + extraColumn2SavedWidth;
                }
            }

            // The flags passed are the current ones, so this moves no lines and only copies the
            // visibility flags onto the two extra lines' Visible.
            this.SetExtraColumnsLayout(this.ExtraColumnsOnTheRight, this.ExtraColumn1Visible, this.ExtraColumn2Visible);
        }

        
        /// <param name="margins"> Dictionary of MarginType & Double . All values SHOULD be between 0 and 1< </param>
        public void SetMargins(Dictionary<MarginType, double> margins)
        {
            // The dictionary values are distances, not positions. Bottom and Right are measured
            // from the far edges, header height from Top and task column width from Left. The
            // level values are fractions of that width, with level 2 offset from level 1. Example:
            // Left 0.05, width 0.3 and 0.33 for each level give TaskColumnRight 0.35, TaskLevel1
            // 0.149 and TaskLevel2 0.248. A missing key throws KeyNotFoundException.
            Top = margins[MarginType.Top] ;
            Left = margins[MarginType.Left] ;
            Bottom = 1 -  margins[MarginType.Bottom] ;
            Right = 1 - margins[MarginType.Right] ;

            HeaderBottom = Top + margins[MarginType.HeaderHeight] ;

            TaskColumnRight = Left + margins[MarginType.TaskColumnRight] ;
            var w = margins[MarginType.TaskColumnRight] ;
            TaskLevel1 = Left + w * margins[MarginType.TaskLevel1] ;
            TaskLevel2 = TaskLevel1 + w * margins[MarginType.TaskLevel2] ;

            // The extra column values are widths. CalculateExtraColumns places lines from them
            // only when both extra lines are still 0; otherwise they just become the widths
            // restored on the next show.
            this.extraColumn1SavedWidth = margins[MarginType.ExtraColumn1];
            this.extraColumn2SavedWidth = margins[MarginType.ExtraColumn2];
            this.CalculateExtraColumns();
            // Marks the layout as matching these margins. Line geometry is not recalculated here;
            // Calculate() does that.
            IsCustom = false;

        }


    }
}
