/*
 * Builds a chart-view settings panel from three nested settings controls (task list area, timeline
 * area, shadings) plus a group for two extra columns: one check box per column and a left/right
 * radio choice. SetChartPolicy casts the incoming policy to AbsoluteGantChartPolicy_New, hands it
 * to each nested control and copies the extra-column state into the local editors while the
 * initializing flag is set. Afterwards, edits in any nested control surface through
 * OnValueChanged. The extra-column handlers first write all three values back through
 * SetExtraColumnsLayout. SetChartPolicy has to run before user edits, because the handlers
 * dereference chartPolicy.
 */
namespace NewGantt.WinUI
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Wizard2004;
    using Wizard2004.TaskPane;

    public class ucChartView : BaseGanttValueChangedControl
    {
        private IContainer components;
        private ImageCollection colorStyleImages;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit uxExtraCol2Visible;
        private DevExpress.XtraEditors.CheckEdit uxExtraCol1Visible;
        private RadioGroup uxExtraColSide;
        private TableLayoutPanel tableLayoutPanel1;
        private _ucTasksListAreaSettings uxTasks;
        private _ucTimelinesAreaSettings uxTimeArea;
        private _ucShadingsSettings uxTimelinesShadings;
        private GroupControl groupControl2;

        public ucChartView()
        {
            this.InitializeComponent();
            // Nested-control change events are forwarded into this control's own OnValueChanged,
            // so listeners subscribe in one place.
            uxTasks.Changed += new EventHandler<EventArgs>(this.OnValueChanged);
            uxTimeArea.Changed += new EventHandler<EventArgs>(this.OnValueChanged);
            this.uxTimelinesShadings.Changed += new EventHandler<EventArgs>(this.OnValueChanged);
            // Item descriptions are overwritten with resource strings after InitializeComponent:
            // index 0 means left and index 1 means right, matching the SelectedIndex == 1 tests
            // below.
            RadioGroupItem item = this.uxExtraColSide.Properties.Items[0];
            item.Description = Resources.On_the_Left;
            item = this.uxExtraColSide.Properties.Items[1];
            item.Description = Resources.On_the_Right;
        }

        public override bool SetChartPolicy(IChartPolicyBase cp)
        {
            this.chartPolicy = cp as AbsoluteGantChartPolicy_New;
            // Setting Checked or SelectedIndex below raises the change handlers; the flag makes
            // them return early so loading values neither writes back nor reports a change.
            initializing = true;
            this.uxTasks.SetChartPolicy(this.chartPolicy);
            this.uxTimeArea.SetChartPolicy(this.chartPolicy);
            this.uxTimelinesShadings.SetChartPolicy(this.chartPolicy);
            this.uxExtraCol1Visible.Checked = this.chartPolicy.ExtraColumn1Header.ColumnVisible;
            this.uxExtraCol2Visible.Checked = this.chartPolicy.ExtraColumn2Header.ColumnVisible;
            // For example, ExtraColumnsOnTheRight true selects index 1.
            if (this.chartPolicy.Layout.ExtraColumnsOnTheRight)
            {
                this.uxExtraColSide.SelectedIndex = 1;
            }
            else
            {
                this.uxExtraColSide.SelectedIndex = 0;
            }
            initializing = false;
            return true;
        }

        private void uxExtraCol1Visible_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;
            // The full current state is passed at once; with side right, column 1 checked and
            // column 2 unchecked the call is (true, true, false).
            this.chartPolicy.Layout.SetExtraColumnsLayout(this.uxExtraColSide.SelectedIndex == 1, this.uxExtraCol1Visible.Checked, this.uxExtraCol2Visible.Checked);
            this.OnValueChanged();
        }

        private void uxExtraCol2Visible_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;
            this.chartPolicy.Layout.SetExtraColumnsLayout(this.uxExtraColSide.SelectedIndex == 1, this.uxExtraCol1Visible.Checked, this.uxExtraCol2Visible.Checked);
            this.OnValueChanged();
        }

        private void uxExtraColSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initializing) return;
            this.chartPolicy.Layout.SetExtraColumnsLayout(this.uxExtraColSide.SelectedIndex == 1, this.uxExtraCol1Visible.Checked, this.uxExtraCol2Visible.Checked);
            this.OnValueChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucChartView));
            this.colorStyleImages = new ImageCollection(this.components);
            this.uxTasks = new _ucTasksListAreaSettings();
            this.uxTimeArea = new _ucTimelinesAreaSettings();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.uxExtraCol2Visible = new DevExpress.XtraEditors.CheckEdit();
            this.uxExtraColSide = new RadioGroup();
            this.uxExtraCol1Visible = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.uxTimelinesShadings = new _ucShadingsSettings();
            ((ISupportInitialize)this.colorStyleImages).BeginInit();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.uxExtraCol2Visible.Properties).BeginInit();
            ((ISupportInitialize)this.uxExtraColSide.Properties).BeginInit();
            ((ISupportInitialize)this.uxExtraCol1Visible.Properties).BeginInit();
            ((ISupportInitialize)this.groupControl2).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            this.colorStyleImages.ImageStream = (ImageCollectionStreamer)resources.GetObject("colorStyleImages.ImageStream");
            resources.ApplyResources(this.uxTasks, "uxTasks");
            this.uxTasks.Name = "uxTasks";
            this.uxTasks.ShowColorsOptions = false;
            this.uxTasks.ShowHeaderOptions = true;
            this.uxTasks.ShowSeparatorsOptions = false;
            this.uxTasks.ShowStyleOptions = true;
            resources.ApplyResources(this.uxTimeArea, "uxTimeArea");
            this.uxTimeArea.Name = "uxTimeArea";
            this.uxTimeArea.ShowCalendarButton = true;
            this.uxTimeArea.ShowColorsOption = false;
            this.uxTimeArea.ShowDateRangeOption = true;
            this.uxTimeArea.ShowSeparatorsOption = false;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxExtraCol2Visible, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uxExtraColSide, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxExtraCol1Visible, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(this.uxExtraCol2Visible, "uxExtraCol2Visible");
            this.uxExtraCol2Visible.Name = "uxExtraCol2Visible";
            this.uxExtraCol2Visible.Properties.AutoWidth = true;
            this.uxExtraCol2Visible.Properties.Caption = resources.GetString("uxExtraCol2Visible.Properties.Caption");
            this.uxExtraCol2Visible.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxExtraCol2Visible.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxExtraCol2Visible.CheckedChanged += new EventHandler(this.uxExtraCol2Visible_CheckedChanged);
            resources.ApplyResources(this.uxExtraColSide, "uxExtraColSide");
            this.uxExtraColSide.Name = "uxExtraColSide";
            this.uxExtraColSide.Properties.Appearance.BackColor = (Color)resources.GetObject("uxExtraColSide.Properties.Appearance.BackColor");
            this.uxExtraColSide.Properties.Appearance.Options.UseBackColor = true;
            this.uxExtraColSide.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxExtraColSide.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxExtraColSide.Properties.Items"), resources.GetString("uxExtraColSide.Properties.Items1")), new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxExtraColSide.Properties.Items2"), resources.GetString("uxExtraColSide.Properties.Items3")) });
            this.uxExtraColSide.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.uxExtraColSide.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxExtraColSide.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxExtraColSide.SelectedIndexChanged += new EventHandler(this.uxExtraColSide_SelectedIndexChanged);
            resources.ApplyResources(this.uxExtraCol1Visible, "uxExtraCol1Visible");
            this.uxExtraCol1Visible.Name = "uxExtraCol1Visible";
            this.uxExtraCol1Visible.Properties.AutoWidth = true;
            this.uxExtraCol1Visible.Properties.Caption = resources.GetString("uxExtraCol1Visible.Properties.Caption");
            this.uxExtraCol1Visible.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxExtraCol1Visible.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxExtraCol1Visible.CheckedChanged += new EventHandler(this.uxExtraCol1Visible_CheckedChanged);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.uxTimelinesShadings);
            this.groupControl2.Name = "groupControl2";
            resources.ApplyResources(this.uxTimelinesShadings, "uxTimelinesShadings");
            this.uxTimelinesShadings.Name = "uxTimelinesShadings";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.uxTasks);
            this.Controls.Add(this.uxTimeArea);
            this.Name = "ucChartView";
            ((ISupportInitialize)this.colorStyleImages).EndInit();
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.uxExtraCol2Visible.Properties).EndInit();
            ((ISupportInitialize)this.uxExtraColSide.Properties).EndInit();
            ((ISupportInitialize)this.uxExtraCol1Visible.Properties).EndInit();
            ((ISupportInitialize)this.groupControl2).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
