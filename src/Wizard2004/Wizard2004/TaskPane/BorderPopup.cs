/*
 * A border editor popup: a line-style combo, a width spin edit, six check buttons for the sides
 * and a color palette all edit one WizBorder taken from an area style. Assigning AreaStyle loads
 * the current values into the controls with every change handler detached, then re-attaches them.
 * After that, each handler writes one change into the shared border and raises ValueChanged for
 * the host. BorderWidthVisible must be set before AreaStyle, and the control must already sit in a
 * parent, because that setter reads both.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
    public partial class BorderPopup : UserControl
    {
        /// <summary>
        /// Border of the assigned style; every handler below writes its change straight into this
        /// object.
        /// </summary>
        private WizBorder border;
        private AreaStyleMuliselect areaStyleMuliselect;
        private bool borderWidthVisible;

        public BorderPopup()
        {
            InitializeComponent();
            this.uxNone.Click += new EventHandler(this.uxNone_Click);
            this.uxAll.Click += new EventHandler(this.uxAll_Click);
            // Putting uxNone and uxAll in the same DevExpress group index makes them act as a
            // radio pair, so checking one unchecks the other.
            uxNone.GroupIndex = 11;
            uxAll.GroupIndex = 11;
        }

        public bool BorderWidthVisible
        {
            get { return borderWidthVisible; }
            set { borderWidthVisible = value; }
        }

        public AreaStyleMuliselect AreaStyle
        {
            set
            {
                if (value != null)
                {
                    // Handlers are detached so that loading values into the controls below does
                    // not mark the border custom or raise ValueChanged.
                    uxBottom.CheckedChanged -= uxBottom_CheckedChanged;
                    uxTop.CheckedChanged -= uxTop_CheckedChanged;
                    uxRight.CheckedChanged -= uxRight_CheckedChanged;
                    uxLeft.CheckedChanged -= uxLeft_CheckedChanged;
                    colorOptions.ColorClicked -= colorOptions_ColorClicked;
                    uxStyle.SelectedIndexChanged -= uxStyle_SelectedIndexChanged;
                    ucBorderWidthSpinEdit.EditValueChanged -= ucBorderWidth_EditValueChanged;
                    ucBorderWidthSpinEdit.Visible = labelWidth.Visible = borderWidthVisible;

                    // The multiselect value is cast to AreaStyle, so only values that are
                    // AreaStyle instances can be assigned here.
                    border = ((AreaStyle)value).Border;
                    areaStyleMuliselect = value;
                    // The combo index is the numeric border style, and
                    // uxStyle_SelectedIndexChanged casts it back, so the five items must stay in
                    // enum order.
                    uxStyle.SelectedIndex = (int)areaStyleMuliselect.BorderStyle.Value;
                    colorOptions.InitThePalette(WizColor.WizardColors, 0);
                    colorOptions.SetSelection(areaStyleMuliselect.BorderColor);
                    // Stretches the parent so it ends at the palette's bottom, e.g. Top 60 and
                    // TotalHeight 120 give height 180; the palette is filled first so TotalHeight
                    // counts its rows.
                    Parent.Size = new System.Drawing.Size(Parent.Size.Width, colorOptions.Top + colorOptions.TotalHeight);
                    
                    // Rounded to two decimals for display, e.g. a width of 1.333 shows as 1.33.
                    if (borderWidthVisible)
                        ucBorderWidthSpinEdit.Value = Math.Round((decimal) border.Width, 2);
                    
                    // Side buttons appear only if the border allows partial borders; true.Equals
                    // checks a button only when the combined value is exactly true, so null or
                    // false leave it unchecked.
                    uxLeft.Visible = ((AreaStyle)areaStyleMuliselect).Border.AllowPartialBorder;
                    if (uxLeft.Visible)
                        uxLeft.Checked = true.Equals(areaStyleMuliselect.AllLeftVisible);
                    uxRight.Visible = ((AreaStyle)areaStyleMuliselect).Border.AllowPartialBorder;
                    if (uxRight.Visible)
                        uxRight.Checked = true.Equals(areaStyleMuliselect.AllRightVisible);
                    uxTop.Visible = ((AreaStyle)areaStyleMuliselect).Border.AllowPartialBorder;
                    if (uxTop.Visible)
                        uxTop.Checked = true.Equals(areaStyleMuliselect.AllTopVisible);
                    uxBottom.Visible = ((AreaStyle)areaStyleMuliselect).Border.AllowPartialBorder;
                    if (uxBottom.Visible)
                        uxBottom.Checked = true.Equals(areaStyleMuliselect.AllBottomVisible);
                    // uxAll and uxNone react through Click, not CheckedChanged, which is why they
                    // are not in the detach list above.
                    uxAll.Checked = areaStyleMuliselect.AllBordersVisible;
                    uxNone.Checked = areaStyleMuliselect.AllBordersHidden;

                    uxBottom.CheckedChanged += uxBottom_CheckedChanged;
                    uxTop.CheckedChanged += uxTop_CheckedChanged;
                    uxRight.CheckedChanged += uxRight_CheckedChanged;
                    uxLeft.CheckedChanged += uxLeft_CheckedChanged;
                    colorOptions.ColorClicked += colorOptions_ColorClicked;
                    uxStyle.SelectedIndexChanged += uxStyle_SelectedIndexChanged;
                    ucBorderWidthSpinEdit.EditValueChanged += ucBorderWidth_EditValueChanged;
                }
            }
        }

        private void uxStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index maps onto DashStyle: 0 Solid, 1 Dash, 2 Dot, 3 DashDot, 4 DashDotDot.
            border.Style = (DashStyle) uxStyle.SelectedIndex;
            border.IsCustom = true;
            OnValueChanged();
        }

        private void uxLeft_CheckedChanged(object sender, EventArgs e)
        {
            // Only an enabled button writes its state into the border.
            if (uxLeft.Enabled)
            {
                border.IsCustom = true;
                border.Left.Visible = uxLeft.Checked;
                OnValueChanged();
            }
        }

        private void uxTop_CheckedChanged(object sender, EventArgs e)
        {
            if (uxTop.Enabled)
            {
                border.IsCustom = true;
                border.Top.Visible = uxTop.Checked;
                OnValueChanged();
            }
        }

        private void uxRight_CheckedChanged(object sender, EventArgs e)
        {
            if (uxRight.Enabled)
            {
                border.IsCustom = true;
                border.Right.Visible = uxRight.Checked;
                OnValueChanged();
            }
        }

        private void uxBottom_CheckedChanged(object sender, EventArgs e)
        {
            if (uxBottom.Enabled)
            {
                border.IsCustom = true;
                border.Bottom.Visible = uxBottom.Checked;
                OnValueChanged();
            }
        }

        private void uxNone_Click(object sender, EventArgs e)
        {
            border.IsCustom = true;
            // Only the border sides change here; the four side buttons keep their current check
            // state.
            CheckAll(false);
            OnValueChanged();
        }

        private void uxAll_Click(object sender, EventArgs e)
        {
            border.IsCustom = true;
            CheckAll(true);
            OnValueChanged();
        }

        private void CheckAll(bool isChecked)
        {
            border.Bottom.Visible = isChecked;
            border.Top.Visible = isChecked;
            border.Left.Visible = isChecked;
            border.Right.Visible = isChecked;
        }

        public event EventHandler<EventArgs> ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Clamps a typed width into the editor's range, e.g. with a maximum of 10 an entry of 12
        /// becomes 10.
        /// </summary>
        private void ucLineWidthSpinEdit_Properties_Validating(object sender, CancelEventArgs e)
        {
            if (ucBorderWidthSpinEdit.Value < ucBorderWidthSpinEdit.Properties.MinValue)
                ucBorderWidthSpinEdit.Value = ucBorderWidthSpinEdit.Properties.MinValue;
            else if (ucBorderWidthSpinEdit.Value > ucBorderWidthSpinEdit.Properties.MaxValue)
                ucBorderWidthSpinEdit.Value = ucBorderWidthSpinEdit.Properties.MaxValue;
        }

        private void ucBorderWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one leaves IsCustom unchanged.
            border.Width = (float) ucBorderWidthSpinEdit.Value;
            OnValueChanged();
        }

        private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
        {
            // Applies the color picked in the palette and marks the border custom.
            border.Color = e.NewColor;
            border.IsCustom = true;
            OnValueChanged();
        }
    }
}
