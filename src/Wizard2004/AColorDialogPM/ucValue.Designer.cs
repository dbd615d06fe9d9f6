namespace AColorDialogPM
{
    partial class ucValue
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucValue));
            this.lblB_L = new System.Windows.Forms.Label();
            this.lblG_S = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblR_H = new System.Windows.Forms.Label();
            this.tbRedHue = new DevExpress.XtraEditors.SpinEditEx();
            this.tbGreenSat = new DevExpress.XtraEditors.SpinEditEx();
            this.tbBlueLum = new DevExpress.XtraEditors.SpinEditEx();
            this.cmbModel = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.tbRedHue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreenSat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlueLum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblB_L
            // 
            resources.ApplyResources(this.lblB_L, "lblB_L");
            this.lblB_L.Name = "lblB_L";
            // 
            // lblG_S
            // 
            resources.ApplyResources(this.lblG_S, "lblG_S");
            this.lblG_S.Name = "lblG_S";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblR_H
            // 
            resources.ApplyResources(this.lblR_H, "lblR_H");
            this.lblR_H.Name = "lblR_H";
            // 
            // tbRedHue
            // 
            resources.ApplyResources(this.tbRedHue, "tbRedHue");
            this.tbRedHue.Name = "tbRedHue";
            this.tbRedHue.Properties.AccessibleDescription = resources.GetString("tbRedHue.Properties.AccessibleDescription");
            this.tbRedHue.Properties.AccessibleName = resources.GetString("tbRedHue.Properties.AccessibleName");
            this.tbRedHue.Properties.AutoHeight = ((bool)(resources.GetObject("tbRedHue.Properties.AutoHeight")));
            this.tbRedHue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbRedHue.Properties.IsFloatValue = false;
            this.tbRedHue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbRedHue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbRedHue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbRedHue.Properties.Mask.AutoComplete")));
            this.tbRedHue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbRedHue.Properties.Mask.BeepOnError")));
            this.tbRedHue.Properties.Mask.EditMask = resources.GetString("tbRedHue.Properties.Mask.EditMask");
            this.tbRedHue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbRedHue.Properties.Mask.IgnoreMaskBlank")));
            this.tbRedHue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbRedHue.Properties.Mask.MaskType")));
            this.tbRedHue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbRedHue.Properties.Mask.PlaceHolder")));
            this.tbRedHue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbRedHue.Properties.Mask.SaveLiteral")));
            this.tbRedHue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbRedHue.Properties.Mask.ShowPlaceHolders")));
            this.tbRedHue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbRedHue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbRedHue.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.tbRedHue.Properties.NullValuePrompt = resources.GetString("tbRedHue.Properties.NullValuePrompt");
            this.tbRedHue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbRedHue.Properties.NullValuePromptShowForEmptyValue")));
            this.tbRedHue.EditValueChanged += new System.EventHandler(this.tbRedHue_EditValueChanged);
            this.tbRedHue.Enter += new System.EventHandler(this.RGBValue_Enter);
            // 
            // tbGreenSat
            // 
            resources.ApplyResources(this.tbGreenSat, "tbGreenSat");
            this.tbGreenSat.Name = "tbGreenSat";
            this.tbGreenSat.Properties.AccessibleDescription = resources.GetString("tbGreenSat.Properties.AccessibleDescription");
            this.tbGreenSat.Properties.AccessibleName = resources.GetString("tbGreenSat.Properties.AccessibleName");
            this.tbGreenSat.Properties.AutoHeight = ((bool)(resources.GetObject("tbGreenSat.Properties.AutoHeight")));
            this.tbGreenSat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbGreenSat.Properties.IsFloatValue = false;
            this.tbGreenSat.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbGreenSat.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbGreenSat.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbGreenSat.Properties.Mask.AutoComplete")));
            this.tbGreenSat.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbGreenSat.Properties.Mask.BeepOnError")));
            this.tbGreenSat.Properties.Mask.EditMask = resources.GetString("tbGreenSat.Properties.Mask.EditMask");
            this.tbGreenSat.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbGreenSat.Properties.Mask.IgnoreMaskBlank")));
            this.tbGreenSat.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbGreenSat.Properties.Mask.MaskType")));
            this.tbGreenSat.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbGreenSat.Properties.Mask.PlaceHolder")));
            this.tbGreenSat.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbGreenSat.Properties.Mask.SaveLiteral")));
            this.tbGreenSat.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbGreenSat.Properties.Mask.ShowPlaceHolders")));
            this.tbGreenSat.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbGreenSat.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbGreenSat.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.tbGreenSat.Properties.NullValuePrompt = resources.GetString("tbGreenSat.Properties.NullValuePrompt");
            this.tbGreenSat.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbGreenSat.Properties.NullValuePromptShowForEmptyValue")));
            this.tbGreenSat.EditValueChanged += new System.EventHandler(this.tbRedHue_EditValueChanged);
            this.tbGreenSat.Enter += new System.EventHandler(this.RGBValue_Enter);
            // 
            // tbBlueLum
            // 
            resources.ApplyResources(this.tbBlueLum, "tbBlueLum");
            this.tbBlueLum.Name = "tbBlueLum";
            this.tbBlueLum.Properties.AccessibleDescription = resources.GetString("tbBlueLum.Properties.AccessibleDescription");
            this.tbBlueLum.Properties.AccessibleName = resources.GetString("tbBlueLum.Properties.AccessibleName");
            this.tbBlueLum.Properties.AutoHeight = ((bool)(resources.GetObject("tbBlueLum.Properties.AutoHeight")));
            this.tbBlueLum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbBlueLum.Properties.IsFloatValue = false;
            this.tbBlueLum.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbBlueLum.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbBlueLum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbBlueLum.Properties.Mask.AutoComplete")));
            this.tbBlueLum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbBlueLum.Properties.Mask.BeepOnError")));
            this.tbBlueLum.Properties.Mask.EditMask = resources.GetString("tbBlueLum.Properties.Mask.EditMask");
            this.tbBlueLum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbBlueLum.Properties.Mask.IgnoreMaskBlank")));
            this.tbBlueLum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbBlueLum.Properties.Mask.MaskType")));
            this.tbBlueLum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbBlueLum.Properties.Mask.PlaceHolder")));
            this.tbBlueLum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbBlueLum.Properties.Mask.SaveLiteral")));
            this.tbBlueLum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbBlueLum.Properties.Mask.ShowPlaceHolders")));
            this.tbBlueLum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbBlueLum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbBlueLum.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.tbBlueLum.Properties.NullValuePrompt = resources.GetString("tbBlueLum.Properties.NullValuePrompt");
            this.tbBlueLum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbBlueLum.Properties.NullValuePromptShowForEmptyValue")));
            this.tbBlueLum.EditValueChanged += new System.EventHandler(this.tbRedHue_EditValueChanged);
            this.tbBlueLum.Enter += new System.EventHandler(this.RGBValue_Enter);
            // 
            // cmbModel
            // 
            resources.ApplyResources(this.cmbModel, "cmbModel");
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Properties.AccessibleDescription = resources.GetString("cmbModel.Properties.AccessibleDescription");
            this.cmbModel.Properties.AccessibleName = resources.GetString("cmbModel.Properties.AccessibleName");
            this.cmbModel.Properties.AutoHeight = ((bool)(resources.GetObject("cmbModel.Properties.AutoHeight")));
            this.cmbModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbModel.Properties.Buttons"))))});
            this.cmbModel.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbModel.Properties.GlyphAlignment")));
            this.cmbModel.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.cmbModel.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbModel.Properties.NullValuePrompt = resources.GetString("cmbModel.Properties.NullValuePrompt");
            this.cmbModel.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cmbModel.Properties.NullValuePromptShowForEmptyValue")));
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // ucValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.tbBlueLum);
            this.Controls.Add(this.tbGreenSat);
            this.Controls.Add(this.tbRedHue);
            this.Controls.Add(this.lblB_L);
            this.Controls.Add(this.lblG_S);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblR_H);
            this.Name = "ucValue";
            ((System.ComponentModel.ISupportInitialize)(this.tbRedHue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreenSat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlueLum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModel.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblB_L;
        private System.Windows.Forms.Label lblG_S;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblR_H;
        private DevExpress.XtraEditors.SpinEditEx tbRedHue;
        private DevExpress.XtraEditors.SpinEditEx tbGreenSat;
        private DevExpress.XtraEditors.SpinEditEx tbBlueLum;
        private DevExpress.XtraEditors.ImageComboBoxEditEx cmbModel;
    }
}
