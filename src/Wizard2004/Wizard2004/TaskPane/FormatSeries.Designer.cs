namespace Wizard2004.TaskPane
{
    partial class FormatSeries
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
            tabVisibility.Dispose();
            tabDataSetVisibility.Dispose();
            tabStyle.Dispose();
            tabOptions.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatSeries));
            this.uxTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabVisibility = new DevExpress.XtraTab.XtraTabPage();
            this.ucSeriesVisibilityGrid = new Wizard2004.TaskPane.Series.SeriesVisibilityControl();
            this.tabDataSetVisibility = new DevExpress.XtraTab.XtraTabPage();
            this.ucDataSetVisibilityControl = new Wizard2004.TaskPane.Series.DataSetVisibilityControl();
            this.tabStyle = new DevExpress.XtraTab.XtraTabPage();
            this.ucSeriesStyleControl = new Wizard2004.TaskPane.Series.SeriesStyleControl();
            this.tabGroupStyle = new DevExpress.XtraTab.XtraTabPage();
            this.ucGroupStyleControl = new Wizard2004.TaskPane.Series.DataSetStyleControl();
            this.tabOptions = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucOtherSeries = new Wizard2004.TaskPane.Series.OtherSeriesControl();
            this.ucScatterLineConnectionOrder = new Wizard2004.TaskPane.Series.ScatterLineConnectionOrder();
            this.ucRegressionLinesControl = new Wizard2004.TaskPane.Chart.RegressionLinesControl();
            this.ucNormativeBand = new Wizard2004.TaskPane.Chart.NormativeBandControl();
            this.uxSeriesOptionsSortControl = new Wizard2004.WizardUITypes.TaskPane.Series.SortSeriesControlFormatChart();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).BeginInit();
            this.uxTabControl.SuspendLayout();
            this.tabVisibility.SuspendLayout();
            this.tabDataSetVisibility.SuspendLayout();
            this.tabStyle.SuspendLayout();
            this.tabGroupStyle.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControl
            // 
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedTabPage = this.tabVisibility;
            this.uxTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabVisibility,
            this.tabDataSetVisibility,
            this.tabStyle,
            this.tabGroupStyle,
            this.tabOptions});
            this.uxTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.selectedPage_Changed);
            // 
            // tabVisibility
            // 
            this.tabVisibility.Controls.Add(this.ucSeriesVisibilityGrid);
            this.tabVisibility.Name = "tabVisibility";
            resources.ApplyResources(this.tabVisibility, "tabVisibility");
            // 
            // ucSeriesVisibilityGrid
            // 
            resources.ApplyResources(this.ucSeriesVisibilityGrid, "ucSeriesVisibilityGrid");
            this.ucSeriesVisibilityGrid.DataTableNumberFormat = null;
            this.ucSeriesVisibilityGrid.Name = "ucSeriesVisibilityGrid";
            // 
            // tabDataSetVisibility
            // 
            this.tabDataSetVisibility.Controls.Add(this.ucDataSetVisibilityControl);
            this.tabDataSetVisibility.Name = "tabDataSetVisibility";
            resources.ApplyResources(this.tabDataSetVisibility, "tabDataSetVisibility");
            // 
            // ucDataSetVisibilityControl
            // 
            resources.ApplyResources(this.ucDataSetVisibilityControl, "ucDataSetVisibilityControl");
            this.ucDataSetVisibilityControl.Name = "ucDataSetVisibilityControl";
            // 
            // tabStyle
            // 
            this.tabStyle.Controls.Add(this.ucSeriesStyleControl);
            this.tabStyle.Name = "tabStyle";
            resources.ApplyResources(this.tabStyle, "tabStyle");
            // 
            // ucSeriesStyleControl
            // 
            resources.ApplyResources(this.ucSeriesStyleControl, "ucSeriesStyleControl");
            this.ucSeriesStyleControl.BackColor = System.Drawing.Color.Transparent;
            this.ucSeriesStyleControl.Name = "ucSeriesStyleControl";
            this.ucSeriesStyleControl.ShowMixed = false;
            this.ucSeriesStyleControl.ShowMixedLine = false;
            // 
            // tabGroupStyle
            // 
            this.tabGroupStyle.Controls.Add(this.ucGroupStyleControl);
            this.tabGroupStyle.Name = "tabGroupStyle";
            resources.ApplyResources(this.tabGroupStyle, "tabGroupStyle");
            // 
            // ucGroupStyleControl
            // 
            resources.ApplyResources(this.ucGroupStyleControl, "ucGroupStyleControl");
            this.ucGroupStyleControl.BackColor = System.Drawing.Color.Transparent;
            this.ucGroupStyleControl.Name = "ucGroupStyleControl";
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.ucOtherSeries);
            this.tabOptions.Controls.Add(this.tableLayoutPanel1);
            this.tabOptions.Name = "tabOptions";
            resources.ApplyResources(this.tabOptions, "tabOptions");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxSeriesOptionsSortControl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ucScatterLineConnectionOrder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucRegressionLinesControl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucNormativeBand, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ucOtherSeries
            // 
            resources.ApplyResources(this.ucOtherSeries, "ucOtherSeries");
            this.ucOtherSeries.Name = "ucOtherSeries";
            // 
            // ucScatterLineConnectionOrder
            // 
            resources.ApplyResources(this.ucScatterLineConnectionOrder, "ucScatterLineConnectionOrder");
            this.ucScatterLineConnectionOrder.Name = "ucScatterLineConnectionOrder";
            // 
            // ucRegressionLinesControl
            // 
            resources.ApplyResources(this.ucRegressionLinesControl, "ucRegressionLinesControl");
            this.ucRegressionLinesControl.Name = "ucRegressionLinesControl";
            // 
            // ucNormativeBand
            // 
            resources.ApplyResources(this.ucNormativeBand, "ucNormativeBand");
            this.ucNormativeBand.Name = "ucNormativeBand";
            // 
            // uxSeriesOptionsSortControl
            // 
            resources.ApplyResources(this.uxSeriesOptionsSortControl, "uxSeriesOptionsSortControl");
            this.uxSeriesOptionsSortControl.Name = "uxSeriesOptionsSortControl";
            // 
            // FormatSeries
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uxTabControl);
            this.Name = "FormatSeries";
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).EndInit();
            this.uxTabControl.ResumeLayout(false);
            this.tabVisibility.ResumeLayout(false);
            this.tabVisibility.PerformLayout();
            this.tabDataSetVisibility.ResumeLayout(false);
            this.tabStyle.ResumeLayout(false);
            this.tabStyle.PerformLayout();
            this.tabGroupStyle.ResumeLayout(false);
            this.tabGroupStyle.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabOptions.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraTab.XtraTabControl uxTabControl;
        private DevExpress.XtraTab.XtraTabPage tabOptions;
        private DevExpress.XtraTab.XtraTabPage tabVisibility;
        private Wizard2004.TaskPane.Series.SeriesVisibilityControl ucSeriesVisibilityGrid;
        private Wizard2004.TaskPane.Series.OtherSeriesControl ucOtherSeries;
        private DevExpress.XtraTab.XtraTabPage tabDataSetVisibility;
        private Wizard2004.TaskPane.Series.DataSetVisibilityControl ucDataSetVisibilityControl;
        private Wizard2004.TaskPane.Series.ScatterLineConnectionOrder ucScatterLineConnectionOrder;
        private Wizard2004.TaskPane.Chart.RegressionLinesControl ucRegressionLinesControl;
        private Wizard2004.TaskPane.Chart.NormativeBandControl ucNormativeBand;
        private DevExpress.XtraTab.XtraTabPage tabStyle;
        private Wizard2004.TaskPane.Series.SeriesStyleControl ucSeriesStyleControl;
        private Wizard2004.WizardUITypes.TaskPane.Series.SortSeriesControlFormatChart uxSeriesOptionsSortControl;
        private DevExpress.XtraTab.XtraTabPage tabGroupStyle;
        private Wizard2004.TaskPane.Series.DataSetStyleControl ucGroupStyleControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
