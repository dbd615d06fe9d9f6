/*
 * Applies series options picked in the sheet control to the current chart policy. Each setter
 * first checks that chartPolicy implements the matching capability interface and returns without
 * change if it does not. It then updates either the selected entries in series or every entry in
 * dataSets, and records an undo step through RecalculateAndAddUndoStack. The line-option setters
 * end by rereading all data sets into the checkboxes, and several methods also call
 * UpdateSheetControls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SpreadsheetGear;
using Wizard2004.DataSets;

namespace Wizard2004
{
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {
        #region Event Methods
        #region Bar Show As Methods
        public void ShowAsBar()
        {
            // A policy without ISeriesAsNetLine cannot convert series, so the show-as-bar option
            // is disabled instead.
            ISeriesAsNetLine netLine = chartPolicy as ISeriesAsNetLine;
            if (netLine == null)
            {
                EnableShowAsBar(false);
                return;
            }
            // The row indexes are copied into a list before converting, so the loop does not
            // enumerate series while ConvertToStackedBarSeries and UpdateSheetControls run.
            List<int> rowIndexes = this.series.Select(series => series.RowIndex).ToList();
            foreach (int rowIndex in rowIndexes)
            {
                netLine.ConvertToStackedBarSeries(rowIndex);
                UpdateSheetControls();
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.SeriesShowAsBar);
            UpdateSheetControls();
        }
        #endregion
        /// <summary>
        /// True moves every selected series to the Y2 axis and false moves them to Y1. The undo
        /// operation recorded matches the chosen axis. Unlike the bar setters, this method does not
        /// call UpdateSheetControls.
        /// </summary>
        private void SetSeriesSecondaryAxis(bool b) {
            if (!(chartPolicy is ILinearY2Axis)) {
                return;
            }
            foreach (ISeries iSeries in series)
            {
                if (b) {
                    (chartPolicy as ILinearY2Axis).SetSeriesAxis(iSeries.RowIndex, DimensionEnum.AXIS_Y2);
                } else {
                    (chartPolicy as ILinearY2Axis).SetSeriesAxis(iSeries.RowIndex, DimensionEnum.AXIS_Y1);
                }
            }
            RecalculateAndAddUndoStack(b ?UndoOperationEnum.SeriesWithYc2Axis:UndoOperationEnum.SeriesWithYc1Axis );
        }
        #region Bar Update Methods
        private void SetBarWidthsSeries(bool b)
        {
            // Bar widths and the 100% base come from a single series, so a selection of more than
            // one series changes nothing; an empty selection changes nothing when turning it on.
            if (series.Count > 1 || (b && series.Count == 0))
                return;

            if (!(chartPolicy is IBarUserWidths ibwc))
                return;

            // If bar widths currently come from a series, that series loses its flag before a new
            // row is chosen. The cast assumes this row holds a StackedBarSeries.
            if (ibwc.BarWidthType == BarWidthTypeEnum.SERIES)
                ((StackedBarSeries)ibwc.Series[ibwc.UserBarWidthRow]).UseAsBarWidths = false;

            // Turning the option off passes row 0. Turning it on passes the row of the single
            // selected series.
            if (!b)
                ibwc.SetUserBarWidthRow(0);
            else
                ibwc.SetUserBarWidthRow(series[0].RowIndex);

            RecalculateAndAddUndoStack(UndoOperationEnum.BarFormatting);
            UpdateSheetControls();
        }

        /// <summary>
        /// Follows the same steps as SetBarWidthsSeries, but for the series used as the 100% base.
        /// </summary>
        private void SetSerie100PercentSeries(bool b) {
            if (series.Count > 1 || (b && series.Count == 0)) {
                return;
            }
            if (!((object)chartPolicy is ISerie100Percent sp)) {
                return;
            }
            if (sp.Serie100PercentType == Serie100PercentTypeEnum.SERIES) {
                ((StackedBarSeries)(sp.Series[sp.Serie100PercentRowIndex])).UseAsSerie100Percent = false;
            }

            if (!b) {
                sp.SetUserSerie100PercentRow(0);
            } else {
                sp.SetUserSerie100PercentRow(series[0].RowIndex);
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarFormatting);
            UpdateSheetControls();
        }
        #endregion
        #region Bubble Update
        
        /// <summary>
        /// Only BubbleSeries in the selection are considered. If the policy rejects a change, the
        /// outlier checkbox is cleared. An undo step is recorded only when at least one change was
        /// accepted.
        /// </summary>
        private void SetOutlierSeries(bool b)
        {
            if (!(chartPolicy is IBubbleChart bc))
                return;

            bool anySet = false;
            foreach (ISeries iSeries in series)
            {
                if (!(iSeries is BubbleSeries bs))
                    continue;
                if (bc.SetOutlierSeries(bs.RowIndex, b))
                    anySet = true;
                else sheetControl.uxIsOutlier.Checked = false;
            }
            if (anySet)
                RecalculateAndAddUndoStack(UndoOperationEnum.DataSetMemberChange);
        }


        private void SetSeriesInNormativeBand(bool b) {           
            if (!(chartPolicy is INormativeBand bc)) {
                return;
            }
            bool anySet = false;
            // Unlike SetOutlierSeries, every bubble series found counts as a change, whatever the
            // call returns.
            foreach (ISeries iSeries in series) {
                if (iSeries is BubbleSeries bs) {
                    bc.SeriesIncludedInNormativeBand(bs.RowIndex, b);
                    anySet = true;
                }
            }
            if (anySet) {
                RecalculateAndAddUndoStack(UndoOperationEnum.DataSetMemberChange);
            }
        }
            #endregion
        #region Line Update
        private void RefreshLineOptions()
        {
            // PrepareOrAnd combines each data set's flag into these nullables. A value still null,
            // as with no data sets, leaves its box unchecked.
            bool? showLine = null, showRegLine = null, showRegLineLabel = null;
            foreach (DataSet ds in this.dataSets)
            {
                PrepareOrAnd(ref showLine, ds.ShowConnectionLine);
                PrepareOrAnd(ref showRegLine, ds.ShowRegressionLine);
                // The label state is gathered only from data sets that show a regression line.
                if (ds.ShowRegressionLine)
                    PrepareOrAnd(ref showRegLineLabel, ds.ShowRegressionLineLabels);
            }
            this.sheetControl.uxShowLine.Checked = (showLine.HasValue && (bool)showLine);
            this.sheetControl.uxShowRegressionLine.Checked = (showRegLine.HasValue && (bool)showRegLine);
            // The labels box is enabled and checked only while the regression-line box is checked.
            // For example, with no data sets all three boxes end up cleared and the labels box is
            // disabled.
            this.sheetControl.uxShowRegressionLabels.Enabled = (showRegLine.HasValue && (bool)showRegLine);
            this.sheetControl.uxShowRegressionLabels.Checked =
                (showRegLine.HasValue && (bool)showRegLine && showRegLineLabel.HasValue && (bool)showRegLineLabel);
        }

        private void SetShowRegressionLabels(bool b)
        {
            // Writes the flag to every data set and resyncs the checkboxes before recording the
            // undo step. The other two line setters follow the same order.
            foreach (DataSet ds in this.dataSets) ds.ShowRegressionLineLabels = b;
            RefreshLineOptions();
            RecalculateAndAddUndoStack(UndoOperationEnum.DataSetMemberChange);
        }

        private void SetShowRegressionLine(bool b)
        {
            foreach (DataSet ds in this.dataSets) ds.ShowRegressionLine = b;
            RefreshLineOptions();
            RecalculateAndAddUndoStack(UndoOperationEnum.DataSetMemberChange);
        }

        private void SetShowConnectionLine(bool b)
        {
            foreach (DataSet ds in this.dataSets) ds.ShowConnectionLine = b;
            RefreshLineOptions();
            RecalculateAndAddUndoStack(UndoOperationEnum.DataSetMemberChange);
        }
        #endregion

        #endregion

    }
}
