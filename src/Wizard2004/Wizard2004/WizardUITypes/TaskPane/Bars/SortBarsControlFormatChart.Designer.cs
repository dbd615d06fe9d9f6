using System.Drawing;
using Wizard2004.TaskPane.Bars;

namespace Wizard2004.WizardUITypes.TaskPane.Bars
{
    partial class SortBarsControlFormatChart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortBarsControlFormatChart));
            this.groupControlPnl = new DevExpress.XtraEditors.GroupControl();
            this.sortBarsControl1 = new SortBarsControl();
            this.uxExpand = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPnl)).BeginInit();
            this.groupControlPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExpand.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlPnl
            // 
            resources.ApplyResources(this.groupControlPnl, "groupControlPnl");
            this.groupControlPnl.Controls.Add(this.sortBarsControl1);
            this.groupControlPnl.Controls.Add(this.uxExpand);
            this.groupControlPnl.Name = "groupControlPnl";
            // 
            // sortBarsControl1
            // 
            resources.ApplyResources(this.sortBarsControl1, "sortBarsControl1");
            this.sortBarsControl1.Name = "sortBarsControl1";
            // 
            // uxExpand
            // 
            resources.ApplyResources(this.uxExpand, "uxExpand");
            this.uxExpand.Name = "uxExpand";
            this.uxExpand.Properties.Caption = resources.GetString("uxExpand.Properties.Caption");
            this.uxExpand.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.uxExpand.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxExpand.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxExpand.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureChecked")));
            this.uxExpand.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureUnchecked")));
            this.uxExpand.CheckedChanged += new System.EventHandler(this.uxExpand_CheckedChanged_1);
            // 
            // SortBarsControlFormatChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlPnl);
            this.Name = "SortBarsControlFormatChart";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPnl)).EndInit();
            this.groupControlPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxExpand.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public SortBarsControl sortBarsControl1;
        private DevExpress.XtraEditors.GroupControl groupControlPnl;
        private DevExpress.XtraEditors.CheckEdit uxExpand;

    }
}
