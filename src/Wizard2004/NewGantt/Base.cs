/*
 * Defines the drawing and hit-testing building blocks for Gantt items: a two-point line value, an
 * accumulator that reduces several date ranges to the values they share, a resource text cell, and
 * an abstract selectable rectangle. The rectangle holds its own bounds and resize handles.
 * Calculate must run before hit tests or selection paths are used, because those read the Rect and
 * handle rectangles it sets. Outline paths come from the virtual GetPath, so subclasses reshape
 * highlight and selection outlines by overriding one method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

using Wizard2004;

namespace NewGantt
{
    [StructLayout(LayoutKind.Sequential)]
    public struct LineF
    {
        public PointF p1;
        public PointF p2;
        public LineF(PointF pt1, PointF pt2)
        {
            p1 = pt1;
            p2 = pt2;
        }

        public LineF(float x1, float y1, float x2, float y2)
        {
            p1 = new PointF(x1, y1);
            p2 = new PointF(x2, y2);
        }

        /// <summary>
        /// True only when all four coordinates are zero. Assigning any value, true or false, resets
        /// both points to the origin.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (this.p1.X != 0 || this.p1.Y != 0 || this.p2.X != 0 || this.p2.Y != 0)
                    return false;
                return true;
            }
            set
            {
                this.p1 = new PointF(0, 0);
                this.p2 = new PointF(0, 0);
            }
        }
    }

   
    #region Helper classes

    /// <summary>
    /// Accumulates ranges to find what they share. The first merge copies its values; later merges
    /// null out any field that differs. For example, ranges starting on the same day with durations
    /// 3 and 5 keep StartDate and leave Duration null. Once a field is null it stays null, because
    /// later values can no longer equal it.
    /// </summary>
    public class MergedRange
    {
        /// <summary>
        /// False until the first Merge call; it decides whether the incoming values seed the fields
        /// or are compared against them.
        /// </summary>
        protected bool merged;
        int? duration;
        public int? Duration
        {
            get { return duration; }
            protected set { duration = value; }
        }
        DateTime? startDate;
        public DateTime? StartDate
        {
            get { return startDate; }
            protected set { startDate = value; }
        }
        public MergedRange()
        {

        }

        public void Merge(DateRange range)
        {
            if (!merged)
            {
                StartDate = range.StartDate;
                Duration = range.Duration;
                merged = true;
                return;
            }
            else
            {
                if(!range.StartDate.Equals(StartDate))
                    StartDate = null;
                if(!range.Duration.Equals(Duration))
                    Duration = null;
            }
        }

        /// <summary>
        /// Only StartDate is merged here. Duration is left untouched, so mixing this overload with
        /// Merge(DateRange) keeps whatever duration the range merges produced.
        /// </summary>
        public void Merge(DateTime date)
        {
            if (!merged)
            {
                StartDate = date;
            }
            else
            {
                if (!date.Equals(StartDate))
                    StartDate = null;
            }
            merged = true;
        }
    }

    public partial class ResourceTextCell : SelectableRectWithLabel
    {
        public int ColumnNo { get; protected set; }
        public object Parent { get; protected set; }

        /// <summary>
        /// Every cell starts with an appearance built from the style controller's task appearance.
        /// </summary>
        protected ResourceTextCell(StyleController styleController) : base(styleController)
        {
            Appearance = new Appearance(styleController.Appearances.Task);
        }

        public ResourceTextCell(int columnNo, object parent, StyleController styleController) : this(styleController)
        {
            ColumnNo = columnNo;
            Parent = parent;
        }

        /// <summary>
        /// Copies a cell under a new style controller and parent. The appearance is cloned only
        /// when the source has one; otherwise the Appearance value is whatever the base copy
        /// constructor leaves.
        /// </summary>
        public ResourceTextCell(ResourceTextCell src, StyleController styleController, object parent) : base(src, styleController)
        {
            if (src.Appearance != null)
                Appearance = src.Appearance.Clone(styleController.Appearances.Task);
            ColumnNo = src.ColumnNo;
            Parent = parent;
        }
        
        public ResourceTextCell Clone(StyleController styleController, object parent)
        {
            return new ResourceTextCell(this, styleController, parent);
        }

        /// <summary>
        /// The resource label is fixed in place, left-aligned and drawn without text-changed marks.
        /// </summary>
        protected override void CreateLabel()
        {
            WLabel = new CenteredWizLabel(LabelTypeEnum.Resource_Label, this, Text, WizColor.FieldColor, ContentAlignment.MiddleLeft);
            ((WizLabel)WLabel).DoNotDrawTextChangedMarks = true;
            WLabel.IsMovable = false;
            WLabel.LineAlignment = TextAlignment.Left;
        }

        /// <summary>
        /// Hit test against the cell bounds only, returning the cell itself or null.
        /// </summary>
        public override IHSelectable CheckObject(PointF pt)
        {
            if (this.Rect.Contains(pt))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Draws nothing unless the appearance has a custom back color. The brush is disposed in
        /// the finally block even if filling throws.
        /// </summary>
        public override void DrawRect(Graphics g)
        {
            if (!Appearance.BackColorIsCustom)
                return;
            Brush fillBrush = new SolidBrush(Appearance.BackColor.Color);
            try
            {
                WizDrawingUtilities.FillRectangle(g, fillBrush, Rect);
            }
            finally
            {
                if (fillBrush != null)
                    fillBrush.Dispose();
            }
        }
    }

    /// <summary>
    /// Base for rectangular Gantt items that can be selected and highlighted. By default all three
    /// capability flags are false, so no resize handles are built or drawn unless a subclass
    /// overrides them.
    /// </summary>
    public abstract class SelectableRect : IHSelectable, ISelectable
    {
        private StyleController styleController;
        private bool selected;
        private bool highlighted;

        public abstract void Draw(Graphics g);

        public virtual bool CanMoveRange { get { return false; } }
        public virtual bool CanResizeDates { get { return false; } }
        public virtual bool CanResizeVertically { get { return false; } }
        
        public StyleController StyleController
        {
            get { return styleController; }
            set { styleController = value; }
        }
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }
        public bool Highlighted
        {
            get { return highlighted; }
            set { highlighted = value; }
        }
        public RectangleF Rect { get; protected set; }
        public RectangleF FullHeighRect { get; protected set; }
        public RectangleF LeftHandle { get; protected set; }
        public RectangleF RightHandle { get; protected set; }
        public RectangleF BottomHandle { get; protected set; }
        /// <summary>
        /// Builds one path: the current Rect grown by indent on every side. Overrides may return
        /// several paths.
        /// </summary>
        protected virtual GraphicsPath[] GetPath(float indent)
        {
            GraphicsPath path;
            path = new GraphicsPath();

            RectangleF rct = this.Rect;
            rct.Inflate(indent, indent);
            path.AddRectangle(rct);

            return new GraphicsPath[] { path };
        }

        public virtual GraphicsPath[] GetHighlightPath()
        {
            return GetPath(Conv.PointToHimetrics(this.StyleController.DefaultHighlightPathInflate));
        }

        /// <summary>
        /// Starts with an empty path and the inflated outline. It then adds ellipses for the left
        /// and right handles when dates can be resized, and one for the bottom handle when vertical
        /// resizing is allowed.
        /// </summary>
        public virtual GraphicsPath[] GetSelectionPath()
        {
            List<GraphicsPath> paths;
            GraphicsPath path;
            paths = new List<GraphicsPath>();
            path = new GraphicsPath();
            paths.Add(path);
            paths.AddRange(GetPath(Conv.PointToHimetrics(StyleController.DefaultHighlightPathInflate)));

            if (CanResizeDates)
            {
                path = new GraphicsPath();
                path.AddEllipse(LeftHandle);
                paths.Add(path);
                path = new GraphicsPath();
                path.AddEllipse(RightHandle);
                paths.Add(path);
            }
            if (CanResizeVertically)
            {
                path = new GraphicsPath();
                path.AddEllipse(BottomHandle);
                paths.Add(path);
            }

            return paths.ToArray();
        }

        public virtual IHSelectable CheckObject(PointF pt)
        {
            if (this.Rect.Contains(pt))
            {
                return this;
            }
            return null;
        }

        public virtual bool Contains(PointF pt)
        {
            return this.Rect.Contains(pt);
        }
        public bool Visible { get; protected set; }

        public virtual void DrawSelectionMarkers(Graphics g)
        {
        }

        public virtual void SetContextMenu()
        {
        }

        /// <summary>
        /// Rect and FullHeighRect both get the given rectangle. Handles are computed afterwards
        /// because they are derived from Rect.
        /// </summary>
        public virtual void Calculate(RectangleF rect)
        {
            this.Rect = rect;
            this.FullHeighRect = rect;
            CalulateResizingHandles();
        }

        /// <summary>
        /// When a capability is off, its handles become empty rectangles. An empty RectangleF
        /// contains no point, so the edge tests below then depend only on the edge strips.
        /// </summary>
        protected void CalulateResizingHandles()
        {
            if (CanResizeDates)
            {
                RectangleF helper;
                helper = new RectangleF(Rect.Left, Rect.Y + Rect.Height / 2, 1, 1);
                helper.Inflate(this.StyleController.ResizeHandleSize, this.StyleController.ResizeHandleSize);
                LeftHandle = Ext.LeftHandle(Rect, this.StyleController.ResizeHandleSize);

                helper = new RectangleF(Rect.Right, Rect.Y + Rect.Height / 2, 1, 1);
                helper.Inflate(this.StyleController.ResizeHandleSize, this.StyleController.ResizeHandleSize);
                RightHandle = Ext.RightHandle(Rect, this.StyleController.ResizeHandleSize);
            }
            else
            {
                LeftHandle = new RectangleF();
                RightHandle = new RectangleF();
            }
            if (CanResizeVertically)
            {
                RectangleF helper;
                helper = new RectangleF(this.Rect.Left + Rect.Width / 2, Rect.Bottom, 1, 1);
                helper.Inflate(this.StyleController.ResizeHandleSize, this.StyleController.ResizeHandleSize);
                BottomHandle = Ext.BottomHandle(Rect, this.StyleController.ResizeHandleSize);
            }
            else
            {
                BottomHandle = new RectangleF();
            }
        }

        /// <summary>
        /// True when the point lies in the strip along the right edge, sized by ResizeHandleSize,
        /// or inside the right handle. The other two edge tests follow the same pattern for the
        /// left and bottom edges.
        /// </summary>
        public bool OverRightEdge(PointF pt)
        {
            RectangleF rc;
            rc = Ext.RightLine(Rect, this.StyleController.ResizeHandleSize);
            if (rc.Contains(pt))
                return true;
            else
            {
                rc = RightHandle;
            }
            return rc.Contains(pt);
        }

        public bool OverLeftEdge(PointF pt)
        {
            RectangleF rc;
            rc = Ext.LeftLine(Rect, this.StyleController.ResizeHandleSize);
            if (rc.Contains(pt))
                return true;
            else
            {
                rc = LeftHandle;
            }
            return rc.Contains(pt);
        }

        public bool OverBottomEdge(PointF pt)
        {
            RectangleF rc;
            rc = Ext.BottomLine(Rect, this.StyleController.ResizeHandleSize);
            if (rc.Contains(pt))
                return true;
            else
            {
                rc = BottomHandle;
            }
            return rc.Contains(pt);
        }
    }
    #endregion Helper classes
}
