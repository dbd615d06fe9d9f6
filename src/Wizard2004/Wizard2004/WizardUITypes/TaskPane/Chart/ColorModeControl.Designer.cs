using System;
using System.Windows.Forms;

namespace Wizard2004.WizardUITypes.TaskPane.Chart
{
    public partial class ColorModeControl 
    {
        /// <summary> 
        /// Required Designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorModeControl));
            this.groupControlSegmentColoring = new DevExpress.XtraEditors.GroupControl();
            this.uxBySegment = new DevExpress.XtraEditors.CheckEdit();
            this.uxByBar = new DevExpress.XtraEditors.CheckEdit();
            this.uxBySeriesAfterSort = new DevExpress.XtraEditors.CheckEdit();
            this.uxBySeriesBeforeSort = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSegmentColoring)).BeginInit();
            this.groupControlSegmentColoring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBySegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxByBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBySeriesAfterSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBySeriesBeforeSort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlSegmentColoring
            // 
            resources.ApplyResources(this.groupControlSegmentColoring, "groupControlSegmentColoring");
            this.groupControlSegmentColoring.Controls.Add(this.uxBySegment);
            this.groupControlSegmentColoring.Controls.Add(this.uxByBar);
            this.groupControlSegmentColoring.Controls.Add(this.uxBySeriesAfterSort);
            this.groupControlSegmentColoring.Controls.Add(this.uxBySeriesBeforeSort);
            this.groupControlSegmentColoring.Name = "groupControlSegmentColoring";
            // 
            // uxBySegment
            // 
            resources.ApplyResources(this.uxBySegment, "uxBySegment");
            this.uxBySegment.Name = "uxBySegment";
            this.uxBySegment.Properties.Caption = resources.GetString("uxBySegment.Properties.Caption");
            this.uxBySegment.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxBySegment.Properties.RadioGroupIndex = 2;
            this.uxBySegment.TabStop = false;
            this.uxBySegment.CheckedChanged += new System.EventHandler(this.uxColoringMode_CheckedChanged);
            // 
            // uxByBar
            // 
            resources.ApplyResources(this.uxByBar, "uxByBar");
            this.uxByBar.Name = "uxByBar";
            this.uxByBar.Properties.Caption = resources.GetString("uxByBar.Properties.Caption");
            this.uxByBar.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxByBar.Properties.RadioGroupIndex = 2;
            this.uxByBar.TabStop = false;
            this.uxByBar.CheckedChanged += new System.EventHandler(this.uxColoringMode_CheckedChanged);
            // 
            // uxBySeriesAfterSort
            // 
            resources.ApplyResources(this.uxBySeriesAfterSort, "uxBySeriesAfterSort");
            this.uxBySeriesAfterSort.Name = "uxBySeriesAfterSort";
            this.uxBySeriesAfterSort.Properties.Caption = resources.GetString("uxBySeriesAfterSort.Properties.Caption");
            this.uxBySeriesAfterSort.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxBySeriesAfterSort.Properties.RadioGroupIndex = 2;
            this.uxBySeriesAfterSort.TabStop = false;
            this.uxBySeriesAfterSort.CheckedChanged += new System.EventHandler(this.uxColoringMode_CheckedChanged);
            // 
            // uxBySeriesBeforeSort
            // 
            resources.ApplyResources(this.uxBySeriesBeforeSort, "uxBySeriesBeforeSort");
            this.uxBySeriesBeforeSort.Name = "uxBySeriesBeforeSort";
            this.uxBySeriesBeforeSort.Properties.Caption = resources.GetString("uxBySeriesBeforeSort.Properties.Caption");
            this.uxBySeriesBeforeSort.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxBySeriesBeforeSort.Properties.RadioGroupIndex = 2;
            this.uxBySeriesBeforeSort.TabStop = false;
            this.uxBySeriesBeforeSort.CheckedChanged += new System.EventHandler(this.uxColoringMode_CheckedChanged);
            // 
            // ColorModeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlSegmentColoring);
            this.Name = "ColorModeControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSegmentColoring)).EndInit();
            this.groupControlSegmentColoring.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBySegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxByBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBySeriesAfterSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBySeriesBeforeSort.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlSegmentColoring;
        private DevExpress.XtraEditors.CheckEdit uxBySeriesAfterSort;
        private DevExpress.XtraEditors.CheckEdit uxBySegment;
        private DevExpress.XtraEditors.CheckEdit uxByBar;
        private DevExpress.XtraEditors.CheckEdit uxBySeriesBeforeSort;
    }
}
