using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
    /// <summary>
    /// Drop-down that previews a date shading's colour and opens the shading properties editor on the
    /// Appearance given to SetControl.
    /// </summary>
    public class DateShadingStyleComboBox : UserControl
    {
        private Appearance appearance;
        private Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxStyle;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        public _ucDateShadingProperties uxProperties;

        public event EventHandler<EventArgs> ValueChanged;

        public DateShadingStyleComboBox()
        {
            uxStyle = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            uxProperties = new _ucDateShadingProperties();
            uxPopupContainer.Controls.Add(uxProperties);
            uxStyle.Dock = DockStyle.Fill;
            uxStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            uxStyle.Properties.PopupControl = uxPopupContainer;
            uxStyle.Properties.PopupSizeable = false;
            uxStyle.Properties.ShowPopupCloseButton = false;
            Controls.Add(uxPopupContainer);
            Controls.Add(uxStyle);
            Height = uxStyle.Height;

            uxStyle.QueryPopUp += uxComboBox_QueryPopUp;
            uxProperties.ValueChanged += uxProperties_ValueChanged;
        }

        /// <summary>
        /// Call this before the popup opens; the preview reads the appearance.
        /// </summary>
        public void SetControl(Appearance ap)
        {
            appearance = ap;
            SetControl();
        }

        protected void SetControl()
        {
            uxStyle.Color = appearance.BackColor;
        }

        private void uxProperties_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
            SetControl();
        }

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        private void uxComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            uxProperties.Value = appearance;
            uxPopupContainer.Size = uxProperties.Size;
        }
    }
}
