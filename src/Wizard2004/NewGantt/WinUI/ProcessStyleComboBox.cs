/*
 * Shows a timeline element's fill color, border dash style and border color in a closed popup
 * editor, with a _ucTLProcessProperties panel in the popup for editing them. SetControl stores the
 * appearance and a height flag. Each time the popup is about to open, both are pushed into the
 * panel and the container is sized to fit it. A change in the panel raises ValueChanged and then
 * refreshes the closed editor's preview from the same appearance object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
    // User Controler ProcessStyleComboBox
    public class ProcessStyleComboBox : UserControl
    {
        protected TimelineAppearance appearance;
        private IContainer components;
        private Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxComboBox;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainer;
        public _ucTLProcessProperties uxProperties;

        public event EventHandler<EventArgs> ValueChanged;

        private bool ShowHeight { get; set; }

        /// <summary>
        /// ElementName is stored only on the panel, not in this control.
        /// </summary>
        public string ElementName
        {
            get { return uxProperties.ElementName; }
            set { uxProperties.ElementName = value; }
        }

        public ProcessStyleComboBox()
        {
            InitializeComponent();

            uxComboBox.QueryPopUp += uxComboBox_QueryPopUp;
            uxProperties.ValueChanged += uxProcessTimeLineStyleControl2_ValueChanged;
        }

        public void SetControl(Appearance ap, bool showHeight)
        {
            // The explicit cast throws InvalidCastException unless ap is a TimelineAppearance.
            appearance = (TimelineAppearance)ap;
            ShowHeight = showHeight;
            SetControl();
        }

        protected void SetControl()
        {
            uxComboBox.Color = appearance.BackColor;
            uxComboBox.DashStyle = appearance.BorderDashStyle;
            uxComboBox.DashColor = appearance.BorderColor;
        }

        private void uxProcessTimeLineStyleControl2_ValueChanged(object sender, EventArgs e)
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
            // ShowHeight is set before Value, so the panel already has the flag when it receives
            // the appearance.
            uxProperties.ShowHeight = ShowHeight;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessStyleComboBox));
            this.uxPopupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.uxProperties = new _ucTLProcessProperties();
            this.uxComboBox = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).BeginInit();
            this.uxPopupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxPopupContainer
            // 
            resources.ApplyResources(this.uxPopupContainer, "uxPopupContainer");
            this.uxPopupContainer.Controls.Add(this.uxProperties);
            this.uxPopupContainer.Name = "uxPopupContainer";
            // 
            // uxProperties
            // 
            resources.ApplyResources(this.uxProperties, "uxProperties");
            this.uxProperties.BackColor = System.Drawing.SystemColors.Control;
            this.uxProperties.Name = "uxProperties";
            // 
            // uxComboBox
            // 
            this.uxComboBox.Color = null;
            this.uxComboBox.DashColor = null;
            this.uxComboBox.DashStyle = default(BorderDashStyle);
            resources.ApplyResources(this.uxComboBox, "uxComboBox");
            this.uxComboBox.Name = "uxComboBox";
            this.uxComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxComboBox.Properties.Buttons"))))});
            this.uxComboBox.Properties.PopupControl = this.uxPopupContainer;
            this.uxComboBox.Properties.PopupSizeable = false;
            this.uxComboBox.Properties.ShowPopupCloseButton = false;
            this.uxComboBox.ShowBorder = false;
            // 
            // ProcessStyleComboBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxPopupContainer);
            this.Controls.Add(this.uxComboBox);
            this.Name = "ProcessStyleComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainer)).EndInit();
            this.uxPopupContainer.ResumeLayout(false);
            this.uxPopupContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
