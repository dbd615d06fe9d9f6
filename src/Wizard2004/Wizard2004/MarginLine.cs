/*
 * Holds a movable guide line whose position is kept as a fraction in Value, and turns that
 * fraction into screen geometry. Calculate maps Value onto a given area to set the start and end
 * points, and shifts the hit rectangles when a vertical line moves. Draw(Graphics) paints the line
 * and two hatched grips from those points, then rebuilds gp from the grip rectangles.
 * IsOutlineVisible tests a point against HitRects first and then against gp, so it sees a line's
 * grips only after Draw has run. The static grip dimensions are set once by the static constructor
 * and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// Represent a line in the workspace
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{MarginType} {Value} {Visible}")]
    public partial class MarginLine
    {
        /// <summary>
        /// New lines start enabled and not visible, with Value 0, no hit rectangles and an empty
        /// path, so IsOutlineVisible can be called before the first Draw.
        /// </summary>
        public MarginLine(LineOrientationEnum orientation, MarginType marginType, string toolTip)
        {
            orient = orientation;
            m_type = marginType;
            m_tooltip = toolTip;
            m_enabled = true;
            hitRegion = new List<RectangleF>();
            gp = new GraphicsPath();
        }

        /// <summary>
        /// Copies position, flags and points; the hit list is a new list holding the same rectangle
        /// values, and gp starts empty, so a copy needs its own Draw before its grips can be hit;
        /// Capture is not copied and starts false.
        /// </summary>
        public MarginLine(MarginLine src)
        {
            orient = src.orient;
            m_type = src.m_type;
            m_tooltip = src.m_tooltip;
            m_enabled = src.m_enabled;
            m_visible = src.m_visible;
            localvalue = src.localvalue;
            start = src.start;
            end = src.end;
            hitRegion = new List<RectangleF>(src.hitRegion);
            gp = new GraphicsPath();
        }

        /// <summary>
        /// Grip dimensions shared by all instances, set once in the static constructor.
        /// </summary>
        private static float size;
        private static float sizeBy2;
        private static float singleLineHalfHeight;
        private static float singleLineHalfWidth;
        private static RectangleF emptyEdge;

        #region Variables
        protected PointF start;
        protected PointF end;

        GraphicsPath gp;
        double localvalue;
        private MarginType m_type = MarginType.None;
        private string m_tooltip;

        private bool m_trackingVisible; // is the marginline tracking?
        private bool m_visible;         // is the marginline visible?
        private bool m_enabled;         // is the marginline enabled?
        private LineOrientationEnum orient;  // the orientation of the marginline
        private List<RectangleF> hitRegion;

        #endregion

        #region Accessors
        /// <summary>
        /// Gets or sets the type of marginline this is
        /// </summary>
        public MarginType MarginType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public string ToolTip
        {
            get { return m_tooltip; }
            set { m_tooltip = value; }
        }

        /// <summary>
        /// True if this line represents the mouse pointer movement event
        /// </summary>
        public bool Capture
        {
            get { return m_trackingVisible; }
            set { m_trackingVisible = value; }
        }

        /// <summary>
        /// Is this marginline currently visible?
        /// </summary>
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        /// <summary>
        /// Gets if the marginline is horizontal or vertical
        /// </summary>
        public LineOrientationEnum Orientation
        {
            get { return orient; }
            protected set { orient = value; }
        }

        public MarginLine Clone()
        {
            return new MarginLine(this);
        }

        [NewGantt.Serialize(null)]
        public double Value
        {
            get { return localvalue; }
            // Stored to four decimals, so assigning 0.123456 stores 0.1235, and Calculate uses the
            // rounded value.
            set { localvalue = Math.Round(value, 4); }
        }

        public List<RectangleF> HitRects
        {
            get
            {
                return hitRegion;
            }

            protected set
            {
                hitRegion = value;
            }
        }
        #endregion

        /// <summary>
        /// Calculate using default point (0,0)
        /// </summary>
        /// <param name="size"></param>
        public void Calculate(SizeF size)
        {
            // Uses the origin as base point, so the line sits at Value times the area's width or
            // height.
            Calculate(size, new PointF(0, 0));
        }

        /// <summary>
        /// Calculate the marginline based on the spaces allowed
        /// </summary>
        /// <param name="size">Size of Usable Workspace</param>
        /// <param name="basePoint">X, Y location for drawing marginline</param>
        public void Calculate(SizeF size, PointF basePoint)
        {
            // For vertical lines lp ends up as old start.X minus new start.X; horizontal lines
            // leave it zero, so their hit rectangles never move.
            var lp = new PointF();

            if (Orientation == LineOrientationEnum.Vertical)
            {
                lp.Y = 0;
                lp.X = start.X;
                // Example: Value 0.5, width 400, base X 0 gives X 200; if start.X was 100, lp.X
                // becomes -100.
                start.X = (float)Value * size.Width + basePoint.X;
                start.Y = 0;
                lp.X -= start.X;

                end.X = (float)Value * size.Width + basePoint.X;
                // A vertical line runs from y 0 to the full height; basePoint.Y is not applied to
                // it.
                end.Y = size.Height;
            }
            else
            {
                // A horizontal line runs from x 0 to the full width at y = Value * height + base
                // Y.
                start.X = 0;
                start.Y = (float)Value * size.Height + basePoint.Y;
                end.X = size.Width;
                end.Y = (float)Value * size.Height + basePoint.Y;
            }

            // RectangleF is a struct, so Offset changes the lambda's copy; each shifted copy (by
            // -lp.X, e.g. +100 in the example above) is gathered here and then written back into
            // the same list instance.
            var lst = new List<RectangleF>();
            HitRects.ForEach(r =>
            {
                r.Offset(-lp.X, -lp.Y);
                lst.Add(r);
            });

            HitRects.Clear();
            HitRects.AddRange(lst);
        }

        /// <summary>
        /// Draws the marginline to the screen
        /// </summary>
        public void Draw(Graphics g, SizeF size)
        {
            // Recomputes start and end from Value for the given area, with the origin as base
            // point.
            Calculate(size);
        }

        /// <summary>
        /// Draws the marginline to the screen
        /// </summary>
        public void Draw(Graphics g)
        {
            // Grip rectangles default to empty, so an unknown orientation builds a path of empty
            // rectangles.
            RectangleF l = emptyEdge, t = emptyEdge;

            // An invisible line paints nothing and leaves gp as it was.
            if (!Visible)
            {
                return;
            }

            // draw the line
            if (Capture)
            {
                using (Pen p = WizardPens.ResizeLineSelectedPen)
                {
                    WizDrawingUtilities.DrawLine(g, p, start, end, true);
                }
            }
            else
            {
                using (Pen p = WizardPens.ResizeLinePen)
                {
                    WizDrawingUtilities.DrawLine(g, p, start, end, true);
                }
            }

            if (!Capture)
            using (Pen p = WizardPens.ResizeLinePen)
            {
                WizDrawingUtilities.DrawLine(g, p, start, end, true);
            }

            // A disabled line shows its line but no grips, and its earlier gp is kept for hit
            // testing.
            if (!Enabled)
            {
                return;
            }

            l = emptyEdge;
            t = emptyEdge;

            //Draw the start and end grasp
            if (Orientation == LineOrientationEnum.Horizontal)
            {
                // Each grip is size long and size/2 thick, raised by size/4 so it is centred on
                // the line; one begins at start, the other ends at end.
                var s = new SizeF(size, singleLineHalfHeight);
                l = new RectangleF(new PointF(start.X, start.Y - singleLineHalfWidth), s);
                t = new RectangleF(new PointF(end.X - size, end.Y - singleLineHalfWidth), s);
            }
            else if (Orientation == LineOrientationEnum.Vertical)
            {
                // Same grip shapes turned upright: one hangs down from start, the other rises to
                // end.
                var s = new SizeF(singleLineHalfHeight, size);
                l = new RectangleF(new PointF(start.X - singleLineHalfWidth, start.Y), s);
                t = new RectangleF(new PointF(end.X - singleLineHalfWidth, end.Y - size), s);
            }

            // A failure while filling is logged and not rethrown, so the path below is still
            // rebuilt.
            try
            {
                if (Capture)
                {
                    using (var hb = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.SlateBlue, Color.DarkGray))
                    {
                        WizDrawingUtilities.FillRectangle(g, hb, l);
                        WizDrawingUtilities.FillRectangle(g, hb, t);
                    }
                }
                else
                {
                    using (var hb = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.SlateGray, Color.DarkGray))
                    {
                        WizDrawingUtilities.FillRectangle(g, hb, l);
                        WizDrawingUtilities.FillRectangle(g, hb, t);
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("The marginline has produced an error drawing the graphics.", ex);
            }


            // The path is rebuilt from this draw's grip rectangles, so hit testing follows the
            // latest drawn position.
            gp = null;
            gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddRectangle(l);
            gp.AddRectangle(t);
            gp.CloseFigure();
        }

        /// <summary>
        /// Returns true as soon as any hit rectangle contains the point; otherwise it tests gp,
        /// counting both the outline drawn with the line pen's width and the interior of the grips.
        /// </summary>
        public bool IsOutlineVisible(PointF pt)
        {
            bool pointInsideArea;

            foreach (RectangleF r in HitRects)
            {
                if (r.Contains(pt))
                {
                    pointInsideArea = true;
                    return pointInsideArea;
                }
            }

            using (var p = WizardPens.ResizeLinePen)
            {
                pointInsideArea = gp.IsOutlineVisible(pt, p) || gp.IsVisible(pt);
            }

            return pointInsideArea;
        }

        /// <summary>
        /// Simple static constructor
        /// </summary>
        static MarginLine()
        {
            // singleLineHalfHeight and sizeBy2 are both half of size (211.665) and
            // singleLineHalfWidth a quarter (105.8325), which gives the grips their thickness and
            // centring offset.
            size = 423.33f;
            sizeBy2 = size / 2;
            singleLineHalfHeight = size / 2;
            singleLineHalfWidth = sizeBy2 / 2;
            emptyEdge = new RectangleF(0, 0, 0, 0);
        }

        /// <summary>
        /// Rectangles added here are moved by Calculate and checked first by IsOutlineVisible.
        /// </summary>
        private void AddHitRegion(RectangleF rectangleF)
        {
            HitRects.Add(rectangleF);
        }
    }
}
