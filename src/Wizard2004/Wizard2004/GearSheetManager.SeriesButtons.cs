/*
 * Runs the series and bar buttons of the sheet's popup mini toolbar and keeps them in step with
 * the cell selection. A selection change or a popup request goes through
 * AfterRangeSelectionChanged, which clears and refills the shared dataIndexes, series, bars and
 * dataSets lists and picks the series or bar toolbar. The click handlers read those lists, so they
 * act only on the selection last processed, and each change goes through
 * RecalculateAndAddUndoStack so it can be undone. Most buttons have two handlers: the EventArgs
 * ones flip the button state themselves before using it, while the ItemClickEventArgs ones read
 * the current state unchanged. UpdateDataFormat and UpdateBarDataFormat merge the state of every
 * selected item into the check marks and load the format editor from the first item.
 */
using System;
using DevExpress.XtraBars;
using SpreadsheetGear;
using DevExpress.XtraTab;
using SpreadsheetGear.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    /// <summary>
    /// This is a class that handle the SheetControl.
    /// This class handle all events happened in the SheetControl UI that related to
    ///     Editing Features -  right-click context menu for copy-paste cells and so on
    ///     Chart Control
    ///     Charts menu for editing chart data
    /// </summary>
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {
        /// <summary>
        /// Handler for button[Show on Chart]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowOnChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With nothing selected no recalculation runs and no undo entry is added; the checked
            // state goes in the third argument, where the data-table handlers pass theirs in the
            // fourth.
            if (series.Count > 0)
            {
                RecalculateAndAddUndoStack(series, UndoOperationEnum.ShowLineInData, sheetControl.uxShowOnChart.Checked, null, null);
            }
        }

        /// <summary>
        /// Handler for button[Plot on 2nd Y Axis]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxPlotOn2YAxis_ItemClick(object sender, EventArgs e)
        {
            // The pushed state is flipped before it is read, so PlotOn2YAxis gets the new state,
            // not the one shown before the click.
            DevExExtender.SetPushedStatus(sheetControl.uxPlotOn2YAxis, !sheetControl.uxPlotOn2YAxis.Checked);
            PlotOn2YAxis(sheetControl.uxPlotOn2YAxis.Checked);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxPlotOn2YAxis_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the EventArgs overload, this one does not flip the state; it passes on
            // whatever pushed status the button has now.
            PlotOn2YAxis(DevExExtender.GetPushedStatus(sheetControl.uxPlotOn2YAxis));
        }

        /// <summary>
        /// Handler for button [Show as Line]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowAsLine_ItemClick(object sender, EventArgs e)
        {
            DevExExtender.SetPushedStatus(sheetControl.uxShowAsLine, !sheetControl.uxShowAsLine.Checked);
            ShowLine(sheetControl.uxShowAsLine.Checked);
        }

        /// <summary>
        /// Handler for button [Show as Bar]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowAsBar_ItemClick(object sender, EventArgs e)
        {
            ShowAsBar();
        }

        /// <summary>
        /// Handler for button [Show as Net Line]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowAsNetLine_ItemClick(object sender, EventArgs e)
        {
            // Clicking flips the check; only a button that ends up checked shows net lines. If it
            // ends up unchecked, or the button does not exist, control falls through to ShowAsBar,
            // so a checked button clicked again reverts to bars.
            if (sheetControl.uxShowAsNetLine != null)
            {
                sheetControl.uxShowAsNetLine.Checked = !sheetControl.uxShowAsNetLine.Checked;
                if (sheetControl.uxShowAsNetLine.Checked)
                {
                    ShowAsNetLine();
                    return;
                }
            }

            ShowAsBar();
        }

        /// <summary>
        /// Handler for the button [Show as Net Line] in the Ribbon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowAsNetLineOrBar(object sender, ItemClickEventArgs e)
        {
            // Net lines are shown only when the clicked item is the net-line button and it is
            // checked; a click from any other item wired to this handler shows bars.
            bool b = e.Item == sheetControl.uxShowAsNetLine && sheetControl.uxShowAsNetLine.Checked;
            if (b)
            {
                ShowAsNetLine();
            }
            else
            {
                ShowAsBar();
            }
        }

        /// <summary>
        /// Show selected series in the data table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowInData_ItemClick(object sender, EventArgs e)
        {
            // The check is flipped even when no series is selected, so the button state can change
            // without any undo entry.
            sheetControl.uxShowInData.Checked = !sheetControl.uxShowInData.Checked;
            if (series.Count > 0)
            {
                RecalculateAndAddUndoStack(series, UndoOperationEnum.ShowLineInData, null, sheetControl.uxShowInData.Checked, null);
            }
        }

        /// <summary>
        /// Show selected series in the data table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowInData_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (series.Count > 0)
            {
                RecalculateAndAddUndoStack(series, UndoOperationEnum.ShowLineInData, null, sheetControl.uxShowInData.Checked, null);
            }
        }

        /// <summary>
        /// Show selected bars in the data table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowBarAsData_ItemClick(object sender, EventArgs e)
        {
            // Same pattern as the series version, but it sets the pushed state and works on the
            // bars list with the ShowBarInData operation.
            DevExExtender.SetPushedStatus(sheetControl.uxShowBarAsData, !sheetControl.uxShowBarAsData.Checked);
            if (bars.Count > 0)
            {
                RecalculateAndAddUndoStack(bars, UndoOperationEnum.ShowBarInData, null, sheetControl.uxShowBarAsData.Checked, null);
            }
        }

        /// <summary>
        /// Show selected bars in the data table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uxShowBarAsData_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bars.Count > 0)
            {
                RecalculateAndAddUndoStack(bars, UndoOperationEnum.ShowBarInData, null, sheetControl.uxShowBarAsData.Checked, null);
            }
        }

        /// <summary>
        /// Set visibility for buttons in the Sheet Context Menu according to whether is data is chart data or 
        /// normal data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_sheetControl_QueryPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {
            // While a cell is being edited the popup is cancelled; otherwise the selection is
            // processed again so the menu matches what is selected right now.
            if (sheetControl.IsInCellEditMode)
            {
                e.Cancel = true;
                return;
            }
            AfterRangeSelectionChanged(sheetControl.RangeSelection);
        }

        /// <summary>
        /// Recalculates the whole chart and only then records chartPolicy with the operation, so
        /// the undo entry is made after the change is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RecalculateAndAddUndoStack(UndoOperationEnum undoOperation)
        {
            chartPolicy.RecalculateChart();
            GetUndoStack().Add(chartPolicy, undoOperation, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_sheetControl_RangeSelectionChanged(object sender, RangeSelectionChangedEventArgs e)
        {
            AfterRangeSelectionChanged(e.RangeSelection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AfterRangeSelectionChanged(IRange rangeSelection)
        {
            // Set when the selection holds headers of each kind; whether column or row headers
            // count as series depends on TransposeData.
            bool iseries = false, ibar = false;

            DevExpress.Utils.ToolTipItem tip;
            DevExpress.Utils.SuperToolTip sltp;

            // Cleared on every call, so the indexes only ever describe the current selection.
            dataIndexes.Clear();

            foreach (IRange area in rangeSelection.Areas)
            {
                // An area starting in row 0 after column 0 is a run of column headers. For
                // example, B1:D1 has Column 1 and ColumnCount 3 and adds indexes 1, 2 and 3. An
                // area starting at the top-left cell matches neither branch and is ignored.
                if (area.Row == 0 && area.Column > 0)
                {
                    if (chartPolicy.TransposeData)
                    {
                        iseries = true;
                    }
                    else
                    {
                        ibar = true;
                    }
                    for (int i = 0; i < area.ColumnCount; i++)
                    {
                        dataIndexes.Add(area.Column + i);
                    }
                }
                else if (area.Column == 0 && area.Row > 0)
                {
                    // An area starting in column 0 below row 0 is a run of row headers; the rule
                    // is the mirror of the column case, adding each row index.
                    if (chartPolicy.TransposeData)
                    {
                        ibar = true;
                    }
                    else
                    {
                        iseries = true;
                    }
                    for (int i = 0; i < area.RowCount; i++)
                    {
                        dataIndexes.Add(area.Row + i);
                    }
                }
            }

            // Emptied before the early return below, so after a mixed or empty selection every
            // handler's Count guard finds nothing to act on.
            series.Clear();
            bars.Clear();
            dataSets.Clear();

            if (iseries == ibar) //no series and no bar, or both
            {
                // A selection holding both kinds of header, or neither, turns the mini toolbar
                // off.
                sheetControl.EnableMiniToolbar(false);
                return;
            }

            // Horizontal only when the policy is a data table whose bar orientation is horizontal;
            // this picks the series tooltip wording and whether the show-bar-on-chart button is
            // visible.
            bool horizontal = chartPolicy is IDataTable && ((IBarChartPolicy)(chartPolicy as IDataTable)).ChartOrientation == ChartOrientation.Horizontal;

            if (iseries)
            {
                // UpdateSelectedSeries fills series. The count below is read only after that
                // call.
                UpdateSelectedSeries();

                if (series.Count > 0)
                {
                    sheetControl.popupMenu1.RibbonToolbar = sheetControl.tbSeries;

                    // The same text becomes both tooltip and caption; a horizontal chart uses the
                    // row wording, any other the column wording.
                    tip = new ToolTipItem();
                    sltp = new SuperToolTip();
                    tip.Text = horizontal ? Resources.Series_as_Data_Row : Resources.Series_as_Data_Column;
                    sltp.Items.Add(tip);
                    sheetControl.uxShowInData.SuperTip = sltp;
                    sheetControl.uxShowInData.Caption = tip.Text;
                }
            }
            else if (ibar)
            {
                UpdateSelectedBars();
                if (bars.Count > 0)
                {
                    sheetControl.popupMenu1.RibbonToolbar = sheetControl.tbBars;

                    tip = new ToolTipItem();

                    tip.Text = Resources.Bar_as_Data_Column;
                    sltp = new SuperToolTip();
                    sltp.Items.Add(tip);
                    sheetControl.uxShowBarAsData.SuperTip = sltp;
                    sheetControl.uxShowBarAsData.Caption = tip.Text;
                    // The show-bar-on-chart button is visible only for horizontal charts.
                    DevExExtender.SetVisibility(sheetControl.uxShowBarOnChart, horizontal);
                }
                else
                {
                    // With no bars found the popup loses its toolbar; the series branch makes no
                    // such reset.
                    sheetControl.popupMenu1.RibbonToolbar = null;
                }
            }

            // Covers a series or bar selection for which the update step found no items.
            if (series.Count == 0 && bars.Count == 0)
            {
                sheetControl.EnableMiniToolbar(false);
            }
        }


        /// <summary>
        /// Show-on-chart stays visible in every case; the format, data-table and CAGR buttons are
        /// visible only when series are selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetButtonVisibility(bool seriesSelected)
        {
            DevExExtender.SetVisibility(sheetControl.uxDataFormat, seriesSelected);

            DevExExtender.SetVisibility(sheetControl.uxShowOnChart, true);
            DevExExtender.SetVisibility(sheetControl.uxShowInData, seriesSelected);

            DevExExtender.SetVisibility(sheetControl.uxShowAsCAGR, seriesSelected);
        }

        /// <summary>
        /// Every selected series is merged into the two check states, but only the first one fills
        /// the format editor. The loop variable hides the series field, so the field is reached
        /// through this.series.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateDataFormat(NumberFormat numberFormat)
        {
            bool next = false;
            bool? s1 = null;
            bool? s2 = null;

            foreach (ISeries series in this.series)
            {
                IDataTableEntryParent d_series = series as IDataTableEntryParent;

                // The on-chart state needs the series to be visible and to use one of the two
                // name-plus-data formats.
                MergeState(ref s1, series.Visible && (d_series.DataTableFormat == DataTableFormatEnum.NamePlusDataRemoveLabelColumn || d_series.DataTableFormat == DataTableFormatEnum.NamePlusData));

                MergeState(ref s2, d_series.DataTableFormat == DataTableFormatEnum.DataOnly || d_series.DataTableFormat == DataTableFormatEnum.NamePlusData);

                if (next) //only need to check the first one
                {
                    continue;
                }
                next = true;

                // Formats the fixed sample 1234.1234 so the box previews how the first series'
                // number format looks.
                sheetControl.uxDataFormat.EditValue = d_series.DataTableEntry.NumberFormat.FormattedString(1234.1234, true, false);
                sheetControl.ucDataFormat.InitializeEditor(d_series.DataTableEntry.NumberFormat, numberFormat, d_series.DataTableEntry.IsCustomNumberFormat, true);
            }

            // A state left null, as after an empty loop, shows as unchecked.
            sheetControl.uxShowOnChart.Checked = s1 ?? false;
            sheetControl.uxShowInData.Checked = s2 ?? false;

            ((DevExpress.XtraBars.BarItem)sheetControl.uxShowOnChart).Enabled = true;
            // Show-on-chart is enabled on every path; the check below only runs for policies with
            // user bar widths.
            IBarUserWidths barUserWidths = chartPolicy as IBarUserWidths;
            if (barUserWidths == null)
            {
                return;
            }

            if (barUserWidths.BarWidthType == BarWidthTypeEnum.BetweenRows2)
            {
                StackedBarSeries usingSeries1 = (StackedBarSeries)barUserWidths.Series[barUserWidths.BarWidthRowIndex];
                ((DevExpress.XtraBars.BarItem)sheetControl.uxShowOnChart).Enabled = true;
            }
        }

        /// <summary>
        /// Works in two passes: the first merges all bars into the three states, the second loads
        /// the editor from the first bar only, since it needs the Net state of the whole selection
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateBarDataFormat(NumberFormat numberFormat)
        {
            Nullable<bool> s1 = null;
            Nullable<bool> l1 = null;
            Nullable<bool> p1 = null;
            bool next = false;

            foreach (IBar b in bars)
            {
                IDataTableEntryParent bar = b as IDataTableEntryParent;
                MergeState(ref s1, b.Visible && (bar.DataTableFormat == DataTableFormatEnum.NamePlusDataRemoveLabelColumn || bar.DataTableFormat == DataTableFormatEnum.NamePlusData));
                MergeState(ref l1, bar.DataTableFormat == DataTableFormatEnum.DataOnly || bar.DataTableFormat == DataTableFormatEnum.NamePlusData);
                // Becomes the CAGR check state: whether the bars use the Net table format.
                MergeState(ref p1, bar.DataTableFormat == DataTableFormatEnum.Net);
            }

            foreach (IBar b in bars)
            {
                IDataTableEntryParent bar = b as IDataTableEntryParent;
                if (next)
                {
                    continue;
                }
                next = true;

                // When the merged state says Net, the first bar's number format is switched to
                // percentage before the preview, and the editor's last argument becomes false.
                if (p1.Value)
                {
                    bar.DataTableEntry.NumberFormat.ShowAsPercentage = true;
                }
                sheetControl.uxDataFormat.EditValue = bar.DataTableEntry.NumberFormat.FormattedString(1234.1234, true, false);
                sheetControl.ucDataFormat.InitializeEditor(bar.DataTableEntry.NumberFormat, numberFormat, bar.DataTableEntry.IsCustomNumberFormat, !p1.Value);
                // The total label box also shows the first bar's total text only.
                sheetControl.uxTotalLabelText.EditValue = bar.DataTableEntry.TotalText;
            }

            // Null states, as for an empty selection, show as unchecked.
            sheetControl.uxShowBarOnChart.Checked = (s1 ?? false);
            sheetControl.uxShowBarAsData.Checked = (l1 ?? false);
            sheetControl.uxShowAsCAGR.Checked = (p1 ?? false);
            ((BarItem)sheetControl.uxShowOnChart).Enabled = true;
        }
    }
}
