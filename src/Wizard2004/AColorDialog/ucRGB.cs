/*
 * Draws a wheel of filled hexagons and a row of gray hexagons, and lets the user pick one by
 * clicking or by dragging with the left button. The constructor builds the wheel list once;
 * OnPaint fills it and TrackMousePosition searches it. The child panel1 serves as a marker moved
 * over the chosen hexagon. Setting Color only moves the marker, and only onto a hexagon with
 * exactly that ARGB value; mouse picks also store the colour and raise ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AColorDialog
{
    public partial class ucRGB : UserControl
    {
        public event EventHandler ValueChanged;

        /// <summary>
        /// A diagonal neighbour's centre is (offsetX, offsetY) away and a horizontal one's 2 *
        /// offsetX; size is the radius of a wheel hexagon.
        /// </summary>
        private int offsetX = 7;
        private int offsetY = 12;
        private int size = 9;

        private List<ColorHexagon> wheel = new List<ColorHexagon>();

        /// <summary>
        /// Starts far outside the control so the first mouse event is never skipped as a repeat.
        /// </summary>
        private Point lastMouseLocation = new Point(9999, 9999);

        private Color color;
        public Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
                this.panel1.Visible = false;
                // With no matching hexagon the marker stays hidden; the match compares ARGB
                // values, not names.
                foreach (ColorHexagon hex in this.wheel)
                {
                    if (hex.Color.ToArgb() == this.color.ToArgb())
                    {
                        this.SetMarkerPosition(hex);
                        break;
                    }
                }
            }
        }

        public ucRGB()
        {
            InitializeComponent();

            this.CreateWheel();

            this.panel1.Width = this.size * 2;
            this.panel1.Height = this.size * 2;
            this.panel1.BackColor = Color.FromArgb(0, 0, 0, 0);

            this.panel1.MouseDown += new MouseEventHandler(panel1_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(panel1_MouseMove);
            this.panel1.Paint += new PaintEventHandler(panel1_Paint);

            this.panel1.Visible = false;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ColorHexagon hex = new ColorHexagon(Color.Transparent, new Point(this.panel1.Size.Width / 2, this.panel1.Size.Height / 2), this.panel1.Size.Height / 2 - 2);
            // Black over colours of brightness 0.5 or more and white over darker ones keeps the
            // frame visible against the chosen hexagon.
            using (Pen p = new Pen(this.Color.GetBrightness() >= 0.5 ? Color.Black : Color.White, 2))
            {
                hex.DrawFrame(e.Graphics, p);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ColorHexagon hex in wheel)
            {
                hex.Fill(e.Graphics);
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // The marker panel lies over the wheel and receives mouse events there itself; adding
            // its location turns panel-local coordinates into this control's, so pressing or
            // dragging on the marker acts like doing so on the wheel.
            int x = e.X + this.panel1.Location.X;
            int y = e.Y + this.panel1.Location.Y;
            MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta);
            OnMouseMove(args);
        }
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            int x = e.X + this.panel1.Location.X;
            int y = e.Y + this.panel1.Location.Y;
            MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta);
            OnMouseDown(args);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.TrackMousePosition(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Moves are tracked only while the left button is held, turning a drag into continuous
            // picking.
            if (e.Button == MouseButtons.Left)
            {
                this.TrackMousePosition(e);
            }
        }

        private void TrackMousePosition(MouseEventArgs e)
        {
            if (this.lastMouseLocation == e.Location) return;
            this.lastMouseLocation = e.Location;

            ColorHexagon samplePointHex = null;
            double minDistance = 999999;
            // Keeps the closest hexagon whose Distance to the pointer is within its Edge; a
            // pointer outside every hexagon leaves the colour unchanged and raises nothing.
            foreach (ColorHexagon hex in this.wheel)
            {
                double distance = hex.Distance(e.Location);
                if (minDistance > distance && distance <= hex.Edge)
                {
                    minDistance = distance;
                    samplePointHex = hex;
                }
            }
            if (samplePointHex != null)
            {
                this.SetMarkerPosition(samplePointHex);
                this.color = samplePointHex.Color;
                this.OnValueChanged();
            }
        }

        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        private void SetMarkerPosition(ColorHexagon hex)
        {
            panel1.Visible = true;
            System.Drawing.Point p = hex.Center;
            // Places the marker Edge pixels left of and above the centre with side 2 * Edge + 1,
            // covering the hexagon.
            p.Offset(-hex.Edge, -hex.Edge);
            panel1.Location = p;
            panel1.Width = hex.Edge * 2 + 1;
            panel1.Height = hex.Edge * 2 + 1;
        }

        #region Create Wheel
        private void CreateWheel()
        {
            ColorHexagon.ColorIdx = 0;
            // With the default fields maxSize is (98, 81): 7 * 7 * 2 and (int)(9 * 1.5 * 6). It
            // serves as the wheel centre and as the base for the gray row.
            Size maxSize = new Size(offsetX * 7 * 2, (int)(this.size * 1.5 * 6));
            Point startCenter = new Point(maxSize);
            Point tempCenter = startCenter;
            Point separatorCenter = startCenter;

            this.AddHex(startCenter, this.size);
            for (int i = 6; i >= 1; i--)
            {
                this.AddHSeq(i, this.size, startCenter);
            }

            // create separator 
            tempCenter.Offset(-maxSize.Width + (int)(this.size * 2.5), maxSize.Height + this.size * 3);
            // With the defaults the large left gray hexagon is centred at (22, 189): x = 98 - 98 +
            // 22, y = 81 + 81 + 27.
            separatorCenter = tempCenter;

            int gray;
            int p = 0;
            gray = ColorHexagon.GrayScale[p];
            this.wheel.Add(new ColorHexagon(Color.FromArgb(gray, gray, gray), tempCenter, this.size * 2));
            int distance = maxSize.Width * 2 - this.size * 5;
            tempCenter.Offset(distance, 0);
            gray = ColorHexagon.GrayScale[ColorHexagon.GrayScale.Length - 1];
            this.wheel.Add(new ColorHexagon(Color.FromArgb(gray, gray, gray), tempCenter, this.size * 2));

            // distance is 151 (98 * 2 - 45), so the large right hexagon sits at (173, 189); the
            // small row starts at (48, 185), that is (22 + (151 - 98) / 2, 189 - 9 / 2), and steps
            // 7 right per hexagon while y alternates +12 and -12.
            separatorCenter.Offset((distance - offsetX * 2 * 7) / 2, -this.size / 2);
            p = 1;
            while (p < 16)
            {
                gray = ColorHexagon.GrayScale[p];
                this.wheel.Add(new ColorHexagon(Color.FromArgb(gray, gray, gray), separatorCenter, this.size));
                separatorCenter.Offset(offsetX, offsetY * (p % 2 == 0 ? -1 : 1));
                p++;
            }
        }

        private void AddHSeq(int count, int size, Point center)
        {
            // center is a copy of the caller's point, so startCenter stays put; the walk starts
            // count horizontal steps left of the centre and the six sides go around the ring.
            center.Offset(-offsetX * 2 * count, 0);
            this.AddSeq(ref center, count, size, offsetX, -offsetY);
            this.AddSeq(ref center, count, size, offsetX * 2, 0);
            this.AddSeq(ref center, count, size, offsetX, offsetY);
            this.AddSeq(ref center, count, size, -offsetX, offsetY);
            this.AddSeq(ref center, count, size, -offsetX * 2, 0);
            this.AddSeq(ref center, count + 1, size, -offsetX, -offsetY);
        }

        /// <summary>
        /// start is passed by ref so each side continues from where the previous one ended.
        /// </summary>
        private void AddSeq(ref Point start, int count, int size, int offsetX, int offsetY)
        {
            for (int i = 0; i < count; i++)
            {
                this.AddHex(start, size);
                start.Offset(offsetX, offsetY);
            }
        }

        private static Random r = new Random();

        private void AddHex(Point center, int radius)
        {
            // Adding OPAQUE_ALPHA sets the alpha byte to 0xFF over a random value below 0xFFFFFF
            // in the low 24 bits, giving a random opaque colour.
            Color color = Color.FromArgb((int)(OPAQUE_ALPHA + r.Next(RGB_MAX)));
            this.wheel.Add(new ColorHexagon(color, center, radius));
        }

        private const UInt32 OPAQUE_ALPHA = 0xFF000000;
        private const int RGB_MAX = 0xFFFFFF;
        #endregion
    }
}
