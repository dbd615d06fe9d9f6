/*
 * Builds and draws an axis-break marker: two parallel polylines, either one slanted stroke or a
 * zigzag, with the band between them filled. A point builder fills pts, then derives pts_clone as
 * a reversed copy shifted by LINE_DISTANCE, so pts followed by pts_clone traces one closed
 * outline. Draw fills that outline and then strokes both lines, and Contains hit-tests against the
 * same outline, so a builder must run before either is called. When Ext2.IsXorX2 is true, x and y
 * trade roles and the shift runs along x instead of y. Every size scales with
 * AxisBreak.HeightScale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Wizard2004
{
    public partial class AxisBreakDrawingItem
    {
        List<PointF> pts;
        /// <summary>
        /// Reversed and shifted copy of pts. The reversal lets the end of pts join the nearest end
        /// of the copy, so the outline does not cross itself.
        /// </summary>
        List<PointF> pts_clone;
        /// <summary>
        /// Stays 0 until a point builder runs. The zigzag builder sets it to a fixed 0.25.
        /// </summary>
        float interSlantAxisMarkSlope = (float)0;
        /// <summary>
        /// All sizes below are divided by AxisBreak.HeightScale, so they scale together; a zero
        /// result there would make every size infinite.
        /// </summary>
        private static float WaveStep() { return 300f / AxisBreak.HeightScale; }
        private static float LineOverhang() { return 150f / AxisBreak.HeightScale; }
        private static float SlantMargin() { return 100f / AxisBreak.HeightScale; }
        public static float LINE_DISTANCE { get { return 150f / AxisBreak.HeightScale;} }
        public static float WAVE_HEIGHT { get { return 100f / AxisBreak.HeightScale;} }
   

        public AxisBreakDrawingItem Clone()
        {
            return new AxisBreakDrawingItem(this);
        }

        public static AxisBreakDrawingItem CreateAxisItem(float x, float y, DimensionEnum dimension, double dybydx)
        {
            // The marker is only as long as its two overhangs; with HeightScale 1 that is 300.
            float len = LineOverhang() * 2;
            return new AxisBreakDrawingItem(x, y, len,dybydx, dimension);
        }
        /// <summary>
        /// Returns 0 for Top, the whole span for Bottom, and half the span for anything else. Only
        /// the swapped zigzag branch uses it.
        /// </summary>
        private static float GetPositionOffset(AxisBreakPosition a, float b)
        {
            if (a == AxisBreakPosition.Top)
                return 0;
            if (a == AxisBreakPosition.Bottom)
                return b;
            return b / 2;
        }
        public float AxisMarkSlope
        {
            get { return this.interSlantAxisMarkSlope; }
        }
        void CreateSlantAxisPoints(float x, float y, float len, float span, DimensionEnum dimension)
        {
            float h = AxisBreak.GetDefaultHeight(AxisBreak.StyleEnum.Slanted);
            // This is rise over run: the slant height less both margins, divided by the length
            // plus both overhangs. With HeightScale 1 and len 300, the divisor is 600.
            interSlantAxisMarkSlope = (h - SlantMargin() * 2) / (len + LineOverhang() * 2);
            {
                if (!Ext2.IsXorX2(dimension))
                {
                    pts = new List<PointF>();
                    float slantHeight = AxisBreak.GetDefaultHeight(AxisBreak.StyleEnum.Slanted);
                    slantHeight = slantHeight - SlantMargin() * 2;
                    // Centres the slant's usable height inside the span.
                    y = y + (span / 2 - slantHeight / 2);
                    PointF pt1 = new PointF(x + (len + LineOverhang()), y);
                    // Stops LINE_DISTANCE short of the full height because the copy is shifted
                    // down by LINE_DISTANCE, so the lower line reaches the full height.
                    PointF pt2 = new PointF(x - LineOverhang(), y + slantHeight - LINE_DISTANCE);
                    SizeF offset = new SizeF(0, LINE_DISTANCE);

                    pts.AddRange(new PointF[] { pt1, pt2 });
                    pts_clone = pts.Clone();
                    ListOfStructs.Offset(pts_clone, offset);
                }
                else
                {
                    float slantHeight = AxisBreak.GetDefaultHeight(AxisBreak.StyleEnum.Slanted);
                    slantHeight = slantHeight - SlantMargin() * 2;
                    // Swapping x and y lets the same arguments place the marker in the other
                    // orientation.
                    float tmp = y;
                    y = x;
                    x = tmp;
                    x = x - (span / 2 - slantHeight / 2);
                    PointF pt1 = new PointF(x, y - LineOverhang());
                    PointF pt2 = new PointF(x - (slantHeight - LINE_DISTANCE), y + len + LineOverhang());
                    SizeF offset = new SizeF(-LINE_DISTANCE, 0);

                    pts = new List<PointF>();
                    pts.AddRange(new PointF[] { pt1, pt2 });
                    pts_clone = pts.Clone();
                    ListOfStructs.Offset(pts_clone, offset);
                }
            }
        }
        void Create_ZigZag_Points(float x, float y, float len, float span, DimensionEnum dimension, AxisBreakPosition position)
        {
            interSlantAxisMarkSlope = 0.25f;

            if (!Ext2.IsXorX2(dimension))
            {
                pts = new List<PointF>();
                len += LineOverhang() * 2;
                // This count must not drop below 2. With HeightScale 1 and len 300, len becomes
                // 600 and 600/300 gives 2 waves of 300 each.
                int waveCount = (int)Math.Round(len / WaveStep());
                if (waveCount < 2) 
                    waveCount = 2;
                float waveLength = len / waveCount;
                // This branch always centres on half the span and ignores position, unlike the
                // swapped branch.
                y = y + span / 2 + (WAVE_HEIGHT / 2) - LINE_DISTANCE / 2;

                SizeF offset = new SizeF(0, LINE_DISTANCE);
                SizeF change = new SizeF(waveLength, WAVE_HEIGHT);
                PointF p = new PointF(x - LineOverhang(), y);
                // Adds waveCount+1 points. The height step is applied after each Add and flips
                // sign each time (first -WAVE_HEIGHT), so y alternates between y and
                // y-WAVE_HEIGHT.
                for (int i = 0; i <= waveCount; i++)
                {
                    pts.Add(p);
                    float wv = (i % 2 == 0) ? -1 : 1;
                    change.Height = WAVE_HEIGHT * wv;
                    p += change;
                }
                pts_clone = pts.Clone();
                ListOfStructs.Offset(pts_clone, offset);

            }
            else
            {
                float tmp = y;
                y = x;
                x = tmp;

                pts = new List<PointF>();
                len += LineOverhang() * 2;
                int waveCount = (int)Math.Round(len / WaveStep());
                if (waveCount < 2) waveCount = 2;
                float waveLength = len / waveCount;
                // Moves the marker left by the position offset and by the wave and line sizes.
                x = x - (GetPositionOffset(position, span) + WAVE_HEIGHT / 2 - LINE_DISTANCE / 2);

                SizeF offset = new SizeF(-LINE_DISTANCE, 0); 
                SizeF change = new SizeF(-WAVE_HEIGHT, waveLength);
                PointF p = new PointF(x, y - LineOverhang());
                for (int i = 0; i <= waveCount; i++)
                {                      
                    pts.Add(p);

                    float wv = (i % 2 == 0) ? -1 : 1;                        
                    // Same alternation as the other branch, but across x: the first step is
                    // +WAVE_HEIGHT and the next is -WAVE_HEIGHT.
                    change.Width = -WAVE_HEIGHT * wv;                     

                    p += change;
                }
                pts_clone = pts.Clone();
                ListOfStructs.Offset(pts_clone, offset);
            }
        }
        public void Draw(Graphics g, bool selected, WizLineStyle style)
        {
            // Unless selected, the fill uses the wizard background colour, which hides the axis
            // under the band.
            Brush brush = (selected) ? new SolidBrush(Color.Gold) : new SolidBrush(Session.Presentation.WizardBackgroundColor.Color);
            using (brush)
            {
                List<PointF> pts_a = new List<PointF>();              
                    pts_a.AddRange(pts);
                    pts_a.AddRange(pts_clone);
                    // Filling comes before stroking so the two lines are drawn on top of the fill.
                    WizDrawingUtilities.FillRegion(g, brush, pts_a.ToArray());          

            }
            Pen pen = (selected) ? new Pen(WizColor.SelectedObjectColor.Color, 2) : style.GetPen();
            using (pen)
            {
                WizDrawingUtilities.DrawLines(g, pen, pts.ToArray(), false);               
                    WizDrawingUtilities.DrawLines(g, pen, pts_clone.ToArray(), false);               

            }
        }

      
        public bool Contains(PointF pt)
        {
            Graphics g = Session.MetafileGraphics.Graphics;
            GraphicsPath gp = new GraphicsPath();            
                // The polygon is built from both lists; Union drops any point that appears more
                // than once.
                gp.AddPolygon(pts.Union(pts_clone).ToArray());
          
            return gp.IsVisible(pt);
        }

        public void DrawSelectionMarkers(Graphics g)
        {
        }
    }
    public static class ListOfStructs
    {
        /// <summary>
        /// This returns a new list in reverse order and leaves the input unchanged.
        /// </summary>
        public static List<PointF> Clone(this List<PointF> lst)
        {
            List<PointF> result = new System.Collections.Generic.List<System.Drawing.PointF>();
            result.AddRange(lst);
            result.Reverse();
            return result;
        }
        /// <summary>
        /// PointF is a struct, so each element must be written back into the list for the shift to
        /// stick.
        /// </summary>
        public static void Offset(this List<PointF> lst, SizeF sz)
        {
            for (int i = 0; i < lst.Count; i++)
                lst[i] = lst[i] + sz;
        }
    }
}
