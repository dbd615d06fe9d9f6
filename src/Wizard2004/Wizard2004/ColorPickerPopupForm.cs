/*
 * Shows a borderless popup that hosts a ColorPicker and reports the picked color through
 * DialogResult and SelectedColor. Initialize must run before the popup is shown: it stores the
 * starting color, seeds the picker with that color and the palette, and sizes the form to fit the
 * picker. The picker's Closing event and the form's Deactivate both compare the picker's color
 * with the stored one. When they differ, they take the new color and set OK; otherwise they set
 * Cancel, unless OK was already set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
    public class ColorPickerPopupForm : Form
    {
        private Size sizeOtherColorsButton;
        private WizColor selectedColor;
        private ColorPicker colorPicker1;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public ColorPickerPopupForm()
        {
            InitializeComponent();
        }

        public void Initialize(WizColor selectedColor, WizardColors colorPalette)
        {
            this.selectedColor = selectedColor;
            this.colorPicker1.Initialize(selectedColor, colorPalette);
            // Adds one border thickness at the top and one at the bottom for the frame drawn in
            // OnPaint; with a TotalHeight of 200 and a border height of 1, the form is 202 high.
            this.Height = this.colorPicker1.TotalHeight + 2 * SystemInformation.BorderSize.Height;
            this.colorPicker1.Height = this.colorPicker1.TotalHeight;
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle clientRectangle = this.ClientRectangle;
            ControlPaint.DrawBorder3D(e.Graphics, clientRectangle, Border3DStyle.Flat, Border3DSide.All);
        }

        protected override void OnDeactivate(System.EventArgs e)
        {
            base.OnDeactivate(e);
            // base.OnDeactivate raises Deactivate first, so a result already marked OK by that
            // handler is kept and only an unset result becomes Cancel.
            if (!(this.DialogResult == DialogResult.OK))
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorPickerPopupForm));
            this.colorPicker1 = new global::Wizard2004.ColorPicker();
            base.SuspendLayout();
            resources.ApplyResources(this.colorPicker1, ColorPickerStrings.colorPicker1_Name);
            this.colorPicker1.Name = ColorPickerStrings.colorPicker1_Name;
            this.colorPicker1.Closing += this.colorPicker1_Closing;
            this.colorPicker1.Leave += this.LostFocus;
            resources.ApplyResources(this, ColorPickerStrings.ColorPickerPopupForm_Name);
            this.BackColor = System.Drawing.SystemColors.Control;
            base.ControlBox = false;
            base.Controls.Add(colorPicker1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = ColorPickerStrings.ColorPickerPopupForm_Name;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Deactivate += this.ColorPickerPopupForm_Deactivate;
            base.ResumeLayout(false);
        }

        private void colorPicker1_Closing(object sender, System.EventArgs ev)
        {
            // Picking the same color again is reported as Cancel, so callers only see OK for a
            // real change; an OK set by an earlier Closing of the same pick (the picker raises it
            // again on Leave or focus loss as the popup closes) is kept.
            if (this.selectedColor.Equals(this.colorPicker1.SelectedColor) && this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.selectedColor = this.colorPicker1.SelectedColor;
                this.DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void LostFocus(object sender, System.EventArgs ev)
        {
            // Raises the form's own LostFocus whenever the hosted picker loses focus.
            InvokeLostFocus(this, ev);
        }

        private void ColorPickerPopupForm_Deactivate(object sender, System.EventArgs ev)
        {
            if (!this.selectedColor.Equals(this.colorPicker1.SelectedColor))
            {
                this.selectedColor = this.colorPicker1.SelectedColor;
                this.DialogResult = DialogResult.OK;
            }
            else if (this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            // While the picker's other-colors option is marked clicked, losing activation leaves
            // the popup open instead of closing it.
            if (!this.colorPicker1.colorOptionsOtherColors.clicked)
            {
                Close();
            }
        }

        public WizColor SelectedColor
        {
            get
            {
                return this.selectedColor;
            }
        }
    }
}
