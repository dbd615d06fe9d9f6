using System.Drawing;
using Wizard2004.TaskPane.Bars;

namespace Wizard2004.WizardUITypes.TaskPane.Bars
{
    partial class BarsOptionsSortControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarsOptionsSortControl));
            this.groupControlPnl = new DevExpress.XtraEditors.GroupControl();
            this.ucSortBarsControl = new SortBarsControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPnl)).BeginInit();
            this.groupControlPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlPnl
            // 
            resources.ApplyResources(this.groupControlPnl, "groupControlPnl");
            this.groupControlPnl.Controls.Add(this.ucSortBarsControl);
            this.groupControlPnl.Name = "groupControlPnl";
            // 
            // ucSortBarsControl
            // 
            resources.ApplyResources(this.ucSortBarsControl, "ucSortBarsControl");
            this.ucSortBarsControl.Name = "ucSortBarsControl";
            // 
            // BarsOptionsSortControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlPnl);
            this.Name = "BarsOptionsSortControl";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPnl)).EndInit();
            this.groupControlPnl.ResumeLayout(false);
            this.groupControlPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public SortBarsControl ucSortBarsControl;
        private DevExpress.XtraEditors.GroupControl groupControlPnl;
       
    }
}
