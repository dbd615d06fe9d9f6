/*
 * Shows a timeline line's dash style in a closed popup editor and opens a _ucTLProcessProperties
 * panel in the popup to edit it. SetControl(TimelineAppearance) must be called before the popup
 * opens, because both popup handlers hand the stored appearance to the panel. Each change made in
 * the panel raises ValueChanged first and then refreshes the closed editor's preview from the same
 * appearance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
    public class LineStyleComboBox : UserControl
    {
        private TimelineAppearance appearance;
        private IContainer components;
        private Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxStyle;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        public _ucTLProcessProperties uxProperties;

        public event EventHandler<EventArgs> ValueChanged;

        public LineStyleComboBox()
        {
            InitializeComponent();

            uxStyle.QueryPopUp += uxComboBox_QueryPopUp;
            uxProperties.ValueChanged += uxLineTimeLineStyleControl_ValueChanged;
        }

        public void SetControl(TimelineAppearance ap)
        {
            appearance = ap;
            SetControl();
        }

        protected void SetControl()
        {
            // The designer creates the editor without a border; the border is turned on only once
            // an appearance has been assigned.
            uxStyle.ShowBorder = true;
            // The cast converts the line's dash value to BorderDashStyle by its numeric value.
            uxStyle.DashStyle = (BorderDashStyle)appearance.Line.DashStyle;
            uxStyle.DashColor = appearance.BackColor;
        }

        private void uxLineTimeLineStyleControl_ValueChanged(object sender, EventArgs e)
        {
            // Listeners are notified before the preview is refreshed from the appearance.
            OnValueChanged();
            SetControl();
        }

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        private void uxStyle_Popup(object sender, EventArgs e)
        {
            uxProperties.Value = appearance;
        }

        private void uxComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            uxProperties.Value = appearance;
            // The container takes the panel's size on every open, because PopupSizeable is false
            // and the user cannot resize the popup.
            uxPopupContainer.Size = uxProperties.Size;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineStyleComboBox));
            this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.uxProperties = new _ucTLProcessProperties();
            this.uxStyle = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
            this.uxPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxPopupContainer
            // 
            this.uxPopupContainer.Controls.Add(this.uxProperties);
            resources.ApplyResources(this.uxPopupContainer, "uxPopupContainer");
            this.uxPopupContainer.Name = "uxPopupContainer";
            // 
            // uxProperties
            // 
            resources.ApplyResources(this.uxProperties, "uxProperties");
            this.uxProperties.Name = "uxProperties";
            // 
            // uxStyle
            // 
            this.uxStyle.Color = null;
            this.uxStyle.DashColor = null;
            this.uxStyle.DashStyle = default(BorderDashStyle);
            resources.ApplyResources(this.uxStyle, "uxStyle");
            this.uxStyle.Name = "uxStyle";
            this.uxStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStyle.Properties.Buttons"))))});
            this.uxStyle.Properties.PopupControl = this.uxPopupContainer;
            this.uxStyle.Properties.PopupSizeable = false;
            this.uxStyle.Properties.ShowPopupCloseButton = false;
            this.uxStyle.ShowBorder = false;
            this.uxStyle.Popup += new System.EventHandler(this.uxStyle_Popup);
            // 
            // LineStyleComboBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxPopupContainer);
            this.Controls.Add(this.uxStyle);
            this.Name = "LineStyleComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
            this.uxPopupContainer.ResumeLayout(false);
            this.uxPopupContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
