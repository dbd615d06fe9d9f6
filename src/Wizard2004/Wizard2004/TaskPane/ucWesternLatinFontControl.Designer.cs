namespace Wizard2004.TaskPane
{
    partial class ucWesternLatinFontControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucWesternLatinFontControl));
            this.labelStyle = new System.Windows.Forms.TableLayoutPanel();
            this.labelColor = new DevExpress.XtraEditors.LabelControl();
            this.labelLatin = new DevExpress.XtraEditors.LabelControl();
            this.uxLatinFont = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.uxAsianFont = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelAsian = new DevExpress.XtraEditors.LabelControl();
            this.uxAutoLatin = new DevExpress.XtraEditors.CheckEdit();
            this.uxAutoAsian = new DevExpress.XtraEditors.CheckEdit();
            this.uxColor = new ColorComboBox();
            this.uxBold = new DevExpress.XtraEditors.CheckButton();
            this.uxItalic = new DevExpress.XtraEditors.CheckButton();
            this.uxUnderline = new DevExpress.XtraEditors.CheckButton();
            this.uxReset = new System.Windows.Forms.Button();
            this.uxAutoStyle = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLatinFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoLatin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoAsian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStyle
            // 
            resources.ApplyResources(this.labelStyle, "labelStyle");
            this.labelStyle.Controls.Add(this.labelColor, 0, 2);
            this.labelStyle.Controls.Add(this.labelLatin, 0, 0);
            this.labelStyle.Controls.Add(this.uxLatinFont, 1, 0);
            this.labelStyle.Controls.Add(this.uxAsianFont, 1, 1);
            this.labelStyle.Controls.Add(this.labelAsian, 0, 1);
            this.labelStyle.Controls.Add(this.uxAutoLatin, 5, 0);
            this.labelStyle.Controls.Add(this.uxAutoAsian, 5, 1);
            this.labelStyle.Controls.Add(this.uxColor, 1, 3);
            this.labelStyle.Controls.Add(this.uxBold, 1, 2);
            this.labelStyle.Controls.Add(this.uxItalic, 2, 2);
            this.labelStyle.Controls.Add(this.uxUnderline, 3, 2);
            this.labelStyle.Controls.Add(this.uxReset, 1, 4);
            this.labelStyle.Controls.Add(this.uxAutoStyle, 5, 3);
            this.labelStyle.Controls.Add(this.labelControl1, 0, 3);
            this.labelStyle.Name = "labelStyle";
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.Name = "labelColor";
            // 
            // labelLatin
            // 
            resources.ApplyResources(this.labelLatin, "labelLatin");
            this.labelLatin.Name = "labelLatin";
            // 
            // uxLatinFont
            // 
            this.labelStyle.SetColumnSpan(this.uxLatinFont, 4);
            resources.ApplyResources(this.uxLatinFont, "uxLatinFont");
            this.uxLatinFont.Name = "uxLatinFont";
            this.uxLatinFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLatinFont.Properties.Buttons"))))});
            this.uxLatinFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxLatinFont.EditValueChanged += new System.EventHandler(this.uxLatinFont_EditValueChanged);
            // 
            // uxAsianFont
            // 
            this.labelStyle.SetColumnSpan(this.uxAsianFont, 4);
            resources.ApplyResources(this.uxAsianFont, "uxAsianFont");
            this.uxAsianFont.Name = "uxAsianFont";
            this.uxAsianFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxAsianFont.Properties.Buttons"))))});
            this.uxAsianFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxAsianFont.EditValueChanged += new System.EventHandler(this.uxAsianFont_EditValueChanged);
            // 
            // labelAsian
            // 
            resources.ApplyResources(this.labelAsian, "labelAsian");
            this.labelAsian.Name = "labelAsian";
            // 
            // uxAutoLatin
            // 
            resources.ApplyResources(this.uxAutoLatin, "uxAutoLatin");
            this.uxAutoLatin.Name = "uxAutoLatin";
            this.uxAutoLatin.Properties.AutoWidth = true;
            this.uxAutoLatin.Properties.Caption = resources.GetString("uxAutoLatin.Properties.Caption");
            this.uxAutoLatin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAutoLatin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutoLatin.CheckedChanged += new System.EventHandler(this.uxAutoLatin_CheckedChanged);
            // 
            // uxAutoAsian
            // 
            resources.ApplyResources(this.uxAutoAsian, "uxAutoAsian");
            this.uxAutoAsian.Name = "uxAutoAsian";
            this.uxAutoAsian.Properties.Caption = resources.GetString("uxAutoAsian.Properties.Caption");
            this.uxAutoAsian.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAutoAsian.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutoAsian.CheckedChanged += new System.EventHandler(this.uxAutoAsian_CheckedChanged);
            // 
            // uxColor
            // 
            this.labelStyle.SetColumnSpan(this.uxColor, 4);
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.NullText = "Auto";
            this.uxColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxColor_ValueChanged);
            // 
            // uxBold
            // 
            resources.ApplyResources(this.uxBold, "uxBold");
            this.uxBold.Name = "uxBold";
            this.uxBold.CheckedChanged += new System.EventHandler(this.uxBold_CheckedChanged);
            // 
            // uxItalic
            // 
            resources.ApplyResources(this.uxItalic, "uxItalic");
            this.uxItalic.Name = "uxItalic";
            this.uxItalic.CheckedChanged += new System.EventHandler(this.uxItalic_CheckedChanged);
            // 
            // uxUnderline
            // 
            resources.ApplyResources(this.uxUnderline, "uxUnderline");
            this.uxUnderline.Name = "uxUnderline";
            this.uxUnderline.CheckedChanged += new System.EventHandler(this.uxUnderline_CheckedChanged);
            // 
            // uxReset
            // 
            resources.ApplyResources(this.uxReset, "uxReset");
            this.labelStyle.SetColumnSpan(this.uxReset, 3);
            this.uxReset.Name = "uxReset";
            this.uxReset.UseVisualStyleBackColor = true;
            this.uxReset.Click += new System.EventHandler(this.uxRestore_Click);
            // 
            // uxAutoStyle
            // 
            resources.ApplyResources(this.uxAutoStyle, "uxAutoStyle");
            this.uxAutoStyle.Name = "uxAutoStyle";
            this.uxAutoStyle.Properties.Caption = resources.GetString("uxAutoStyle.Properties.Caption");
            this.uxAutoStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAutoStyle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutoStyle.CheckedChanged += new System.EventHandler(this.uxAutoColor_CheckedChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ucWesternLatinFontControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelStyle);
            this.Name = "ucWesternLatinFontControl";
            this.labelStyle.ResumeLayout(false);
            this.labelStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLatinFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAsianFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoLatin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoAsian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoStyle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel labelStyle;
        private DevExpress.XtraEditors.LabelControl labelLatin;
        private DevExpress.XtraEditors.LabelControl labelAsian;
        public DevExpress.XtraEditors.ComboBoxEditEx uxLatinFont;
        public DevExpress.XtraEditors.ComboBoxEditEx uxAsianFont;
        private ColorComboBox uxColor;
        private DevExpress.XtraEditors.CheckButton uxBold;
        private DevExpress.XtraEditors.CheckButton uxItalic;
        private DevExpress.XtraEditors.CheckButton uxUnderline;
        private DevExpress.XtraEditors.LabelControl labelColor;
        private DevExpress.XtraEditors.CheckEdit uxAutoLatin;
        private DevExpress.XtraEditors.CheckEdit uxAutoAsian;
        private DevExpress.XtraEditors.CheckEdit uxAutoStyle;
        private System.Windows.Forms.Button uxReset;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
