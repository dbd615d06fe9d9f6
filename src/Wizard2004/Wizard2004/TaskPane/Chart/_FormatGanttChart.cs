/*
 * Lets the user format a Gantt chart through three sub-editors, one per tab, which are built in
 * InitializeComponent and wired in the constructor. SetChartPolicy gives all three the same chart
 * policy object, so they read and write one set of settings. Edits they report flow into the
 * inherited ValueChanged handler. Palette commands from the style editor go to OnCommandRequest.
 * The pane keeps the policy in the inherited chartPolicy field and forwards palette data straight
 * to the style editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using NewGantt.WinUI;

using System.Collections;
using DevExpress.XtraScheduler;


namespace Wizard2004.TaskPane.Chart
{
    /// <summary>
    /// Formatting pane for a Gantt chart with View, Style and Misc tabs, each hosted in its own
    /// scrollable container.
    /// </summary>
    public class _FormatGanttChart : BaseGanttTaskPaneControl, IChartEditorTaskPaneControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl uxTabControl;
        private DevExpress.XtraTab.XtraTabPage tabStyle;
        private DevExpress.XtraTab.XtraTabPage tabView;
        private DevExpress.XtraEditors.XtraScrollableControlEx xtraScrollableControl1;
        private DevExpress.XtraEditors.XtraScrollableControlEx xtraScrollableControl2;
        private NewGantt.WinUI.ucChartAndElementsStyle uxChartStyle;
        private DevExpress.XtraTab.XtraTabPage tabMisc;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private NewGantt.WinUI.ucChartView uxChartView;
        private NewGantt.WinUI.ucMisc uxChartMisc;

        /// <summary>
        /// Write-only pass-through to the style tab; this pane keeps no copy.
        /// </summary>
        public List<SortedList<string, Bitmap>> ChartColorStyles
        {
            set
            {
                uxChartStyle.ChartColorStyles = value;
            }
        }
        /// <summary>
        /// Write-only like ChartColorStyles: the value goes to the style tab and is not kept in
        /// this pane.
        /// </summary>
        public string PaletteForDisplay
        {
            set
            {
                uxChartStyle.PaletteForDisplay = value;
            }
        }

        public _FormatGanttChart()
        {
            InitializeComponent();

            SetEnterEventHandler(uxTabControl);

            #region ucChartView

            // All three tabs share one ValueChanged handler, so a change from any tab is handled
            // the same way.
            uxChartView.ValueChanged += new EventHandler<EventArgs>(ValueChanged);
            #endregion

            #region ucChartAndElementsStyle

            uxChartStyle.ValueChanged += new EventHandler<EventArgs>(ValueChanged);

            #endregion

            #region ucMisc

            uxChartMisc.ValueChanged += new EventHandler<EventArgs>(ValueChanged);

            #endregion
            // Palette commands from the style tab go to OnCommandRequest instead of being raised
            // as value changes.
            uxChartStyle.ExecuteCommand = new ucColorPalettes.ExecteCommandDelegate(OnCommandRequest);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the inherited cleanup is
            // never skipped.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Identifies the undo step recorded for edits made in this pane.
        /// </summary>
        protected override UndoOperationEnum UndoOperation
        {
            get
            {
                return UndoOperationEnum.GTNFormatGanttChart;
            }
        }

        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            // If cp is null or not an IChartPolicyBase, chartPolicy becomes null, the tabs keep
            // their previous policy, and false is returned.
            chartPolicy = cp as IChartPolicyBase;
            if (chartPolicy != null)
            {
                // Every tab gets the same policy instance, so edits from any tab act on one set of
                // chart settings.
                uxChartView.SetChartPolicy(chartPolicy);
                uxChartStyle.SetChartPolicy(chartPolicy);
                uxChartMisc.SetChartPolicy(chartPolicy);

                // True tells the caller that the object was accepted as a chart policy and that
                // every tab now uses it.
                return true;
            }
            return false;
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the three tabs, each with a scrollable host around its editor, and opens on the
        /// View tab. Layout is suspended on every container until all children are added and
        /// resources are applied. The sizes and text from the resource file then take effect in one
        /// pass at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormatGanttChart));
            this.uxTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabView = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.uxChartView = new NewGantt.WinUI.ucChartView();
            this.tabStyle = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.uxChartStyle = new NewGantt.WinUI.ucChartAndElementsStyle();
            this.tabMisc = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.uxChartMisc = new NewGantt.WinUI.ucMisc();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).BeginInit();
            this.uxTabControl.SuspendLayout();
            this.tabView.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.tabStyle.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.xtraScrollableControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControl
            // 
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedTabPage = this.tabView;
            this.uxTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabView,
            this.tabStyle,
            this.tabMisc});
            // 
            // tabView
            // 
            this.tabView.Controls.Add(this.xtraScrollableControl1);
            resources.ApplyResources(this.tabView, "tabView");
            this.tabView.Name = "tabView";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.uxChartView);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // uxChartView
            // 
            resources.ApplyResources(this.uxChartView, "uxChartView");
            this.uxChartView.Name = "uxChartView";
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
            this.xtraScrollableControl2.Controls.Add(this.uxChartStyle);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            // 
            // uxChartStyle
            // 
            resources.ApplyResources(this.uxChartStyle, "uxChartStyle");
            this.uxChartStyle.Name = "uxChartStyle";
            // 
            // tabMisc
            // 
            this.tabMisc.Controls.Add(this.xtraScrollableControl3);
            this.tabMisc.Name = "tabMisc";
            resources.ApplyResources(this.tabMisc, "tabMisc");
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.uxChartMisc);
            resources.ApplyResources(this.xtraScrollableControl3, "xtraScrollableControl3");
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            // 
            // uxChartMisc
            // 
            resources.ApplyResources(this.uxChartMisc, "uxChartMisc");
            this.uxChartMisc.Name = "uxChartMisc";
            // 
            // _FormatGanttChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTabControl);
            this.Name = "_FormatGanttChart";
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControl)).EndInit();
            this.uxTabControl.ResumeLayout(false);
            this.tabView.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.tabStyle.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            this.tabMisc.ResumeLayout(false);
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
