/*
 * Combines three colour editors, a hexagon wheel (ucRGB), an HSL panel pair (ucHSL) and numeric
 * fields (ucValue), with two preview panels and a Dark/Light radio pair. Setting Color pushes the
 * value into all three editors and both previews. A user edit in one editor reaches its handler
 * here, which copies the colour into the other two editors and the 'new' preview only, then raises
 * ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AColorDialog
{
    public partial class ucColor : UserControl
    {
        public event EventHandler ValueChanged;

        private void OnValueChanged()
        {
            // The delegate is copied to a local so a handler removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler handler = this.ValueChanged;
            if (handler != null) handler(this, new EventArgs());
        }

        public ColorModel ColorModel
        {
            get { return this.ucValue.ColorModel; }
            set { this.ucValue.ColorModel = value; }
        }

        public int ActiveTabIndex
        {
            get { return this.tcSelectionMode.SelectedIndex; }
            set { this.tcSelectionMode.SelectedIndex = value; }
        }

        public bool CurrentColorIsVisible
        {
            set { this.pnlCurrent.Visible = value; }
        }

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

                this.ucRGB.Color = this.color;
                this.ucHSL.Color = this.color;
                this.ucValue.Color = this.color;

                // pnlCurrent is only updated here; the editor handlers touch only pnlNew, so
                // pnlCurrent keeps the colour last set through this property.
                this.SetPanelColors(this.pnlCurrent, this.color);
                this.SetPreviewNewPanelColors(this.color);
                // After the Dark/Light choice follows the new colour, so the caption reads on it.
                this.SetPreviewPanelTextColor(this.pnlCurrent);
            }
        }

        public bool ColorIsDark
        {
            get { return this.rbnDark.Checked; }
            set
            {
                this.rbnDark.Checked = value;
                this.rbnLight.Checked = !this.rbnDark.Checked;
                this.SetPreviewPanelTextColor(this.pnlCurrent);
                this.SetPreviewPanelTextColor(this.pnlNew);
            }
        }

        public ucColor()
        {
            this.InitializeComponent();
        }

        private void SetPreviewNewPanelColors(Color color)
        {
            SetPanelColors(this.pnlNew, color);
            // Syncs the radio pair to the caption colour SetPanelColors picked: white text means
            // the colour counts as dark.
            this.rbnDark.Checked = (this.pnlNew.Controls[0].ForeColor == Color.White);
            this.rbnLight.Checked = !this.rbnDark.Checked;
        }

        private void SetPanelColors(Panel panel, Color color)
        {
            panel.Visible = true;
            panel.BackColor = color;
            var hue = color.GetHue();
            // Hues above 30 and below 200 switch to black text at a lower brightness. Pure green
            // (hue 120, brightness 0.5) beats 0.4 and gets black text; pure blue (hue 240,
            // brightness 0.5) does not beat 0.5 and gets white.
            var min = (hue > 30 && hue < 200) ? 0.4F : 0.5F;
            panel.Controls[0].ForeColor = (color.GetBrightness() > min ? Color.Black : Color.White);
        }

        private void ucHSL_ValueChanged(object sender, EventArgs e)
        {
            this.color = this.ucHSL.Color;

            this.ucRGB.Color = this.ucHSL.Color;
            this.ucValue.Color = this.ucHSL.Color;
            this.SetPreviewNewPanelColors(this.ucHSL.Color);

            this.OnValueChanged();
        }

        private void ucRGB_ValueChanged(object sender, EventArgs e)
        {
            this.color = this.ucRGB.Color;

            this.ucHSL.Color = this.ucRGB.Color;
            this.ucValue.Color = this.ucRGB.Color;
            this.SetPreviewNewPanelColors(this.ucRGB.Color);

            this.OnValueChanged();
        }

        private void ucValue_ValueChanged(object sender, EventArgs e)
        {
            this.color = this.ucValue.Color;

            this.ucRGB.Color = this.ucValue.Color;
            // Passes the HSL triple itself instead of the RGB colour, so ucHSL gets the values
            // without a conversion through RGB.
            this.ucHSL.HSL = this.ucValue.HSL;
            this.SetPreviewNewPanelColors(this.ucValue.Color);

            this.OnValueChanged();
        }

        private void rbnDarkLight_Click(object sender, EventArgs e)
        {
            // Only the 'new' caption follows the radio choice here; the event lets listeners read
            // ColorIsDark.
            this.SetPreviewPanelTextColor(this.pnlNew);
            this.OnValueChanged();
        }

        private void SetPreviewPanelTextColor(Panel pnl)
        {
            pnl.Controls[0].ForeColor = this.rbnLight.Checked ? Color.Black : Color.White;
        }
    }
}
