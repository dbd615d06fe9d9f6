using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Wizard2004
{
    [Serializable]
    public partial class LineSegment : DataPointSegment, IDataValue, ILabelParent
    {
        protected PointF[] points;
        protected float length;

        /// <summary>
        /// A "Version" entry of 1 is written after the base data, so deserialization can read it
        /// with GetSerializedInt32.
        /// </summary>
        public override void GetObjectData(
            SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);

                info.AddValue("Version", 1);
            }

            catch (SerializationException e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Compare this LineSegment to another for equality.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public override bool EqualsTo(object obj)
        {
            // The comparison result comes from EqLogger.LastResult. That value is read after the
            // using block disposes the logger, so it must stay outside the block.
            using (new EqLogger(typeof(LineSegment)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;
        }

        public override object Clone()
        {
            return new LineSegment(this);
        }
        /// <summary>
        /// Determine if a point is contained internally to this instance.
        /// </summary>
        /// <param name="point">Point to test with.</param>
        /// <returns>True is internal, false if not.</returns>
        public virtual bool Contains(PointF point, Pen p)
        {
            // A path needs at least two points to form a line, so zero or one point never hits.
            if (points.Length <= 1) return false;
            Graphics g = Session.MetafileGraphics.Graphics;
            GraphicsPath path = new GraphicsPath();
            path.AddLines(this.points);
            float width = p.Width;
            if (!ExU.IsEmpty(path))
            {
                // Pen width is converted to HiMetric units to match the metafile graphics used for
                // the hit test.
                width = Conv.ToHiMetrics(p.Width);
                using (Pen wide = (Pen)p.Clone())
                {
                    wide.Width = width;
                    path.Widen(wide);
                }
            }
            if (path.IsVisible(point, g))
                return true;

            // This is a fallback for thin lines. The hit-test pen outline is tried only when it is
            // wider than the series pen. Otherwise the widened path has already been checked and
            // the result is a miss.
            using (Pen other = WizardPens.HitTestPen)
            {
                if (other.Width > width)
                {
                    return path.IsOutlineVisible(point, other, g);
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// The points that explain this line.
        /// </summary>
        public PointF[] Points
        {
            get
            {
                // Hidden or out-of-range segments expose an empty array, never null, so callers
                // can loop over the result without checks.
                if (Visible && !OutOfRange)
                {
                    return this.points;
                }
                else
                {
                    return new PointF[] { };
                }
            }
        }
        /// <summary>
        /// Determine if this line is horizontally or vertically
        /// aligned.
        /// </summary>
        public bool Horizontal
        {
            // This needs at least two points. It compares only the first two, and exactly equal Y
            // values mean horizontal.
            get { return points[0].Y == points[1].Y; }
        }
        /// <summary>
        /// Get the content-alignment for the label and the location
        /// for the label to be placed at.
        /// </summary>
        /// <param name="contentAlignment">The content-alignment to use.</param>
        /// <param name="lineAlignment">The line alignment to use.</param>
        /// <param name="homeRect">The home rectangle for the label.</param>
        public void GetLabelInfo(
            out ContentAlignment contentAlignment,
            out TextAlignment lineAlignment,
            out RectangleF homeRect)
        {
            PointF location;
            // The 1000 x 1000 box is the default label area. Along the line, one side is replaced
            // by the segment length.
            SizeF sz = new SizeF(1000, 1000);

            if (Horizontal)
            {
                contentAlignment = ContentAlignment.MiddleCenter;
                lineAlignment = TextAlignment.Center;

                location = points[0];
                // The box is placed wholly above the line, with its bottom edge 88.2 above
                // points[0].Y. For example, a line at Y=5000 gives a box top of 3911.8.
                location.Y -= sz.Height + 88.2f;
                sz.Width = this.length;
            }
            else
            {
                contentAlignment = ContentAlignment.MiddleLeft;
                lineAlignment = TextAlignment.Left;

                location = points[0];
                // For a vertical line, the box starts 88.2 to the right of points[0], and the
                // label is left-aligned against the line.
                location.X += 88.2f;
                sz.Height = this.length;
            }

            homeRect = new RectangleF(location, sz);
        }
        /// <summary>
        /// The length of this line.
        /// </summary>
        public float Length
        {
            // The length is only stored here. The points do not change until CalculateSegmentLine
            // runs again.
            set { this.length = value; }
        }
        /// <summary>
        /// The location of this line.
        /// </summary>
        public override PointF Location
        {
            get { return location; }
            set { location = value; }
        }
        /// <summary>
        /// Determine if this LineSegment is selected by the series
        /// that it belongs to.
        /// </summary>
        public bool Selected
        {
            get { return ((LineSeries)series).Selected; }
        }
        /// <summary>
        /// Draw this LineSegment. 
        /// </summary>
        /// <param name="g">Graphics to draw with.</param>
        /// <param name="p">Pen to use.</param>
        public virtual void Draw(
            Graphics g,
            Pen p)
        {
            // Drawing errors are reported and swallowed so that one bad segment does not abort the
            // rest of the chart.
            try
            {
                WizDrawingUtilities.DrawLines(g, p, points, false);
                // Ghost points are drawn when the owning series is selected, since a segment has
                // no selection state of its own.
                if (this.Selected) ObjectSelectionGraphics.DrawSelectionGhostPoints(g, points);
            }
            catch (Exception err)
            {
                WizDrawingUtilities.DrawingError(err);
            }
        }
        /// <summary>
        /// Determine the points that make up this line segment.
        /// </summary>
        /// <param name="segmentDimension">X or Y</param>
        public void CalculateSegmentLine(DimensionEnum segmentDimension)
        {
            // The line is centred on location, with half the length on each side. For example,
            // location (100,50) and length 40 on X give (80,50) to (120,50). The points array must
            // already hold two elements.
            if (segmentDimension == DimensionEnum.X)
            {
                points[0] = new PointF(location.X - length / 2, location.Y);
                points[1] = new PointF(location.X + length / 2, location.Y);
            }
            else
            {
                points[0] = new PointF(location.X, location.Y - length / 2);
                points[1] = new PointF(location.X, location.Y + length / 2);
            }
        }

        internal static int GetSerializedInt32(object info, object name)
        {
            return (info as SerializationInfo).GetInt32(name as string);
        }

        internal static void ReportDrawingError(object error)
        {
            WizDrawingUtilities.DrawingError(error as Exception);
        }
    }
}
