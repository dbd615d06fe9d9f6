/*
 * Edits one color through three integer spin editors, each scaled to 0–255. A model combo box
 * picks whether they show red, green and blue or hue, saturation and luminance. The color is held
 * twice, as a Color and as an HSL value, and every setter or user edit recomputes one form from
 * the other so both stay in step. Programmatic writes to the editors set a guard flag so the
 * change handler ignores them. Only user edits raise ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AColorDialogPM
{
    public partial class ucValue : UserControl
    {
        /// <summary>
        /// Components are treated as 0–1 fractions; the editors show them multiplied by 255.
        /// </summary>
        RGBHSL.HSL hsl;

        /// <summary>
        /// This value stores the Windows.Color during operations
        /// </summary>
        Color color;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Gets the color model selected for the ucValue control
        /// </summary>        
        public ColorModel ColorModel
        {
            get
            {
                // No selection counts as RGB. Otherwise the index is cast directly, so the items
                // the constructor adds must stay in the enum's numeric order.
                if (cmbModel.SelectedIndex < 0)
                    return ColorModel.RGB;
                else
                    return (ColorModel)cmbModel.SelectedIndex;
            }
            set
            {
                if (!value.Equals(cmbModel.SelectedItem))
                {
                    // Refills the editors from the stored form that matches the new model, so
                    // neither path converts the value.
                    cmbModel.SelectedItem = value;
                    if (value == ColorModel.RGB)
                        SetTextValueControls(color);
                    else
                        SetTextValueControls(hsl);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value to select a HSL type color
        /// </summary>
        public RGBHSL.HSL HSL
        {
            get
            {
                return hsl;
            }
            set
            {
                // Setting either form recomputes the other, and neither setter raises
                // ValueChanged.
                hsl = value;
                color = RGBHSL.HSL_to_RGB(hsl);
                SetTextValueControls(hsl);
            }
        }

        /// <summary>
        /// Gets or sets a RGB value
        /// </summary>
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                this.color = value;
                hsl = RGBHSL.RGB_to_HSL(color);
                SetTextValueControls(color);
            }
        }


        /// <summary>
        /// Constructs an instance of ucValue control
        /// </summary>
        public ucValue()
        {
            InitializeComponent();
            cmbModel.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ColorModel.RGB));
            cmbModel.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ColorModel.HSL));
            this.cmbModel.SelectedIndex = 0;
            cmbModel.SelectedIndexChanged += new EventHandler(cmbModel_SelectedIndexChanged);
        }

        private void Color_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ColorModel == ColorModel.HSL)
            {
                lblR_H.Text = Wizard2004.Properties.Resources._Hue;
                lblG_S.Text = Wizard2004.Properties.Resources._Sat;
                lblB_L.Text = Wizard2004.Properties.Resources._Lum;
                SetTextValueControls(hsl);
            }
            else
            {
                lblR_H.Text = Wizard2004.Properties.Resources._Red;
                lblG_S.Text = Wizard2004.Properties.Resources._Green;
                lblB_L.Text = Wizard2004.Properties.Resources._Blue;
                SetTextValueControls(color);
            }
            // Re-reads the editors just written, so both stored forms match what is shown after
            // rounding to 0–255.
            SetColorFromValues();
        }

        private void SetTextValueControls(RGBHSL.HSL hsl)
        {
            // Set while writing the editors so tbRedHue_EditValueChanged returns early instead of
            // reading half-updated values and raising ValueChanged.
            insideTextChanged = true;
            if (ColorModel == ColorModel.RGB)
            {
                Color c = RGBHSL.HSL_to_RGB(hsl);
                this.tbRedHue.EditValue = c.R;
                this.tbGreenSat.EditValue = c.G;
                this.tbBlueLum.EditValue = c.B;
            }
            else if (ColorModel == ColorModel.HSL)
            {
                // Math.Round rounds halves to even: H = 0.5 gives 127.5, shown as 128, and reading
                // it back gives 128/255 ≈ 0.502, so a round trip can shift the stored value
                // slightly.
                this.tbRedHue.EditValue = (int)(Math.Round(hsl.H * 255));
                this.tbGreenSat.EditValue = (int)(Math.Round(hsl.S * 255));
                this.tbBlueLum.EditValue = (int)(Math.Round(hsl.L * 255));
            }
            insideTextChanged = false;
        }

        private void SetTextValueControls(Color color)
        {
            insideTextChanged = true;
            if (ColorModel == ColorModel.RGB)
            {
                this.tbRedHue.EditValue = color.R;
                this.tbGreenSat.EditValue = color.G;
                this.tbBlueLum.EditValue = color.B;
            }
            else if (ColorModel == ColorModel.HSL)
            {
                RGBHSL.HSL hsl = RGBHSL.RGB_to_HSL(color);
                this.tbRedHue.EditValue = (int)(Math.Round(hsl.H * 255));
                this.tbGreenSat.EditValue = (int)(Math.Round(hsl.S * 255));
                this.tbBlueLum.EditValue = (int)(Math.Round(hsl.L * 255));
            }
            insideTextChanged = false;
        }

        private bool insideTextChanged = false;

        /// <summary>
        /// All three editors share this handler. After a user edit it selects the editor's text,
        /// then rebuilds both stored forms from the three values before notifying listeners.
        /// </summary>
        private void tbRedHue_EditValueChanged(object sender, EventArgs e)
        {
            if (insideTextChanged)
                return;
            (sender as DevExpress.XtraEditors.SpinEdit).Select(0, (sender as DevExpress.XtraEditors.SpinEdit).Text.Length);
            SetColorFromValues();
            OnValueChanged();
        }

        private void SetColorFromValues()
        {
            if (ColorModel == ColorModel.RGB)
            {
                // Decimal editor values are cast to int; the designer caps each editor at 255.
                this.color = Color.FromArgb((int)this.tbRedHue.Value, (int)this.tbGreenSat.Value, (int)this.tbBlueLum.Value);
                this.hsl = RGBHSL.RGB_to_HSL(color);

            }
            else if (ColorModel == ColorModel.HSL)
            {
                // A fresh HSL is built from the editors divided by 255, so 128 becomes about
                // 0.502, and the Color is derived from it.
                hsl = new RGBHSL.HSL();
                hsl.H = ((double)tbRedHue.Value) / 255;
                hsl.S = ((double)tbGreenSat.Value) / 255;
                hsl.L = ((double)tbBlueLum.Value) / 255;
                color = RGBHSL.HSL_to_RGB(hsl);
            }
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Selects all text when an editor gains focus, so typing replaces the old number.
        /// </summary>
        private void RGBValue_Enter(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.SpinEdit).Select(0, (sender as DevExpress.XtraEditors.SpinEdit).Text.Length);
        }
    }
}
