namespace Wizard2004.TaskPane.BarsSeries
{
	partial class FormatBarsSeries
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatBarsSeries));
            this.tabSeries = new DevExpress.XtraTab.XtraTabPage();
            this.ucFormatSeries = new Wizard2004.TaskPane.FormatSeries();
            this.tabBars = new DevExpress.XtraTab.XtraTabPage();
            this.ucFormatBars = new Wizard2004.TaskPane.Bars.FormatBars();
            this.uxTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.cmnuTabControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNextTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSeries.SuspendLayout();
            this.tabBars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).BeginInit();
            this.uxTabControl.SuspendLayout();
            this.cmnuTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSeries
            // 
            this.tabSeries.Controls.Add(this.ucFormatSeries);
            this.tabSeries.Name = "tabSeries";
            resources.ApplyResources(this.tabSeries, "tabSeries");
            // 
            // ucFormatSeries
            // 
            this.ucFormatSeries.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ucFormatSeries, "ucFormatSeries");
            this.ucFormatSeries.Name = "ucFormatSeries";
            // 
            // tabBars
            // 
            this.tabBars.Controls.Add(this.ucFormatBars);
            this.tabBars.Name = "tabBars";
            resources.ApplyResources(this.tabBars, "tabBars");
            // 
            // ucFormatBars
            // 
            resources.ApplyResources(this.ucFormatBars, "ucFormatBars");
            this.ucFormatBars.BackColor = System.Drawing.Color.Transparent;
            this.ucFormatBars.Name = "ucFormatBars";
            // 
            // uxTabControl
            // 
            this.uxTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.uxTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedTabPage = this.tabSeries;
            this.uxTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabBars,
            this.tabSeries});
            // 
            // cmnuTabControl
            // 
            this.cmnuTabControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNextTab,
            this.mnuPrevTab,
            this.mnuNextPanel,
            this.mnuPrevPanel});
            this.cmnuTabControl.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmnuTabControl, "cmnuTabControl");
            // 
            // mnuNextTab
            // 
            this.mnuNextTab.Name = "mnuNextTab";
            resources.ApplyResources(this.mnuNextTab, "mnuNextTab");
            this.mnuNextTab.Click += new System.EventHandler(this.mnuNextTab_Click);
            // 
            // mnuPrevTab
            // 
            this.mnuPrevTab.Name = "mnuPrevTab";
            resources.ApplyResources(this.mnuPrevTab, "mnuPrevTab");
            this.mnuPrevTab.Click += new System.EventHandler(this.mnuPrevTab_Click);
            // 
            // mnuNextPanel
            // 
            this.mnuNextPanel.Name = "mnuNextPanel";
            resources.ApplyResources(this.mnuNextPanel, "mnuNextPanel");
            this.mnuNextPanel.Click += new System.EventHandler(this.mnuNextPanel_Click);
            // 
            // mnuPrevPanel
            // 
            this.mnuPrevPanel.Name = "mnuPrevPanel";
            resources.ApplyResources(this.mnuPrevPanel, "mnuPrevPanel");
            this.mnuPrevPanel.Click += new System.EventHandler(this.mnuPrevPanel_Click);
            // 
            // FormatBarsSeries
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.ContextMenuStrip = this.cmnuTabControl;
            this.Controls.Add(this.uxTabControl);
            this.Name = "FormatBarsSeries";
            this.tabSeries.ResumeLayout(false);
            this.tabBars.ResumeLayout(false);
            this.tabBars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).EndInit();
            this.uxTabControl.ResumeLayout(false);
            this.cmnuTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraTab.XtraTabPage tabSeries;
		private DevExpress.XtraTab.XtraTabPage tabBars;
		private DevExpress.XtraTab.XtraTabControl uxTabControl;
        private FormatSeries ucFormatSeries;
		private Wizard2004.TaskPane.Bars.FormatBars ucFormatBars;
		private System.Windows.Forms.ContextMenuStrip cmnuTabControl;
		private System.Windows.Forms.ToolStripMenuItem mnuNextTab;
		private System.Windows.Forms.ToolStripMenuItem mnuPrevTab;
		private System.Windows.Forms.ToolStripMenuItem mnuNextPanel;
		private System.Windows.Forms.ToolStripMenuItem mnuPrevPanel;

	}
}
