/*
 * Keeps the dialog's custom-border, bubble-outlier and normative-band tabs in step with the chart
 * policy, and reloads the selected tab's controls whenever the user switches tabs. Each page
 * initializer removes its tab when chartPolicy lacks the matching interface. Check and selection
 * handlers write changes back to the policy, then call RecalculatePreviewChart and redraw the
 * preview. The shared loadingControls flag is set by the tab-switch handler so that some handlers
 * ignore events raised while lists are refilled. On OK the base handling runs first, then the
 * spreadsheet and the horizontal data table are adjusted.
 */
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
        /// <summary>
        /// Removes tabPageOptions and stops when chartPolicy is not an ICustomSeriesBorder.
        /// Otherwise it fills the border list and copies the selected style's border into
        /// shadowButton. The cast to AreaStyle throws if the selected style is of another type.
        /// </summary>
        public void InitializeBorderPage()
        {
            ICustomSeriesBorder customSeriesBorder = chartPolicy as ICustomSeriesBorder;
            if (null == customSeriesBorder)
            {
                tabControl.TabPages.Remove(tabPageOptions);
                return;
            }

            FillCustomBorders();
            // The as cast yields null when nothing is selected, and the else branch then disables
            // shadowButton.
            ICustomStyle selItem = this.shadowList.SelectedItem as ICustomStyle;
            if (null != selItem)
            {
                shadowButton.Border = ((AreaStyle)selItem.Style).Border;
                shadowButton.Enabled = true;
                return;
            }
            else
            {
                shadowButton.Enabled = false;
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// The direct cast throws if the selected item is not an ICustomStyle. A null selection
        /// passes the cast and is skipped, so the button and preview are left unchanged.
        /// </summary>
        private void OnCheckboxIndexChanged(object sender, System.EventArgs e)
        {
            if (this.loadingControls)
                return;

            ICustomStyle selItem = (ICustomStyle)this.shadowList.SelectedItem;
            if (null != selItem)
            {
                shadowButton.Border = ((AreaStyle)selItem.Style).Border;
                chartPolicy.RecalculatePreviewChart();
            }
        }

        /// <summary>
        /// Applies shadowButton's border to every selected style. Unlike the selection handler, it
        /// runs even while loadingControls is set.
        /// </summary>
        private void UseBorderCheckedChange(object sender, System.EventArgs e)
        {
            foreach (ICustomStyle selItem in shadowList.SelectedItems)
            {
                if (null == selItem)
                    continue;

                // The border placed into the cloned style is a clone of the button's border, not
                // the button's own object. The finished style is cloned once more as it is
                // assigned back to the item.
                AreaStyle style = (AreaStyle)((AreaStyle)selItem.Style).Clone();
                style.Border = (WizBorder)shadowButton.Border.Clone();
                selItem.Style = (AreaStyle)style.Clone();

                // This call sits inside the loop, so the preview is recalculated once per selected
                // item; three selections mean three recalculations.
                chartPolicy.RecalculatePreviewChart();
            }
        }

        /// <summary>
        /// Mirrors InitializeBorderPage for bubble charts: tabPagePointLabels is removed when
        /// chartPolicy is not an IBubbleChart.
        /// </summary>
        private void InitializeBubbleSeriesPage()
        {
            IBubbleChart bubble = chartPolicy as IBubbleChart;
            if (null == bubble)
            {
                tabControl.TabPages.Remove(tabPagePointLabels);
                return;
            }
            RuntimeUserMessage.RefreshPreview(pointLabelsPreview, chartPolicy);
        }

        /// <summary>
        /// Rebuilds pointLabelsCheckList from SeriesToDisplay and checks each series whose Outlier
        /// is true. BeginUpdate and EndUpdate hold back repainting until every item is added.
        /// </summary>
        private void InitializeSizePercentageList()
        {
            IBubbleChart bubble = chartPolicy as IBubbleChart;
            if (null == bubble)
                return;
            pointLabelsCheckList.BeginUpdate();
            pointLabelsCheckList.Items.Clear();
            // Each element must be a BubbleSeries, or the foreach cast throws.
            foreach (BubbleSeries series in bubble.SeriesToDisplay)
            {
                bool b = series.Outlier;
                pointLabelsCheckList.Items.Add(series, b);
            }
            pointLabelsCheckList.EndUpdate();
        }

        /// <summary>
        /// ItemCheck fires before the box changes, so e.NewValue holds the pending state, and
        /// assigning it overrides what the user clicked.
        /// </summary>
        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.loadingControls)
                return;

            IBubbleChart bubble = chartPolicy as IBubbleChart;
            if (null == bubble)
                return;

            BubbleSeries series = (BubbleSeries)this.pointLabelsCheckList.Items[e.Index];
            // For example, checking the series with RowIndex 3 calls SetOutlierSeries(3, true). If
            // that returns false, a warning is shown and the box stays unchecked. The preview is
            // recalculated in either case.
            if (!bubble.SetOutlierSeries(series.RowIndex, e.NewValue == CheckState.Checked))
            {
                RuntimeUserMessage.DisplayWarningMessage(this, WizardResourceManager.String("BubbleBorderRoleWarning"));
                e.NewValue = CheckState.Unchecked;
            }
            chartPolicy.RecalculatePreviewChart();
            pointLabelsPreview.RefreshChart();
        }

        /// <summary>
        /// tabPageTotals is removed when chartPolicy is not an INormativeBand; otherwise its
        /// preview is drawn.
        /// </summary>
        private void InitializeNBandPage()
        {
            INormativeBand nband = chartPolicy as INormativeBand;
            if (null == nband)
                tabControl.TabPages.Remove(tabPageTotals);
            else
                RuntimeUserMessage.RefreshPreview(totalsPreview, chartPolicy);
        }

        /// <summary>
        /// Rebuilds totalsCheckList from SeriesList, checking each series whose
        /// IncludeInNormativeBand is true.
        /// </summary>
        private void InitializeNormativeBandList()
        {
            INormativeBand nband = chartPolicy as INormativeBand;
            if (null == nband)
                return;
            totalsCheckList.BeginUpdate();
            totalsCheckList.Items.Clear();
            foreach (BubbleSeries series in nband.SeriesList)
            {
                bool included = series.IncludeInNormativeBand;
                totalsCheckList.Items.Add(series, included);
            }
            totalsCheckList.EndUpdate();
        }

        /// <summary>
        /// Unlike OnItemCheck, this handler does not check loadingControls, so checks raised while the
        /// list is refilled also reach the model.
        /// </summary>
        private void OnNormativeBandItemCheck(object sender, ItemCheckEventArgs e)
        {
            INormativeBand nband = chartPolicy as INormativeBand;
            if (null == nband)
                return;

            BubbleSeries series = (BubbleSeries)this.totalsCheckList.Items[e.Index];
            // The series is identified by RowIndex, as in the outlier handler.
            nband.SeriesIncludedInNormativeBand(series.RowIndex, e.NewValue == CheckState.Checked);

            // The preview is recalculated and totalsPreview redrawn after every single check
            // change.
            chartPolicy.RecalculatePreviewChart();
            totalsPreview.RefreshChart();
        }

        /// <summary>
        /// Recalculates the preview first, then reloads only the newly selected tab. Most branches
        /// also require chartPolicy to implement the interface that tab edits. The totals and
        /// point-label branches do no such check here, because their fill methods return early on
        /// their own.
        /// </summary>
        private void TabControlSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.loadingControls)
                return;

            // Set for the whole refresh so handlers that check loadingControls skip the events fired
            // while pages reload their lists. It is cleared at the end, so an exception in a page
            // initializer leaves it set and those handlers keep returning early.
            this.loadingControls = true;
            chartPolicy.RecalculatePreviewChart();

            // Exactly one branch runs. A tab with no branch gets only the preview recalculation.
            if (tabControl.SelectedTab == tabPageOverlay)
            {
                if (chartPolicy is ILinearY2Axis)
                    mul_LoadSeries();
            }
            else if (tabControl.SelectedTab == tabPageHighlight)
            {
                if (chartPolicy is IPieChart)
                    pch_LoadSlices();
            }
            else if (tabControl.SelectedTab == tabPageSeriesLabels)
            {
                if (chartPolicy is ILineChart)
                    FillLineSeries();
            }
            else if (tabControl.SelectedTab == tabPageOtherSeries)
            {
                if (chartPolicy is IOtherSeries)
                    this.otherSeriesCtrl.InitializeOtherSeriesControl((IOtherSeries)chartPolicy);
            }
            else if (tabControl.SelectedTab == tabPageAppearance)
            {
                initSeriesFormat();
            }
            else if (tabControl.SelectedTab == tabPageMarkers)
            {
                if (this.chartPolicy is IRegressionLines)
                    this.FillRegressionLines();
            }
            else if (tabControl.SelectedTab == tabPageFill)
            {
                if (this.chartPolicy is IRegressionLines)
                    this.FillRegressionLabels();
            }
            else if (tabControl.SelectedTab == tabPageTotals)
            {
                InitializeNormativeBandList();
            }
            else if (tabControl.SelectedTab == tabPagePointLabels)
            {
                InitializeSizePercentageList();
            }
            else if (tabControl.SelectedTab == tabPageOptions)
            {
                FillCustomBorders();
            }
            else if (tabControl.SelectedTab == tabPageAdvanced)
            {
                InitDataTablePage();
            }
            else if (tabControl.SelectedTab == tabPageDataTable)
            {
                if (this.chartPolicy is ISeriesAsNetLine)
                    this.initNetLineTypes();
            }

            this.loadingControls = false;
        }

        /// <summary>
        /// The base OK handling runs first. After it, the spreadsheet is updated when the Other
        /// series' row is at or past LastRow.
        /// </summary>
        protected override void OnOkClick()
        {
            base.OnOkClick();

            IOtherSeries otherSeries = chartPolicy as IOtherSeries;
            if (otherSeries != null)
            {
                if (otherSeries.Other != null && SessionUI.SpreadSheet != null)
                {
                    // For example, with LastRow 10, an Other.RowIndex of 10 triggers
                    // UpdateSpreadSheet, while a RowIndex of 9 does not.
                    if (SessionUI.SpreadSheet.LastRow <= otherSeries.Other.RowIndex)
                        chartPolicy.UpdateSpreadSheet();
                }
            }

            // The direct cast throws if chartPolicy does not implement IChartLayout, so this step
            // assumes every policy here does.
            bool showDataTable = ((IChartLayout)chartPolicy).ChartLayout.ShowHorizontalDataTable;
            // A horizontal data table is kept only when keepHorizontalDataTable is set; otherwise it is
            // switched off on OK even if the policy turned it on.
            if (!this.keepHorizontalDataTable && showDataTable)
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
                // components is disposed only on explicit disposal, before the base dialog
                // releases its controls.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion
    }
}
