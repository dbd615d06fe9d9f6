/*
 * Vertical lightness bar drawn for the hue and saturation held in hs, with a marker beside it that
 * the user drags to pick lightness. SetHS and SetHSL update the values from outside and repaint
 * without raising ValueChanged. Only mouse presses and left-button drags raise it, after storing
 * the new lightness in hs.L. The marker track runs from y 4 to Height - 5.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AColorDialogPM
{
    class LPanel : Panel
    {
        private MarkerPanelT pnlMarker;
        private RGBHSL.HSL hs = new RGBHSL.HSL(0.5, 0.5, 0.5);

        public RGBHSL.HSL HSL
        {
            get { return hs; }
        }

        /// <summary>
        /// Leaves lightness and the marker alone; it repaints because the bar's colours depend on
        /// hue and saturation.
        /// </summary>
        public void SetHS(RGBHSL.HSL HSL)
        {
            hs.H = HSL.H;
            hs.S = HSL.S;
            Invalidate();
        }

        public void SetHSL(RGBHSL.HSL HSL)
        {
            hs.H = HSL.H;
            hs.S = HSL.S;
            hs.L = HSL.L;
            Invalidate();

            // Inverse of the mapping in TrackPosition: with Height 141, L 1 puts the marker at y 4
            // and L 0 at y 136.
            SetMarkerPos((int)((1 - hs.L) * (this.Height - 4 - 5) + 4));
        }

        public event EventHandler ValueChanged;
        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        public LPanel()
            : base()
        {
            pnlMarker = new MarkerPanelT();
            pnlMarker.Size = new Size(9, 9);
            pnlMarker.Location = new Point(12, 12);
            pnlMarker.ForeColor = Color.Black;
            pnlMarker.MouseDown += new MouseEventHandler(pnlMarker_MouseDown);
            pnlMarker.MouseMove += new MouseEventHandler(pnlMarker_MouseMove);

            MouseDown += new MouseEventHandler(LPanel_MouseDown);
            MouseMove += new MouseEventHandler(LPanel_MouseMove);
            Controls.Add(pnlMarker);
        }

        void pnlMarker_MouseDown(object sender, MouseEventArgs e)
        {
            // Shifted into panel coordinates and re-raised, so marker drags reach LPanel_MouseDown
            // and LPanel_MouseMove.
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

        void LPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TrackPosition(e);
            }
        }


        void LPanel_MouseDown(object sender, MouseEventArgs e)
        {
            TrackPosition(e);
        }

        private void TrackPosition(MouseEventArgs e)
        {
            int y = Math.Max(4, Math.Min(e.Y, this.Height - 5));
            SetMarkerPos(y);
            
            // Example with Height 141: y 70 gives 1 - 66/132 = 0.5. There is no repeat check here,
            // so every drag move raises ValueChanged.
            hs.L = 1.0 - (double)(y - 4) / (this.Height - 9);
            OnValueChanged();
        }

        private void SetMarkerPos(int y)
        {
            if (y > this.Height - 5)
                y = this.Height - 5;
            if (y < 4)
                y = 4;

            
            // x stays at 12, just right of the 12-pixel bar, and the 9-pixel marker is centred on
            // y.
            pnlMarker.Location = new Point(12, y - pnlMarker.Height / 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawLbar(e.Graphics, HSL.H, HSL.S);
        }

        private void DrawLbar(Graphics g, double h, double s)
        {
            // Starts one band below the bottom and moves up before each fill, so 33 four-pixel
            // bands run from lightness 0 at the bottom to 1 at the top.
            Rectangle rect = new Rectangle(new Point(0, this.Height - 4), new Size(12, 4));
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
