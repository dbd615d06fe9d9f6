using System;
using RenreTra;
using System.Windows.Forms;

using Wizard2004;


namespace Wizard2004
{
    public partial class FormatSeriesDlg : WizardFormatDialog
    {
        #region Methods
        #region Public
        public void InitializeBorderPage()
        {
            // Policies without custom series borders lose the border tab entirely, and nothing
            // else on that page is set up.
            ICustomSeriesBorder customSeriesBorder = chartPolicy as ICustomSeriesBorder;
            if (null == customSeriesBorder)
            {
                tabControl.TabPages.Remove(kv5AGdFnOpy);
                return;
            }

            InitializeCustomBorderList();
            ICustomStyle selItem = this.laDAGfc8bor.SelectedItem as ICustomStyle;
            if (null != selItem)
            {
                // The editor shows the first selected item's border; with no selection it is
                // disabled so no edits can be applied.
                zFPAGlvupmp.Border = ((AreaStyle)selItem.Style).Border;
                zFPAGlvupmp.Enabled = true;
                return;
            }
            else
            {
                zFPAGlvupmp.Enabled = false;
            }
        }
        #endregion

        #region Private
        private void OnCheckboxIndexChanged(object sender, System.EventArgs e)
        {
            if (this.yJeAG0j0kt2)
                return;

            // A direct cast, so a selected item that is not an ICustomStyle throws here instead of
            // being skipped.
            ICustomStyle selItem = (ICustomStyle)this.laDAGfc8bor.SelectedItem;
            if (null != selItem)
            {
                zFPAGlvupmp.Border = ((AreaStyle)selItem.Style).Border;
                chartPolicy.RecalculatePreviewChart();
            }
        }

        private void UseBorderCheckedChange(object sender, System.EventArgs e)
        {
            foreach (ICustomStyle selItem in laDAGfc8bor.SelectedItems)
            {
                if (null == selItem)
                    continue;

                // The style is cloned before the border is set and again on assignment, so the
                // selected item never shares a style or border object with the editor or with
                // another selected item.
                AreaStyle style = (AreaStyle)((AreaStyle)selItem.Style).Clone();
                style.Border = (WizBorder)zFPAGlvupmp.Border.Clone();
                selItem.Style = (AreaStyle)style.Clone();

                // The preview is recalculated once per selected item; with no selection nothing is
                // redrawn.
                chartPolicy.RecalculatePreviewChart();
            }
        }

        private void InitializeBubbleSeriesPage()
        {
            IBubbleChart bubble = chartPolicy as IBubbleChart;
            if (null == bubble)
            {
                tabControl.TabPages.Remove(TMqAAGCGsAf);
                return;
            }
            // The bubble page only refreshes its preview here; the outlier list is filled when the
            // tab is selected.
            RuntimeUserMessage.RefreshPreview(QRWAAAVRyCp, chartPolicy);
        }

        private void InitializeSizePercentageList()
        {
            IBubbleChart bubble = chartPolicy as IBubbleChart;
            if (null == bubble)
                return;
            w5lAAqg8sJ7.BeginUpdate();
            w5lAAqg8sJ7.Items.Clear();
            // Each item is checked from the series' current Outlier flag, so reopening the tab
            // shows the model state.
            foreach (BubbleSeries series in bubble.SeriesToDisplay)
            {
                bool b = series.Outlier;
                w5lAAqg8sJ7.Items.Add(series, b);
            }
            w5lAAqg8sJ7.EndUpdate();
        }

        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.yJeAG0j0kt2)
                return;

            IBubbleChart bubble = chartPolicy as IBubbleChart;
            if (null == bubble)
                return;

