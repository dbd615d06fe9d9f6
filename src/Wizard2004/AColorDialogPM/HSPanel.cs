/*
 * Panel that paints a hue–saturation grid and lets the user pick a point on it with a draggable
 * marker. Mouse presses and left-button drags, on the panel or on the marker, go through
 * TrackPosition. It moves the marker, turns the point into an HSL value and raises ValueChanged.
 * Setting the HSL property from outside only moves the marker and raises nothing. Hue runs from 0
 * to 1 left to right over maxX pixels, and saturation from 1 to 0 top to bottom over maxY pixels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AColorDialogPM
{
    class HSPanel : Panel
    {
        private Panel pnlMarker;

        public event EventHandler ValueChanged;
        RGBHSL.HSL hsl;
        public RGBHSL.HSL HSL
        {
            get { return hsl; }
            set
            {
                hsl = value;

                Point p = new Point();
                p.X = (int)(hsl.H * maxX);
                p.Y = (int)((1 - hsl.S) * maxY);

                SetMarkerPos(p);
            }

        }
        /// <summary>
        /// Starts off the panel so the first press is never skipped as a repeat.
        /// </summary>
        Point lastMouseLocation = new Point(9999, 9999);

        /// <summary>
        /// The painted grid's last column starts at x 168 and its last row ends at y 132.
        /// </summary>
        private int maxX = 168;
        private int maxY = 132;

        public HSPanel()
        {
            pnlMarker = new MarkerPanel();
            pnlMarker.Size = new Size(19, 19);
            pnlMarker.ForeColor = Color.White;
            pnlMarker.MouseDown += new MouseEventHandler(pnlMarker_MouseDown);
            pnlMarker.MouseMove += new MouseEventHandler(pnlMarker_MouseMove);

            MouseDown += new MouseEventHandler(HSLPanel_MouseDown);
            MouseMove += new MouseEventHandler(HSLPanel_MouseMove);
            Controls.Add(pnlMarker);
        }

        void HSLPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                TrackPosition(e);
        }

        void pnlMarker_MouseDown(object sender, MouseEventArgs e)
        {
            // Marker events are shifted into panel coordinates and re-raised as the panel's own
            // MouseDown and MouseMove, so dragging the marker reaches the same handlers as the
            // panel.
            OnMouseDown(Transform(e));
        }

        void pnlMarker_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(Transform(e));
        }

        private MouseEventArgs Transform(MouseEventArgs e)
        {
            int x = e.X + pnlMarker.Location.X;
            int y = e.Y + pnlMarker.Location.Y;

            return new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta);
        }


        void HSLPanel_MouseDown(object sender, MouseEventArgs e)
        {
            TrackPosition(e);
        }

        private void TrackPosition(MouseEventArgs e)
        {
            // A repeated event at the same point is skipped, so ValueChanged is not raised twice
            // for one position.
            if (lastMouseLocation == e.Location)
                return;

            lastMouseLocation = e.Location;
            SetMarkerPos(e.Location);

            // The setter moves the marker again from the clamped value, so a drag past an edge
            // leaves the marker on that edge. Lightness comes back as 0 from PosToHSL.
            HSL = PosToHSL(e.Location);
            OnValueChanged();
        }

        private void SetMarkerPos(Point p)
        {
            // With the 19-pixel marker the offset is -9, so the limits are Y -9..123 and X
            // -9..163, which keeps the marker's centre inside the grid, including its 4-pixel last
            // column.
            int offsetX = -pnlMarker.Width / 2;
            int offsetY = -pnlMarker.Height / 2;
            p.Offset(offsetX, offsetY);


            if (p.Y < offsetY)
                p.Y = offsetY;

            if (p.Y > maxY + offsetY)
                p.Y = maxY + offsetY;

            if (p.X < offsetX)
                p.X = offsetX;

            if (p.X > maxX + offsetX + 4)
                p.X = maxX + offsetX + 4;

            pnlMarker.Location = p;
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        Point max;
        private RGBHSL.HSL PosToHSL(Point p)
        {
            // Example: (200, -10) clamps to (168, 0), giving H 1 and S 1.
            p.X = Math.Max(0, Math.Min(p.X, maxX));
            p.Y = Math.Max(0, Math.Min(p.Y, maxY));
            return new RGBHSL.HSL(
                (double)p.X / maxX,
                1.0 - (double)p.Y / maxY,
                0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            FillHS(e.Graphics);
        }

        private void FillHS(Graphics g)
        {
            Rectangle rect = new Rectangle();
            // h takes 0, 6 … 252 and s runs from 256 down to 0, giving 43 columns by 33 rows of
            // 4-pixel cells at lightness 128/255. Hue is h/255, so the rightmost column is just
            // under 1.
            for (int h = 0; h <= 256; h += 6)
            {
                rect = new Rectangle(4 * (h / 6), 0, 4, 4);
                for (int s = 256; s >= 0; s -= 8)
                {
                    using (Brush brush = new SolidBrush(RGBHSL.HSL_to_RGB(new RGBHSL.HSL(h / 255.0f, s / 255.0f, 128 / 255.0f))))
                    {
                        g.FillRectangle(brush, rect);
                    }

                    rect.Offset(0, 4);
                }
            }
            max = rect.Location;
        }

        private void DrawLbar(Graphics g, double h, double s)
        {
            Rectangle rect = new Rectangle(max, new Size(4, 4));
            rect.Offset(12, 0);
            rect.Width = 12;

            for (int l = 0; l <= 256; l += 8)
            {
                rect.Offset(0, -4);
                using (Brush brush = new SolidBrush(RGBHSL.HSL_to_RGB(new RGBHSL.HSL(h, s, l / 256.0f))))
                {
                    g.FillRectangle(brush, rect);
                }                
            }
        }     
    }
}
