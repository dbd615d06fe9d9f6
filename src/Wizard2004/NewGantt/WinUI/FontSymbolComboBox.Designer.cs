namespace NewGantt.WinUI 
{
    partial class FontSymbolComboBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSymbolComboBox));
            this.popupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.uxFontSymbols = new ucFontSymbols();
            this.uxSymbolsContainer = new Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
            this.popupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSymbolsContainer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupContainer
            // 
            resources.ApplyResources(this.popupContainer, "popupContainer");
            this.popupContainer.Controls.Add(this.uxFontSymbols);
            this.popupContainer.Name = "popupContainer";
            // 
            // uxFontSymbols
            // 
            resources.ApplyResources(this.uxFontSymbols, "uxFontSymbols");
            this.uxFontSymbols.Name = "uxFontSymbols";
            this.uxFontSymbols.SizeChanged += new System.EventHandler(this.uxFontSymbols_SizeChanged);
            // 
            // uxSymbolsContainer
            // 
            this.uxSymbolsContainer.Color = null;
            this.uxSymbolsContainer.DashColor = null;
            this.uxSymbolsContainer.DashStyle = NewGantt.BorderDashStyle.Solid;
            resources.ApplyResources(this.uxSymbolsContainer, "uxSymbolsContainer");
            this.uxSymbolsContainer.Name = "uxSymbolsContainer";
            this.uxSymbolsContainer.Pattern = null;
            this.uxSymbolsContainer.Properties.Appearance.Options.UseTextOptions = true;
            this.uxSymbolsContainer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxSymbolsContainer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxSymbolsContainer.Properties.Buttons"))))});
            this.uxSymbolsContainer.Properties.PopupControl = this.popupContainer;
            this.uxSymbolsContainer.Properties.PopupSizeable = false;
            this.uxSymbolsContainer.Properties.ShowPopupCloseButton = false;
            this.uxSymbolsContainer.ShowBorder = false;
            this.uxSymbolsContainer.ShowPattern = false;
            //
            // FontSymbolComboBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainer);
            this.Controls.Add(this.uxSymbolsContainer);
            this.Name = "FontSymbolComboBox";
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
            this.popupContainer.ResumeLayout(false);
            this.popupContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSymbolsContainer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Wizard2004.WizardUITypes.TaskPane.PopupContainerEditEx uxSymbolsContainer;
        private DevExpress.XtraEditors.PopupContainerControl popupContainer;
        private ucFontSymbols uxFontSymbols;
    }
}
