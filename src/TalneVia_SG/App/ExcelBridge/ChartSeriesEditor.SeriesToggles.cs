/*
 * Handles the series and bar toggle commands on a chart's data sheet, and rebuilds the sheet's
 * context toolbar from the selected header cells. Each option has two handlers. A Toggle method
 * flips the check item itself and then applies the new state. The matching ItemClicked method
 * applies whatever state the item already shows. UpdateMenuForSelection clears and repopulates the
 * shared dataIndexes, series, bars and dataSets collections, and the visibility handlers act only
 * when the relevant collection is non-empty. RefreshDataTableFormats reads the selected series'
 * data-table state back into the check items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using Wizard2004;
using DevExpress.XtraBars;
using DevExpress.Utils;

namespace App.ExcelBridge
{
    internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
    {
        private void BarLabelItemClicked(object sender, ItemClickEventArgs e)
        {
            ApplyBarLabels(sheetControl.uxShowBarLabel.Checked);
        }

        /// <summary>
        /// The check is flipped before the apply call, so the apply call receives the new state
        /// rather than the one shown when the command fired.
        /// </summary>
        private void ToggleTotalCascadeBar(object sender, EventArgs e)
        {
            sheetControl.uxIsTotalCascadeBar.Checked = !sheetControl.uxIsTotalCascadeBar.Checked;
            ApplyTotalCascadeBar(sheetControl.uxIsTotalCascadeBar.Checked);
        }

        /// <summary>
        /// Unlike the Toggle handler above, this does not flip the check; it passes on the state
        /// the item already holds.
        /// </summary>
        private void TotalCascadeBarItemClicked(object sender, ItemClickEventArgs e)
        {
            ApplyTotalCascadeBar(sheetControl.uxIsTotalCascadeBar.Checked);
        }

        private void TogglePlaceholderBar(object sender, EventArgs e)
        {
            // The state goes through SetBarCheckItemChecked rather than a direct assignment, and
            // the apply call then reads Checked back from the item.
            SetBarCheckItemChecked(sheetControl.uxIsPlaceholderBar, !sheetControl.uxIsPlaceholderBar.Checked);
            ApplyPlaceholderBar(sheetControl.uxIsPlaceholderBar.Checked);
        }

        private void PlaceholderBarItemClicked(object sender, ItemClickEventArgs e)
        {
            ApplyPlaceholderBar(sheetControl.uxIsPlaceholderBar.Checked);
        }

        private void ToggleOutlier(object sender, EventArgs e)
        {
            sheetControl.uxIsOutlier.Checked = !sheetControl.uxIsOutlier.Checked;
            ApplyBubbleOutliers(sheetControl.uxIsOutlier.Checked);
        }

        private void OutlierItemClicked(object sender, ItemClickEventArgs e)
        {
            ApplyBubbleOutliers(sheetControl.uxIsOutlier.Checked);
        }

        private void ToggleShowLine(object sender, EventArgs e)
        {
            SetBarCheckItemChecked(sheetControl.uxShowLine, !sheetControl.uxShowLine.Checked);
            ApplyToDataSets(sheetControl.uxShowLine.Checked);
        }

        private void ShowLineItemClicked(object sender, ItemClickEventArgs e)
        {
            ApplyToDataSets(sheetControl.uxShowLine.Checked);
        }

        private void ToggleRegressionLabels(object sender, EventArgs e)
        {
            sheetControl.uxShowRegressionLabels.Checked = !sheetControl.uxShowRegressionLabels.Checked;
            // After assigning Checked directly, the value passed on is read back through
            // GetBarCheckItemChecked.
            SetRegressionLineLabels(GetBarCheckItemChecked(sheetControl.uxShowRegressionLabels));
        }

        private void RegressionLabelsItemClicked(object sender, ItemClickEventArgs e)
        {
            SetRegressionLineLabels(sheetControl.uxShowRegressionLabels.Checked);
        }

        private void ToggleRegressionLine(object sender, EventArgs e)
        {
            sheetControl.uxShowRegressionLine.Checked = !sheetControl.uxShowRegressionLine.Checked;
            SetRegressionLineVisible(sheetControl.uxShowRegressionLine.Checked);
        }

        private void RegressionLineItemClicked(object sender, ItemClickEventArgs e)
        {
            SetRegressionLineVisible(sheetControl.uxShowRegressionLine.Checked);
        }

        private void ToggleShowOnChart(object sender, EventArgs e)
        {
            sheetControl.uxShowOnChart.Checked = !sheetControl.uxShowOnChart.Checked;
            // Only the series gathered by the last selection update are affected; with none
            // selected, just the check item changes.
            if (series.Count > 0)
            {
                // The on-chart value goes in the first nullable slot, while the in-data slot and
                // the last argument stay null.
                ApplyDataTableChanges(series, UndoOperationEnum.SeriesVisibility, new bool?(sheetControl.uxShowOnChart.Checked), null, null);
            }
        }

        private void ShowOnChartItemClicked(object sender, ItemClickEventArgs e)
        {
            if (series.Count > 0)
            {
                ApplyDataTableChanges(series, UndoOperationEnum.SeriesVisibility, new bool?(sheetControl.uxShowOnChart.Checked), null, null);
            }
        }

        private void TogglePlotOn2YAxis(object sender, EventArgs e)
        {
            sheetControl.uxPlotOn2YAxis.Checked = !sheetControl.uxPlotOn2YAxis.Checked;
            SetSecondYAxis(sheetControl.uxPlotOn2YAxis.Checked);
        }

        private void PlotOn2YAxisItemClicked(object sender, ItemClickEventArgs e)
        {
            SetSecondYAxis(sheetControl.uxPlotOn2YAxis.Checked);
        }

        private void ToggleShowAsLine(object sender, EventArgs e)
        {
            sheetControl.uxShowAsLine.Checked = !sheetControl.uxShowAsLine.Checked;
            // Unlike the neighbouring options, this one has no ItemClicked counterpart in this
            // code.
            SetSeriesAsLines(sheetControl.uxShowAsLine.Checked);
        }

        private void RefreshSpreadsheet(object sender, EventArgs e)
        {
            // The refresh is carried out by converting back to a stacked bar, whatever the current
            // check states are.
            ConvertToStackedBar();
        }

        private void ToggleShowAsNetLine(object sender, EventArgs e)
        {
            // When uxShowAsNetLine is null, both checks fail and the handler falls through to
            // ConvertToStackedBar.
            if (sheetControl.uxShowAsNetLine != null)
            {
                sheetControl.uxShowAsNetLine.Checked = !sheetControl.uxShowAsNetLine.Checked;
            }
            if (sheetControl.uxShowAsNetLine != null && sheetControl.uxShowAsNetLine.Checked)
            {
                ConvertToNetLine();
                return;
            }
            ConvertToStackedBar();
        }

        public void ShowAsNetLineItemClicked(object sender, ItemClickEventArgs e)
        {
            // A net line is chosen only when the clicked item is uxShowAsNetLine and it is
            // checked; clicking any other item converts to a stacked bar.
            bool isNetLine = e.Item == sheetControl.uxShowAsNetLine && sheetControl.uxShowAsNetLine.Checked;
            if (isNetLine)
            {
                ConvertToNetLine();
            }
            else
            {
                ConvertToStackedBar();
            }
        }

        private void ToggleShowInData(object sender, EventArgs e)
        {
            sheetControl.uxShowInData.Checked = !sheetControl.uxShowInData.Checked;
            if (series.Count > 0)
            {
                // The in-data value goes in the second nullable slot, leaving the on-chart slot
                // null, which is the reverse of ToggleShowOnChart.
                ApplyDataTableChanges(series, UndoOperationEnum.SeriesVisibility, null, new bool?(sheetControl.uxShowInData.Checked), null);
            }
        }

        private void ShowInDataItemClicked(object sender, ItemClickEventArgs e)
        {
            if (series.Count > 0)
            {
                ApplyDataTableChanges(series, UndoOperationEnum.SeriesVisibility, null, new bool?(sheetControl.uxShowInData.Checked), null);
            }
        }

        private void ToggleShowBarAsData(object sender, EventArgs e)
        {
            // The current state is read through GetBarCheckItemChecked and its negation is
            // assigned directly.
            sheetControl.uxShowBarAsData.Checked = !GetBarCheckItemChecked(sheetControl.uxShowBarAsData);
            if (bars.Count > 0)
            {
                // This acts on the bars collection and records BarVisibility, where the series
                // handlers record SeriesVisibility.
                ApplyDataTableChanges(bars, UndoOperationEnum.BarVisibility, null, new bool?(sheetControl.uxShowBarAsData.Checked), null);
            }
        }

        private void BarAsDataItemClicked(object sender, ItemClickEventArgs e)
        {
            if (bars.Count > 0)
            {
                ApplyDataTableChanges(bars, UndoOperationEnum.BarVisibility, null, new bool?(sheetControl.uxShowBarAsData.Checked), null);
            }
        }

        private void PopupMenuOpening(object sender, QueryShowPopupMenuEventArgs e)
        {
            // The menu is suppressed while a cell is being edited, so the selection is not
            // re-evaluated then.
            if (sheetControl.IsInCellEditMode)
            {
                e.Cancel = true;
                return;
            }
            UpdateMenuForSelection(sheetControl.Selection);
        }

        public void RecordUndo(UndoOperationEnum operation)
        {
            // The chart is recalculated first, and the operation is then pushed with the policy
            // and a null third argument.
            chartPolicy.RecalculateChart();
            Session.UndoStack.Add(chartPolicy, operation, null);
        }

        private void OnRangeSelectionChanged2(object sender, RangeSelectionChangedEventArgs e)
        {
            UpdateMenuForSelection(e.RangeSelection);
        }

        /// <summary>
        /// Classifies the selection as series headers or bar headers, depending on whether it lies
        /// in column 0 or row 0 and on TransposeData, and then shows the matching toolbar.
        /// </summary>
        private void UpdateMenuForSelection(IRange range)
        {
            dataIndexes.Clear();
            bool flag = false;
            bool flag2 = false;
            foreach (IRange item in (IEnumerable)range.Areas)
            {
                // An area starting in column 0 below the header row covers row headers. For
                // example, a non-transposed A3:A5 (Row 2, RowCount 3) sets flag and adds indexes
                // 2, 3 and 4.
                if (item.Column == 0 && item.Row > 0)
                {
                    if (chartPolicy.TransposeData)
                    {
                        flag2 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                    for (int i = 0; i < item.RowCount; i++)
                    {
                        dataIndexes.Add(item.Row + i);
                    }
                }
                else if (item.Row == 0 && item.Column > 0)
                {
                    // An area in row 0 right of column 0 covers column headers, and the roles are
                    // swapped. Column indexes are added, and the corner cell at row 0, column 0
                    // matches neither branch.
                    if (chartPolicy.TransposeData)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag2 = true;
                    }
                    for (int i = 0; i < item.ColumnCount; i++)
                    {
                        dataIndexes.Add(item.Column + i);
                    }
                }
            }
            // These are cleared so that the refresh calls below fill them only from this
            // selection.
            series.Clear();
            bars.Clear();
            dataSets.Clear();
            // A selection that mixes both kinds, or contains neither, disables the mini toolbar
            // and leaves the collections empty.
            if (flag == flag2)
            {
                sheetControl.EnableMiniToolbar(false);
                return;
            }
            // flag3 is true only for a data-table policy whose orientation is TimeInternallyFar;
            // it picks the row or column wording and the uxShowBarOnChart visibility.
            bool flag3 = chartPolicy is IDataTable && ((IBarChartPolicy)(chartPolicy as IDataTable)).ChartOrientation == ChartOrientation.TimeInternallyFar;
            if (flag)
            {
                RefreshSeriesOptions();
                if (series.Count > 0)
                {
                    sheetControl.sheetPopupMenu.RibbonToolbar = sheetControl.tbSeries;
                    ToolTipItem toolTipItem = new ToolTipItem();
                    SuperToolTip superToolTip = new SuperToolTip();
                    // The caption is taken back from the tooltip item, so the tooltip and the menu
                    // text stay identical.
                    toolTipItem.Text = flag3 ? Resources.Series_as_Data_Row : Resources.Series_as_Data_Column;
                    AddToolTipItem(superToolTip.Items, toolTipItem);
                    sheetControl.uxShowInData.SuperTip = superToolTip;
                    sheetControl.uxShowInData.Caption = (GetToolTipText(toolTipItem) as string);
                }
            }
            else if (flag2)
            {
                RefreshBarOptions();
                if (bars.Count > 0)
                {
                    sheetControl.sheetPopupMenu.RibbonToolbar = sheetControl.tbBars;
                    ToolTipItem toolTipItem = new ToolTipItem();
                    SuperToolTip superToolTip = new SuperToolTip();
                    toolTipItem.Text = Resources.Bar_as_Data_Column;
                    superToolTip.Items.Add(toolTipItem);
                    sheetControl.uxShowBarAsData.SuperTip = superToolTip;
                    sheetControl.uxShowBarAsData.Caption = toolTipItem.Text;
                    DevExExtender.SetVisibility(sheetControl.uxShowBarOnChart, flag3);
                }
                else
                {
                    // A bar selection that yields no bars removes the popup toolbar, whereas an
                    // empty series result leaves the previous toolbar in place.
                    sheetControl.sheetPopupMenu.RibbonToolbar = null;
                }
            }
            // This also covers the case where a series or bar toolbar was assigned above but the
            // refresh produced nothing.
            if (series.Count == 0 && bars.Count == 0)
            {
                InvokeEnableMiniToolbar(sheetControl, false);
            }
        }

        private void SetDataOptionsVisibility(bool visible)
        {
            SetBarItemVisibility(sheetControl.uxDataFormat, visible);
            // uxShowOnChart is made visible whatever the argument is; only the other three items
            // follow visible.
            SetBarItemVisibility(sheetControl.uxShowOnChart, true);
            DevExExtender.SetVisibility(sheetControl.uxShowInData, visible);
            DevExExtender.SetVisibility(sheetControl.uxShowAsCAGR, visible);
        }

        /// <summary>
        /// Derives the on-chart and in-data check states from every selected series, and loads the
        /// first series' number format into the format editor.
        /// </summary>
        private void RefreshDataTableFormats(NumberFormat numberFormat)
        {
            bool? flag3 = null;
            bool? flag4 = null;
            bool flag = false;
            foreach (ISeries current in series)
            {
                IDataTableEntryParent entry = current;
                // A series counts as on-chart when it is visible and its format is Value or
                // show_in_data_table_only; each series' result is combined into flag3 by
                // MergeCheckState.
                MergeCheckState(ref flag3, current.Visible && (GetDataTableFormat(entry) == DataTableFormatEnum.Value || entry.DataTableFormat == DataTableFormatEnum.show_in_data_table_only));
                MergeCheckState(ref flag4, entry.DataTableFormat == DataTableFormatEnum.combined_data_and_chart || entry.DataTableFormat == DataTableFormatEnum.show_in_data_table_only);
                // Only the first series initializes the format display and the editor; later
                // series contribute only to the merged check states.
                if (flag)
                {
                    continue;
                }
                flag = true;
                // The sample value 1234.1234 is rendered with the first series' number format to
                // preview it in the menu.
                sheetControl.uxDataFormat.EditValue = entry.DataTableEntry.NumberFormat.FormattedString(1234.1234, true);
                sheetControl.ucDataFormat.InitializeEditor(entry.DataTableEntry.NumberFormat, numberFormat, entry.DataTableEntry.IsCustomNumberFormat, true);
            }
            // A null merged state, such as when no series are selected, leaves the item unchecked,
            // as does false.
            sheetControl.uxShowOnChart.Checked = flag3.HasValue && flag3.Value;
            sheetControl.uxShowInData.Checked = flag4.HasValue && flag4.Value;
            sheetControl.uxShowOnChart.Enabled = true;
            IBarUserWidths barUserWidths = chartPolicy as IBarUserWidths;
            if (barUserWidths != null && GetBarWidthType(barUserWidths) == BarWidthTypeEnum.manual)
            {
                sheetControl.uxShowOnChart.Enabled = true;
            }
        }
    }
}
