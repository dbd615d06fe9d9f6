namespace Wizard2004.TaskPane.Chart
{
    partial class ChartSortControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartSortControl));
            this.uxSeriesGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxSortSeriesControl = new Wizard2004.TaskPane.Series.SortSeriesControl();
            this.uxBarsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxSortBarsControl = new Wizard2004.TaskPane.Bars.SortBarsControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeriesGroup)).BeginInit();
            this.uxSeriesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarsGroup)).BeginInit();
            this.uxBarsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSeriesGroup
            // 
            resources.ApplyResources(this.uxSeriesGroup, "uxSeriesGroup");
            this.uxSeriesGroup.Controls.Add(this.uxSortSeriesControl);
            this.uxSeriesGroup.Name = "uxSeriesGroup";
            this.uxSeriesGroup.TabStop = true;
            // 
            // uxSortSeriesControl
            // 
            resources.ApplyResources(this.uxSortSeriesControl, "uxSortSeriesControl");
            this.uxSortSeriesControl.Name = "uxSortSeriesControl";
            // 
            // uxBarsGroup
            // 
            resources.ApplyResources(this.uxBarsGroup, "uxBarsGroup");
            this.uxBarsGroup.Controls.Add(this.uxSortBarsControl);
            this.uxBarsGroup.Name = "uxBarsGroup";
            this.uxBarsGroup.TabStop = true;
            // 
            // uxSortBarsControl
            // 
            resources.ApplyResources(this.uxSortBarsControl, "uxSortBarsControl");
            this.uxSortBarsControl.Name = "uxSortBarsControl";
            // 
            // ChartSortControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxBarsGroup);
            this.Controls.Add(this.uxSeriesGroup);
            this.Name = "ChartSortControl";
            ((System.ComponentModel.ISupportInitialize)(this.uxSeriesGroup)).EndInit();
            this.uxSeriesGroup.ResumeLayout(false);
            this.uxSeriesGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBarsGroup)).EndInit();
            this.uxBarsGroup.ResumeLayout(false);
            this.uxBarsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl uxSeriesGroup;
        private DevExpress.XtraEditors.GroupControl uxBarsGroup;
        public Series.SortSeriesControl uxSortSeriesControl;
        public Wizard2004.TaskPane.Bars.SortBarsControl uxSortBarsControl;
    }
}
