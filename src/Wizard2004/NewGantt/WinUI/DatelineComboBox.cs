using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
    /// <summary>
    /// Drop-down that previews a date line's line style and opens the properties editor on the
    /// DatelineAppearance given to SetControl.
    /// </summary>
    public class DatelineComboBox : UserControl
    {
        private DatelineAppearance appearance;
        private Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxStyle;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        public _ucTLProcessProperties uxProperties;

        public event EventHandler<EventArgs> ValueChanged;

        public DatelineComboBox()
        {
            uxStyle = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            uxProperties = new _ucTLProcessProperties();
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
        public void SetControl(DatelineAppearance ap)
        {
            appearance = ap;
            SetControl();
        }

        protected void SetControl()
        {
            uxStyle.ShowBorder = true;
            uxStyle.DashStyle = (BorderDashStyle)appearance.Line.DashStyle;
            uxStyle.DashColor = appearance.BackColor;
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
