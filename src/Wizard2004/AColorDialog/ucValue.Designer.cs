namespace AColorDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucValue));
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.tbRedHue = new System.Windows.Forms.DomainUpDown();
            this.lblB_L = new System.Windows.Forms.Label();
            this.tbGreenSat = new System.Windows.Forms.DomainUpDown();
            this.lblG_S = new System.Windows.Forms.Label();
            this.tbBlueLum = new System.Windows.Forms.DomainUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.lblR_H = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbModel
            // 
            resources.ApplyResources(this.cmbModel, "cmbModel");
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // tbRedHue
            // 
            resources.ApplyResources(this.tbRedHue, "tbRedHue");
            this.tbRedHue.Name = "tbRedHue";
            this.tbRedHue.TextChanged += new System.EventHandler(this.Color_TextChanged);
            // 
            // lblB_L
            // 
            resources.ApplyResources(this.lblB_L, "lblB_L");
            this.lblB_L.Name = "lblB_L";
            // 
            // tbGreenSat
            // 
            resources.ApplyResources(this.tbGreenSat, "tbGreenSat");
            this.tbGreenSat.Name = "tbGreenSat";
            this.tbGreenSat.TextChanged += new System.EventHandler(this.Color_TextChanged);
            // 
            // lblG_S
            // 
            resources.ApplyResources(this.lblG_S, "lblG_S");
            this.lblG_S.Name = "lblG_S";
            // 
            // tbBlueLum
            // 
            resources.ApplyResources(this.tbBlueLum, "tbBlueLum");
            this.tbBlueLum.Name = "tbBlueLum";
            this.tbBlueLum.TextChanged += new System.EventHandler(this.Color_TextChanged);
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
            // ucValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.tbRedHue);
            this.Controls.Add(this.lblB_L);
            this.Controls.Add(this.tbGreenSat);
            this.Controls.Add(this.lblG_S);
            this.Controls.Add(this.tbBlueLum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblR_H);
            this.Name = "ucValue";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.DomainUpDown tbRedHue;
        private System.Windows.Forms.Label lblB_L;
        private System.Windows.Forms.DomainUpDown tbGreenSat;
        private System.Windows.Forms.Label lblG_S;
        private System.Windows.Forms.DomainUpDown tbBlueLum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblR_H;
    }
}
