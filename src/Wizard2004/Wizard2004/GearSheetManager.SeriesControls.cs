/*
 * Keeps the series controls of the sheet editor in step with the current chart policy, and applies
 * the user's edits back to the selected series and bars. UpdateUI rebuilds the shared series list
 * from the row indexes in dataIndexes. It shows or hides each control according to the interfaces
 * chartPolicy implements, and it sets check states from the selected series. The edit handlers
 * change series or data-table entries, then call UpdateUI or UpdateBarUI to refresh the controls
 * and RecalculateAndAddUndoStack to record an undo step. The handlers act on whatever UpdateUI
 * last put in series.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SpreadsheetGear;
using SpreadsheetGear.Drawing;
using SpreadsheetGear.Charts;
using SpreadsheetGear.Charts.Style;
using SpreadsheetGear.Advanced.Cells;

using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using DataSets;
using Drawing;
using ReportTools;

#endregion

namespace Wizard2004
{
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {
        // UpdateUI

        private void UpdateUI()
        {
            IBubbleChart         lBubblePolicy;
            IScatterChart        lScatterPolicy;

            // The selection is rebuilt from scratch on every call. dataSets is not cleared here,
            // so scatter data sets found below are added to whatever it already holds.
            series.Clear();

            INormativeBand lNormativeBand = chartPolicy as INormativeBand;
            DevExExtender.SetVisibility(sheetControl.uxInNormativeBand, lNormativeBand != null);
            
            lBubblePolicy = chartPolicy as IBubbleChart;
            DevExExtender.SetVisibility(sheetControl.uxIsOutlier, lBubblePolicy != null);

            lScatterPolicy = chartPolicy as IScatterChart;

            // regression
            {
                // The line and regression toggles are offered only for scatter policies.
                DevExExtender.SetVisibility(sheetControl.uxShowLine,             lScatterPolicy != null);
                DevExExtender.SetVisibility(sheetControl.uxShowRegressionLine,   lScatterPolicy != null);
                DevExExtender.SetVisibility(sheetControl.uxShowRegressionLabels, lScatterPolicy != null);
            }

            IXYChartPolicy lXYChartPolicy = chartPolicy as IXYChartPolicy;

            if (lXYChartPolicy != null)
            {
                // Each nullable collects one check state across the selection through
                // MergeCheckState. A value still null afterwards, as when no series matched, shows
                // as unchecked.
                Boolean? lShowOnChart = null;
                Boolean? lIsOutlier = null;
                Boolean? lIsIncludeInNormativeBan = null;

                DevExExtender.SetVisibility(sheetControl.uxShowOnChart, true);

                foreach (Series item in lXYChartPolicy.SeriesList)
                {
                    // Only series whose RowIndex appears in dataIndexes are taken into the
                    // selection.
                    if (dataIndexes.Contains(item.RowIndex))
                    {
                        series.Add(item);

                        MergeCheckState(ref lShowOnChart, item.Visible);

                        // Outlier and normative-band states come only from bubble series. Other
                        // series leave those two states untouched.
                        BubbleSeries lBubbleSerie = item as BubbleSeries;
                        if (lBubbleSerie != null)
                        {
                            MergeCheckState(ref lIsOutlier, lBubbleSerie.Outlier);

                            MergeCheckState(ref lIsIncludeInNormativeBan, lBubbleSerie.IncludeInNormativeBand);
                        }

                        ScatterSeries lScatterSerie = item as ScatterSeries;

                        if (lScatterSerie != null && lScatterPolicy != null)
                        {
                            // A scatter series refers to its data set by name, so the policy's
                            // data sets are searched for the first whose Name equals DataSetKey.
                            // The Contains check keeps a data set shared by several series from
                            // being listed twice.
                            foreach (DataSets.DataSet dataSet in ((IDataSets)lScatterPolicy).DataSets)
                            {
                                if (dataSet.Name == lScatterSerie.DataSetKey)
                                {
                                    if (!dataSets.Contains(dataSet)) dataSets.Add(dataSet);
                                    break;
                                }
                            }
                        }
                    }
                }

                UpdateDataSetsUI();

                sheetControl.uxShowOnChart.Checked  = lShowOnChart.HasValue  ? lShowOnChart.Value  : false;
                sheetControl.uxIsOutlier.Checked    = lIsOutlier.HasValue    ? lIsOutlier.Value    : false;

                sheetControl.uxInNormativeBand.Checked = lIsIncludeInNormativeBan.HasValue ? lIsIncludeInNormativeBan.Value : false;
            }

            // Bar policies keep their series in a map keyed by row index, so selected rows that
            // have no series there are skipped.
            IBarChartPolicy barChartPolicy = chartPolicy as IBarChartPolicy;

            if (barChartPolicy != null)
            {
                foreach (Int32 lRowIndex in dataIndexes)
                {
                    if (barChartPolicy.Series.ContainsKey(lRowIndex))
                        series.Add(barChartPolicy.Series[lRowIndex] as ISeries);
                }
            }

            // With no series selected, the controls below keep their previous visibility and
            // state.
            if (series.Count == 0) return;

            // datatable
            
            IDataTable lDataTable = chartPolicy as IDataTable;

            Boolean hasDataTable = lDataTable != null;
            // Data format editing is enabled only when the policy has a data table, whose number
            // format is then passed to AddNumberFormats.
            EnableDataFormat(hasDataTable);
            if (hasDataTable)
            {
                AddNumberFormats(lDataTable.DataTableNumberFormat);
            }

            DevExExtender.SetVisibility(sheetControl.uxShowAsNetLine, chartPolicy is ISeriesAsNetLine);


            // Show as bar is offered for both net-line and display policies, while show as net
            // line and show as line each need their own interface.
            DevExExtender.SetVisibility(sheetControl.uxShowAsBar, (chartPolicy is ISeriesAsNetLine || chartPolicy is ISeriesDisplay));

            DevExExtender.SetVisibility(sheetControl.uxShowAsLine, chartPolicy is ISeriesDisplay);

            // This runs after the visibility above is set and may hide uxShowAsBar again.
            SetShowAsLineCheckBoxes();

            Boolean lHasYAxis = HasAxis(typeof(ISeriesAxis));

            // lIsLineSerie ends true only when every selected series is a plain LineSeries, and a
            // NetLineSeries counts as not a line. For example, two LineSeries give true, while a
            // LineSeries followed by a StackedBarSeries gives false and stops the loop.
            Boolean? lIsLineSerie = null;
            foreach (ISeries s in series)
            {
                Boolean lOK = false;
                LineSeries lLineSeries = s as LineSeries;
                if (lLineSeries != null && !(lLineSeries is NetLineSeries))
                    lOK = true;

                if (!lIsLineSerie.HasValue) lIsLineSerie = lOK;
                else if (lIsLineSerie.Value != lOK)
                {
                    lIsLineSerie = false;
                    break;
                }
            }

            // Because && binds tighter than ||, cluster-bar policies always show this option.
            // Linear Y2 policies show it only when HasAxis passes and the whole selection is plain
            // line series.
            DevExExtender.SetVisibility(sheetControl.uxPlotOn2YAxis, chartPolicy is IClusterBars || 
                                                                      chartPolicy is ILinearY2Axis && lHasYAxis && lIsLineSerie.HasValue && lIsLineSerie.Value);

            // plot on 2nd Y Axis

            Boolean? isOnSecondYAxis = null;
            
            if (chartPolicy is ILinearY2Axis && lHasYAxis)
            {
                // Each selected series is cast to ISeriesAxis and its Axis to Axis. The merged
                // state is true for series that sit on the Y2 dimension.
                foreach (ISeriesAxis item in series)
                {
                    MergeCheckState(ref isOnSecondYAxis, ((Axis)item.Axis).Dimension == DimensionEnum.Y2);
                }
            }

            // The check box is set only when HasAxis passes; otherwise it keeps its last state.
            if (lHasYAxis) sheetControl.uxPlotOn2YAxis.Checked = isOnSecondYAxis.HasValue ? isOnSecondYAxis.Value : false;

            // bar widths

            IBarUserWidths barUserWidths = chartPolicy as IBarUserWidths;
            DevExExtender.SetVisibility(sheetControl.uxBarWidths, barUserWidths != null);
            // User bar widths are bound to a single series, so the control is usable only with
            // exactly one series selected.
            sheetControl.uxBarWidths.Enabled = series.Count == 1;

            if (barUserWidths != null)
            {
                if (barUserWidths.BarWidthType == BarWidthTypeEnum.User)
                {
                    // The box is checked only when the row chosen for user widths holds the same
                    // object as the first selected series, compared by reference.
                    StackedBarSeries widthBarSeries = barUserWidths.Series[barUserWidths.BarWidthRowIndex] as StackedBarSeries;

                    sheetControl.uxBarWidths.Checked = widthBarSeries == series[0];
                }
                else sheetControl.uxBarWidths.Checked = false;
            }

            ISerie100Percent lSerie100Percent = chartPolicy as ISerie100Percent;

            Boolean is100PercentApplicable = false;
            // Whether 100 percent applies also depends on the current chart type, not only on the
            // policy's interface.
            if (lSerie100Percent != null && lSerie100Percent.IsPercentAvailableForChartType(chartPolicy.ChartType))
            {
                is100PercentApplicable = true;
                sheetControl.uxSerie100Percent.Enabled = series.Count == 1;

                if (lSerie100Percent.Serie100PercentType == Serie100PercentTypeEnum.User)
                {
                    StackedBarSeries stackBarSeries = lSerie100Percent.Series[lSerie100Percent.Serie100PercentRowIndex] as StackedBarSeries;

                    sheetControl.uxSerie100Percent.Checked = stackBarSeries == series[0];
                    
                }
                else sheetControl.uxSerie100Percent.Checked = false;                    
            }

            DevExExtender.SetVisibility(sheetControl.uxSerie100Percent, is100PercentApplicable);

            sheetControl.UpdateFilledSeriesUI(series != null);
        }

        private void SetShowAsLineCheckBoxes()
        {
            if (chartPolicy is ISeriesAsNetLine)
            {
                // For net-line policies the two check boxes mirror whether HasAxis finds net-line
                // and bar-chart series.
                this.sheetControl.uxShowAsNetLine.Checked = HasAxis(typeof(NetLineSeries));

                this.sheetControl.uxShowAsBar.Checked  = HasAxis(typeof(BarChartSeries));
            }

            if (chartPolicy is ISeriesDisplay)
            {
                // For display policies the bar option may be hidden again here, overriding the
                // visibility UpdateUI just set. Show as line is left unchecked whenever the
                // net-line box, set above, is checked.
                DevExExtender.SetVisibility(sheetControl.uxShowAsBar, HasAxis(typeof(BarChartSeries)));

                this.sheetControl.uxShowAsLine.Checked = HasAxis(typeof(LineSeries)) && !this.sheetControl.uxShowAsNetLine.Checked;
            }
        }


        // UpdateDataTableFormat

        private void UpdateDataTableFormat(System.Collections.ICollection selectedCollection, UndoOperationEnum undoOperation, Boolean? chart, Boolean? data, Boolean? cagr)
        {
            // Applies one of three tri-state toggles to each selected item. Chart takes precedence
            // over data, and data over cagr, so only the first toggle with a value is used and
            // null toggles are ignored.
            foreach (object item in selectedCollection)
            {
                // Data point series have no data-table entry, so only their chart visibility
                // follows the chart toggle.
                DataPointSeries dataPointSeries = item as DataPointSeries;
                if (dataPointSeries != null)
                {
                    if (chart.HasValue) dataPointSeries.Visible = chart.Value;
                    continue;
                }

                IDataTableEntryParent iData = item as IDataTableEntryParent;
                if (iData == null) continue;

                // visible starts from the item's current visibility, with an IBar reading
                // overriding an ISeries one. It is then rewritten for the chosen toggle.
                Boolean visible = true;

                if (item is ISeries)
                {
                    StackedBarSeries stackedBarSeries = item as StackedBarSeries;
                    if (chart.HasValue && stackedBarSeries != null)
                    {
                        stackedBarSeries.Visible = chart.Value;

                        // Showing or hiding a stacked bar resets a user-selected 100 percent row
                        // to row 0.
                        ISerie100Percent serie100Percent = chartPolicy as ISerie100Percent;
                        if (serie100Percent != null && serie100Percent.Serie100PercentType == Serie100PercentTypeEnum.User)
                            serie100Percent.SetUserSerie100PercentRow(0);
                    }

                    visible = ((ISeries)item).Visible;
                }

                if (item is IBar) visible = ((IBar)item).Visible;

                if (chart.HasValue)
                {
                    if (chart.Value)
                    {
                        // Leaving CAGR restores the data table's default number format: the custom
                        // flag is cleared and the entry gets its own clone of the chart's format.
                        if (iData.DataTableFormat == DataTableFormatEnum.Cagr)
                        {
                            IDataTable dataTable = chartPolicy as IDataTable;
                            iData.DataTableEntry.IsCustomNumberFormat = false;
                            if (dataTable != null)
                                iData.DataTableEntry.NumberFormat = (NumberFormat)dataTable.DataTableNumberFormat.Clone();
                        }

                        // Turning the chart on adds it to a visible item's data-table display and
                        // otherwise leaves chart only. For example, a visible entry in DataTable
                        // becomes ChartAndDataTable, while a hidden one in DataTable becomes
                        // Chart; in both cases the item is made visible.
                        if (visible && (iData.DataTableFormat == DataTableFormatEnum.DataTable || iData.DataTableFormat == DataTableFormatEnum.ChartAndDataTable))
                            iData.DataTableFormat = DataTableFormatEnum.ChartAndDataTable;
                        else
                            iData.DataTableFormat = DataTableFormatEnum.Chart;

                        visible = true;
                    }
                    else if (iData.DataTableFormat == DataTableFormatEnum.ChartAndDataTable)
                    {
                        // Turning the chart off keeps the data table when both were shown. In
                        // every other format the item falls back to Chart and is hidden.
                        iData.DataTableFormat = DataTableFormatEnum.DataTable;
                    }
                    else
                    {
                        iData.DataTableFormat = DataTableFormatEnum.Chart;
                        visible = false;
                    }
                }
                else if (data.HasValue)
                {
                    if (data.Value)
                    {
                        if (iData.DataTableFormat == DataTableFormatEnum.Cagr)
                        {
                            IDataTable dataTable = chartPolicy as IDataTable;
                            iData.DataTableEntry.IsCustomNumberFormat = false;
                            if (dataTable != null)
                                iData.DataTableEntry.NumberFormat = (NumberFormat)dataTable.DataTableNumberFormat.Clone();
                        }

                        // The data toggle mirrors the chart branch. For example, a visible Chart
                        // entry becomes ChartAndDataTable, and turning data off from
                        // ChartAndDataTable leaves Chart.
                        if (visible && (iData.DataTableFormat == DataTableFormatEnum.Chart || iData.DataTableFormat == DataTableFormatEnum.ChartAndDataTable))
                            iData.DataTableFormat = DataTableFormatEnum.ChartAndDataTable;
                        else
                            iData.DataTableFormat = DataTableFormatEnum.DataTable;

                        visible = true;
                    }
                    else if (iData.DataTableFormat == DataTableFormatEnum.ChartAndDataTable)
                    {
                        iData.DataTableFormat = DataTableFormatEnum.Chart;
                    }
                    else
                    {
                        iData.DataTableFormat = DataTableFormatEnum.Chart;
                        visible = false;
                    }
                }
                else if (cagr.HasValue)
                {
                    // CAGR replaces both chart and data display. Switching it off hides the item
                    // with format Chart.
                    if (cagr.Value)
                    {
                        iData.DataTableFormat = DataTableFormatEnum.Cagr;
                        visible = true;
                    }
                    else
                    {
                        iData.DataTableFormat = DataTableFormatEnum.Chart;
                        visible = false;
                    }
                }

                // The computed visibility is written back to the item as a series, a bar, or both.
                if (item is ISeries) ((ISeries)item).Visible = visible;
                if (item is IBar)    ((IBar)item).Visible    = visible;
            }

            BarChartPolicy barChartPolicy = chartPolicy as BarChartPolicy;
            // Bar chart policies re-apply the data-table number format after the entries have
            // changed.
            if (barChartPolicy != null) barChartPolicy.ApplyDataTableNumberFormat();

            // Controls are refreshed for whichever selection exists before the chart objects are
            // updated and the undo step is recorded.
            if (series.Count > 0) UpdateUI();
            if (bars.Count > 0) UpdateBarUI();

            chartPolicy.UpdateChartObjects();
            RecalculateAndAddUndoStack(undoOperation);
        }


        // gridControlSeries_GotFocus

        private void gridControlSeries_GotFocus(object sender, System.EventArgs e)
        {
            // Moving focus to the grid commits the editor's number format to the selection. Series
            // take priority over bars, and each has its own undo operation.
            if (series.Count > 0)      ReadGridValues(series, UndoOperationEnum.PriravioObjectsUpdateStackUndoSteps);
            else if (bars.Count > 0) ReadGridValues(bars, UndoOperationEnum.CategoryScoringUpdateStackUndoSteps);
        }


        // ReadGridValues

        private void ReadGridValues(System.Collections.ICollection selectedCollection, UndoOperationEnum undoOperation)
        {
            // str keeps the sample text of the first entry with a data-table entry, which is used
            // as the editor's preview.
            string str = null;

            foreach (object item in selectedCollection)
            {
                IDataTableEntryParent iData = item as IDataTableEntryParent;
                if (iData != null)
                {
                    iData.DataTableEntry.IsCustomNumberFormat = sheetControl.ucDataFormat.IsCustomFormat;
                    // Each entry gets its own clone of the editor's format.
                    iData.DataTableEntry.NumberFormat = (NumberFormat)sheetControl.ucDataFormat.NumberFormat.Clone();

                    // The preview formats the sample value 1234.1234 with the first entry's number
                    // format.
                    if (str == null)
                        str = iData.DataTableEntry.NumberFormat.FormattedString(1234.1234, true, false);
                }
            }

            if (str != null) sheetControl.uxDataFormat.EditValue = str;

            RecalculateAndAddUndoStack(undoOperation);

            // The editor's units and currencies are passed to
            // NumberFormat.AddNewUnitsAndCurrencies after all entries are updated and the undo
            // step is recorded.
            NumberFormat.AddNewUnitsAndCurrencies(sheetControl.ucDataFormat.units, sheetControl.ucDataFormat.currencies);
        }


        // TotalText_EditValueChanged

        private void TotalText_EditValueChanged(object sender, System.EventArgs e)
        {
            foreach (IBar bar in bars)
            {
                IDataTableEntryParent iData = bar as IDataTableEntryParent;
                // The first bar without a data-table entry ends the handler, which leaves later
                // bars unchanged and records no undo step.
                if (iData == null) return;

                // Every bar receives the same text from the sending TextEdit.
                iData.DataTableEntry.TotalText = (sender as DevExpress.XtraEditors.TextEdit).Text;
            }

            RecalculateAndAddUndoStack(UndoOperationEnum.CategoryScoringUpdateStackUndoSteps);
        }

        public void ShowAsLine(object sender, DevExpress.XtraBars.ItemClickEventArgs e) 
        {
            // The click handler forwards the check box state, so the new state decides whether the
            // selection becomes lines or bars.
            ShowAsLine(this.sheetControl.uxShowAsLine.Checked);
        }
        
        // ShowAsLine

        private void ShowAsLine(Boolean flag)
        {
            List<Int32> rowIndexColl;

            if (chartPolicy is ISeriesDisplay)
            {
                // Row indexes identify what to convert. UpdateUI afterwards rebuilds series from
                // dataIndexes, so the selection then holds the converted series.
                rowIndexColl = (from ser in this.series
                                select ser.RowIndex).ToList();
                
                // For line charts the markers-only setting is passed on to the converted series;
                // other policies pass false.
                Boolean keepMarkers = chartPolicy is ILineChart ? ((ILineChart)chartPolicy).UseMarkersOnly : false;

                foreach (Int32 lRowIndex in rowIndexColl)
                {
                    if (flag) ((ISeriesDisplay)chartPolicy).ConvertToLineSeries(lRowIndex, keepMarkers);
                    else      ((ISeriesDisplay)chartPolicy).ConvertToStackedBarSeries(lRowIndex);
                }

                UpdateUI();
                RecalculateAndAddUndoStack(flag ? UndoOperationEnum.ShowObjectAsLine : UndoOperationEnum.ShowObjectAsBar);

                // Segment selection is cleared after the undo step is recorded.
                this.chartPolicy.ClearAllSelectedSegments();
            }
        }


        // ShowAsNetLine

        public void ShowAsNetLine()
        {
            ISeriesAsNetLine iSeriesAsNetLine;

            iSeriesAsNetLine = chartPolicy as ISeriesAsNetLine;

            if (iSeriesAsNetLine != null)
            {
                // The row indexes are copied to a list first because UpdateUI, called inside the
                // loop, clears and refills series, which would otherwise change the collection
                // being enumerated.
                var lRowIndice = (from x in series select x.RowIndex).ToList();
                foreach (var e in lRowIndice)
                {
                    iSeriesAsNetLine.ConvertToNetLineSeries(e);
                    UpdateUI();
                }
                
                RecalculateAndAddUndoStack(UndoOperationEnum.ShowObjectAsLine);

                // The controls are refreshed again after the undo step is recorded.
                UpdateUI();
            }
        }
    }
}
