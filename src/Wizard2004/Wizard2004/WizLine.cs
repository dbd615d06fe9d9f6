/*
 * Models one straight chart line that carries a numeric value, a visibility flag, a selection flag
 * and two screen endpoints. SetPoints must be called to place the line before Draw,
 * DrawSelectionMarkers or Contains use the points, and all three draw nothing or return false
 * while the line is hidden. Serialization keeps only the value and visibility, whereas Clone
 * copies every field through the protected copy constructor.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable]
    public class WizLine : ISerializable, ICloneable
    {
        /// <summary>
        /// Value, points and selection start at their defaults, so the line runs from (0,0) to
        /// (0,0) until SetPoints is called.
        /// </summary>
        public WizLine(bool visible)
        {
            this.visible = visible;
        }

        protected WizLine(WizLine l)
        {
            selected = l.selected;
            startPoint = l.startPoint;
            endPoint = l.endPoint;
            numericValue = l.numericValue;
            visible = l.visible;
        }

        /// <summary>
        /// A line read back: its value and visibility.
        /// </summary>
        protected WizLine(SerializationInfo info, StreamingContext content)
        {
            // Points and selection are not stored, so a deserialized line keeps default points and
            // stays unselected until SetPoints runs.
            numericValue = info.GetDouble("Hm/h7UpCrTm38VYSikHpx427XnJM5kev");
            visible = info.GetBoolean("kv2Ys+KyO03NRswxV/nJUZ+faTywLQHr");
        }

        # region Serializable
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // The integer 0 written first is not read back by the deserialization constructor; the
            // other two keys must stay identical to the ones read there.
            info.AddValue("fWgNajy0ckbIpQWeJXdZ33u8MBp+h2Kr", 0);
            info.AddValue("Hm/h7UpCrTm38VYSikHpx427XnJM5kev", numericValue);
            info.AddValue("kv2Ys+KyO03NRswxV/nJUZ+faTywLQHr", visible);
        }
        # endregion Serializable

        #region IEquatable Members

        /// <summary>
        /// Compares value and visibility inside an EqLogger scope, and reads EqLogger.LastResult
        /// only after the using block has disposed that scope.
        /// </summary>
        public bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(WizLine)))
            {
                WizLine other = obj as WizLine;

                EqLogger.Log("Value", numericValue, other.numericValue);
                EqLogger.Log("Visible", visible, other.visible);
            }

            return EqLogger.LastResult;
        }

        #endregion

        #region ICloneable Members

        virtual public object Clone()
        {
            return new WizLine(this);
        }

        #endregion

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public double Value
        {
            get { return numericValue; }
            set { numericValue = value; }
        }

        public void SetPoints(PointF startPt, PointF endPt)
        {
            startPoint = startPt;
            endPoint = endPt;
        }

        public PointF StartPoint
        {
            get { return startPoint; }
        }

        public PointF EndPoint
        {
            get { return endPoint; }
        }

        /// <summary>
        /// Drawing errors are passed to WizDrawingUtilities.DrawingError instead of propagating to
        /// the caller.
        /// </summary>
        public void Draw(Graphics g, Pen pen)
        {
            try
            {
                if (visible)
                    WizDrawingUtilities.DrawLine(g, pen, startPoint, endPoint, false);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        public void DrawSelectionMarkers(Graphics g)
        {
            try
            {
                if (visible)
                    ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[] { startPoint, endPoint });
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }

        }

        /// <summary>
        /// Hit-tests by building a path along the line, widening it with the given pen, then
        /// checking the point against that outline with a separate hit-test pen; a hidden line
        /// never matches.
        /// </summary>
        public bool Contains(PointF pt, Pen pen, Graphics g)
        {
            if (visible)
            {
                // "Flatten" the path, so lines end with straight ends.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddLine(startPoint, endPoint);

                // "Widen" it with the selected pen so the selection is the same thickness as the line.
                if (!path.IsEmpty())
                    path.Widen(pen);

                // "Widen" is not enough for my test case of horizontal line: only 1 pixel above and no pixelw to the right.
                // This makes it to work as expected: 4 pixels on each side
                Pen testPen = WizardPens.HitTestPen;

                try
                {
                    return path.IsOutlineVisible(pt, testPen, g);
                }
                finally
                {
                    // The hit-test pen is disposed whether the outline test returns or throws.
                    testPen?.Dispose();
                }
            }
            else
            {
                return false;
            }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        private PointF startPoint;
        private PointF endPoint;
        private double numericValue;
        private bool visible;
        private bool selected;
    }
}
