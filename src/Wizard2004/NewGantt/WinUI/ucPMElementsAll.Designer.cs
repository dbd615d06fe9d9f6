namespace NewGantt.WinUI
{
    partial class ucPMElementsAll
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPMElementsAll));
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxDateShadingToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.uxDatelineToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.uxMilestoneToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.uxBracketToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.uxLineToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.uxBarToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.uxProcessToAlt = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.uxDefault = new NewGantt.WinUI.ucPMElements();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.uxlAternative = new NewGantt.WinUI.ucPMElements();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uxDateShadingToAlt);
            this.panel1.Controls.Add(this.uxDatelineToAlt);
            this.panel1.Controls.Add(this.uxMilestoneToAlt);
            this.panel1.Controls.Add(this.uxBracketToAlt);
            this.panel1.Controls.Add(this.uxLineToAlt);
            this.panel1.Controls.Add(this.uxBarToAlt);
            this.panel1.Controls.Add(this.uxProcessToAlt);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxDateShadingToAlt
            // 
            resources.ApplyResources(this.uxDateShadingToAlt, "uxDateShadingToAlt");
            this.uxDateShadingToAlt.Name = "uxDateShadingToAlt";
            this.uxDateShadingToAlt.Click += new System.EventHandler(this.uxDateShadingToAlt_Click);
            // 
            // uxDatelineToAlt
            // 
            resources.ApplyResources(this.uxDatelineToAlt, "uxDatelineToAlt");
            this.uxDatelineToAlt.Name = "uxDatelineToAlt";
            this.uxDatelineToAlt.Click += new System.EventHandler(this.uxDatelineToAlt_Click);
            // 
            // uxMilestoneToAlt
            // 
            resources.ApplyResources(this.uxMilestoneToAlt, "uxMilestoneToAlt");
            this.uxMilestoneToAlt.Name = "uxMilestoneToAlt";
            this.uxMilestoneToAlt.Click += new System.EventHandler(this.uxMilestoneToAlt_Click);
            // 
            // uxBracketToAlt
            // 
            resources.ApplyResources(this.uxBracketToAlt, "uxBracketToAlt");
            this.uxBracketToAlt.Name = "uxBracketToAlt";
            this.uxBracketToAlt.Click += new System.EventHandler(this.uxBracketToAlt_Click);
            // 
            // uxLineToAlt
            // 
            resources.ApplyResources(this.uxLineToAlt, "uxLineToAlt");
            this.uxLineToAlt.Name = "uxLineToAlt";
            this.uxLineToAlt.Click += new System.EventHandler(this.uxLineToAlt_Click);
            // 
            // uxBarToAlt
            // 
            resources.ApplyResources(this.uxBarToAlt, "uxBarToAlt");
            this.uxBarToAlt.Name = "uxBarToAlt";
            this.uxBarToAlt.Click += new System.EventHandler(this.uxBarToAlt_Click);
            // 
            // uxProcessToAlt
            // 
            resources.ApplyResources(this.uxProcessToAlt, "uxProcessToAlt");
            this.uxProcessToAlt.Name = "uxProcessToAlt";
            this.uxProcessToAlt.Click += new System.EventHandler(this.uxProcessToAlt_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // uxDefault
            // 
            resources.ApplyResources(this.uxDefault, "uxDefault");
            this.uxDefault.Init = false;
            this.uxDefault.Name = "uxDefault";
            this.uxDefault.Resize += new System.EventHandler(this.uxDefault_Resize);
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // uxlAternative
            // 
            resources.ApplyResources(this.uxlAternative, "uxlAternative");
            this.uxlAternative.Init = false;
            this.uxlAternative.Name = "uxlAternative";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uxDefault);
            this.panel2.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uxlAternative);
            this.panel3.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // ucPMElementsAll
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "ucPMElementsAll";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton uxDateShadingToAlt;
        private DevExpress.XtraEditors.SimpleButton uxDatelineToAlt;
        private DevExpress.XtraEditors.SimpleButton uxMilestoneToAlt;
        private DevExpress.XtraEditors.SimpleButton uxBracketToAlt;
        private DevExpress.XtraEditors.SimpleButton uxLineToAlt;
        private DevExpress.XtraEditors.SimpleButton uxBarToAlt;
        private DevExpress.XtraEditors.SimpleButton uxProcessToAlt;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ucPMElements uxDefault;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private ucPMElements uxlAternative;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
