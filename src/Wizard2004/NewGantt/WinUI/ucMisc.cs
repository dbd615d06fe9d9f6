/*
 * Groups miscellaneous chart options in one panel: fonts, bullets, date format, week options and a
 * transparent-background switch. Each nested control's change event is forwarded to
 * OnValueChanged, so one event reports any edit. SetChartPolicy passes the policy to the nested
 * controls and shows the chart-misc group only when IsExcelProcess is true. It also sets the check
 * box from BackgroundTransparency, all under the initializing flag.
 */
namespace NewGantt.WinUI
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Wizard2004;
    using Wizard2004.TaskPane;

    public class ucMisc : BaseGanttValueChangedControl
    {
        private IContainer components;
        private ucBullets uxBullets;
        private ucWeekOptions uxWeekOptions;
        private GroupControl uxBulletsGroup;
        private GroupControl groupFonts;
        private ucFonts uxFonts;
        private BackgroundWorker backgroundWorker1;
        private ucDateFormatView uxDateFormat;
        private GroupControl groupChartMisc;
        private CheckEdit uxTransparentBackground;

        public ucMisc()
        {
            this.InitializeComponent();
            this.uxBullets.ValueChanged += new EventHandler<EventArgs>(this.OnValueChanged);
            this.uxFonts.Changed += new EventHandler<EventArgs>(this.OnValueChanged);
            this.uxDateFormat.ValueChanged += new EventHandler<EventArgs>(this.OnValueChanged);
            this.uxWeekOptions.Changed += new EventHandler<EventArgs>(this.OnValueChanged);
            // This handler is guarded by initializing, so the programmatic Checked assignment in
            // SetChartPolicy does not alter the policy.
            this.uxTransparentBackground.CheckedChanged += new EventHandler(this.uxTransparentBackground_CheckedChanged);
        }

        public override bool SetChartPolicy(IChartPolicyBase cp)
        {
            this.chartPolicy = cp as AbsoluteGantChartPolicy_New;
            initializing = true;
            this.uxFonts.SetChartPolicy(this.chartPolicy);
            this.uxBullets.SetChartPolicy(this.chartPolicy);
            this.uxDateFormat.SetChartPolicy(this.chartPolicy);
            this.uxWeekOptions.SetChartPolicy(this.chartPolicy);
            this.groupChartMisc.Visible = this.chartPolicy.IsExcelProcess;
            // Any value of 1.0 or above reads as transparent; 0.5, for example, leaves the box
            // unchecked.
            this.uxTransparentBackground.Checked = this.chartPolicy.BackgroundTransparency >= 1.0;
            initializing = false;
            return true;
        }

        private void uxTransparentBackground_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;
            // Only the two extremes are written: checking stores 1 and unchecking stores 0,
            // replacing any intermediate value.
            this.chartPolicy.BackgroundTransparency = this.uxTransparentBackground.Checked ? 1 : 0;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucMisc));
            this.uxBullets = new ucBullets();
            this.uxWeekOptions = new ucWeekOptions();
            this.uxBulletsGroup = new GroupControl();
            this.groupFonts = new GroupControl();
            this.uxFonts = new ucFonts();
            this.uxDateFormat = new ucDateFormatView();
            this.backgroundWorker1 = new BackgroundWorker();
            this.groupChartMisc = new GroupControl();
            this.uxTransparentBackground = new CheckEdit();
            ((ISupportInitialize)this.uxBulletsGroup).BeginInit();
            this.uxBulletsGroup.SuspendLayout();
            ((ISupportInitialize)this.groupFonts).BeginInit();
            this.groupFonts.SuspendLayout();
            ((ISupportInitialize)this.groupChartMisc).BeginInit();
            this.groupChartMisc.SuspendLayout();
            ((ISupportInitialize)this.uxTransparentBackground.Properties).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.uxBullets, "uxBullets");
            this.uxBullets.Name = "uxBullets";
            resources.ApplyResources(this.uxWeekOptions, "uxWeekOptions");
            this.uxWeekOptions.Name = "uxWeekOptions";
            resources.ApplyResources(this.uxBulletsGroup, "uxBulletsGroup");
            this.uxBulletsGroup.Controls.Add(this.uxBullets);
            this.uxBulletsGroup.Name = "uxBulletsGroup";
            resources.ApplyResources(this.groupFonts, "groupFonts");
            this.groupFonts.Controls.Add(this.uxFonts);
            this.groupFonts.Name = "groupFonts";
            resources.ApplyResources(this.uxFonts, "uxFonts");
            this.uxFonts.Name = "uxFonts";
            resources.ApplyResources(this.uxDateFormat, "uxDateFormat");
            this.uxDateFormat.Name = "uxDateFormat";
            resources.ApplyResources(this.groupChartMisc, "groupChartMisc");
            this.groupChartMisc.Controls.Add(this.uxTransparentBackground);
            this.groupChartMisc.Name = "groupChartMisc";
            resources.ApplyResources(this.uxTransparentBackground, "uxTransparentBackground");
            this.uxTransparentBackground.Name = "uxTransparentBackground";
            this.uxTransparentBackground.Properties.Caption = resources.GetString("uxTransparentBackground.Properties.Caption");
            this.uxTransparentBackground.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxTransparentBackground.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupChartMisc);
            base.Controls.Add(this.uxWeekOptions);
            base.Controls.Add(this.uxBulletsGroup);
            base.Controls.Add(this.groupFonts);
            base.Controls.Add(this.uxDateFormat);
            base.Name = "ucMisc";
            ((ISupportInitialize)this.uxBulletsGroup).EndInit();
            this.uxBulletsGroup.ResumeLayout(false);
            this.uxBulletsGroup.PerformLayout();
            ((ISupportInitialize)this.groupFonts).EndInit();
            this.groupFonts.ResumeLayout(false);
            this.groupFonts.PerformLayout();
            ((ISupportInitialize)this.groupChartMisc).EndInit();
            this.groupChartMisc.ResumeLayout(false);
            ((ISupportInitialize)this.uxTransparentBackground.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
