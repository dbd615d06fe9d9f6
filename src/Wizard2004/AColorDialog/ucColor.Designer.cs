namespace AColorDialog
{
    partial class ucColor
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucColor));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbnLight = new System.Windows.Forms.RadioButton();
            this.rbnDark = new System.Windows.Forms.RadioButton();
            this.tcSelectionMode = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucRGB = new ucRGB();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucHSL = new ucHSL();
            this.label3 = new System.Windows.Forms.Label();
            this.ucValue = new ucValue();
            this.pnlSample = new System.Windows.Forms.Panel();
            this.pnlNew = new System.Windows.Forms.Panel();
            this.lblNew = new System.Windows.Forms.Label();
            this.pnlCurrent = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tcSelectionMode.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlSample.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.pnlCurrent.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbnLight);
            this.groupBox1.Controls.Add(this.rbnDark);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbnLight
            // 
            resources.ApplyResources(this.rbnLight, "rbnLight");
            this.rbnLight.Name = "rbnLight";
            this.rbnLight.Click += new System.EventHandler(this.rbnDarkLight_Click);
            // 
            // rbnDark
            // 
            this.rbnDark.Checked = true;
            resources.ApplyResources(this.rbnDark, "rbnDark");
            this.rbnDark.Name = "rbnDark";
            this.rbnDark.TabStop = true;
            this.rbnDark.Click += new System.EventHandler(this.rbnDarkLight_Click);
            // 
            // tcSelectionMode
            // 
            this.tcSelectionMode.Controls.Add(this.tabPage1);
            this.tcSelectionMode.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tcSelectionMode, "tcSelectionMode");
            this.tcSelectionMode.Name = "tcSelectionMode";
            this.tcSelectionMode.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucRGB);
            this.tabPage1.Controls.Add(this.label2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ucRGB
            // 
            this.ucRGB.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucRGB, "ucRGB");
            this.ucRGB.Name = "ucRGB";
            this.ucRGB.ValueChanged += new System.EventHandler(this.ucRGB_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ucHSL);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.ucValue);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ucHSL
            // 
            this.ucHSL.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ucHSL, "ucHSL");
            this.ucHSL.Name = "ucHSL";
            this.ucHSL.ValueChanged += new System.EventHandler(this.ucHSL_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ucValue
            // 
            this.ucValue.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucValue.ColorModel = AColorDialog.ColorModel.RGB;
            resources.ApplyResources(this.ucValue, "ucValue");
            this.ucValue.Name = "ucValue";
            this.ucValue.ValueChanged += new System.EventHandler(this.ucValue_ValueChanged);
            // 
            // pnlSample
            // 
            this.pnlSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSample.Controls.Add(this.pnlNew);
            this.pnlSample.Controls.Add(this.pnlCurrent);
            resources.ApplyResources(this.pnlSample, "pnlSample");
            this.pnlSample.Name = "pnlSample";
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.lblNew);
            resources.ApplyResources(this.pnlNew, "pnlNew");
            this.pnlNew.Name = "pnlNew";
            // 
            // lblNew
            // 
            resources.ApplyResources(this.lblNew, "lblNew");
            this.lblNew.Name = "lblNew";
            // 
            // pnlCurrent
            // 
            this.pnlCurrent.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlCurrent, "pnlCurrent");
            this.pnlCurrent.Name = "pnlCurrent";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ucColor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tcSelectionMode);
            this.Controls.Add(this.pnlSample);
            this.Name = "ucColor";
            this.groupBox1.ResumeLayout(false);
            this.tcSelectionMode.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlSample.ResumeLayout(false);
            this.pnlNew.ResumeLayout(false);
            this.pnlCurrent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbnLight;
        private System.Windows.Forms.RadioButton rbnDark;
        private System.Windows.Forms.TabControl tcSelectionMode;
        private System.Windows.Forms.TabPage tabPage1;
        private ucRGB ucRGB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage2;
        private ucHSL ucHSL;
        private System.Windows.Forms.Label label3;
        private ucValue ucValue;
        private System.Windows.Forms.Panel pnlSample;
        private System.Windows.Forms.Panel pnlNew;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Panel pnlCurrent;
        private System.Windows.Forms.Label label1;
    }
}
