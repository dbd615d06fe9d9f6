using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004;
using Wizard2004.TaskPane.Axes;
using Wizard2004.TaskPane.BarsSeries;
using Wizard2004.TaskPane.Legend;
using Wizard2004.TaskPane.Segment;

namespace Wizard2004.TaskPane.Chart
{
    public class _Format : System.Windows.Forms.UserControl, IChartEditorTaskPaneControlEx, IChartEditorTaskPaneControl
    {
        protected Dictionary<TaskPaneEnum, System.Windows.Forms.UserControl> lst = new Dictionary<TaskPaneEnum, System.Windows.Forms.UserControl>();

        public _Format() 
        {
            InitializeComponent();
            panel.ApplyStyle();
            uxCaption.ApplyStyle(true);
        }
        
        public static void DisposeControls()
        {
            try
            {
                if (chart != null) chart.Dispose();
                if (segment != null) segment.Dispose();
                if (axes != null) axes.Dispose();
                if (ganttChart != null) ganttChart.Dispose();
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (chart != null) 
            { 
                chart.OpenTaskPaneRequest -= OnChildOpenTaskPaneRequest;
                chart.CommandRequest -= OnChildCommandRequest;
                panel.Controls.Remove(chart);
            }
            panel.Controls.Remove(segment);
            panel.Controls.Remove(axes);
            if (ganttChart != null)
            {
                ganttChart.OpenTaskPaneRequest -= OnChildOpenTaskPaneRequest;
                ganttChart.CommandRequest -= OnChildCommandRequest;
                panel.Controls.Remove(ganttChart);
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_Format));
            this.uxCaption = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.cmnuTabControl = new System.Windows.Forms.ContextMenuStrip();
            this.mnuNextTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevTab = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel = new DevExpress.XtraEditors.PanelControlEx();
            this.cmnuTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.SuspendLayout();
            // 
            // uxCaption
            // 
            this.uxCaption.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxCaption.Appearance.BackColor")));
            this.uxCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxCaption.Appearance.Font")));
            this.uxCaption.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxCaption.Appearance.ForeColor")));
            this.uxCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxCaption, "uxCaption");
            this.uxCaption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCaption.Name = "uxCaption";
            // 
            // contextMenuStrip1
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
            this.mnuNextPanel.Click += new System.EventHandler(this.mnuNextpanel_Click);
            // 
            // mnuPrevPanel
            // 
            this.mnuPrevPanel.Name = "mnuPrevPanel";
            resources.ApplyResources(this.mnuPrevPanel, "mnuPrevPanel");
            this.mnuPrevPanel.Click += new System.EventHandler(this.mnuPrevPanel_Click);
            // 
            // panel
            // 
            this.panel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel.Appearance.BackColor")));
            this.panel.Appearance.Options.UseBackColor = true;
            this.panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            this.panel.TabStop = true;
            // 
            // _Format
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.cmnuTabControl;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.uxCaption);
            this.Name = "_Format";
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.cmnuTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl uxCaption;
        private DevExpress.XtraEditors.PanelControlEx panel;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ContextMenuStrip cmnuTabControl;
        private System.Windows.Forms.ToolStripMenuItem mnuNextTab;
        private System.Windows.Forms.ToolStripMenuItem mnuPrevTab;
        private System.Windows.Forms.ToolStripMenuItem mnuNextPanel;
        private System.Windows.Forms.ToolStripMenuItem mnuPrevPanel;

        public event System.EventHandler<OpenTaskPaneRequestEventArgs> OpenTaskPaneRequest;

        public event System.EventHandler<CommandRequestEventArgs> CommandRequest;

        public event System.EventHandler<System.EventArgs> CloseTaskPaneRequest;

        public event System.EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

        private bool chartColorStylesChanged = false;
        private List<SortedList<string, Bitmap>> chartColorStyles = null;

        public List<SortedList<string, Bitmap>> ChartColorStyles
        {
            set
            {
                chartColorStyles = value;
                chartColorStylesChanged = true;
            }
        }

        static private _FormatChart chart;
        static private _FormatGanttChart ganttChart;
        static private _FormatAxes axes;
        private Wizard2004.TaskPane.Legend.FormatLegend legend;
        private _FormatAdornmentLinesContainer adornmentLinesContainer;
        static private TaskPaneContainer segment;
        private FormatBarsSeries barsAndSeries;

