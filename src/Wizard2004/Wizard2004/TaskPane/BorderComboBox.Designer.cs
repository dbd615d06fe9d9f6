namespace Wizard2004.TaskPane
{
    partial class BorderComboBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BorderComboBox));
            this.popupBorder = new DevExpress.XtraEditors.PopupContainerControl();
            this.borderPopup = new Wizard2004.TaskPane.BorderPopup();
            this.uxBorder = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.popupBorder)).BeginInit();
            this.popupBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBorder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupBorder
            // 
            this.popupBorder.Controls.Add(this.borderPopup);
            resources.ApplyResources(this.popupBorder, "popupBorder");
            this.popupBorder.Name = "popupBorder";
            // 
            // borderPopup
            // 
            this.borderPopup.BorderWidthVisible = false;
            resources.ApplyResources(this.borderPopup, "borderPopup");
            this.borderPopup.Name = "borderPopup";
            // 
            // uxBorder
            // 
            this.uxBorder.Color = null;
            this.uxBorder.DashColor = null;
            this.uxBorder.DashStyle = NewGantt.BorderDashStyle.None;
            resources.ApplyResources(this.uxBorder, "uxBorder");
            this.uxBorder.Name = "uxBorder";
            this.uxBorder.Pattern = null;
            this.uxBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBorder.Properties.Buttons"))))});
            this.uxBorder.Properties.PopupControl = this.popupBorder;
            this.uxBorder.Properties.PopupSizeable = false;
            this.uxBorder.Properties.ShowPopupCloseButton = false;
            this.uxBorder.ShowBorder = false;
            this.uxBorder.ShowPattern = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupBorder);
            this.Controls.Add(this.uxBorder);
            this.Name = "BorderComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.popupBorder)).EndInit();
            this.popupBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBorder.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxBorder;
        private DevExpress.XtraEditors.PopupContainerControl popupBorder;
        private BorderPopup borderPopup;
    }
}
