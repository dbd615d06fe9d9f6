/*
 * Defines hexagonal palette cells and two small transparent marker panels for a Windows Forms
 * color picker. Each ColorHexagon takes its fill from a static table in the order hexagons are
 * constructed, using the static ColorIdx counter that every instance shares. Its six-point outline
 * is computed once, in the constructor. After that, Fill and DrawFrame paint that outline, and
 * Distance measures from its center. MarkerPanel paints four edge ticks and MarkerPanelT paints a
 * triangle, both in the panel's ForeColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AColorDialogPM
{
    public class ColorHexagon
    {
        /// <summary>
        /// Shared by every instance: each constructor reads the table at this index and then
        /// increments it, so creation order decides which hexagon gets which table entry; set it
        /// back to 0 to start a new run from the first entry.
        /// </summary>
        public static int ColorIdx = 0;
        /// <summary>
        /// Indexed only through ColorIdx in the constructor; once ColorIdx reaches its length,
        /// hexagons use the color passed to the constructor instead.
        /// </summary>
        private static Color[] colors = new Color[]
        {
            Color.FromArgb(255, 255, 255),
        
            Color.FromArgb(0, 51, 0),
            Color.FromArgb(0, 102, 0),
            Color.FromArgb(51, 153, 51),
            Color.FromArgb(51, 153, 102),
            Color.FromArgb(0, 128, 128),
            Color.FromArgb(0, 102, 102),
            Color.FromArgb(0, 51, 102),
            Color.FromArgb(51, 102, 153),
            Color.FromArgb(51, 102, 204),
            Color.FromArgb(0, 51, 153),
            Color.FromArgb(0, 0, 153),

            Color.FromArgb(0, 0, 204),
            Color.FromArgb(0, 0, 102),
            Color.FromArgb(51, 51, 153),
            Color.FromArgb(102, 102, 153),
            Color.FromArgb(102, 0, 204),
            Color.FromArgb(153, 0, 255),
            Color.FromArgb(153, 0, 204),
            Color.FromArgb(102, 0, 102),
            Color.FromArgb(128, 0, 128),
            Color.FromArgb(153, 0, 153),

            Color.FromArgb(153, 51, 102),
            Color.FromArgb(102, 0, 51),
            Color.FromArgb(153, 0, 51),
            Color.FromArgb(165, 0 ,  33),
            Color.FromArgb(128, 0, 0),
            Color.FromArgb(153, 0, 0),
            Color.FromArgb(153, 51, 0),
            Color.FromArgb(204, 51, 0),
            Color.FromArgb(153, 102, 0),
            Color.FromArgb(102, 51, 0),
            Color.FromArgb(153, 102, 51),
            
            Color.FromArgb(128, 128, 0),
            Color.FromArgb(102, 102, 51),
            Color.FromArgb(51, 51, 0),
            Color.FromArgb(51, 102, 0),
            Color.FromArgb(0, 51, 0),
            Color.FromArgb(0, 128, 0),
            Color.FromArgb(0, 204, 0),
            Color.FromArgb(0, 204, 102),
            Color.FromArgb(0, 204, 153),
            Color.FromArgb(0, 153, 153),
            Color.FromArgb(0, 102, 153),
            Color.FromArgb(0, 153, 204),

            Color.FromArgb(0, 102, 204),
            Color.FromArgb(0, 51, 204),
            Color.FromArgb(0, 0, 255),
            Color.FromArgb(51, 51, 255),
            Color.FromArgb(51, 51, 204),
            Color.FromArgb(102, 0, 255),
            Color.FromArgb(153, 51, 255),
            Color.FromArgb(204, 0 ,255),
            Color.FromArgb(204, 0, 204),
            Color.FromArgb(204, 0, 153),
            Color.FromArgb(204, 51, 153),
        
          Color.FromArgb(214,0,147),  
          Color.FromArgb(204,0,102),  

            Color.FromArgb(204, 0, 0),
            Color.FromArgb(255, 0, 0),
            Color.FromArgb(255, 51, 0),
            Color.FromArgb(204, 102, 0),
            Color.FromArgb(255, 153, 0),
            Color.FromArgb(204, 153, 0),
            Color.FromArgb(204, 204, 0),
            Color.FromArgb(153, 204, 0),
            Color.FromArgb(102, 153, 0),
        Color.FromArgb(0, 153, 0),  

            Color.FromArgb(0, 128, 0),
            Color.FromArgb(51, 204, 51),
            Color.FromArgb(0, 255, 0),
            Color.FromArgb(0, 255, 153),
            Color.FromArgb(0, 255, 204),
            Color.FromArgb(51, 204, 204),
            Color.FromArgb(0, 204, 255),
        
        Color.FromArgb(0, 153,255),
            Color.FromArgb(0, 102, 255),
            Color.FromArgb(51, 102, 255),
            Color.FromArgb(102, 102, 255),
            Color.FromArgb(153, 102, 255),
            Color.FromArgb(204, 102, 255),
            Color.FromArgb(255, 0, 255),
            Color.FromArgb(255, 51, 204),
            Color.FromArgb(255, 51, 153),
            Color.FromArgb(255, 0, 102),
            Color.FromArgb(255, 80, 80),
        
        Color.FromArgb(255, 102, 0),
            Color.FromArgb(255, 153, 51),
            Color.FromArgb(255, 204, 0),
            Color.FromArgb(255, 255, 0),
            Color.FromArgb(204, 255, 51),
            Color.FromArgb(153, 255, 51),
            Color.FromArgb(102, 255, 51),
            Color.FromArgb(51, 204, 51),
            Color.FromArgb(102, 255, 102),
            Color.FromArgb(102, 255, 153),
            Color.FromArgb(102, 255, 204),
            Color.FromArgb(0, 255, 255),
          Color.FromArgb(51, 204, 255),
        
        Color.FromArgb(51, 153, 255),
           
            Color.FromArgb(102, 153, 255),
            Color.FromArgb(153, 153, 255),
            Color.FromArgb(204, 153, 255),
            Color.FromArgb(255, 102, 255),
            Color.FromArgb(255, 102, 204),
            Color.FromArgb(255, 102, 153),
            Color.FromArgb(255, 124, 128),
            Color.FromArgb(255, 153, 102),
                Color.FromArgb(255,204,102),
            Color.FromArgb(255, 255, 102),
            Color.FromArgb(204, 255, 102),
            Color.FromArgb(153, 255, 102),
            Color.FromArgb(102, 255, 102),
         
            Color.FromArgb(153, 255, 153),
            Color.FromArgb(153, 255, 204),
            Color.FromArgb(102, 255, 255),
            Color.FromArgb(102, 204, 255),
            Color.FromArgb(153, 204, 255),
                Color.FromArgb(204,204,255),
            Color.FromArgb(255, 153, 255),
            Color.FromArgb(255, 153, 204),
            Color.FromArgb(255, 153, 153),
            Color.FromArgb(255, 204, 153),
            Color.FromArgb(255, 255, 153),
            Color.FromArgb(204, 255, 153),
            Color.FromArgb(153, 255, 153),
            Color.FromArgb(204, 255, 204),
            Color.FromArgb(204, 255, 255),
                Color.FromArgb(204,236,255),
            Color.FromArgb(255, 204, 255),
            Color.FromArgb(255, 204, 204),
            Color.FromArgb(255, 255, 204),
            Color.FromArgb(204, 255, 204),

        };
        /// <summary>
        /// A public array of 17 values running from 255 down to 0; nothing in this class reads it.
        /// </summary>
        public static int[] GrayScale = new int[]{255,248,234,221,192,178,150,128,119,95,77,51,41,28,17,8,0};

        public Color Color { get; set; }
        public Point Center { get; set; }
        public int Edge { get; set; }

        /// <summary>
        /// The six vertices from GetHex, shared by Fill and DrawFrame.
        /// </summary>
        private Point[] Bounds { get; set; }

        public ColorHexagon(Color color, Point center, int edge)
        {
        
            Center = center;
            Edge = edge;
            // Bounds is computed only here, so assigning Center or Edge later does not move the
            // polygon that Fill and DrawFrame draw.
            Bounds = GetHex(center, edge);
            // A table entry takes priority over the argument; the argument is used only after the
            // table has run out.
            Color = ColorIdx < colors.Length ? colors[ColorIdx] : color;
            ColorIdx++;
        }

        public void Fill(Graphics g)
        {

            // The brush wraps the current Color property, so assigning Color after construction
            // changes the next fill.
            using (Brush b = new SolidBrush(Color))
            {
                g.FillPolygon(b, Bounds);
            }
        }

        public void DrawFrame(Graphics g, Pen p)
        {

         // The 4-pixel black outline is drawn first, and the 2-pixel white outline is drawn over
         // its middle, which leaves a white frame with a thin black edge on each side; reversing
         // the order would hide the white.
         using(Pen bp = new  Pen(Color.Black, 4.0f))
            {
                g.DrawPolygon(bp, Bounds);
            }

            using (Pen wp = new Pen(Color.White, 2.0f))
            {
                g.DrawPolygon(wp, Bounds);
            }
           
        
        }

        /// <summary>
        /// Straight-line distance from the hexagon's center to pt: center (10,10) and pt (13,14)
        /// give sqrt(9 + 16) = 5.
        /// </summary>
        public double Distance(Point pt)
        {
            double dX = Center.X - pt.X;
            double dY = Center.Y - pt.Y;
            return Math.Sqrt((dX * dX) + (dY * dY));
        }

     
        /// <summary>
        /// Builds a pointy-topped hexagon, clockwise from the top vertex, with radius as the
        /// distance from the center to the top and bottom points.
        /// </summary>
        private Point[] GetHex(Point center, int radius)
        {
            // 0.866 is about cos 30°, the half-width of a pointy-topped regular hexagon relative
            // to its radius; for radius 10, (int)8.66 gives 8.
            int radiusX = (int)(radius * 0.866f);
            
            // For center (cx,cy) and radius 10, the vertices are (cx,cy-10), (cx+9,cy-5),
            // (cx+9,cy+5), (cx,cy+10), (cx-8,cy+5), (cx-8,cy-5); the right side sits one pixel
            // farther out than the left, and radius/2 uses integer division, so radius 11 also
            // gives 5.
            return new Point[] 
            {
                new Point(center.X, center.Y - radius),
                new Point(center.X + radiusX+1, center.Y - radius/2),
                new Point(center.X + radiusX+1, center.Y + radius/2),
                new Point(center.X, center.Y + radius),
                new Point(center.X - radiusX, center.Y + radius/2),
                new Point(center.X - radiusX, center.Y - radius/2)
            };
        }
    }

    internal class MarkerPanel : System.Windows.Forms.Panel
    {

        public MarkerPanel()
        {
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // BackColor is set to Transparent on every paint, so any other back color set on this
            // panel is replaced when it paints.
            BackColor = Color.Transparent;

            base.OnPaint(e);

            int halfX = this.Width / 2;
            int halfY = this.Height / 2;

            // The length in pixels of each tick, measured inward from the edge.
            int tagSizeX = 5;

            Graphics gfx = e.Graphics;

            // For a 20x20 panel, the 3-pixel ticks run from (0,10) to (5,10), from (20,10) to
            // (15,10), from (10,0) to (10,5) and from (10,20) to (10,15), pointing at the center
            // from each edge midpoint.
            using (Pen pen = new Pen(this.ForeColor, 3))
            {
                gfx.DrawLine(pen, 0, halfY, tagSizeX, halfY);
                gfx.DrawLine(pen, this.Width, halfY, this.Width - tagSizeX, halfY);
                gfx.DrawLine(pen, halfX, 0, halfX, tagSizeX);
                gfx.DrawLine(pen, halfX, this.Height, halfX, this.Height - tagSizeX);
            }

        }

    }

    internal class MarkerPanelT : System.Windows.Forms.Panel
    {
        public MarkerPanelT()
        {
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // As in MarkerPanel, the panel is made transparent on each paint, so only the lines
            // below show.
            BackColor = Color.Transparent;

            base.OnPaint(e);

            int halfY = this.Height / 2;
            // Width-1 is the last pixel column inside the panel, so the right edge line stays
            // visible instead of falling just outside the client area.
            int endX = this.Width-1;

            Graphics gfx = e.Graphics;

            using (Pen pen = new Pen(this.ForeColor, 1))
            {
                // These three 1-pixel lines form a triangle that points left: a vertical edge on
                // the right, then lines joining the right edge to the left side's midpoint. For a
                // 10x20 panel, the vertical line runs from (9,0) to (9,20), then from (9,19) to
                // (0,10), then back to (9,0).
                gfx.DrawLine(pen,
                    endX, 0,
                    endX, this.Height);

                gfx.DrawLine(pen,
                    endX, this.Height-1,
                0, halfY);

                gfx.DrawLine(pen,
                0, halfY,
                endX,0);
            }

        }

    }
}
