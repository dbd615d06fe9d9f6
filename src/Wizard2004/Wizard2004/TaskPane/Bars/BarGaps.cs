/*
 * Edits the bar gap settings of the chart object held in fb, seen through IBarGaps. SetControls
 * copies the chart's gap width, auto flag and, for stacked-cluster charts that are not cascade
 * bars, the cluster count into the editors. SaveChanges writes them back. Editor handlers do
 * nothing while initializing is set; otherwise they raise OnValueChanged, and the checkbox and
 * cluster handlers also call SetChartPolicy.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.TaskPane.Bars
{
    public partial class BarGaps : BaseValueChangedControl
    {
        /// <summary>
        /// Null when fb does not implement IBarGaps; SetControls and SaveChanges then return false
        /// without touching anything.
        /// </summary>
        private IBarGaps chart => fb as IBarGaps;

        public BarGaps()
        {
            InitializeComponent();
            checkBoxAutoGaps.EditValueChanged += checkBoxAutoGaps_EditValueChanged;
            numericUpDownClusterBy.EditValueChanged += numericUpDownClusterBy_EditValueChanged;
            numericUpDownClusterBy.EditValueChanging += numericUpDown_EditValueChanging;
            numericUpDownGapWidth.EditValueChanged += numericUpDownGapWidth_EditValueChanged;
            numericUpDownGapWidth.EditValueChanging += numericUpDown_EditValueChanging;
        }

        protected override bool SetControls()
        {
            if (chart == null)
                return false;
            // The chart stores a fraction and the spinner shows percent, so 0.5 displays as 50.
            numericUpDownGapWidth.Value = Convert.ToDecimal(chart.BarGapValue * 100);
            checkBoxAutoGaps.Checked = chart.BarGapType == BarWidthTypeEnum.Auto;
            var chart1 = chart as IStackedClusterBarGaps;
            if (chart1 != null && (!(chart1 is ICascadeBars)))
            {
                IStackedClusterBarGaps stackedClusterBarGaps = chart1;
                numericUpDownClusterBy.Properties.MinValue = 1;
                // Math.Max keeps the maximum at least 1 so it never falls below MinValue; a
                // MaxClusterByCount of 0 gives the range 1..1.
                numericUpDownClusterBy.Properties.MaxValue = Math.Max(stackedClusterBarGaps.MaxClusterByCount, 1);
                numericUpDownClusterBy.Value = stackedClusterBarGaps.ClusterByCount;
                // The singular label is used only when the count is exactly 1.
                labelCluster2.Text = numericUpDownClusterBy.Value > 1 ? Resources.bars : Resources.bar1;
            }
            else
            {
                // The cluster row is hidden for charts without stacked-cluster support and for
                // cascade bars.
                labelCluster1.Visible = false;
                labelCluster2.Visible = false;
                numericUpDownClusterBy.Visible = false;
            }
            return true;
        }

        protected override bool SaveChanges()
        {
            if (chart == null)
                return false;
            chart.BarGapType = checkBoxAutoGaps.Checked ? BarWidthTypeEnum.Auto : BarWidthTypeEnum.Percentage;
            // The width is written only in Percentage mode, converting back to a fraction (50
            // becomes 0.5); Auto mode leaves the stored value as it was.
            if (chart.BarGapType == BarWidthTypeEnum.Percentage)
                chart.BarGapValue = (float) numericUpDownGapWidth.Value / 100f;
            var chart1 = chart as IStackedClusterBarGaps;
            if (chart1 != null && (!(chart1 is ICascadeBars)))
                chart1.ClusterByCount = (int) numericUpDownClusterBy.Value;
            return true;
        }

        private void numericUpDownGapWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            if (chart == null)
                return;
            // Typing a width clears Auto so that the entered width is saved as Percentage.
            checkBoxAutoGaps.Checked = false;
            OnValueChanged();
        }

        private void numericUpDown_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (initializing)
                return;

            double d = Convert.ToDouble(e.NewValue);
            var numericUpDown = (DevExpress.XtraEditors.SpinEdit) sender;
            // Edits outside MinValue..MaxValue are cancelled, so entering 600 in the gap spinner
            // (max 500) is rejected.
            if (d > (double) (float) numericUpDown.Properties.MaxValue || d < (double) (float) numericUpDown.Properties.MinValue)
                e.Cancel = true;
        }

        private void checkBoxAutoGaps_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            OnValueChanged();
            SetChartPolicy(fb);
        }

        private void numericUpDownClusterBy_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            OnValueChanged();
            SetChartPolicy(fb);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
