namespace Wizard2004.TaskPane.Chart
{
    partial class ChartAxesLayout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartAxesLayout));
            this.uxReverseX = new DevExpress.XtraEditors.CheckEdit();
            this.uxSwapXAxis = new DevExpress.XtraEditors.CheckEdit();
            this.uxSwapYAxis = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uxVertical = new DevExpress.XtraEditors.CheckButton();
            this.uxVerticalFlipped = new DevExpress.XtraEditors.CheckButton();
            this.uxHorizontalFlipped = new DevExpress.XtraEditors.CheckButton();
            this.uxHorizontal = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxReverseX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSwapXAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSwapYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxReverseX
            // 
            resources.ApplyResources(this.uxReverseX, "uxReverseX");
            this.uxReverseX.Name = "uxReverseX";
            this.uxReverseX.Properties.Caption = resources.GetString("uxReverseX.Properties.Caption");
            // 
            // uxSwapXAxis
            // 
            resources.ApplyResources(this.uxSwapXAxis, "uxSwapXAxis");
            this.uxSwapXAxis.Name = "uxSwapXAxis";
            this.uxSwapXAxis.Properties.Caption = resources.GetString("uxSwapXAxis.Properties.Caption");
            // 
            // uxSwapYAxis
            // 
            resources.ApplyResources(this.uxSwapYAxis, "uxSwapYAxis");
            this.uxSwapYAxis.Name = "uxSwapYAxis";
            this.uxSwapYAxis.Properties.Caption = resources.GetString("uxSwapYAxis.Properties.Caption");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.uxVertical);
            this.panelControl1.Controls.Add(this.uxVerticalFlipped);
            this.panelControl1.Controls.Add(this.uxHorizontalFlipped);
            this.panelControl1.Controls.Add(this.uxHorizontal);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // uxVertical
            // 
            this.uxVertical.Checked = true;
            this.uxVertical.Image = global::Wizard2004.Properties.Resources.alignhorizontalbottom2_16x16;
            resources.ApplyResources(this.uxVertical, "uxVertical");
            this.uxVertical.Name = "uxVertical";
            this.uxVertical.CheckedChanged += new System.EventHandler(this.uxOrientation_CheckedChanged);
            // 
            // uxVerticalFlipped
            // 
            this.uxVerticalFlipped.Image = global::Wizard2004.Properties.Resources.alignhorizontaltop2_16x16;
            resources.ApplyResources(this.uxVerticalFlipped, "uxVerticalFlipped");
            this.uxVerticalFlipped.Name = "uxVerticalFlipped";
            this.uxVerticalFlipped.CheckedChanged += new System.EventHandler(this.uxOrientation_CheckedChanged);
            // 
            // uxHorizontalFlipped
            // 
            this.uxHorizontalFlipped.Image = global::Wizard2004.Properties.Resources.alignverticalright2_16x16;
            resources.ApplyResources(this.uxHorizontalFlipped, "uxHorizontalFlipped");
            this.uxHorizontalFlipped.Name = "uxHorizontalFlipped";
            this.uxHorizontalFlipped.CheckedChanged += new System.EventHandler(this.uxOrientation_CheckedChanged);
            // 
            // uxHorizontal
            // 
            this.uxHorizontal.Image = global::Wizard2004.Properties.Resources.alignverticalleft2_16x16;
            resources.ApplyResources(this.uxHorizontal, "uxHorizontal");
            this.uxHorizontal.Name = "uxHorizontal";
            this.uxHorizontal.CheckedChanged += new System.EventHandler(this.uxOrientation_CheckedChanged);
            // 
            // ChartAxesLayout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxReverseX);
            this.Controls.Add(this.uxSwapXAxis);
            this.Controls.Add(this.uxSwapYAxis);
            this.Controls.Add(this.panelControl1);
            this.Name = "ChartAxesLayout";
            ((System.ComponentModel.ISupportInitialize)(this.uxReverseX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSwapXAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSwapYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckButton uxVertical;
        private DevExpress.XtraEditors.CheckButton uxHorizontalFlipped;
        private DevExpress.XtraEditors.CheckButton uxHorizontal;
        private DevExpress.XtraEditors.CheckButton uxVerticalFlipped;
        private DevExpress.XtraEditors.CheckEdit uxSwapYAxis;
        private DevExpress.XtraEditors.CheckEdit uxSwapXAxis;
        private DevExpress.XtraEditors.CheckEdit uxReverseX;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
