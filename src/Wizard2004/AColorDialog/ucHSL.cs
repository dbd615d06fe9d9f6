/*
 * Joins a hue/saturation panel and a lightness panel into one HSL editor. A change in pnlHS first
 * passes its hue and saturation to pnlL, so pnlL holds the full triple; each change then refreshes
 * the cached hsl from pnlL and raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RGBHSL = AColorDialogPM.RGBHSL;

namespace AColorDialog
{
    public partial class ucHSL : UserControl
    {
        public event EventHandler ValueChanged;

        private RGBHSL.HSL hsl;
        public RGBHSL.HSL HSL
        {
            get
            {
                return this.hsl;
            }
            set
            {
                this.pnlHS.HSL = value;
                this.pnlL.SetHSL(value);
            }
        }

        public Color Color
        {
            get
            {
                // Computed from the cached hsl on each read, so it changes only when hsl does.
                return RGBHSL.HSL_to_RGB(this.hsl);
            }
            set
            {
                this.HSL = RGBHSL.RGB_to_HSL(value);
            }
        }

        public ucHSL()
        {
            InitializeComponent();

            this.pnlHS.ValueChanged += new EventHandler(this.pnlHS_ValueChanged);
            this.pnlL.ValueChanged += new EventHandler(this.pnlL_ValueChanged);
        }

        private void pnlHS_ValueChanged(object sender, EventArgs e)
        {
            this.pnlL.SetHS(this.pnlHS.HSL);
            this.OnValueChanged();
        }

        private void pnlL_ValueChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        private void OnValueChanged()
        {
            this.hsl = this.pnlL.HSL;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }
    }
}