        private System.Windows.Forms.UserControl activeControl;
        protected IChartPolicyBase chartPolicy;
        protected Wizard2004.TaskPaneEnum activePane; //not launched, a flag

        public string PaletteForDisplay { get; set; }

        #region IChartEditorTaskPaneControl Members

        public Wizard2004.TaskPaneEnum TaskPaneID { get; set; }

        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            chartPolicy = cp as IChartPolicyBase;
            panel.Visible = uxCaption.Visible = (cp != null);
                
            if (cp != null && activePane == default(TaskPaneEnum) && pane == default(TaskPaneEnum))
                pane = Wizard2004.TaskPaneEnum.FORMAT_CHART;

            if (pane != default(TaskPaneEnum) && pane != activePane)
                return SetActivePane(pane);

            if (cp == null) 
            {
                activeControl = null;
                activePane = default(TaskPaneEnum);
                uxCaption.Text = "";
            }

            return SetChartPolicy();
        }
        protected bool SetChartPolicy() 
        {
            if (activeControl == null) return true;
            uxCaption.Text = ((string)activeControl.Tag);

            IChartEditorTaskPaneControl control = activeControl as IChartEditorTaskPaneControl;
            if (control == null) return false;

            if (activeControl == chart)
            {
                if (chartColorStylesChanged)
                {
                    chart.ChartColorStyles = chartColorStyles;
                    chartColorStylesChanged = false;
                }
                chart.PaletteForDisplay = PaletteForDisplay;
            }
            else if (activeControl == ganttChart)
            {
                if (chartColorStylesChanged)
                {
                    ganttChart.ChartColorStyles = chartColorStyles;
                    chartColorStylesChanged = false;
                }
                ganttChart.PaletteForDisplay = PaletteForDisplay;
            }

            //check the incoming panel against the pane.
            if (!control.SetChartPolicy(chartPolicy, activePane)) SetActivePane(TaskPaneEnum.FORMAT_CHART);
            return true; 
        }

        private void AddToList(System.Windows.Forms.UserControl ctl, string caption, TaskPaneEnum task)
        {
            if (ctl.Dock != DockStyle.Fill)
                ctl.Dock = DockStyle.Fill;

            ctl.Visible = false;
            ctl.Tag = caption;
            ctl.ApplyStyle();
            this.panel.Controls.Add(ctl);
            lst.Add(task, ctl);
        }

        protected void CreatePane(Wizard2004.TaskPaneEnum taskPane)
        {
            switch (taskPane)
            {
                case TaskPaneEnum.FORMAT_CHART:
                case TaskPaneEnum.FORMAT_TICK_LABELS://this is a Axis pane in reality, however, the tab is displayed on the Chart pane.
                    if (chart == null) chart = new _FormatChart();
                    chart.CommandRequest += OnChildCommandRequest;
                    chart.OpenTaskPaneRequest += OnChildOpenTaskPaneRequest;
                    taskPane = TaskPaneEnum.FORMAT_CHART;
                    AddToList(chart, Resources.Chart, taskPane);
                    break;
                case TaskPaneEnum.FORMAT_GANTT_CHART:
                    if (ganttChart == null) ganttChart = new _FormatGanttChart();
                    ganttChart.CommandRequest += OnChildCommandRequest;
                    ganttChart.OpenTaskPaneRequest += OnChildOpenTaskPaneRequest;
                    AddToList(ganttChart, Resources.Chart, taskPane);
                    break;
                case TaskPaneEnum.FORMAT_AXES:
                    if (axes == null) axes = new _FormatAxes();
                    AddToList(axes, Resources.Axes, taskPane);
                    break;
                case TaskPaneEnum.FORMAT_LEGEND:
                    legend = new Wizard2004.TaskPane.Legend.FormatLegend();
                    AddToList(legend, Resources.Legend, taskPane);
                    break;
                case TaskPaneEnum.FORMAT_AVERAGE_LINE:
                case TaskPaneEnum.FORMAT_GROWTH_LINE:
                case TaskPaneEnum.FORMAT_BAR_COMPARISON_LINE:
                case TaskPaneEnum.FORMAT_SEGMENT_COMPARISON_LINE:
                case TaskPaneEnum.FORMAT_VERTICAL_LINE:
                    adornmentLinesContainer = new _FormatAdornmentLinesContainer();
                    AddToList(adornmentLinesContainer, GetAdornmentLineCaption(taskPane), taskPane);
                    break;
                case TaskPaneEnum.FORMAT_SEGMENT:
                    if (segment == null)
                    {
                        segment = new TaskPaneContainer();
                        segment.ApplyStyle();
                    }

                    if (chartPolicy is IDataSets)
                        AddToList(segment, Resources.Data_Set_Style, taskPane);//KLUDGE: we don't need to worry about which kind of chart, all data sets are segments
                    else if (chartPolicy is BubbleChartPolicy)//we are changing title to cope with differing Bubble chart data structures 
                        AddToList(segment, Resources.Data_Set_Bubble_Style, taskPane);
                    else
                        AddToList(segment, Resources.Series_Segment_Style, taskPane);
                    break;
                case TaskPaneEnum.FORMAT_BARS_SERIES:
                case TaskPaneEnum.FORMAT_SEGMENTS_IN_FIXED_STYLE:
                case TaskPaneEnum.FORMAT_SEGMENTS_IN_RAMPED_STYLE:
                case TaskPaneEnum.FORMAT_BAR_SPACING:
                    barsAndSeries = new FormatBarsSeries();
                    AddToList(barsAndSeries, Resources.Format_Bars_and_Series, taskPane);
                    break;
            }
        }

        string GetAdornmentLineCaption(TaskPaneEnum taskPane)
        {
            switch (taskPane)
            {
                case TaskPaneEnum.FORMAT_AVERAGE_LINE:
                    return Resources.Average_Line;
                case TaskPaneEnum.FORMAT_GROWTH_LINE:
                    return Resources.Growth_Line;
                case TaskPaneEnum.FORMAT_BAR_COMPARISON_LINE:
                    return Resources.Bar_Comparison_Line;
                case TaskPaneEnum.FORMAT_SEGMENT_COMPARISON_LINE:
                    return Resources.Segment_Comparison_Line;
                case TaskPaneEnum.FORMAT_VERTICAL_LINE:
                    return Resources.Vertical_Line;
                default:
                    return Resources.Growth_Line;
            }
        }

        protected bool SetActivePane(TaskPaneEnum taskPane)
        {
            TaskPaneEnum id = taskPane;
            if (id == TaskPaneEnum.FORMAT_TICK_LABELS)
                id = TaskPaneEnum.FORMAT_CHART;

            panel.SuspendLayout();
            if (!lst.ContainsKey(id))
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                CreatePane(id);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            activeControl = lst[id];
            activePane = taskPane;

            foreach (System.Windows.Forms.UserControl uc in lst.Values)
            {
                if (uc != activeControl) uc.Visible = false;
            }
            bool ret = SetChartPolicy();

            if (activePane == Wizard2004.TaskPaneEnum.FORMAT_TICK_LABELS)
                activePane = TaskPaneEnum.FORMAT_CHART;
            activeControl.Visible = true;
            panel.ResumeLayout(true);

            return ret;
        }

        #endregion

        private void mnuNextTab_Click(object sender, System.EventArgs e)
        {
            activeControl.SelectNextTab(1);
        }

        private void mnuPrevTab_Click(object sender, System.EventArgs e)
        {
            activeControl.SelectNextTab(-1);
        }

        private void mnuNextpanel_Click(object sender, System.EventArgs e)
        {
            if (MoveToTaskPaneRequest != null)
                MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(true));
        }

        private void mnuPrevPanel_Click(object sender, System.EventArgs e)
        {
            if (MoveToTaskPaneRequest != null)
                MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(false));
        }

        private bool setFocus = false;
        public void SetFocus()
        {
            setFocus = true;
            this.Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (setFocus)
            {
                if (activeControl != null) activeControl.Focus();
                this.Focus();
                setFocus = false;
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                OnClosePane();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void OnClosePane()
        {
            if (CloseTaskPaneRequest != null) CloseTaskPaneRequest(this, new EventArgs());
        }

        private void OnChildCommandRequest(object sender, CommandRequestEventArgs e)
        {
            System.EventHandler<CommandRequestEventArgs> handler = CommandRequest;
            if (handler != null) handler(sender, e);
        }

        private void OnChildOpenTaskPaneRequest(object sender, OpenTaskPaneRequestEventArgs e)
        {
            System.EventHandler<OpenTaskPaneRequestEventArgs> handler = OpenTaskPaneRequest;
            if (handler != null) handler(sender, e);
        }
    }
}
