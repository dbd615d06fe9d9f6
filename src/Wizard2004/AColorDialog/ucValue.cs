/*
 * Edits a colour as three numbers, shown as red/green/blue or hue/saturation/lightness depending
 * on the model chosen in cmbModel. color and hsl are two views of one value: each setter or edit
 * stores one and derives the other. SetTextValueControls writes the fields with insideTextChanged
 * raised so Color_TextChanged ignores those writes; edits that do reach it re-read all three
 * fields through SetColorFromValues and raise ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004;
using RGBHSL = AColorDialogPM.RGBHSL;

namespace AColorDialog
{
    public partial class ucValue : UserControl
    {
        public event EventHandler ValueChanged;

        private bool modelIsInitialized;
        public ColorModel ColorModel
        {
            get { return (ColorModel)this.cmbModel.SelectedItem; }
            set
            {
                // modelIsInitialized lets the first assignment run even when the value equals the
                // item preselected in the constructor, so the fields get filled; later assignments
                // of the current model do nothing.
                if (this.modelIsInitialized == false || (value.Equals(this.cmbModel.SelectedItem) == false))
                {
                    this.modelIsInitialized = true;

                    // Must be set before SetTextValueControls, which reads ColorModel back from
                    // the combo box to choose the layout.
                    this.cmbModel.SelectedItem = value;
                    if (value == ColorModel.RGB)
                    {
                        this.SetTextValueControls(this.color);
                    }
                    else
                    {
                        this.SetTextValueControls(this.hsl);
                    }
                }
            }
        }

        private RGBHSL.HSL hsl;
        public RGBHSL.HSL HSL
        {
            get
            {
                return this.hsl;
            }
            set
            {
                this.hsl = value;
                this.color = RGBHSL.HSL_to_RGB(this.hsl);
                this.SetTextValueControls(this.hsl);
            }
        }

        private Color color;
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                this.color = value;
                this.hsl = RGBHSL.RGB_to_HSL(color);
                this.SetTextValueControls(this.color);
            }
        }

        public ucValue()
        {
            this.InitializeComponent();

            // Items run from 255 down to 0, so each index holds 255 minus its value: value 200
            // sits at index 55 and value 0 at index 255. Every SelectedIndex assignment relies on
            // this.
            for (int ci = 255; ci >= 0; ci--)
            {
                this.tbRedHue.Items.Add(ci);
                this.tbGreenSat.Items.Add(ci);
                this.tbBlueLum.Items.Add(ci);
            }
            this.cmbModel.Items.Add(ColorModel.RGB);
            this.cmbModel.Items.Add(ColorModel.HSL);
            this.cmbModel.SelectedItem = ColorModel.RGB;
            this.cmbModel.SelectedIndexChanged += new EventHandler(cmbModel_SelectedIndexChanged);
        }

        private void Color_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == 0x8))
            {
                e.Handled = true;
            }
        }

        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A model switch relabels the fields, shows the stored value in the new model, then
            // re-reads the fields; it raises no ValueChanged.
            if (this.ColorModel == ColorModel.HSL)
            {
                this.lblR_H.Text = Resources._Hue;
                this.lblG_S.Text = Resources._Sat;
                this.lblB_L.Text = Resources._Lum;

                this.SetTextValueControls(this.hsl);
            }
            else
            {
                this.lblR_H.Text = Resources._Red;
                this.lblG_S.Text = Resources._Green;
                this.lblB_L.Text = Resources._Blue;

                this.SetTextValueControls(this.color);
            }
            this.SetColorFromValues();
        }

        private void SetTextValueControls(RGBHSL.HSL hsl)
        {
            // The guard makes Color_TextChanged ignore the TextChanged raised while the indices
            // are set here.
            this.insideTextChanged = true;
            if (this.ColorModel == ColorModel.RGB)
            {
                Color color = RGBHSL.HSL_to_RGB(hsl);
                this.tbRedHue.SelectedIndex = 255 - color.R;
                this.tbGreenSat.SelectedIndex = 255 - color.G;
                this.tbBlueLum.SelectedIndex = 255 - color.B;
            }
            else if (this.ColorModel == ColorModel.HSL)
            {
                // HSL components are fractions scaled to 0..255 with rounding; Math.Round rounds
                // halves to even, so H = 0.5 gives 127.5, rounds to 128 and selects index 127.
                this.tbRedHue.SelectedIndex = 255 - (int)Math.Round(hsl.H * 255);
                this.tbGreenSat.SelectedIndex = 255 - (int)Math.Round(hsl.S * 255);
                this.tbBlueLum.SelectedIndex = 255 - (int)Math.Round(hsl.L * 255);
            }
            this.insideTextChanged = false;
        }

        private void SetTextValueControls(Color color)
        {
            this.insideTextChanged = true;
            if (this.ColorModel == ColorModel.RGB)
            {
                this.tbRedHue.SelectedIndex = 255 - color.R;
                this.tbGreenSat.SelectedIndex = 255 - color.G;
                this.tbBlueLum.SelectedIndex = 255 - color.B;
            }
            else if (this.ColorModel == ColorModel.HSL)
            {
                RGBHSL.HSL hsl = RGBHSL.RGB_to_HSL(color);
                this.tbRedHue.SelectedIndex = 255 - (int)Math.Round(hsl.H * 255);
                this.tbGreenSat.SelectedIndex = 255 - (int)Math.Round(hsl.S * 255);
                this.tbBlueLum.SelectedIndex = 255 - (int)Math.Round(hsl.L * 255);
            }
            this.insideTextChanged = false;
        }

        private bool insideTextChanged;
        private void Color_TextChanged(object sender, EventArgs e)
        {
            if (this.insideTextChanged) return;
            DomainUpDown ctrl = sender as DomainUpDown;
            if (ctrl.Text != "")
            {
                int result;
                int.TryParse(ctrl.Text, out result);
                if (result < 0) result = 0;
                // A value over 255 snaps to 255 and selects the text so the next digits replace
                // it. Unparsable or negative text counts as 0.
                if (result > 255)
                {
                    ctrl.SelectedIndex = 0;
                    ctrl.Select(0, 3);
                }
                else
                {
                    ctrl.SelectedIndex = 255 - result;
                }
            }
            else
            {
                // An empty field selects value 0 at index 255, then the text is cleared again
                // under the guard, so the field looks empty while GetValue reads it as 0.
                ctrl.SelectedIndex = 255;
                this.insideTextChanged = true;
                ctrl.Text = "";
                this.insideTextChanged = false;
            }
            // All three fields are re-read, not just the edited one, so color and hsl match what
            // the fields show.
            this.SetColorFromValues();
            this.OnValueChanged();
        }

        private int GetValue(DomainUpDown u)
        {
            // An empty field reads as 0, values over 255 clamp to 255, and unparsable text reads
            // as 0.
            if (u.Text == "")
            {
                return 0;
            }
            else
            {
                int result;
                int.TryParse(u.Text, out result);
                if (result > 255) result = 255;
                return result;
            }
        }

        private void SetColorFromValues()
        {
            if (this.ColorModel == ColorModel.RGB)
            {
                this.color = Color.FromArgb(GetValue(this.tbRedHue), GetValue(this.tbGreenSat), GetValue(this.tbBlueLum));
                this.hsl = RGBHSL.RGB_to_HSL(color);
            }
            else if (this.ColorModel == ColorModel.HSL)
            {
                this.hsl = new RGBHSL.HSL();
                // Field values become fractions by dividing by 255: 128 gives about 0.502 and 255
                // gives 1.
                this.hsl.H = (float)this.GetValue(this.tbRedHue) / 255f;
                this.hsl.S = (float)this.GetValue(this.tbGreenSat) / 255f;
                this.hsl.L = (float)this.GetValue(this.tbBlueLum) / 255f;
                this.color = RGBHSL.HSL_to_RGB(this.hsl);
            }
        }

        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }
    }
}
