/*
 * Models one circular chart bubble: its centre, diameter, value, style, selection and visibility
 * state, and the group it belongs to. CalculateShape turns the location, size and border style
 * into the ellipse path and two derived rectangles, and it must run after those inputs are set and
 * before Draw, Contains, DrawSelectionMarkers, LabelRect or OuterRect are used. Style edits are
 * forwarded to the AreaStyle object the bubble holds. Serialization writes only a version number
 * and the style.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004 {
    [Serializable]
    public partial class Bubble : ICloneable, ISerializable, ISelectable {
        //Stylable interface data 
        AreaStyle style;

        /// <summary>
        /// Location is the bubble's centre and size is its diameter, as CalculateShape offsets the
        /// ellipse by half the size in both directions.
        /// </summary>
        PointF location;
        float size;
        bool selected;

        bool visible;
        /// <summary>
        /// Null until CalculateShape runs, and rebuilt from scratch on each call.
        /// </summary>
        GraphicsPath shape;
        double bubbleValue;

        /// <summary>
        /// The largest centred square that fits inside the circle, and the circle's bounds grown by
        /// the border width on every side; both are recomputed only by CalculateShape.
        /// </summary>
        RectangleF innerRect;
        RectangleF outerRect;
        Group group;

        float bubbleBorderWidth;
        public static string RefBubbleLabelType = Resources.Reference_Bubble1;
        public static string SeriesBubbleLabelType = Resources.Series;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext content) {
            try {
                info.AddValue("version", 0);
                info.AddValue("style", style);
            }
            catch (SerializationException e) {
                throw e;
            }
        }

        #region IComparable Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj) {
            EqLogger log = new EqLogger(typeof(Bubble));
            using (log){
                Bubble bubble = obj as Bubble;
                EqLogger.Log("style", style, bubble.style);
		    }

            return EqLogger.LastResult;
        }
        #endregion

        #region ICloneable Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone() {
            return new Bubble(this);
        }
        #endregion

        #region Style related

        /// <summary>
        /// The style methods below pass straight through to the held AreaStyle, so the bubble keeps
        /// no copy of colour, pattern or border settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateStyleSettings(WizColor color, PatternStyle pattern) {
            style.UpdateStyleSettings(color, pattern);
        }

        public virtual AreaStyle Style {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return style; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { style = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetColor(WizColor color, bool isCustom) {
            style.SetColor(color, isCustom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPattern(PatternStyle pattern, bool isCustom) {
            style.SetPattern(pattern, isCustom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorder(DashStyle borderStyle, bool isCustom) {
            style.SetBorder(borderStyle, isCustom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetToAutoStyle() {
            style.SetToAutoStyle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetContextMenu() {
        }
        #endregion

        public bool Visible {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return visible; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { visible = value; }
        }
		
        public bool Selected {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return selected; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { selected = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(PointF pt) {
            return shape.IsVisible(pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(RectangleF rect) {
            if (shape == null)
                return true;
            return shape.GetBounds().Contains(rect);
        }
        #region Group

        public Group Group {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return group; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { group = value; }
        }
        #endregion
        #region Bubble

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateShape() {
            shape = new GraphicsPath();

            shape.AddEllipse(location.X - size / 2, location.Y - size / 2, size, size);

            // Side of the inner square is radius times the square root of two, the diagonal
            // fitting the diameter; for size 10 that gives about 7.07, so innerRect starts near
            // (-3.54,-3.54).
            float s = size / 2;
            s = (float)Math.Sqrt(Math.Pow(s, 2) + Math.Pow(s, 2));
            PointF p = new PointF();
            p.X = location.X - s / 2;
            p.Y = location.Y - s / 2;
            innerRect = new RectangleF(p, new SizeF(s, s));

            // Border width is taken from the default border line for the style's border type and
            // weight, converted with Conv.ToHiMetrics, so it tracks the current style at
            // calculation time.
            bubbleBorderWidth = Conv.ToHiMetrics(WizBorder.GetDefaultBorderLine(style.Border.BorderType, "", style.Border.LineWeight).Width); ;

            // With size 10 and a border width of 1, outerRect runs from (-6,-6) with side 12.
            p.X = location.X - size / 2 - bubbleBorderWidth;
            p.Y = location.Y - size / 2 - bubbleBorderWidth;
            s = size + bubbleBorderWidth * 2;
            outerRect = new RectangleF(p, new SizeF(s, s));
        }

        public PointF Location {
            [MethodImpl(MethodImplOptions.NoInlining)] set { location = value; }
        }

        public float Size {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return size; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { size = value; }
        }

        public double Value {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return bubbleValue; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { bubbleValue = value; }
        }
        #endregion

        #region Draw

        public float BubbleBorderWidth {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return bubbleBorderWidth; }
        }

        public RectangleF LabelRect {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return innerRect; }
        }

        public RectangleF OuterRect {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return outerRect; }
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw(Graphics g) {
            try {
                if (visible) {
                    using (Brush brush = style.GetFillBrush())
                        WizDrawingUtilities.FillPath(g, brush, shape);
                    // The border has its own handler, so a border failure is reported while the
                    // fill already drawn remains.
                    try {
                        Style.Border.Draw(g, shape, false);
                    }
                    catch (Exception ex) {
                        WizDrawingUtilities.DrawingError(ex);
                    }
                }
            }
            catch (Exception ex) {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawSelectionMarkers(Graphics g) {
            try {
                if (visible) {
                    ObjectSelectionGraphics.DrawSelectionGhostBorderElipse(g, shape);
                }
            }
            catch (Exception ex) {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        public GraphicsPath Shape {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return shape; }
        }
        #endregion
    }
}
