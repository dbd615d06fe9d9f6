using System.Drawing;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Chart
{
    partial class _FormatChart
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl uxTabControl;
        private DevExpress.XtraTab.XtraTabPage tabStyle;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabNumbers;
        private ChartStyleControl chartStyleControl;
        private ChartOptionsControl chartOptionsControl;
        private NumbersFormats chartNumbersFormatsControl;
        private XtraScrollableControlEx xtraScrollableControl1;
        private XtraScrollableControlEx xtraScrollableControl2;
        private XtraScrollableControlEx xtraScrollableControl3;
        private DevExpress.XtraTab.XtraTabPage tabSort;
        private ChartSortControl chartSortControl;
        private XtraScrollableControlEx xtraScrollableControlEx1;


        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormatChart));
            this.uxTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.chartOptionsControl = new Wizard2004.TaskPane.Chart.ChartOptionsControl();
            this.tabNumbers = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.chartNumbersFormatsControl = new Wizard2004.TaskPane.Chart.NumbersFormats();
            this.tabSort = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControlEx1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.chartSortControl = new Wizard2004.TaskPane.Chart.ChartSortControl();
            this.tabStyle = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.chartStyleControl = new Wizard2004.TaskPane.Chart.ChartStyleControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).BeginInit();
            this.uxTabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.tabNumbers.SuspendLayout();
            this.xtraScrollableControl3.SuspendLayout();
            this.tabSort.SuspendLayout();
            this.xtraScrollableControlEx1.SuspendLayout();
            this.tabStyle.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControl
            // 
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedTabPage = this.tabGeneral;
            this.uxTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabNumbers,
            this.tabSort,
            this.tabStyle});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.xtraScrollableControl1);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraScrollableControl1.Appearance.BackColor")));
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.chartOptionsControl);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // chartOptionsControl
            // 
            resources.ApplyResources(this.chartOptionsControl, "chartOptionsControl");
            this.chartOptionsControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.chartOptionsControl.Name = "chartOptionsControl";
            // 
            // tabNumbers
            // 
            this.tabNumbers.Controls.Add(this.xtraScrollableControl3);
            this.tabNumbers.Name = "tabNumbers";
            resources.ApplyResources(this.tabNumbers, "tabNumbers");
            // 
            // xtraScrollableControl3
            // 
            resources.ApplyResources(this.xtraScrollableControl3, "xtraScrollableControl3");
            this.xtraScrollableControl3.Controls.Add(this.chartNumbersFormatsControl);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            // 
            // chartNumbersFormatsControl
            // 
            resources.ApplyResources(this.chartNumbersFormatsControl, "chartNumbersFormatsControl");
            this.chartNumbersFormatsControl.Name = "chartNumbersFormatsControl";
            // 
            // tabSort
            // 
            this.tabSort.Controls.Add(this.xtraScrollableControlEx1);
            this.tabSort.Name = "tabSort";
            resources.ApplyResources(this.tabSort, "tabSort");
            // 
            // xtraScrollableControlEx1
            // 
            this.xtraScrollableControlEx1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraScrollableControlEx1.Appearance.BackColor")));
            this.xtraScrollableControlEx1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraScrollableControlEx1, "xtraScrollableControlEx1");
            this.xtraScrollableControlEx1.Controls.Add(this.chartSortControl);
            this.xtraScrollableControlEx1.Name = "xtraScrollableControlEx1";
            // 
            // chartSortControl
            // 
            resources.ApplyResources(this.chartSortControl, "chartSortControl");
            this.chartSortControl.Name = "chartSortControl";
            // 
            // tabStyle
            // 
            this.tabStyle.Controls.Add(this.xtraScrollableControl2);
            this.tabStyle.Name = "tabStyle";
            resources.ApplyResources(this.tabStyle, "tabStyle");
            // 
            // xtraScrollableControl2
            // 
            resources.ApplyResources(this.xtraScrollableControl2, "xtraScrollableControl2");
            this.xtraScrollableControl2.Controls.Add(this.chartStyleControl);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            // 
            // chartStyleControl
            // 
            resources.ApplyResources(this.chartStyleControl, "chartStyleControl");
            this.chartStyleControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.chartStyleControl.ChartColorStyles = null;
            this.chartStyleControl.Name = "chartStyleControl";
            this.chartStyleControl.PaletteForDisplay = null;
            // 
            // _FormatChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTabControl);
            this.Name = "_FormatChart";
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).EndInit();
            this.uxTabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.tabNumbers.ResumeLayout(false);
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            this.tabSort.ResumeLayout(false);
            this.xtraScrollableControlEx1.ResumeLayout(false);
            this.xtraScrollableControlEx1.PerformLayout();
            this.tabStyle.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
