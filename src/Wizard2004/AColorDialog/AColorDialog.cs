/*
 * Draws the pieces of a colour picker: hexagonal colour cells and two small marker panels. Each
 * ColorHexagon computes its six-corner outline once, at construction, from a center and an edge
 * length. It takes its fill from a shared palette in creation order, so the number of hexagons
 * built since ColorIdx was last set decides each one's colour. Fill paints the cell, DrawFrame
 * outlines it, and Distance measures a point against its center. MarkerPanel paints four edge
 * ticks and MarkerPanelT a triangle outline, both in ForeColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AColorDialog
{
    public class ColorHexagon
    {
        public ColorHexagon(Color color, Point center, int edge)
        {
            Center = center;
            Edge = edge;
            // Bounds is computed only here, so later changes to Center or Edge through their
            // setters do not move the polygon that Fill and DrawFrame draw.
            Bounds = GetHex(center, edge);
            // ColorIdx is static, so the first hexagon built gets colors[0], the next colors[1],
            // and so on. Once the index reaches the palette length, the color argument is used
            // instead. Setting ColorIdx back to 0 restarts the sequence.
            Color = ColorIdx < colors.Length ? colors[ColorIdx] : color;
            ColorIdx++;
        }

        public Color Color { get; set; }
        public Point Center { get; set; }
        public int Edge { get; set; }
        private Point[] Bounds { get; set; }

        public void Fill(Graphics g)
        {
            using (Brush b = new SolidBrush(Color))
            {
                g.FillPolygon(b, Bounds);
            }
        }

        /// <summary>
        /// The 4-pixel black outline is drawn first and the 2-pixel white one is drawn over its
        /// middle. This leaves a white line edged by one black pixel on each side; reversing the
        /// order would cover the white.
        /// </summary>
        public void DrawFrame(Graphics g, Pen p)
        {
            using (Pen p2 = new Pen(Color.Black, 4))
            {
                g.DrawPolygon(p2, Bounds);
            }

            using (Pen p3 = new Pen(Color.White, 2))
            {
                g.DrawPolygon(p3, Bounds);
            }
        }

        /// <summary>
        /// Straight-line distance from Center in pixels; for example, Center (10,10) and point
        /// (13,14) give sqrt(9 + 16) = 5.
        /// </summary>
        public double Distance(Point pt)
        {
            double dx = Center.X - pt.X;
            double dy = Center.Y - pt.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Public and shared by every instance, and advanced once per constructor call.
        /// </summary>
        public static int ColorIdx = 0;
        /// <summary>
        /// Read in order by the constructor; its length caps how many hexagons take a palette
        /// colour.
        /// </summary>
        private static Color[] colors =
        {
            Color.FromArgb(255, 255, 255), Color.FromArgb( 0,  51,  0), Color.FromArgb(0, 102, 0),
            Color.FromArgb(51 ,153, 51), Color.FromArgb(51, 153, 102), Color.FromArgb(0, 128, 128),
            Color.FromArgb(0 ,102,102), Color.FromArgb(0, 51, 102), Color.FromArgb(51, 102, 153),
            Color.FromArgb(51,102,204), Color.FromArgb(0, 51,153), Color.FromArgb(0, 0, 153),
            Color.FromArgb(0,0,204), Color.FromArgb(0, 0,102), Color.FromArgb(51,51, 153),
            Color.FromArgb(102 ,102, 153),Color.FromArgb(102, 0,204), Color.FromArgb(153, 0, 255),
            Color.FromArgb(153 ,0,204), Color.FromArgb(102, 0 ,102), Color.FromArgb(128, 0 ,128),
            Color.FromArgb(153, 0 ,153), Color.FromArgb(153 ,51 ,102), Color.FromArgb(102, 0, 51),
            Color.FromArgb(153, 0 ,51), Color.FromArgb(165 ,0 ,33), Color.FromArgb(128, 0, 0),
            Color.FromArgb(153, 0 ,0), Color.FromArgb(153 ,51 ,0), Color.FromArgb(204, 51 ,0),
            Color.FromArgb(153 ,102 ,0), Color.FromArgb(102 ,51 ,0), Color.FromArgb(153 ,102 ,51),
            Color.FromArgb(128, 128 ,0), Color.FromArgb(102 ,102 ,51), Color.FromArgb(51, 51, 0),
            Color.FromArgb(51, 102, 0), Color.FromArgb( 0,  51,  0),  Color.FromArgb(0, 128, 0),
            Color.FromArgb(0 ,204 ,0), Color.FromArgb(0, 204 ,102), Color.FromArgb(0 ,204, 153),
            Color.FromArgb(0 ,153 ,153), Color.FromArgb(0, 102 ,153), Color.FromArgb(0 ,153, 204),
            Color.FromArgb(0, 102, 204), Color.FromArgb(0, 51 ,204), Color.FromArgb(0, 0, 255),
            Color.FromArgb(51, 51, 255), Color.FromArgb(51, 51, 204), Color.FromArgb(102, 0 ,255),
            Color.FromArgb(153, 51 ,255), Color.FromArgb(204, 0 ,255), Color.FromArgb(204, 0 ,204),
            Color.FromArgb(204 ,0 ,153), Color.FromArgb(204 ,51 ,153), Color.FromArgb(214 ,0 ,147),
            Color.FromArgb(204 ,0 ,102), Color.FromArgb(204, 0 ,0), Color.FromArgb(255, 0 ,0),
            Color.FromArgb(255, 51 ,0), Color.FromArgb(204 ,102 ,0), Color.FromArgb(255, 153, 0),
            Color.FromArgb(204 ,153 ,0), Color.FromArgb(204, 204 ,0), Color.FromArgb(153 ,204 ,0),
            Color.FromArgb(102 ,153, 0), Color.FromArgb(0, 153 ,0), Color.FromArgb( 0, 128,  0),
            Color.FromArgb(51 ,204 ,51), Color.FromArgb(0, 255 ,0), Color.FromArgb(0 ,255 ,153),
            Color.FromArgb(0, 255 ,204), Color.FromArgb(51, 204 ,204), Color.FromArgb(0 ,204 ,255),
            Color.FromArgb(0 ,153, 255), Color.FromArgb(0, 102 ,255), Color.FromArgb(51, 102, 255),
            Color.FromArgb(102, 102 ,255), Color.FromArgb(153, 102 ,255), Color.FromArgb(204, 102 ,255),
            Color.FromArgb(255, 0 ,255), Color.FromArgb(255, 51 ,204), Color.FromArgb(255 ,51 ,153),
            Color.FromArgb(255 ,0 ,102), Color.FromArgb(255, 80 ,80), Color.FromArgb(255, 102 ,0),
            Color.FromArgb(255 ,153 ,51), Color.FromArgb(255, 204 ,0), Color.FromArgb(255 ,255 ,0),
            Color.FromArgb(204, 255 ,51), Color.FromArgb(153 ,255 ,51), Color.FromArgb(102, 255 ,51),
            Color.FromArgb(51 ,204 ,51), Color.FromArgb(102 ,255 ,102), Color.FromArgb(102, 255 ,153),
            Color.FromArgb(102 ,255 ,204), Color.FromArgb(0, 255 ,255), Color.FromArgb(51, 204 ,255),
            Color.FromArgb(51 ,153 ,255), Color.FromArgb(102, 153 ,255), Color.FromArgb(153, 153 ,255),
            Color.FromArgb(204 ,153 ,255), Color.FromArgb(255 ,102 ,255), Color.FromArgb(255, 102 ,204),
            Color.FromArgb(255, 102 ,153), Color.FromArgb(255 ,124 ,128), Color.FromArgb(255, 153 ,102),
            Color.FromArgb(255 ,204, 102), Color.FromArgb(255 ,255, 102), Color.FromArgb(204 ,255 ,102),
            Color.FromArgb(153 ,255 ,102), Color.FromArgb(102 ,255 ,102), Color.FromArgb(153 ,255 ,153),
            Color.FromArgb(153 ,255 ,204), Color.FromArgb(102 ,255 ,255), Color.FromArgb(102 ,204 ,255),
            Color.FromArgb(153, 204 ,255), Color.FromArgb(204, 204, 255), Color.FromArgb(255, 153 ,255),
            Color.FromArgb(255 ,153 ,204), Color.FromArgb(255, 153 ,153), Color.FromArgb(255 ,204, 153),
            Color.FromArgb(255 ,255 ,153), Color.FromArgb(204 ,255 ,153), Color.FromArgb(153, 255 ,153),
            Color.FromArgb(204 ,255 ,204), Color.FromArgb(204 ,255 ,255), Color.FromArgb(204 ,236, 255),
            Color.FromArgb(255 ,204 ,255), Color.FromArgb(255 ,204 ,204), Color.FromArgb(255 ,255 ,204),
            Color.FromArgb(204 ,255, 204)
        };

        /// <summary>
        /// Builds a pointy-topped hexagon with radius as the distance from center to each corner,
        /// listing corners clockwise from the top. The factor 0.866 is roughly sqrt(3)/2, the
        /// half-width of such a hexagon. For example, radius 10 gives a = 8 and corners (x, y-10),
        /// (x+9, y-5), (x+9, y+5), (x, y+10), (x-8, y+5), (x-8, y-5). Integer division makes radius
        /// 11 use offsets of 5 as well.
        /// </summary>
        private Point[] GetHex(Point center, int radius)
        {
            int a = (int)(radius * 0.866f);
            return new Point[]{ new Point(center.X, center.Y - radius),
                                new Point(center.X + a + 1, center.Y - radius / 2),
                                new Point(center.X + a + 1, center.Y + radius / 2),
                                new Point(center.X, center.Y + radius),
                                new Point(center.X - a, center.Y + radius / 2),
                                new Point(center.X - a, center.Y - radius / 2) };
        }

        /// <summary>
        /// Seventeen levels falling from 255 to 0, one per step.
        /// </summary>
        public static int[] GrayScale = { 255, 248, 234, 221, 192, 178, 150, 128, 119, 95, 77, 51, 41, 28, 17, 8, 0 };
    }

    internal class MarkerPanel : Panel
    {
        public MarkerPanel()
            : base()
        {
        }

        /// <summary>
        /// Draws four short ticks pointing inward from the middle of each edge, with a 3-pixel pen
        /// in ForeColor. The centre is left empty.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            BackColor = Color.Transparent;
            base.OnPaint(e);
            // For Width 20, xOffset is 10; the left tick runs from x 0 to 5 and the right one from
            // 20 to 15, both at the vertical midpoint.
            int xOffset = Width / 2;
            int yOffset = Height / 2;
            int off = 5;
            Graphics g = e.Graphics;
            using (Pen p = new Pen(ForeColor, 3))
            {
                g.DrawLine(p, 0, yOffset, off, yOffset);
                g.DrawLine(p, Width, yOffset, Width - off, yOffset);
                g.DrawLine(p, xOffset, 0, xOffset, off);
                g.DrawLine(p, xOffset, Height, xOffset, Height - off);
            }
        }
    }

    internal class MarkerPanelT : Panel
    {
        public MarkerPanelT()
            : base()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            BackColor = Color.Transparent;
            base.OnPaint(e);
            int yOffset = Height / 2;
            // Pixel columns run from 0 to Width - 1, so the last column keeps the vertical line
            // inside the panel.
            int xOffset = Width - 1;
            Graphics g = e.Graphics;
            using (Pen p = new Pen(ForeColor, 1))
            {
                // The three lines form a triangle outline: a right-hand side, then edges from the
                // bottom-right and top-right corners meeting at the left edge's midpoint, so the
                // tip points left.
                g.DrawLine(p, xOffset, 0, xOffset, Height);
                g.DrawLine(p, xOffset, Height - 1, 0, yOffset);
                g.DrawLine(p, 0, yOffset, xOffset, 0);
            }
        }
    }
}
