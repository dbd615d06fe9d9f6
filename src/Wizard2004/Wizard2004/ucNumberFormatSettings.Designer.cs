namespace Wizard2004 {
    partial class ucNumberFormatSettings {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNumberFormatSettings));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.uxAutoLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxAuto = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.uxUseSystem = new DevExpress.XtraEditors.CheckEdit();
            this.uxUseSystemLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxDecimalSeparator = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.uxThousandsSeparator = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.uxNegativeFormat = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDecimalSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxThousandsSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNegativeFormat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.uxAutoLabel, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.uxAuto, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.uxUseSystem, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxUseSystemLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.uxDecimalSeparator, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.uxThousandsSeparator, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.uxNegativeFormat, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // uxAutoLabel
            // 
            resources.ApplyResources(this.uxAutoLabel, "uxAutoLabel");
            this.uxAutoLabel.Appearance.Options.UseFont = true;
            this.uxAutoLabel.Name = "uxAutoLabel";
            // 
            // uxAuto
            // 
            resources.ApplyResources(this.uxAuto, "uxAuto");
            this.uxAuto.Name = "uxAuto";
            this.uxAuto.Properties.AutoWidth = true;
            this.uxAuto.Properties.Caption = resources.GetString("uxAuto.Properties.Caption");
            this.uxAuto.Properties.FullFocusRect = true;
            this.uxAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAuto.CheckedChanged += new System.EventHandler(this.uxAuto_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.Options.UseFont = true;
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Appearance.Options.UseFont = true;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Name = "label6";
            // 
            // uxUseSystem
            // 
            resources.ApplyResources(this.uxUseSystem, "uxUseSystem");
            this.uxUseSystem.Name = "uxUseSystem";
            this.uxUseSystem.Properties.AutoWidth = true;
            this.uxUseSystem.Properties.Caption = resources.GetString("uxUseSystem.Properties.Caption");
            this.uxUseSystem.Properties.FullFocusRect = true;
            this.uxUseSystem.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxUseSystem.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxUseSystem.CheckedChanged += new System.EventHandler(this.uxUseSystem_CheckedChanged);
            // 
            // uxUseSystemLabel
            // 
            resources.ApplyResources(this.uxUseSystemLabel, "uxUseSystemLabel");
            this.uxUseSystemLabel.Appearance.Options.UseFont = true;
            this.uxUseSystemLabel.Name = "uxUseSystemLabel";
            // 
            // uxDecimalSeparator
            // 
            resources.ApplyResources(this.uxDecimalSeparator, "uxDecimalSeparator");
            this.uxDecimalSeparator.Name = "uxDecimalSeparator";
            this.uxDecimalSeparator.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxDecimalSeparator.Properties.Appearance.Font")));
            this.uxDecimalSeparator.Properties.Appearance.Options.UseFont = true;
            this.uxDecimalSeparator.Properties.AutoHeight = ((bool)(resources.GetObject("uxDecimalSeparator.Properties.AutoHeight")));
            this.uxDecimalSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDecimalSeparator.Properties.Buttons"))))});
            this.uxDecimalSeparator.Properties.NullText = resources.GetString("uxDecimalSeparator.Properties.NullText");
            this.uxDecimalSeparator.Properties.NullValuePrompt = resources.GetString("uxDecimalSeparator.Properties.NullValuePrompt");
            this.uxDecimalSeparator.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("uxDecimalSeparator.Properties.NullValuePromptShowForEmptyValue")));
            this.uxDecimalSeparator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxDecimalSeparator.EditValueChanged += new System.EventHandler(this.uxDecimalSeparator_EditValueChanged);
            // 
            // uxThousandsSeparator
            // 
            resources.ApplyResources(this.uxThousandsSeparator, "uxThousandsSeparator");
            this.uxThousandsSeparator.Name = "uxThousandsSeparator";
            this.uxThousandsSeparator.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxThousandsSeparator.Properties.Appearance.Font")));
            this.uxThousandsSeparator.Properties.Appearance.Options.UseFont = true;
            this.uxThousandsSeparator.Properties.AutoHeight = ((bool)(resources.GetObject("uxThousandsSeparator.Properties.AutoHeight")));
            this.uxThousandsSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxThousandsSeparator.Properties.Buttons"))))});
            this.uxThousandsSeparator.Properties.NullText = resources.GetString("uxThousandsSeparator.Properties.NullText");
            this.uxThousandsSeparator.Properties.NullValuePrompt = resources.GetString("uxThousandsSeparator.Properties.NullValuePrompt");
            this.uxThousandsSeparator.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("uxThousandsSeparator.Properties.NullValuePromptShowForEmptyValue")));
            this.uxThousandsSeparator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxThousandsSeparator.EditValueChanged += new System.EventHandler(this.uxThousandsSeparator_EditValueChanged);
            // 
            // uxNegativeFormat
            // 
            resources.ApplyResources(this.uxNegativeFormat, "uxNegativeFormat");
            this.uxNegativeFormat.Name = "uxNegativeFormat";
            this.uxNegativeFormat.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxNegativeFormat.Properties.Appearance.Font")));
            this.uxNegativeFormat.Properties.Appearance.Options.UseFont = true;
            this.uxNegativeFormat.Properties.Appearance.Options.UseTextOptions = true;
            this.uxNegativeFormat.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.uxNegativeFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxNegativeFormat.Properties.Buttons"))))});
            this.uxNegativeFormat.EditValueChanged += new System.EventHandler(this.ux_EditValueChanged);
            // 
            // ucNumberFormatSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "ucNumberFormatSettings";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDecimalSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxThousandsSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNegativeFormat.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.CheckEdit uxUseSystem;
        private DevExpress.XtraEditors.LabelControl uxUseSystemLabel;
        private DevExpress.XtraEditors.ComboBoxEditEx uxDecimalSeparator;
        private DevExpress.XtraEditors.ComboBoxEditEx uxThousandsSeparator;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxNegativeFormat;
        private DevExpress.XtraEditors.LabelControl uxAutoLabel;
        private DevExpress.XtraEditors.CheckEdit uxAuto;
    }
}
