/*
 * Keeps the chart series editor's ribbon controls in step with the selected series or bars, and
 * writes data-table and number-format choices back to them. RefreshSeriesOptions rebuilds the
 * series list from dataIndexes, shows or hides controls by the interfaces the chart policy
 * implements, and sets their check states; it relies on RefreshChartTypeChecks and the data-table
 * refresh for part of that. ApplyDataTableChanges moves every selected entry to a new
 * DataTableFormat and visibility, refreshes the controls, updates the chart objects and records
 * undo. ApplyNumberFormatToEntries copies the format editor's number format onto the entries. All
 * of these share the series, bars, dataSets, chartPolicy and sheetControl fields.
 */
namespace App.ExcelBridge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using DevExpress.XtraBars;
    using Wizard2004;
    using static Wizard2004.DataSets;

    internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
    {
        /// <summary>
        /// Fills the data-format controls from the selected bars. The first loop passes every bar's
        /// state to MergeCheckState for three check boxes. The second loop reads only the first
        /// bar's entry for the format editor, because handled is set on its first pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshDataFormatControls(NumberFormat defaultFormat)
        {
            bool? onChart = null;
            bool? asData = null;
            bool? asCagr = null;
            bool handled = false;
            foreach (IBar bar in this.bars)
            {
                IDataTableEntryParent parent = bar as IDataTableEntryParent;
                // A bar counts as shown on the chart only while it is visible and its format
                // includes the chart. The data and CAGR states ignore visibility.
                this.MergeCheckState(ref onChart, bar.Visible && ((parent.DataTableFormat == DataTableFormatEnum.Chart) || (parent.DataTableFormat == DataTableFormatEnum.ChartAndData)));
                this.MergeCheckState(ref asData, (parent.DataTableFormat == DataTableFormatEnum.Data) || (parent.DataTableFormat == DataTableFormatEnum.ChartAndData));
                this.MergeCheckState(ref asCagr, parent.DataTableFormat == DataTableFormatEnum.CAGR);
            }
            foreach (IBar bar2 in this.bars)
            {
                IDataTableEntryParent item = bar2 as IDataTableEntryParent;
                if (handled)
                {
                    continue;
                }
                handled = true;
                // For CAGR the entry's own NumberFormat is switched to percentage here, so the
                // preview and editor below already show it that way.
                if (asCagr.Value)
                {
                    item.DataTableEntry.NumberFormat.ShowAsPercentage = true;
                }
                // The preview is the sample value 1234.1234 formatted with the entry's current
                // number format.
                this.sheetControl.uxDataFormat.EditValue = item.DataTableEntry.NumberFormat.FormattedString(1234.1234, true);
                this.sheetControl.ucDataFormat.InitializeEditor(item.DataTableEntry.NumberFormat, defaultFormat, item.DataTableEntry.IsCustomNumberFormat, !asCagr.Value);
                this.sheetControl.uxTotalLabelText.EditValue = item.DataTableEntry.TotalText;
            }
            // A null merged state leaves the box unchecked.
            this.sheetControl.uxShowBarOnChart.Checked = onChart.HasValue && onChart.Value;
            this.sheetControl.uxShowBarAsData.Checked = asData.HasValue && asData.Value;
            this.sheetControl.uxShowAsCAGR.Checked = asCagr.HasValue && asCagr.Value;
            ((BarItem) this.sheetControl.uxShowOnChart).Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSeriesOptions()
        {
            // The series list is cleared and rebuilt on every refresh. dataSets is only added to,
            // and duplicates are skipped.
            this.series.Clear();
            INormativeBand normativeBand = this.chartPolicy as INormativeBand;
            // Each of these options is visible only when the chart policy implements the matching
            // chart interface.
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxInNormativeBand, normativeBand != null);
            IBubbleChart bubbleChart = this.chartPolicy as IBubbleChart;
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxIsOutlier, bubbleChart != null);
            IScatterChart scatterChart = this.chartPolicy as IScatterChart;
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowLine, scatterChart != null);
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowRegressionLine, scatterChart != null);
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowRegressionLabels, scatterChart != null);
            IXYChartPolicy policy = this.chartPolicy as IXYChartPolicy;
            // On XY charts a series is selected when its row index is in dataIndexes. Visibility,
            // outlier and normative-band states come only from those series, and the outlier and
            // band states only from bubble series.
            if (policy != null)
            {
                bool? nullable2 = null;
                bool? nullable3 = null;
                bool? nullable4 = null;
                DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowOnChart, true);
                foreach (Series current in ((ISeriesChart) policy).SeriesList)
                {
                    if (!this.dataIndexes.Contains(this.GetSeriesRowIndex(current)))
                    {
                        continue;
                    }
                    this.series.Add((ISeries) current);
                    this.MergeCheckState(ref nullable2, current.Visible);
                    BubbleSeries series3 = current as BubbleSeries;
                    if (series3 != null)
                    {
                        this.MergeCheckState(ref nullable3, series3.Outlier);
                        this.MergeCheckState(ref nullable4, series3.IncludeInNormativeBand);
                    }
                    ScatterSeries series4 = current as ScatterSeries;
                    if ((series4 == null) || (scatterChart == null))
                    {
                        continue;
                    }
                    // A scatter series adds the first data set whose Name equals its DataSetKey,
                    // then the search stops.
                    foreach (DataSet dataSet in ((IDataSets) scatterChart).DataSets)
                    {
                        if (dataSet.Name != ((DataPointSeries) series4).DataSetKey)
                        {
                            continue;
                        }
                        if (!this.dataSets.Contains(dataSet))
                        {
                            this.dataSets.Add(dataSet);
                        }
                        break;
                    }
                }
                this.RefreshRegressionChecks();
                // A null state, from mixed values or no matching series, shows as unchecked.
                this.sheetControl.uxShowOnChart.Checked = (nullable2 == null) ? false : nullable2.Value;
                this.sheetControl.uxIsOutlier.Checked = (nullable3 == null) ? false : nullable3.Value;
                this.sheetControl.uxInNormativeBand.Checked = (nullable4 == null) ? false : nullable4.Value;
            }
            IBarChartPolicy policy2 = this.chartPolicy as IBarChartPolicy;
            if (policy2 != null)
            {
                // Bar charts key their series by row index, and indexes with no series are
                // skipped.
                foreach (int index in this.dataIndexes)
                {
                    if (policy2.Series.ContainsKey(index))
                    {
                        this.series.Add(policy2.Series[index] as ISeries);
                    }
                }
            }
            // With nothing selected the method stops here, and the controls below keep their
            // previous state.
            if (this.series.Count == 0)
            {
                return;
            }
            IDataTable dataTable = this.chartPolicy as IDataTable;
            bool isDataTable = dataTable != null;
            this.SetDataOptionsVisibility(isDataTable);
            if (isDataTable)
            {
                this.RefreshDataTableFormats(dataTable.DataTableNumberFormat);
            }
            // Bar display is offered for net-line and series-display policies. Net line and line
            // display each need their own interface.
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowAsNetLine, this.chartPolicy is ISeriesAsNetLine);
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowAsBar, (this.chartPolicy is ISeriesAsNetLine) || (this.chartPolicy is ISeriesDisplay));
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxShowAsLine, this.chartPolicy is ISeriesDisplay);
            this.RefreshChartTypeChecks();
            // This tracks whether every selected series is a plain line, meaning a LineSeries that
            // is not a NetLineSeries. The first series sets the value and any disagreement makes
            // it false. For example, a line followed by a bar gives true, then false. A later line
            // cannot bring it back, since false differs from true and the value is set to false
            // again.
            bool flag3 = this.SelectedSeriesAreOfType(typeof(ISeriesAxis));
            bool? nullable = null;
            foreach (ISeries item in this.series)
            {
                bool flag5 = (item is LineSeries) && !(item is NetLineSeries);
                if (!nullable.HasValue)
                {
                    nullable = flag5;
                }
                else if (nullable != flag5)
                {
                    nullable = false;
                }
            }
            // The second-Y-axis option appears for clustered bars. It also appears on Y2-axis
            // charts when all selected series carry an axis and are all plain lines.
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxPlotOn2YAxis, (this.chartPolicy is IClusterBars) || ((this.chartPolicy is ILinearY2Axis) && flag3 && ((nullable != null) && nullable.Value)));
            bool? onSecondAxis = null;
            if ((this.chartPolicy is ILinearY2Axis) && flag3)
            {
                foreach (ISeries item in this.series)
                {
                    ISeriesAxis seriesAxis = item as ISeriesAxis;
                    // The cast is relied on because flag3 reports that the selected series are
                    // ISeriesAxis. The box is checked when they sit on the Y2 dimension.
                    this.MergeCheckState(ref onSecondAxis, ((Axis) seriesAxis.Axis).Dimension == DimensionEnum.Y2);
                }
            }
            // When the selection is not of axis series, the check is not touched.
            if (flag3)
            {
                this.sheetControl.uxPlotOn2YAxis.Checked = (onSecondAxis == null) ? false : onSecondAxis.Value;
            }
            // User bar widths can be changed only with exactly one series selected. The box is
            // checked when the policy's user width row maps to that series.
            IBarUserWidths widths = this.chartPolicy as IBarUserWidths;
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxBarWidths, widths != null);
            ((BarItem) this.sheetControl.uxBarWidths).Enabled = this.series.Count == 1;
            if (widths != null)
            {
                if (widths.BarWidthType == BarWidthTypeEnum.User)
                {
                    // Series is indexed through SortedList by key, here the BarWidthRowIndex row.
                    ISeries series2 = (ISeries) ((SortedList) widths.Series)[widths.BarWidthRowIndex];
                    this.sheetControl.uxBarWidths.Checked = series2 == this.series[0];
                }
                else
                {
                    this.sheetControl.uxBarWidths.Checked = false;
                }
            }
            ISerie100Percent percent = this.chartPolicy as ISerie100Percent;
            bool flag2 = false;
            // The 100% series option is shown only when the policy offers it. Like bar widths, it
            // is enabled for a single selection and checked when the user row's series is
            // series[0].
            if ((percent != null) && percent.Series100PercentIsAvailable)
            {
                flag2 = true;
                ((BarItem) this.sheetControl.uxSerie100Percent).Enabled = this.series.Count == 1;
                if (percent.Serie100PercentType == Serie100PercentTypeEnum.User)
                {
                    ISeries boxedValueSeries = (ISeries) percent.Series[percent.Serie100PercentRowIndex];
                    this.sheetControl.uxSerie100Percent.Checked = boxedValueSeries == this.series[0];
                }
                else
                {
                    this.sheetControl.uxSerie100Percent.Checked = false;
                }
            }
            DevExExtender.SetVisibility((BarItem) this.sheetControl.uxSerie100Percent, flag2);
            this.InvokeEnableMiniToolbar(this.sheetControl, this.series != null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshChartTypeChecks()
        {
            // Net-line policies set both the net-line and bar checks. A series-display policy then
            // sets the bar check again, with the same test.
            if (this.chartPolicy is ISeriesAsNetLine)
            {
                this.sheetControl.uxShowAsNetLine.Checked = this.SelectedSeriesAreOfType(typeof(NetLineSeries));
                this.sheetControl.uxShowAsBar.Checked = this.SelectedSeriesAreOfType(typeof(BarChartSeries));
            }
            if (!(this.chartPolicy is ISeriesDisplay))
            {
                return;
            }
            this.sheetControl.uxShowAsBar.Checked = this.SelectedSeriesAreOfType(typeof(BarChartSeries));
            // Line is checked only while net line is unchecked, so a net-line selection is not
            // also reported as a plain line.
            this.sheetControl.uxShowAsLine.Checked = this.SelectedSeriesAreOfType(typeof(LineSeries)) && !this.sheetControl.uxShowAsNetLine.Checked;
        }

        /// <summary>
        /// Only one option is applied per call, in the order chart, data, CAGR: the first non-null
        /// argument wins. True turns the option on and false turns it off. visible starts from the
        /// entry's current visibility, with IBar taking precedence over ISeries, and is written
        /// back after the format change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyDataTableChanges(ICollection entries, UndoOperationEnum operation, bool? chart, bool? data, bool? cagr)
        {
            BarChartPolicy current;
            foreach (object obj2 in entries)
            {
                // Data point series take only a chart visibility change and have no data-table
                // format.
                DataPointSeries series = obj2 as DataPointSeries;
                if (series != null)
                {
                    if (chart != null)
                    {
                        series.Visible = chart.Value;
                    }
                    continue;
                }
                IDataTableEntryParent parent = obj2 as IDataTableEntryParent;
                if (parent == null)
                {
                    continue;
                }
                bool visible = true;
                if (obj2 is ISeries)
                {
                    StackedBarSeries series4 = obj2 as StackedBarSeries;
                    // Toggling the chart on a stacked bar sets its visibility and clears its 100%
                    // flag. If the policy uses a user-chosen 100% row, that row is reset to 0.
                    if ((chart != null) && (series4 != null))
                    {
                        series4.Visible = chart.Value;
                        if (series4.UseAsSerie100Percent)
                        {
                            series4.UseAsSerie100Percent = false;
                            if (this.chartPolicy is ISerie100Percent)
                            {
                                ISerie100Percent percent = this.chartPolicy as ISerie100Percent;
                                if ((percent != null) && (percent.Serie100PercentType == Serie100PercentTypeEnum.User))
                                {
                                    percent.SetUserSerie100PercentRow(0);
                                }
                            }
                        }
                    }
                    visible = (obj2 as ISeries).Visible;
                }
                if (obj2 is IBar)
                {
                    visible = (obj2 as IBar).Visible;
                }
                if (chart != null)
                {
                    // Chart on: a CAGR entry first gets a non-custom clone of the policy's
                    // data-table format. A visible entry that had data becomes ChartAndData and
                    // any other becomes Chart. For example, a hidden entry in Data becomes Chart.
                    // The entry then becomes visible.
                    if (chart.Value)
                    {
                        if (parent.DataTableFormat == DataTableFormatEnum.CAGR)
                        {
                            IDataTable dataTable = this.chartPolicy as IDataTable;
                            parent.DataTableEntry.IsCustomNumberFormat = false;
                            if (dataTable != null)
                            {
                                parent.DataTableEntry.NumberFormat = (NumberFormat) dataTable.DataTableNumberFormat.Clone();
                            }
                        }
                        if (visible)
                        {
                            if ((parent.DataTableFormat == DataTableFormatEnum.Data) || (parent.DataTableFormat == DataTableFormatEnum.ChartAndData))
                            {
                                parent.DataTableFormat = DataTableFormatEnum.ChartAndData;
                            }
                            else
                            {
                                parent.DataTableFormat = DataTableFormatEnum.Chart;
                            }
                        }
                        else
                        {
                            parent.DataTableFormat = DataTableFormatEnum.Chart;
                        }
                        visible = true;
                    }
                    else if (parent.DataTableFormat == DataTableFormatEnum.ChartAndData)
                    {
                        parent.DataTableFormat = DataTableFormatEnum.Data;
                    }
                    else
                    {
                        parent.DataTableFormat = DataTableFormatEnum.Chart;
                        visible = false;
                    }
                }
                else if (data != null)
                {
                    // Data on mirrors chart on: a CAGR entry is reset to the default format, a
                    // visible entry with the chart becomes ChartAndData, and the rest become Data,
                    // all made visible.
                    if (data.Value)
                    {
                        if (parent.DataTableFormat == DataTableFormatEnum.CAGR)
                        {
                            IDataTable dataTable = this.chartPolicy as IDataTable;
                            parent.DataTableEntry.IsCustomNumberFormat = false;
                            if (dataTable != null)
                            {
                                parent.DataTableEntry.NumberFormat = (NumberFormat) dataTable.DataTableNumberFormat.Clone();
                            }
                        }
                        if (visible)
                        {
                            if ((parent.DataTableFormat == DataTableFormatEnum.Chart) || (parent.DataTableFormat == DataTableFormatEnum.ChartAndData))
                            {
                                parent.DataTableFormat = DataTableFormatEnum.ChartAndData;
                            }
                            else
                            {
                                parent.DataTableFormat = DataTableFormatEnum.Data;
                            }
                        }
                        else
                        {
                            parent.DataTableFormat = DataTableFormatEnum.Data;
                        }
                        visible = true;
                    }
                    else if (parent.DataTableFormat == DataTableFormatEnum.ChartAndData)
                    {
                        parent.DataTableFormat = DataTableFormatEnum.Chart;
                    }
                    else
                    {
                        parent.DataTableFormat = DataTableFormatEnum.Chart;
                        visible = false;
                    }
                }
                else if (cagr != null)
                {
                    // CAGR on makes the entry a visible CAGR row. CAGR off returns it to a hidden
                    // Chart.
                    if (cagr.Value)
                    {
                        parent.DataTableFormat = DataTableFormatEnum.CAGR;
                        visible = true;
                    }
                    else
                    {
                        parent.DataTableFormat = DataTableFormatEnum.Chart;
                        visible = false;
                    }
                }
                if (obj2 is ISeries)
                {
                    (obj2 as ISeries).Visible = visible;
                }
                if (obj2 is IBar)
                {
                    (obj2 as IBar).Visible = visible;
                }
            }
            // Bar chart policies reapply their data-table number format once every entry has
            // changed.
            current = this.chartPolicy as BarChartPolicy;
            if (current != null)
            {
                current.ApplyDataTableNumberFormat();
            }
            // The controls are refreshed from the new state before the chart is updated. The undo
            // step is recorded last, so it captures the finished change.
            if (this.series.Count > 0)
            {
                this.RefreshSeriesOptions();
            }
            if (this.bars.Count > 0)
            {
                this.RefreshBarOptions();
            }
            this.chartPolicy.UpdateChartObjects();
            this.RecordUndo(operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnApplyDataFormatClick(object sender, EventArgs args)
        {
            // Series take precedence, and bars are used only when no series is selected.
            if (this.series.Count > 0)
            {
                this.ApplyNumberFormatToEntries(this.series, UndoOperationEnum.SeriesNumberFormat);
            }
            else if (this.bars.Count > 0)
            {
                this.ApplyNumberFormatToEntries(this.bars, UndoOperationEnum.BarNumberFormat);
            }
        }

        /// <summary>
        /// Each entry gets its own clone of the editor's number format and its custom flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyNumberFormatToEntries(ICollection entries, UndoOperationEnum operation)
        {
            string str = null;
            foreach (object entry in entries)
            {
                IDataTableEntryParent current = entry as IDataTableEntryParent;
                if (current == null)
                {
                    continue;
                }
                current.DataTableEntry.IsCustomNumberFormat = this.sheetControl.ucDataFormat.IsCustomFormat;
                current.DataTableEntry.NumberFormat = (NumberFormat) this.sheetControl.ucDataFormat.NumberFormat.Clone();
                // The preview text comes from the first entry that has a data-table entry. If
                // there is none the preview is left unchanged, but undo is still recorded.
                if (str == null)
                {
                    str = current.DataTableEntry.NumberFormat.FormattedString(1234.1234, true);
                }
            }
            if (str != null)
            {
                this.sheetControl.uxDataFormat.EditValue = str;
            }
            this.RecordUndo(operation);
        }
    }
}
