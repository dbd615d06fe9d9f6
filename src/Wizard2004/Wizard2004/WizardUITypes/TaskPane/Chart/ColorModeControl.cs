/*
 * Shows four check boxes sharing radio group 2 for a bar chart's coloring mode and keeps them in
 * step with the BarChartPolicy in fb. SetControls copies the policy's ColoringMode into the boxes
 * while init is set, so the CheckedChanged events this causes write nothing back. User clicks
 * reach uxColoringMode_CheckedChanged, which stores the new mode and calls OnValueChanged.
 */
using System;
using RenreTra;
using Wizard2004.TaskPane;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.WizardUITypes.TaskPane.Chart
{
    public partial class ColorModeControl : BaseValueChangedControl
    {
        /// <summary>
        /// True only while SetControls is writing to the boxes.
        /// </summary>
        private bool init;
        public ColorModeControl()
        {
            InitializeComponent();
            // Localized captions must follow InitializeComponent or the resource captions would
            // overwrite them.
            uxBySeriesAfterSort.Text = Resources.BySeriesAfterSort;
            uxBySeriesBeforeSort.Text = Resources.BySeriesBeforeSort;
            uxBySegment.Text = Resources.BySegments;
            uxByBar.Text = Resources.ByBars;
            groupControlSegmentColoring.Text = Resources.Coloring_Mode;
        }

        /// <summary>
        /// Returns true only when fb is both a BarChartPolicy and an IBarTotals. init is cleared on
        /// both paths so later clicks are handled.
        /// </summary>
        protected override bool SetControls()
        {
            init = true;
            BarChartPolicy p = fb as BarChartPolicy;
            if (p != null && fb is IBarTotals)
            {
                // Each box is checked only when the mode equals its own value; a mode matching
                // none of the four leaves every box unchecked.
                uxBySeriesAfterSort.Checked = (p.ColoringMode == ColoringMode.BySeriesAfterSort);
                uxBySeriesBeforeSort.Checked = (p.ColoringMode == ColoringMode.BySeriesBeforeSort);
                uxBySegment.Checked = (p.ColoringMode == ColoringMode.BySegment);
                uxByBar.Checked = (p.ColoringMode == ColoringMode.ByBar);
                init = false;
                return true;
            }
            init = false;
            return false;

        }
        private void uxColoringMode_CheckedChanged(object sender, EventArgs e)
        {
            if (init) return;
            // Events from an editor whose IsModified flag is unset return before touching the
            // policy.
            if (!(sender as DevExpress.XtraEditors.CheckEdit).IsModified) return; 
            BarChartPolicy p = fb as BarChartPolicy;
            if (p != null)
            {
                // Any mode change also sets the legend order to ByStack when fb implements
                // ILegend.
                ILegend lp = fb as ILegend;
                if (lp != null)
                    lp.Legend.LegendItemOrder = LegendItemOrderEnum.ByStack;
                // With none of the first three checked, BySeriesBeforeSort is the fallback, so the
                // mode always ends up one of the four.
                if (uxBySeriesAfterSort.Checked)
                    p.ColoringMode = ColoringMode.BySeriesAfterSort;
                else if (uxBySegment.Checked)
                    p.ColoringMode = ColoringMode.BySegment;
                else if (uxByBar.Checked)
                    p.ColoringMode = ColoringMode.ByBar;
                else
                    p.ColoringMode = ColoringMode.BySeriesBeforeSort;
            }
            // Raised even when fb isn't a BarChartPolicy and nothing was written.
            OnValueChanged();
        }
    }
}
