/*
 * Edits chart series data held in a SpreadsheetGear workbook shown in a sheet control. It
 * transposes the sheet, reads the cells into a ChartData grid, builds and lists named ranges, and
 * saves and restores column widths and row heights. Workbook access is wrapped in
 * WorkbookLockGuard blocks. Culture-sensitive methods call SessionUI.MakeThreadLocal and pass the
 * returned culture back to ResumeThreadLocal in a finally block. The chart policy's TransposeData
 * flag is shared state: menu handlers flip it, RebuildTransposedSheet moves the cells and
 * reapplies the format, and UpdateArrayFromSpreadsheet reads it to choose the orientation of the
 * grid it builds. Most failures are logged or skipped rather than propagated.
 */
namespace App.ExcelBridge
{
    #region Using Directives ...
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Threading;

    using DevExpress.XtraBars;

    using SpreadsheetGear;

    using Wizard2004;

    using Guard;
    #endregion

    internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
    {
        #region Private fields ...

        SpreadSheetValidator spreadSheetValidator;
        /// <summary>
        /// Format that RebuildTransposedSheet reapplies after the cells are moved, so the rebuilt
        /// sheet gets the same format type as before.
        /// </summary>
        SpreadSheetFormatEnum spreadSheetFormat;
        int lastRowIndex;
        int lastColumnIndex;
        int MinRowCount;
        int MinColumnCount;

        bool DataWritten;
        /// <summary>
        /// Hosts the workbook view, the transpose menu items and the default sizes; almost every
        /// method here goes through it, so it must be set before any of them run.
        /// </summary>
        SheetControl sheetControl;
        /// <summary>
        /// Its concrete type decides transpose menu visibility and the XY row or column cap, and
        /// its TransposeData flag decides the orientation of the data grid.
        /// </summary>
        IChartPolicy chartPolicy;

        private bool isDirty;

        public const int DefaultSheetIndex = 0;
        public const int DefaultStartIndex = 0;

        string lastAddress;
        bool isLinkedToExcel;
        string lastRangeAddress;
        SheetChangedEventHandler sheetChangedHandler;

        public ExcelManager ExcelHost;
        public AutoResetEvent ExcelClosedSignal;

        List<ISeries> series;
        List<IBar> bars;
        List<Wizard2004.DataSets.DataSet> dataSets;
        List<int> dataIndexes;

        #endregion

        /// <summary>
        /// Shows or hides the transpose menu items depending on the chart type
        /// </summary>
        private void UpdateTransposeMenuVisibility()
        {
            // Bubble, scatter and Gantt policies show no transpose items. Every other chart shows
            // only the partial-transpose item, since both branches hide the data-only and
            // whole-chart items.
            if (this.chartPolicy is IBubbleChart || this.chartPolicy is IScatterChart || this.chartPolicy is IGanttChartPolicy)
            {
                sheetControl.mnuTransposeDataOnly.Visibility = BarItemVisibility.Never;
                sheetControl.mnuTransposeChart.Visibility = BarItemVisibility.Never;
                sheetControl.mnuTransposePartially.Visibility = BarItemVisibility.Never;
            }
            else
            {
                sheetControl.mnuTransposeDataOnly.Visibility = BarItemVisibility.Never;
                sheetControl.mnuTransposeChart.Visibility = BarItemVisibility.Never;
                sheetControl.mnuTransposePartially.Visibility = BarItemVisibility.Always;
            }
        }

        void OnRebuildRequested(object sender, EventArgs e)
        {
            // Always passes true, so a rebuild transposes the copied cells whatever the current
            // flag says.
            RebuildTransposedSheet(true);
        }

        void OnTransposeClicked(object sender, EventArgs e)
        {
            // The flag is flipped before the rebuild so that SetSpreadSheetFormat and
            // RefreshChartData inside it already see the new orientation; the menu check state is
            // synced afterwards.
            chartPolicy.TransposeData = !chartPolicy.TransposeData;
            RebuildTransposedSheet(true);
            SyncTransposePartiallyState();
        }

        void OnTransposePartiallyClicked(object sender, EventArgs e)
        {
            // Only the flag changes here; the cells stay where they are, and the chart data is
            // re-read under the lock so the TransposeData swap applies when the grid is rebuilt.
            chartPolicy.TransposeData = !chartPolicy.TransposeData;
            SyncTransposePartiallyState();

            using (new WorkbookLockGuard())
            {
                RefreshChartData();
            }
        }

        void SyncTransposePartiallyState()
        {
            // Keeps the control's state equal to the policy flag; both toggle handlers call it
            // after flipping.
            sheetControl.TransposePartiallyState = chartPolicy.TransposeData;
        }

        /// <summary>
        /// Performs the transposing
        /// </summary>
        /// <param name="transpose">True to transpose the copied cells</param>
        void RebuildTransposedSheet(bool transpose)
        {
            try
            {
                using (new WorkbookLockGuard())
                {
                    // Get the current spread sheet format 
                    SpreadSheetFormatEnum spreadSheetFormatEnum = this.spreadSheetFormat;

                    // Get the used range
                    IRange ir = this.sheetControl.WorkbookView.ActiveWorksheet.UsedRange;

                    // Get ceiling
                    int TransposeCeiling = Math.Max(ir.RowCount, ir.ColumnCount);

                    // Copy all values from the active sheet to a new sheet
                    IRange source = this.sheetControl.WorkbookView.ActiveWorksheet.Cells[0, 0, TransposeCeiling - 1, TransposeCeiling - 1];
                    // The copy uses a square whose side is max(rows, columns), so the transposed
                    // block fits. For example, a used range of 3 rows by 8 columns copies an 8 by
                    // 8 block onto a newly added worksheet.
                    IRange target = this.sheetControl.WorkbookView.ActiveWorkbook.Worksheets.Add().Cells[0, 0, TransposeCeiling - 1, TransposeCeiling - 1];
                    // The last argument is the transpose flag; with true, source row i lands in
                    // target column i.
                    source.Copy(target, PasteType.All, PasteOperation.None, false, transpose);

                    // Get rid of the source sheet
                    this.sheetControl.WorkbookView.ActiveWorkbook.Worksheets[0].Delete();

                    // Select cell A1
                    this.sheetControl.WorkbookView.ActiveWorksheet.Cells[0, 0].Select();

                    // Set appropriate format for this sheet
                    this.SetSpreadSheetFormat(spreadSheetFormatEnum, true, chartPolicy.TransposeData);
                    // The chart data is refreshed while the lock is still held and after the
                    // format has been reapplied to the new sheet.
                    RefreshChartData();
                }
            }
            catch (Exception ee3)
            {
                // Any exception from the copy, delete or formatting steps is logged with a
                // resource message and swallowed; callers get no signal that the rebuild stopped
                // early.
                SYROREL.Utils.Debugging.Logger.LogError(ResourceStrings.Strings.TBTsuX3KLA(14), ee3);
            }
        }

        private void GetDataFromSpreadsheet(IRange usedRange, out object[,] seriesNamesValues,
                out object[,] xValues, out object[,] seriesTexts, out object[,] yData,
                out object[,] checkBoxStatusValues, out object[,] xDateTimeValues)
        {
            // Most of content is in the used range
            if (usedRange != null)
            {
                // yData is the raw value grid of the used range; the sheet control derives the
                // other five arrays from it and from the range's row and column counts.
                yData = (object[,])usedRange.Value;
                this.sheetControl.GetDataFromSpreadsheet(usedRange.RowCount, usedRange.ColumnCount, out seriesNamesValues, out xValues, out seriesTexts, yData,
                                        out checkBoxStatusValues, out xDateTimeValues);
            }
            else
            {
                // With no used range all six outputs are null; UpdateArrayFromSpreadsheet
                // null-checks yData and seriesTexts and catches the failing reads of the rest.
                seriesNamesValues =
                        xValues = seriesTexts = yData = checkBoxStatusValues = xDateTimeValues = null;
            }
        }

        /// <summary>
        /// Creates a named range
        /// </summary>
        /// <param name="row">Row</param>
        /// <param name="col">Column</param>
        /// <param name="name">Name of the range</param>
        public void CreateNamedRange(int row, int col, string name)
        {
            // Thread handling
            CultureInfo threadLocalCulture = SessionUI.MakeThreadLocal();

            // Try catch block to ensure everything is back in place after the call
            try
            {
                // String builder
                StringBuilder stringBuilder = new StringBuilder(ResourceStrings.Strings.TBTsuX3KLA(46));

                // Append the name of the worksheet
                stringBuilder.Append(this.sheetControl.ActiveWorksheet.Name);
                stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(52));

                // Whole column
                if (row < 0)
                {
                    // A negative row asks for a whole column. The zero-based column is made
                    // one-based before ColumnLetter, so col 2 becomes 3, and that letter is
                    // written as both ends of the reference.
                    col++;
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(58));
                    stringBuilder.Append(ColumnLetter(col));
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(64));
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(70));
                    stringBuilder.Append(ColumnLetter(col));
                }
                // Whole row
                else if (col < 0)
                {
                    // A negative column asks for a whole row, so row 4 becomes 5 and appears as
                    // both ends. If both indexes are negative, the whole-column branch wins
                    // because row is tested first.
                    row++;
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(76));
                    stringBuilder.Append(row.ToString());
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(82));
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(88) + row.ToString());
                }
                else
                {
                    // For a single cell both indexes become one-based, so (0, 0) is written as
                    // column 1 and row 1.
                    col++;
                    row++;

                    // Single cell
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(94));
                    stringBuilder.Append(this.ColumnLetter(col));
                    stringBuilder.Append(ResourceStrings.Strings.TBTsuX3KLA(100));
                    stringBuilder.Append(row.ToString());
                }

                // Add the named range
                using (new WorkbookLockGuard())
                    this.sheetControl.ActiveWorkbook.Names.Add(name, stringBuilder.ToString());
            }
            catch (Exception ee4)
            {
                // Any exception, such as one thrown by Names.Add for the built reference or name,
                // is logged and swallowed, and no name is added.
                SYROREL.Utils.Debugging.Logger.LogError(ResourceStrings.Strings.TBTsuX3KLA(106), ee4);
            }
            finally
            {
                // Restores the culture captured before the try, whether or not the name was added.
                SessionUI.ResumeThreadLocal(threadLocalCulture);
            }
        }

        /// <summary>
        /// Returns a list with the different named ranges used in the current sheet
        /// </summary>
        /// <returns>Sorted listwith the different named ranges</returns>
        public SortedList GetNamedRanges()
        {
            // SortedList keeps the entries ordered by the name key.
            SortedList res = new SortedList();

            CultureInfo oldCulture;

            oldCulture = SessionUI.MakeThreadLocal();

            try
            {
                using (new WorkbookLockGuard())
                {
                    NamedRangeSync nrs;
                    IName n2 = null;

                    // Scans the workbook's whole Names collection, not a per-sheet list.
                    for (int k = 0; k < this.sheetControl.ActiveWorkbook.Names.Count; k++)
                    {
                        n2 = this.sheetControl.ActiveWorkbook.Names[k];

                        try
                        {
                            // Row and Column are already zero-based indexes,
                            // matching CreateNamedRange.
                            nrs = new NamedRangeSync(n2.Name, n2.RefersToRange.Row,
                                                        n2.RefersToRange.Column, null, false, false);

                            // A name whose RefersToRange fails or is null, or whose key is already
                            // present so that SortedList.Add throws, is skipped by the continue
                            // below instead of ending the scan.
                            res.Add(n2.Name, nrs);
                        }
                        catch (Exception ee5)
                        {
                            continue;
                        }
                    }
                }
            }
            catch (Exception ee6)
            {
                SYROREL.Utils.Debugging.Logger.LogError(ResourceStrings.Strings.TBTsuX3KLA(146), ee6);
            }
            finally
            {
                SessionUI.ResumeThreadLocal(oldCulture);
                // The number of collected names is written through LogError on every call,
                // including successful ones, after the culture is restored.
                SYROREL.Utils.Debugging.Logger.LogError(ResourceStrings.Strings.TBTsuX3KLA(178), (ResourceStrings.Strings.TBTsuX3KLA(210) +
                    res.Count.ToString() + ResourceStrings.Strings.TBTsuX3KLA(266)));
            }
            // Return the named ranges
            return res;
        }

        /// <summary>
        /// Method that updates the specified chart data array given the values of the cells 
        /// in the current spread sheet.
        /// </summary>
        /// <param name="_chartData">Chart data</param>
        public void UpdateArrayFromSpreadsheet(ref ChartData _chartData)
        {
            object[,] xDateTimeValues, seriesTexts;
            object[,] yData = null, seriesNamesValues = null, xValues = null, checkBoxStatusValues = null;

            SessionUI.CountFunctionUsage();

            int upperRow = 0, upperColumn = 0;

            // Without a used range there is no data
            using (new WorkbookLockGuard())
            {
                // No used range yields an empty 0 by 0 grid, and the method returns before any
                // culture switch or timing.
                if (this.sheetControl.GetUsedRange() == null)
                {
                    _chartData.Data = new DataCell[0, 0];
                    return;
                }
            }

            IRange ur = this.GetActiveSheetUsedRange();

            // A used range of fewer than two cells yields a 1 by 1 grid whose single slot stays
            // null; the cell's value is not read.
            if (ur.CellCount < 2)
            {
                _chartData.Data = new DataCell[1, 1];
                return;
            }

            CultureInfo oldCulture = SessionUI.MakeThreadLocal();

            try
            {
                using (new WorkbookLockGuard())
                {
                    // Measure performance
                    DebugControl.performanceMonitor.StartWatch(ResourceStrings.Strings.TBTsuX3KLA(282));

                    this.GetDataFromSpreadsheet(ur, out seriesNamesValues, out xValues, out seriesTexts, out yData, out checkBoxStatusValues, out xDateTimeValues);

                    // Measure performance and log
                    DebugControl.performanceMonitor.StopWatchAndLog(ResourceStrings.Strings.TBTsuX3KLA(318));

                    // Measure performance
                    DebugControl.performanceMonitor.StartWatch(ResourceStrings.Strings.TBTsuX3KLA(354));
                    if (yData != null)
                    {
                        // Upper bounds are zero-based, so a 4 by 8 value grid gives upperRow 3 and
                        // upperColumn 7.
                        upperRow = yData.GetUpperBound(0);
                        upperColumn = yData.GetUpperBound(1);
                    }

                    if (seriesTexts != null)
                    {
                        // The grid is sized to cover both arrays. With yData bounds (3, 7) and
                        // seriesTexts bounds (4, 2), the result is upperRow 4 and upperColumn 7.
                        upperRow = Math.Max(upperRow, seriesTexts.GetUpperBound(0));
                        upperColumn = Math.Max(upperColumn, seriesTexts.GetUpperBound(1));
                    }

                    if (!(this.chartPolicy.TransposeData))
                    {
                        // XY policies cap the read area at index 5. Untransposed, bounds (4, 7)
                        // become (4, 5); transposed, the row bound is capped instead.
                        if (this.chartPolicy is XYChartPolicy)
                            upperColumn = Math.Min(5, upperColumn);
                    }
                    else
                    {
                        if (this.chartPolicy is XYChartPolicy)
                            upperRow = Math.Min(5, upperRow);
                    }

                    // Keep the current data to preserve the cell back colors
                    ChartData currentData = null;

                    // The previous cells are cloned only when the session policy is linked to
                    // Excel and the source data is neither outdated nor overwritten; only then are
                    // old back colors carried over.
                    if (Session.ChartPolicy.HasLinkToExcel && !Session.ChartPolicy.ExcelDataSourceDataOutdated &&
                        !Session.ChartPolicy.ExcelDataSourceDataOverwritten)
                    {
                        currentData = (ChartData)_chartData.Clone();
                    }

                    if (!(this.chartPolicy.TransposeData))
                    {
                        // A transposed grid swaps its dimensions, matching the later swap of the
                        // write coordinates. For example, bounds (4, 5) give a 5 by 6 grid
                        // untransposed and a 6 by 5 grid transposed.
                        _chartData.Data = new DataCell[upperRow + 1, upperColumn + 1];
                    }
                    else
                    {
                        _chartData.Data = new DataCell[upperColumn + 1, upperRow + 1];
                    }

                    // Just increase the upper row and upper column by one
                    upperRow++;
                    // Bounds become counts here, so the loops below visit indexes 0 through the
                    // original bounds.
                    upperColumn++;

                    // New data cell
                    DataCell dc = null;

                    for (int rowIndex = 0; rowIndex < upperRow; rowIndex++)
                    {
                        for (int columnIndex = 0; columnIndex < upperColumn; columnIndex++)
                        {
                            // Helper variables, parameters 2 and 3
                            int _r = rowIndex;
                            int _c = columnIndex;

                            string _param1 = "";
                            object _value1 = null;
                            string _param2 = "";
                            object _value2 = null;
                            int _readingOrder = -5002;
                            Wizard2004.FormatConditions formatsConditions = null;

                            // Each source array is read in its own try, so a null array, an index
                            // past its bounds or a failed cast leaves only that field at its
                            // default instead of skipping the whole cell.
                            try
                            {
                                _param1 = (string)seriesTexts.GetValue(_r, _c);
                            }
                            catch (Exception ee7)
                            {
                            }

                            try
                            {
                                _value1 = yData.GetValue(_r, _c);

                                // Error cell values are stored as int.MinValue rather than as the
                                // error object.
                                if (_value1 is ValueError)
                                {
                                    _value1 = int.MinValue;
                                }
                            }
                            catch (Exception ee8)
                            {
                            }

                            try
                            {
                                _param2 = (string)seriesNamesValues.GetValue(_r, _c);
                            }
                            catch (Exception ee9)
                            {
                            }

                            try
                            {
                                // A non-string format value fails the cast, and _value2 stays
                                // null, so no CellFormat is set.
                                _value2 = (string)xValues.GetValue(_r, _c);
                            }
                            catch (Exception ee10)
                            {
                            }

                            try
                            {
                                object _param3 = checkBoxStatusValues.GetValue(_r, _c);

                                if (_param3 != null)
                                {
                                    // The -5002 default is kept when the checkbox array has no
                                    // value for this cell.
                                    _readingOrder = (int)_param3;
                                }
                            }
                            catch (Exception ee11)
                            {
                            }

                            try
                            {
                                object _param4 = xDateTimeValues.GetValue(_r, _c);

                                // Only FormatConditions objects are taken; any other value in this
                                // array is ignored.
                                if (_param4 != null && _param4 is Wizard2004.FormatConditions)
                                {
                                    formatsConditions = _param4 as Wizard2004.FormatConditions;
                                }

                            }
                            catch
                            {
                            }
                            DataCell oldDc = null;

                            // The old cell is looked up with the untransposed sheet coordinates
                            // and bounds-checked against the previous grid, because the grid sizes
                            // may differ.
                            if (currentData != null && _r <= currentData.Data.GetUpperBound(0) &&
                                _c <= currentData.Data.GetUpperBound(1))
                            {
                                oldDc = (DataCell)currentData.Data.GetValue(_r, _c);
                            }

                            if (this.chartPolicy.TransposeData)
                            {

                                // The swap happens after every read, so the sources are indexed in
                                // sheet order while the DataCell and its slot use chart order:
                                // sheet cell (2, 4) is stored at (4, 2).
                                _r = columnIndex;
                                _c = rowIndex;
                            }

                            // A cell is created when it has text or a value; otherwise it is
                            // created only if it carries conditional formats, and slots with
                            // neither stay null.
                            if (_value1 != null || _param1 != null)
                            {
                                dc = new DataCell(_r, _c, _param1, _value1);

                                if (oldDc != null)
                                {
                                    dc.BackColor = oldDc.BackColor;
                                }

                                if (_param2 != null && _param2.Length > 0)
                                {
                                    dc.PrefixChar = _param2;
                                }

                                if (_value2 != null)
                                {
                                    dc.CellFormat = _value2;
                                }

                                dc.ReadingOrder = _readingOrder;


                                // When conditional formats are present, their ActiveColor replaces
                                // any back color preserved from the old cell.
                                if (formatsConditions != null && formatsConditions.Count > 0)
                                {
                                    for (int i = 0; i < formatsConditions.Count; i++)
                                        dc.CellFormatConditions.Add(formatsConditions[i]);

                                    dc.BackColor = formatsConditions.ActiveColor;

                                }

                                _chartData.Data.SetValue(dc, _r, _c);
                            }
                            else if (formatsConditions != null && formatsConditions.Count > 0)
                            {
                                // Empty placeholder cell that exists only to carry the conditional
                                // formats and their active color.
                                dc = new DataCell(_r, _c, "", null);

                                for (int i = 0; i < formatsConditions.Count; i++)
                                    dc.CellFormatConditions.Add(formatsConditions[i]);

                                dc.BackColor = formatsConditions.ActiveColor;

                                _chartData.Data.SetValue(dc, _r, _c);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Measure performance
                DebugControl.performanceMonitor.StopWatchAndLog(ResourceStrings.Strings.TBTsuX3KLA(390));

                // The finally stops the timer started before the cell loop and restores the
                // culture, even when the loop throws.
                SessionUI.ResumeThreadLocal(oldCulture);
            }
        }

        /// <summary>
        /// Applies the specified column widths to the active worksheet
        /// </summary>
        private void ApplyColumnWidths(IWorkbook workbook, List<double> columnWidths)
        {
            for (int i = 0; i < columnWidths.Count; i++)
            {
                // Entry i sets column i, counted from column A; the row 0 cell is used because
                // ColumnWidth applies to its whole column.
                workbook.ActiveWorksheet.Cells.Cells[0, i].ColumnWidth = columnWidths[i];
            }
        }


        /// <summary>
        /// Updates the widths of the columns
        /// </summary>
        /// <param name="workBook">workbook</param>
        /// <param name="columnWidths">column widths</param>
        /// <param name="rowHeights">row heights</param>
        void ApplyLayout(IWorkbook workBook, IDictionary<int, double> columnWidths, IDictionary<int, double> rowHeights)
        {
            // RetainLayout is true only when at least one custom column width is supplied.
            if (columnWidths.Count == 0)
            {
                this.sheetControl.RetainLayout = false;
            }
            else
            {
                this.sheetControl.RetainLayout = true;
            }

            // Begin update
            this.sheetControl.BeginUpdate();

            // Apply user chosen column widths, loop through all columns in use
            IRange range = workBook.ActiveWorksheet.Cells;

            // The catch swallows any failure, so EndUpdate still follows BeginUpdate, but entries
            // after the failing one are not applied.
            try
            {
                foreach (KeyValuePair<int, double> pair in columnWidths)
                {
                    // Keys are used as zero-based sheet column indexes, counted from column A.
                    range[0, pair.Key].ColumnWidth = pair.Value;
                }
                foreach (KeyValuePair<int, double> pair in rowHeights)
                {
                    // Stored heights are relative, so this reverses GetRowHeights: a stored 1.0
                    // with a default height of 15 gives 30, and 0 gives the default.
                    range[pair.Key, 0].RowHeight = (pair.Value + 1) * this.sheetControl.defaultRowHeight;
                }
            }
            catch
            {
            }

            // End update
            this.sheetControl.EndUpdate();
        }

        /// <summary>
        /// Method that answers required column width for a sheet
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, double> GetColumnWidths()
        {
            Dictionary<int, double> dictionary = new Dictionary<int, double>();
            using (new WorkbookLockGuard())
            {
                IRange usedRange = this.sheetControl.WorkbookView.ActiveWorksheet.UsedRange;
                // Only columns whose width differs from the default are recorded; keys are offsets
                // from the used range's first column.
                for (int i = 0; i < usedRange.ColumnCount; i++)
                {
                    double width = usedRange[0, i].ColumnWidth;
                    if (width != this.sheetControl.defaultColumnWidth)
                    {
                        dictionary.Add(i, width);
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Gets row heights for the currently active spreadsheet
        /// </summary>
        /// <returns>Row height dictionary</returns>
        public Dictionary<int, double> GetRowHeights()
        {
            Dictionary<int, double> dictionary = new Dictionary<int, double>();

            using (new WorkbookLockGuard())
            {
                IRange usedRange = this.sheetControl.WorkbookView.ActiveWorksheet.UsedRange;

                for (int i = 0; i < usedRange.RowCount; i++)
                {
                    // Height relative to the default row height, rounded to two decimals
                    double curHeight = Math.Round(usedRange[i, 0].RowHeight / this.sheetControl.defaultRowHeight - 1, 2);

                    // Rows within 5 percent of the default are dropped. With a default of 15, a
                    // height of 30 gives 30/15 - 1 = 1.0 and is kept, while 15.5 gives 0.03 and is
                    // skipped.
                    if (Math.Abs(curHeight) > 0.05)
                    {
                        dictionary.Add(i, curHeight);
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Method that updates the specified spread sheet given the values of the cells in
        /// the specified structure.
        /// </summary>
        public void UpdateSpreadSheetFromArray(ChartData _chartData)
        {
            // Writing is delegated to WriteChartData, using the policy's current GridLayout.
            this.WriteChartData(_chartData, this.chartPolicy.GridLayout);
        }
    }
}
