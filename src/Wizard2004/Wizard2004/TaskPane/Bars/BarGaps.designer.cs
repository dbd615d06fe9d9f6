namespace Wizard2004.TaskPane.Bars
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// BarGaps
    /// </summary>	
    partial class BarGaps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelGapWidth;
        private DevExpress.XtraEditors.LabelControl labelCluster2;
        private DevExpress.XtraEditors.LabelControl labelCluster1;
        private DevExpress.XtraEditors.CheckEdit checkBoxAutoGaps;
        private DevExpress.XtraEditors.SpinEditEx numericUpDownClusterBy;
        private DevExpress.XtraEditors.SpinEditEx numericUpDownGapWidth;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarGaps));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelGapWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelCluster2 = new DevExpress.XtraEditors.LabelControl();
            this.labelCluster1 = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxAutoGaps = new DevExpress.XtraEditors.CheckEdit();
            this.numericUpDownClusterBy = new DevExpress.XtraEditors.SpinEditEx();
            this.numericUpDownGapWidth = new DevExpress.XtraEditors.SpinEditEx();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoGaps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClusterBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGapWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelGapWidth, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCluster2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCluster1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAutoGaps, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownClusterBy, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownGapWidth, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelGapWidth
            // 
            resources.ApplyResources(this.labelGapWidth, "labelGapWidth");
            this.labelGapWidth.Name = "labelGapWidth";
            // 
            // labelCluster2
            // 
            resources.ApplyResources(this.labelCluster2, "labelCluster2");
            this.labelCluster2.Name = "labelCluster2";
            // 
            // labelCluster1
            // 
            resources.ApplyResources(this.labelCluster1, "labelCluster1");
            this.labelCluster1.Name = "labelCluster1";
            // 
            // checkBoxAutoGaps
            // 
            resources.ApplyResources(this.checkBoxAutoGaps, "checkBoxAutoGaps");
            this.checkBoxAutoGaps.Name = "checkBoxAutoGaps";
            this.checkBoxAutoGaps.Properties.Caption = resources.GetString("checkBoxAutoGaps.Properties.Caption");
            // 
            // numericUpDownClusterBy
            // 
            resources.ApplyResources(this.numericUpDownClusterBy, "numericUpDownClusterBy");
            this.numericUpDownClusterBy.Name = "numericUpDownClusterBy";
            this.numericUpDownClusterBy.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("numericUpDownClusterBy.Properties.AppearanceDisabled.BackColor")));
            this.numericUpDownClusterBy.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("numericUpDownClusterBy.Properties.AppearanceDisabled.ForeColor")));
            this.numericUpDownClusterBy.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericUpDownClusterBy.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericUpDownClusterBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericUpDownClusterBy.Properties.IsFloatValue = false;
            this.numericUpDownClusterBy.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.numericUpDownClusterBy.Properties.Mask.EditMask = resources.GetString("numericUpDownClusterBy.Properties.Mask.EditMask");
            this.numericUpDownClusterBy.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numericUpDownGapWidth
            // 
            resources.ApplyResources(this.numericUpDownGapWidth, "numericUpDownGapWidth");
            this.numericUpDownGapWidth.Name = "numericUpDownGapWidth";
            this.numericUpDownGapWidth.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("numericUpDownGapWidth.Properties.AppearanceDisabled.BackColor")));
            this.numericUpDownGapWidth.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("numericUpDownGapWidth.Properties.AppearanceDisabled.ForeColor")));
            this.numericUpDownGapWidth.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericUpDownGapWidth.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericUpDownGapWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericUpDownGapWidth.Properties.IsFloatValue = false;
            this.numericUpDownGapWidth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.numericUpDownGapWidth.Properties.Mask.EditMask = resources.GetString("numericUpDownGapWidth.Properties.Mask.EditMask");
            this.numericUpDownGapWidth.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // BarGaps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "BarGaps";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoGaps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClusterBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGapWidth.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