            BubbleSeries series = (BubbleSeries)this.w5lAAqg8sJ7.Items[e.Index];
            // A false result means the series cannot take this role; the check is reverted by
            // rewriting NewValue before the list commits it, so list and model stay in step.
            if (!bubble.SetBoaderKey(series.ID, e.NewValue == CheckState.Checked))
            {
                RuntimeUserMessage.DisplayWarningMessage(this, WizardResourceManager.String("BubbleBorderRoleWarning"));
                // Assigning NewValue inside ItemCheck changes the state the list applies, so no
                // second ItemCheck event fires.
                e.NewValue = CheckState.Unchecked;
            }
            chartPolicy.RecalculatePreviewChart();
            QRWAAAVRyCp.RefreshChart();
        }

        private void InitializeNBandPage()
        {
            INormativeBand nband = chartPolicy as INormativeBand;
            if (null == nband)
                tabControl.TabPages.Remove(fDtAAHit31C);
            else
                RuntimeUserMessage.RefreshPreview(WKDAApiyU2Z, chartPolicy);
        }

        private void InitializeNormativeBandList()
        {
            INormativeBand nband = chartPolicy as INormativeBand;
            if (null == nband)
                return;
            aSjAAMuoTf2.BeginUpdate();
            aSjAAMuoTf2.Items.Clear();
            foreach (BubbleSeries series in nband.AllSeries)
            {
                bool included = series.IncludeInNormativeBand;
                aSjAAMuoTf2.Items.Add(series, included);
            }
            aSjAAMuoTf2.EndUpdate();
        }

        /// <summary>
        /// Unlike OnItemCheck, this handler does not check yJeAG0j0kt2, so checks raised while the
        /// list is refilled also reach the model.
        /// </summary>
        private void OnNormativeBandItemCheck(object sender, ItemCheckEventArgs e)
        {
            INormativeBand nband = chartPolicy as INormativeBand;
            if (null == nband)
                return;

            BubbleSeries series = (BubbleSeries)this.aSjAAMuoTf2.Items[e.Index];
            // The series is identified by RowIndex here, whereas the outlier handler uses ID.
            nband.SeriesIncludedInNormativeBand(series.RowIndex, e.NewValue == CheckState.Checked);

            chartPolicy.RecalculatePreviewChart();
            WKDAApiyU2Z.RefreshChart();
        }

        private void TabControlSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.yJeAG0j0kt2)
                return;

            // Set for the whole refresh so handlers that check yJeAG0j0kt2 skip the events fired
            // while pages reload their lists. It is cleared at the end, so an exception in a page
            // initializer leaves it set and those handlers keep returning early.
            this.yJeAG0j0kt2 = true;
            chartPolicy.RecalculatePreviewChart();

            if (tabControl.SelectedTab == X3aAGKwtKAm)
            {
                if (chartPolicy is ILinearY2Axis)
                    InitializeChart2DPage();
            }
            else if (tabControl.SelectedTab == a8hAGWw4RE2)
            {
                if (chartPolicy is IPieChart)
                    InitializePieCtrl();
            }
            else if (tabControl.SelectedTab == tK3AGPDCt10)
            {
                if (chartPolicy is ILineChart)
                    InitializeLineCtrl();
            }
            else if (tabControl.SelectedTab == cfHAGsE0cBD)
            {
                if (chartPolicy is IOtherSeries)
                    this.eCMAGmjawEQ.InitializeOtherSeriesControl((IOtherSeries)chartPolicy);
            }
            else if (tabControl.SelectedTab == af9AGn9wCj0)
            {
                InitializeAxisPage();
            }
            else if (tabControl.SelectedTab == EoyAAe6lvwB)
            {
                if (this.chartPolicy is IRegressionLines)
                    this.InitializeRegressionLine();
            }
            else if (tabControl.SelectedTab == X5UAG7acdKy)
            {
                if (this.chartPolicy is IRegressionLines)
                    this.InitializeRegressionEquations();
            }
            else if (tabControl.SelectedTab == fDtAAHit31C)
            {
                InitializeNormativeBandList();
            }
            else if (tabControl.SelectedTab == TMqAAGCGsAf)
            {
                InitializeSizePercentageList();
            }
            else if (tabControl.SelectedTab == kv5AGdFnOpy)
            {
                InitializeCustomBorderList();
            }
            else if (tabControl.SelectedTab == kqSAG4cZcIV)
            {
                InitializeShowValuesInChart();
            }
            else if (tabControl.SelectedTab == uIOAGv5Eopp)
            {
                if (this.chartPolicy is ISeriesAsNetLine)
                    this.InitializeSeriesAsLineControl();
            }

            this.yJeAG0j0kt2 = false;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();

            IOtherSeries otherSeries = chartPolicy as IOtherSeries;
            if (otherSeries != null)
            {
                if (otherSeries.Other != null && SessionUI.SpreadSheet != null)
                {
                    // The spreadsheet is updated only when the "other" series row is at or beyond
                    // the sheet's last row.
                    if (SessionUI.SpreadSheet.LastRow <= otherSeries.Other.RowIndex)
                        chartPolicy.UpdateSpreadSheet();
                }
            }

            // The cast to IChartLayout has no null check, so every chart policy reaching OK must
            // implement it or this throws.
            bool showDataTable = ((IChartLayout)chartPolicy).ChartLayout.ShowHorizontalDataTable;
            // A horizontal data table is kept only when mX0AAlVDGWf is set; otherwise it is
            // switched off on OK even if the policy turned it on.
            if (!this.mX0AAlVDGWf && showDataTable)
            {
                ((IChartLayout)chartPolicy).ChartLayout.ShowHorizontalDataTable = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // xOwAAcK9s1i is disposed only on explicit disposal, before the base dialog
                // releases its controls.
                if (xOwAAcK9s1i != null)
                    xOwAAcK9s1i.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion
    }
}
