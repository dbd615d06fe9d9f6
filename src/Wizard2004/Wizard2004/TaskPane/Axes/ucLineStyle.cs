/*
 * Edits a WizLineStyle's colour and width through paired value controls and use-default check
 * boxes. Init stores the style and fills the controls from it. Each change handler writes into the
 * stored style, refreshes every control from the style, then raises ValueChanged. The shared init
 * flag makes handlers return early while SetControls assigns control values, so a refresh neither
 * recurses nor writes back. Init must run before any user edit, since the handlers use Style.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    public partial class ucLineStyle : UserControl
    {
        private WizLineStyle Style;
        /// <summary>
        /// True only while SetControls runs, so control events raised by its own assignments are
        /// ignored.
        /// </summary>
        private bool init;

        public event EventHandler<EventArgs> ValueChanged;
        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        [System.ComponentModel.DefaultValue("Line Style")]
        [System.ComponentModel.Browsable(true)]
        public string Caption
        {
            get { return this.groupBox.Text; }
            set { this.groupBox.Text = value; }
        }

        public ucLineStyle()
        {
            InitializeComponent();
            // uxColor's handler is attached here rather than in InitializeComponent.
            uxColor.ValueChanged += new EventHandler<EventArgs>(uxColor_ValueChanged);
        }

        public void Init(WizLineStyle style)
        {
            Style = style;
            SetControls();
        }

        private void SetControls()
        {
            init = true;
            uxColor.Color = Style.Color.Value;
            uxColorUseDefault.Checked = Style.Color.IsDefault;
            // The width is shown rounded to two decimals, so a stored 1.234 displays as 1.23.
            uxLineWidth.Value = (decimal)Math.Round(Style.Width.Value, 2);
            uxWidthUseDefault.Checked = Style.Width.IsDefault;

            SetIncrement();
            init = false;
        }

        private void SetIncrement()
        {
        }

        private void uxWidthUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;
            Style.Width.IsDefault = uxWidthUseDefault.Checked;
            // Re-reads the style so every control shows what the style now holds.
            SetControls();
            OnValueChanged();
        }

        private void uxLineWidth_ValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;
            Style.Width.Value = (float)uxLineWidth.Value;
            SetControls();
            OnValueChanged();
        }

        private void uxColorUseDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;
            Style.Color.IsDefault = uxColorUseDefault.Checked;
            SetControls();
            OnValueChanged();
        }

        private void uxColor_ValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;
            Style.Color.Value = uxColor.Color;
            SetControls();
            OnValueChanged();
            // A colour pick is also stored by name as the most recent "menuAxisColor" entry, and
            // that toolbar image is updated from it.
            ToolBarManager.MRU_Colors["menuAxisColor"] = uxColor.Color.Name;
            ToolBarManager.SetImageColorFromMRU("menuAxisColor");
        }
    }
}
