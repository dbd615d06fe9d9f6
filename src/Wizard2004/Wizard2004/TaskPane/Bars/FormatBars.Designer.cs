namespace Wizard2004.TaskPane.Bars {
    partial class FormatBars {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatBars));
            this.uxTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabVisibility = new DevExpress.XtraTab.XtraTabPage();
            this.ucBarsVisibilityGrid = new Wizard2004.TaskPane.Bars.BarsVisibilityControl();
            this.tabStyle = new DevExpress.XtraTab.XtraTabPage();
            this.ucBarStyleControl = new Wizard2004.TaskPane.Series.BarsStyleControl();
            this.tabBarOptions = new DevExpress.XtraTab.XtraTabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ucBarTotals = new Wizard2004.TaskPane.Bars.BarTotalsControl();
            this.ucBarWidth = new Wizard2004.TaskPane.Bars.BarWidth2();
            this.uxBarsOptionsSortControl = new Wizard2004.WizardUITypes.TaskPane.Bars.BarsOptionsSortControl();
            this.ucBarGaps = new Wizard2004.TaskPane.Bars.BarGaps();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).BeginInit();
            this.uxTabControl.SuspendLayout();
            this.tabVisibility.SuspendLayout();
            this.tabStyle.SuspendLayout();
            this.tabBarOptions.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControl
            // 
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedTabPage = this.tabVisibility;
            this.uxTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabVisibility,
            this.tabStyle,
            this.tabBarOptions});
            this.uxTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.uxTabControl_SelectedPageChanged);
            // 
            // tabVisibility
            // 
            this.tabVisibility.Controls.Add(this.ucBarsVisibilityGrid);
            this.tabVisibility.Name = "tabVisibility";
            resources.ApplyResources(this.tabVisibility, "tabVisibility");
            // 
            // ucBarsVisibilityGrid
            // 
            this.ucBarsVisibilityGrid.DataTableNumberFormat = null;
            resources.ApplyResources(this.ucBarsVisibilityGrid, "ucBarsVisibilityGrid");
            this.ucBarsVisibilityGrid.Name = "ucBarsVisibilityGrid";
            // 
            // tabStyle
            // 
            this.tabStyle.Controls.Add(this.ucBarStyleControl);
            this.tabStyle.Name = "tabStyle";
            resources.ApplyResources(this.tabStyle, "tabStyle");
            // 
            // ucBarStyleControl
            // 
            resources.ApplyResources(this.ucBarStyleControl, "ucBarStyleControl");
            this.ucBarStyleControl.BackColor = System.Drawing.Color.Transparent;
            this.ucBarStyleControl.Name = "ucBarStyleControl";
            // 
            // tabBarOptions
            // 
            this.tabBarOptions.Controls.Add(this.flowLayoutPanel1);
            this.tabBarOptions.Name = "tabBarOptions";
            resources.ApplyResources(this.tabBarOptions, "tabBarOptions");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ucBarTotals);
            this.flowLayoutPanel1.Controls.Add(this.ucBarWidth);
            this.flowLayoutPanel1.Controls.Add(this.uxBarsOptionsSortControl);
            this.flowLayoutPanel1.Controls.Add(this.ucBarGaps);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ucBarTotals
            // 
            resources.ApplyResources(this.ucBarTotals, "ucBarTotals");
            this.ucBarTotals.Name = "ucBarTotals";
            // 
            // ucBarWidth
            // 
            resources.ApplyResources(this.ucBarWidth, "ucBarWidth");
            this.ucBarWidth.Name = "ucBarWidth";
            // 
            // uxBarsOptionsSortControl
            // 
            resources.ApplyResources(this.uxBarsOptionsSortControl, "uxBarsOptionsSortControl");
            this.uxBarsOptionsSortControl.Name = "uxBarsOptionsSortControl";
            // 
            // ucBarGaps
            // 
            resources.ApplyResources(this.ucBarGaps, "ucBarGaps");
            this.ucBarGaps.Name = "ucBarGaps";
            // 
            // FormatBars
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uxTabControl);
            this.Name = "FormatBars";
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).EndInit();
            this.uxTabControl.ResumeLayout(false);
            this.tabVisibility.ResumeLayout(false);
            this.tabStyle.ResumeLayout(false);
            this.tabStyle.PerformLayout();
            this.tabBarOptions.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl uxTabControl;
        private DevExpress.XtraTab.XtraTabPage tabVisibility;
        private BarsVisibilityControl ucBarsVisibilityGrid;
        private DevExpress.XtraTab.XtraTabPage tabBarOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BarTotalsControl ucBarTotals;
        private BarGaps ucBarGaps;
        private BarWidth2 ucBarWidth;
        private Wizard2004.WizardUITypes.TaskPane.Bars.BarsOptionsSortControl uxBarsOptionsSortControl;
        private DevExpress.XtraTab.XtraTabPage tabStyle;
        private Wizard2004.TaskPane.Series.BarsStyleControl ucBarStyleControl;

    }
}
