namespace Wizard2004.TaskPane.Chart
{
    partial class NormativeBandControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormativeBandControl));
            this.grbox = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMin = new DevExpress.XtraEditors.LabelControl();
            this.labelInterval = new DevExpress.XtraEditors.LabelControl();
            this.uxBandWidth = new DevExpress.XtraEditors.SpinEditEx();
            this.labelMax = new DevExpress.XtraEditors.LabelControl();
            this.uxIntercept = new DevExpress.XtraEditors.SpinEditEx();
            this.uxSlope = new DevExpress.XtraEditors.SpinEditEx();
            this.uxComputed = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.grbox)).BeginInit();
            this.grbox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBandWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIntercept.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxComputed.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grbox
            // 
            resources.ApplyResources(this.grbox, "grbox");
            this.grbox.Controls.Add(this.tableLayoutPanel1);
            this.grbox.Controls.Add(this.uxComputed);
            this.grbox.Name = "grbox";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelMin, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelInterval, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxBandWidth, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMax, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxIntercept, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxSlope, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // labelInterval
            // 
            resources.ApplyResources(this.labelInterval, "labelInterval");
            this.labelInterval.Name = "labelInterval";
            // 
            // uxBandWidth
            // 
            resources.ApplyResources(this.uxBandWidth, "uxBandWidth");
            this.uxBandWidth.Name = "uxBandWidth";
            this.uxBandWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxBandWidth.Properties.DisplayFormat.FormatString = "0.00";
            this.uxBandWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxBandWidth.Properties.EditFormat.FormatString = "0.00";
            this.uxBandWidth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxBandWidth.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.uxBandWidth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // uxIntercept
            // 
            resources.ApplyResources(this.uxIntercept, "uxIntercept");
            this.uxIntercept.Name = "uxIntercept";
            this.uxIntercept.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxIntercept.Properties.DisplayFormat.FormatString = "0.00";
            this.uxIntercept.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxIntercept.Properties.EditFormat.FormatString = "0.00";
            this.uxIntercept.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxIntercept.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.uxIntercept.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            // 
            // uxSlope
            // 
            resources.ApplyResources(this.uxSlope, "uxSlope");
            this.uxSlope.Name = "uxSlope";
            this.uxSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxSlope.Properties.DisplayFormat.FormatString = "0.00";
            this.uxSlope.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxSlope.Properties.EditFormat.FormatString = "0.00";
            this.uxSlope.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxSlope.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.uxSlope.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxComputed
            // 
            resources.ApplyResources(this.uxComputed, "uxComputed");
            this.uxComputed.Name = "uxComputed";
            this.uxComputed.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxComputed.Properties.Appearance.BackColor")));
            this.uxComputed.Properties.Appearance.Options.UseBackColor = true;
            this.uxComputed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxComputed.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxComputed.Properties.Items"), resources.GetString("uxComputed.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxComputed.Properties.Items2"), resources.GetString("uxComputed.Properties.Items3"))});
            this.uxComputed.Properties.LookAndFeel.SkinName = "Caramel";
            this.uxComputed.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxComputed.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // NormativeBandControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbox);
            this.Name = "NormativeBandControl";
            ((System.ComponentModel.ISupportInitialize)(this.grbox)).EndInit();
            this.grbox.ResumeLayout(false);
            this.grbox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBandWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxIntercept.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxComputed.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl grbox;
        private DevExpress.XtraEditors.LabelControl labelInterval;
        private DevExpress.XtraEditors.LabelControl labelMax;
        private DevExpress.XtraEditors.LabelControl labelMin;
        private DevExpress.XtraEditors.RadioGroup uxComputed;
        private DevExpress.XtraEditors.SpinEditEx uxBandWidth;
        private DevExpress.XtraEditors.SpinEditEx uxIntercept;
        private DevExpress.XtraEditors.SpinEditEx uxSlope;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
