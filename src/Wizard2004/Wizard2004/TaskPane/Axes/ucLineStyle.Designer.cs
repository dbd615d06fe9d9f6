namespace Wizard2004.TaskPane.Axes
{
    partial class ucLineStyle
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit uxWidthUseDefault;
        private DevExpress.XtraEditors.LabelControl labelMin;
        private DevExpress.XtraEditors.LineWidthEdit uxLineWidth;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit uxColorUseDefault;
        private DevExpress.XtraEditors.GroupControl groupBox;
        private ColorComboBox uxColor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLineStyle));
            this.uxWidthUseDefault = new DevExpress.XtraEditors.CheckEdit();
            this.labelMin = new DevExpress.XtraEditors.LabelControl();
            this.uxLineWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uxColorUseDefault = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.uxColor = new ColorComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.uxWidthUseDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorUseDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxWidthUseDefault
            // 
            resources.ApplyResources(this.uxWidthUseDefault, "uxWidthUseDefault");
            this.uxWidthUseDefault.Name = "uxWidthUseDefault";
            this.uxWidthUseDefault.Properties.Caption = resources.GetString("uxWidthUseDefault.Properties.Caption");
            this.uxWidthUseDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWidthUseDefault.CheckedChanged += new System.EventHandler(this.uxWidthUseDefault_CheckedChanged);
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // uxLineWidth
            // 
            resources.ApplyResources(this.uxLineWidth, "uxLineWidth");
            this.uxLineWidth.Name = "uxLineWidth";
            this.uxLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxLineWidth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLineWidth.ValueChanged += new System.EventHandler(this.uxLineWidth_ValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // uxColorUseDefault
            // 
            resources.ApplyResources(this.uxColorUseDefault, "uxColorUseDefault");
            this.uxColorUseDefault.Name = "uxColorUseDefault";
            this.uxColorUseDefault.Properties.Caption = resources.GetString("uxColorUseDefault.Properties.Caption");
            this.uxColorUseDefault.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxColorUseDefault.CheckedChanged += new System.EventHandler(this.uxColorUseDefault_CheckedChanged);
            // 
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.tableLayoutPanel2);
            this.groupBox.Name = "groupBox";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxWidthUseDefault, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.uxColorUseDefault, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxLineWidth, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.uxColor, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelMin, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // uxColor
            // 
            resources.ApplyResources(this.uxColor, "uxColor");
            this.uxColor.Name = "uxColor";
            this.uxColor.NullText = "Auto";
            // 
            // ucLineStyle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "ucLineStyle";
            ((System.ComponentModel.ISupportInitialize)(this.uxWidthUseDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxColorUseDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
