/*
 * Wraps a popup colour edit whose popup holds a _ucTLProcessProperties editor. SetControl(ap)
 * stores the appearance and copies its back colour into the preview. When the popup is about to
 * open, the editor is handed the stored appearance. When the editor reports a change, the control
 * raises ValueChanged and re-reads the colour. SetControl(ap) must therefore run before the first
 * popup or editor change, since both handlers read the stored appearance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
    /// <summary>
    /// Drop-down that previews a milestone's back colour and opens a milestone properties editor on
    /// the MilestoneAppearance given to SetControl.
    /// </summary>
    public class MilestoneComboBox : UserControl
    {
        /// <summary>
        /// Shared by SetControl, the popup handler and the change handler; it stays null until
        /// SetControl(ap) runs.
        /// </summary>
        private MilestoneAppearance appearance;
        private IContainer components;
        private Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxStyle;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        public _ucTLProcessProperties uxProperties;

        public event EventHandler<EventArgs> ValueChanged;

        public MilestoneComboBox()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent because uxStyle and uxProperties are created
            // there; subscribing earlier would dereference null fields.
            uxStyle.QueryPopUp += uxComboBox_QueryPopUp;
            uxProperties.ValueChanged += uxMilestoneStyleControl_ValueChanged;
        }

        /// <summary>
        /// Call this before the popup opens. SetControl() reads appearance.BackColor, so a null
        /// appearance throws.
        /// </summary>
        public void SetControl(MilestoneAppearance ap)
        {
            appearance = ap;
            SetControl();
        }

        protected void SetControl()
        {
            // Re-run after every editor change, so an edit made in the popup shows in the preview.
            uxStyle.Color = appearance.BackColor;
        }

        /// <summary>
        /// Listeners are notified first, then the preview colour is refreshed.
        /// </summary>
        private void uxMilestoneStyleControl_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
            SetControl();
        }

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// The container is sized to the editor because the popup cannot be resized.
        /// </summary>
        private void uxComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            uxProperties.Value = appearance;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MilestoneComboBox));
            this.uxStyle = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.uxProperties = new _ucTLProcessProperties();
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
            this.uxPopupContainer.SuspendLayout();
            this.SuspendLayout();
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
            // MilestoneComboBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxPopupContainer);
            this.Controls.Add(this.uxStyle);
            this.Name = "MilestoneComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.uxStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
            this.uxPopupContainer.ResumeLayout(false);
            this.uxPopupContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
