/*
 * Moves chart data between a SpreadsheetGear workbook shown in a sheet control and a ChartData
 * grid of DataCells, and also handles the transpose menu commands and workbook defined names.
 * UpdateArrayFromSpreadsheet reads the used range's values, plus per-cell prefix, format, tag,
 * reading-order and conditional-format arrays filled by the sheet control, and builds DataCells
 * from them. UpdateSpreadSheetFromArray goes the other way: it fills a scratch workbook, moves it
 * through memory into the control's workbook set, then restores column widths, selection and
 * layout and reapplies formatting. The chart policy's TransposeData flag is the shared state: the
 * menu handlers toggle it, and both data directions read it. Culture-sensitive work is bracketed
 * by MakeThreadLocal and ResumeThreadLocal, with the resume in a finally block.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SYROREL.ExternalSupport;
using SYROREL.Gateway;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using SYROREL.Utils.Debugging.Tracing;
using MgFileDataAPI.Utilities;
using Microsoft.CSharp.RuntimeBinder;
using SpreadsheetGear;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

#endregion

namespace Wizard2004
{
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {
        /// <summary>
        /// Zero-based origin of the header row and column; both are the top-left corner for the
        /// transpose copy, the post-transpose selection and the column-width cells.
        /// </summary>
        public const int RowHeaderIndex = 0;
        public const int ColumnHeaderIndex = 0;
        private SpreadSheetValidator formatValidator;
        /// <summary>
        /// Format last applied to the sheet; it is captured before a transpose rebuild and applied
        /// again to the new sheet.
        /// </summary>
        private SpreadSheetFormatEnum lastFormat;
        private int lastMinColumnIndex;
        private int lastMinRowIndex;
        private int lastUsedColCount;
        private int lastUsedRowCount;
        private bool layoutChanged;
        private SheetControl sheetControl;
        /// <summary>
        /// Its concrete type decides which transpose menu items are visible, and its TransposeData
        /// flag decides whether rows and columns are swapped when reading the sheet.
        /// </summary>
        private IChartPolicy chartPolicy;
        private bool suspendFormatting;
        private string mappingFile;
        private bool initialized;
        private string mappingFilePath;
        private SheetChangedEventHandler sheetChangedHandler;

        public ExcelManager excelManager;
        public AutoResetEvent excelClosed;
        private List<ISeries> series;
        private List<IBar> bars;
        private List<DataSets.DataSet> dataSets;
        private List<int> dataIndexes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTransposeMenuItems()
        {
            // Bubble, scatter and Gantt policies hide all three transpose items; every other
            // policy shows only the partial transpose item.
            if (chartPolicy is IBubbleChart || chartPolicy is IScatterChart || chartPolicy is IGanttChartPolicy)
            {
                sheetControl.mnuTransposeDataOnly.Visibility = BarItemVisibility.Never;
                sheetControl.mnuTransposeChart.Visibility = BarItemVisibility.Never;
                sheetControl.mnuTransposePartially.Visibility = BarItemVisibility.Never;
                return;
            }
            sheetControl.mnuTransposeDataOnly.Visibility = BarItemVisibility.Never;
            sheetControl.mnuTransposeChart.Visibility = BarItemVisibility.Never;
            sheetControl.mnuTransposePartially.Visibility = BarItemVisibility.Always;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItemTransposePartially_Click(object sender, EventArgs e)
        {
            // Leaves TransposeData unchanged and only rebuilds the sheet, passing true as the
            // copy's last argument.
            ImplemntTransposeFromContextMenu(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItemTransposeData_Click(object sender, EventArgs e)
        {
            // The flag is toggled first so that the rebuild's SetSpreadSheetFormat call and the
            // later sync to the control both see the new direction.
            chartPolicy.TransposeData = !chartPolicy.TransposeData;
            ImplemntTransposeFromContextMenu(true);
            ApplyTransposeToSheet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItemTransposeChart_Click(object sender, EventArgs e)
        {
            // Only the flag and the control are switched; the cells are not copied, and the chart
            // is refreshed through OnSheetChange under a wait dialog.
            chartPolicy.TransposeData = !chartPolicy.TransposeData;
            ApplyTransposeToSheet();

            using (new FormWaitDialog())
            {
                OnSheetChange();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyTransposeToSheet()
        {
            sheetControl.TransposeData = chartPolicy.TransposeData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImplemntTransposeFromContextMenu(bool preserveCellSetup)
        {
            try
            {
                using (new FormWaitDialog())
                {
                    // Saved before the sheet is replaced so the same format can be applied to the
                    // new sheet.
                    SpreadSheetFormatEnum saveFormat = lastFormat;
                    IRange rng = sheetControl.wview.ActiveWorksheet.UsedRange;
                    // A square block whose side is the larger used dimension covers the data in
                    // either orientation; a 3-row by 7-column used range gives nRows 7, so cells
                    // 0..6 in both directions are copied, starting at the header corner.
                    int nRows = Math.Max(rng.RowCount, rng.ColumnCount);
                    IRange theSourceRange = sheetControl.wview.ActiveWorksheet.Cells[RowHeaderIndex, ColumnHeaderIndex,
                                                                           nRows - 1, nRows - 1];
                    IWorksheet transposeSheet = sheetControl.wview.ActiveWorkbook.Worksheets.Add();
                    IRange theDestRange = transposeSheet.Cells[RowHeaderIndex, ColumnHeaderIndex,
                                                                 nRows - 1, nRows - 1];
                    // In SpreadsheetGear's Copy the fourth argument is skip-blanks and the fifth
                    // is transpose, so preserveCellSetup set to true swaps rows and columns in the
                    // destination.
                    theSourceRange.Copy(theDestRange, PasteType.All, PasteOperation.None, false, preserveCellSetup);

                    // Worksheet 0 is deleted once the copy exists, then the selection is reset to
                    // the header corner before the saved format is reapplied.
                    sheetControl.wview.ActiveWorkbook.Worksheets[0].Delete();

                    sheetControl.wview.ActiveWorksheet.Cells[RowHeaderIndex, ColumnHeaderIndex].Select();
                    SetSpreadSheetFormat(saveFormat, true, chartPolicy.TransposeData);
                }
            }
            catch (Exception) { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDataFromRangeInSpreadsheet(IRange rng, out object[,] cellPrefixArray, out object[,] cellFormatArray, out object[,] dataTagArray,
            out object[,] dataArray, out object[,] readingOrder, out object[,] dataFormatConditions)
        {
            // Out parameters must be assigned before returning, so a null range sets all six
            // arrays to null.
            if (rng == null)
            {
                cellPrefixArray = null;
                cellFormatArray = null;
                dataTagArray = null;
                dataArray = null;
                readingOrder = null;
                dataFormatConditions = null;
                return;
            }

            // The cast to a 2D array holds for multi-cell ranges; UpdateArrayFromSpreadsheet
            // returns early when there are fewer than two cells, before calling this. The control
            // then fills the five other arrays to match the range's row and column counts.
            dataArray = (object[,])rng.Value;
            sheetControl.GetDataFromSpreadsheet(rng.RowCount,
                                      rng.ColumnCount,
                                      out cellPrefixArray,
                                      out cellFormatArray,
                                      out dataTagArray,
                                      dataArray,
                                      out readingOrder,
                                      out dataFormatConditions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNamedRange(int rowIndex, int colIndex, string name)
        {
            // Switches the thread culture for the name operations; the finally block restores it
            // even when adding the name fails.
            var currentCulture = SessionUI.MakeThreadLocal();
            try
            {
                var nrs = new StringBuilder();
                nrs.Append(((ISheet)sheetControl.ActiveWorksheet).Name + "!" + "$");
                // A negative row index asks for a whole-column reference, a negative column index
                // for a whole-row reference, and otherwise a single cell. Zero-based indexes are
                // raised by one, so row 2, column 0 becomes ColumnLetter(1) and row 3.
                if (rowIndex < 0)
                {
                    colIndex++;
                    nrs.Append("$" + ColumnLetter(colIndex));
                    nrs.Append(":" + "$");
                    nrs.Append("$" + ColumnLetter(colIndex));
                }
                else if (colIndex < 0)
                {
                    rowIndex++;
                    nrs.Append("$" + rowIndex);
                    nrs.Append(":" + "$");
                    nrs.Append("$" + rowIndex);
                }
                else
                {
                    colIndex++;
                    rowIndex++;
                    nrs.Append("$" + ColumnLetter(colIndex));
                    nrs.Append("$" + rowIndex);
                }
                using (new FormWaitDialog())
                {
                    // Failures such as an invalid or duplicate name are logged and swallowed, so
                    // the caller gets no signal that the name was not added.
                    sheetControl.ActiveWorkbook.Names.Add(name, nrs.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("GearSheetManager.CreateNamedRange", ex);
            }
            finally
            {
                SessionUI.ResumeThreadLocal(currentCulture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SortedList GetNamedRanges()
        {
            SortedList ranges = null;
            CultureInfo currentCulture = null;

            // The SortedList is keyed by name. A duplicate key, or a name whose RefersToRange
            // cannot be read, makes the inner Add throw, and that entry is skipped silently.
            ranges = new SortedList();
            currentCulture = SessionUI.MakeThreadLocal();
            try
            {
                IName sg_range = null;

                using (new FormWaitDialog())
                {
                    for (int i = 0; i < sheetControl.ActiveWorkbook.Names.Count; i++)
                    {
                        sg_range = sheetControl.ActiveWorkbook.Names[i];
                        try
                        {
                            // Row and Column are zero-based in SpreadsheetGear, so they already
                            // match the zero-based indexes used by CreateNamedRange.
                            ranges.Add(sg_range.Name, new NamedRangeSync(sg_range.Name, sg_range.RefersToRange.Row,
                                                  sg_range.RefersToRange.Column, null, false, false));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("GearSheetManager.GetNamedRanges 1", e);
            }
            finally
            {
                SessionUI.ResumeThreadLocal(currentCulture);
                // Runs in finally, so the count is logged even on success and even when the loop
                // stopped early.
                Logger.LogError("GearSheetManager.GetNamedRanges  ",
                                "GetNamedRanges: " + ranges.Count + " articles in the list");
            }
            return ranges;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateArrayFromSpreadsheet(ref ChartData chartDataArray)
        {
            // Counts this call before any work, including calls that return early on an empty
            // sheet.
            SessionUI.CountFunctionUsage();

            IRange rng;
            object[,] dataArray = null;
            object[,] dataFormatArray = null;
            object[,] cellPrefixArray = null;
            object[,] cellFormatArray = null;
            object[,] readingOrder = null;
            object[,] dataFormatConditions = null;
            int xmax = 0;
            int ymax = 0;

            using (new FormWaitDialog())
            {
                rng = sheetControl.GetUsedRange();

                // No used range yields an empty 0-by-0 grid, and the culture is never switched.
                if (rng == null)
                {
                    chartDataArray.Data = new DataCell[0, 0];
                    return;
                }
            }

            // The range actually read comes from this class's GetUsedRange; fewer than two cells
            // gives a 1-by-1 grid whose only entry is null.
            rng = GetUsedRange();
            if (rng.CellCount < 2)
            {
                chartDataArray.Data = new DataCell[1, 1];
                return;
            }
            var theCultureInfo = SessionUI.MakeThreadLocal();

            try
            {
                using (new FormWaitDialog())
                {
                    DebugControl.performanceMonitor.StartWatch("GearSheetManager.UpdateArrayFromSpreadsheet");
                    GetDataFromRangeInSpreadsheet(rng, out cellPrefixArray, out cellFormatArray, out dataFormatArray,
                                                  out dataArray, out readingOrder, out dataFormatConditions);

                    DebugControl.performanceMonitor.StopWatchAndLog("GearSheetManager.UpdateArrayFromSpreadsheet.GetDataFromRangeInSpreadsheet");
                    DebugControl.performanceMonitor.StartWatch("Transpose");

                    // Upper bounds are last indexes, not counts, taken as the larger of the value
                    // and tag arrays so neither array is truncated.
                    if (dataArray != null)
                    {
                        xmax = dataArray.GetUpperBound(0);
                        ymax = dataArray.GetUpperBound(1);
                    }

                    if (dataFormatArray != null)
                    {
                        xmax = Math.Max(xmax, dataFormatArray.GetUpperBound(0));
                        ymax = Math.Max(ymax, dataFormatArray.GetUpperBound(1));
                    }


                    // XY policies keep at most indexes 0..4 along the series axis: columns when
                    // not transposed, rows when transposed. For example, 10 used columns give ymax
                    // 9, which is capped to 4, so five columns are read.
                    if (!chartPolicy.TransposeData)
                    {
                        if (chartPolicy is XYChartPolicy)
                            ymax = Math.Min(4, ymax);
                    }
                    else
                        if (chartPolicy is XYChartPolicy)
                            xmax = Math.Min(4, xmax);



                    // When transposed the grid is allocated with swapped dimensions; a sheet with
                    // 3 rows and 5 columns yields a 5-by-3 grid.
                    if (!chartPolicy.TransposeData)
                    {
                        chartDataArray.Data = new DataCell[xmax + 1, ymax + 1];
                    }
                    else
                    {
                        chartDataArray.Data = new DataCell[ymax + 1, xmax + 1];
                    }
                    // Converts the upper bounds into loop counts.
                    xmax++;
                    ymax++;

                    DataCell cell = null;
                    for (var i = 0; i < xmax; i++)
                        for (var j = 0; j < ymax; j++)
                        {
                            var x = i;
                            var y = j;
                            string dataTag = "";
                            object data = null;
                            string cellPrefix = "";
                            object cellFormat = null;
                            // Default reading order, kept when the array entry is null or cannot
                            // be read.
                            int readingO = -5002;
                            FormatConditions conditions = null;


                            // Each array is read in its own try because the loop runs to the
                            // larger bound of two arrays and any of them may be null or smaller; a
                            // failed read just keeps that field's default.
                            try
                            {
                                dataTag = (string)dataFormatArray.GetValue(x, y);
                            }
                            catch (Exception) { }
                            try
                            {
                                data = dataArray.GetValue(x, y);
                                // Spreadsheet error values such as #DIV/0! are stored as
                                // int.MinValue instead of the error object.
                                if (data is SpreadsheetGear.ValueError)
                                    data = int.MinValue;
                            }
                            catch (Exception) { }
                            try
                            {
                                cellPrefix = (string)cellPrefixArray.GetValue(x, y);
                            }
                            catch (Exception) { }
                            try
                            {
                                cellFormat = (string)cellFormatArray.GetValue(x, y);
                            }
                            catch (Exception) { }
                            try
                            {
                                var obj = readingOrder.GetValue(x, y);
                                if (obj != null)
                                    readingO = (int)obj;
                            }
                            catch (Exception) { }
                            try
                            {
                                var a = dataFormatConditions.GetValue(x, y);
                                if (a != null && a is FormatConditions)
                                    conditions = a as FormatConditions;
                            }
                            catch { }

                            // Coordinates are swapped only after all reads, so reads use the sheet
                            // position and the write goes to the transposed position.
                            if (chartPolicy.TransposeData)
                            {
                                x = j;
                                y = i;
                            }


                            {
                                // dataTag starts as an empty string, so if the tag read throws
                                // (null array or index past its bounds) the cell is still created.
                                // Only a position whose tag entry is actually null and whose value
                                // is null skips this branch.
                                if (dataTag != null || data != null)
                                {
                                    cell = new DataCell(x, y, dataTag, data);
                                    if (cellPrefix != null && cellPrefix.Length > 0)
                                    {
                                        cell.PrefixChar = cellPrefix;
                                    }
                                    if (cellFormat != null)
                                        cell.CellFormat = cellFormat;
                                    cell.ReadingOrder = readingO;
                                    if (conditions != null && conditions.Count > 0)
                                    {
                                        for (var k = 0; k < conditions.Count; k++)
                                        {
                                            cell.CellFormatConditions.Add(conditions[k]);
                                        }
                                        // The cell's background takes the conditions' active
                                        // color, on top of storing each condition.
                                        cell.BackColor = conditions.ActiveColor;
                                    }

                                    chartDataArray.Data.SetValue(cell, x, y);
                                }
                                else if (conditions != null && conditions.Count > 0)
                                {
                                    cell = new DataCell(x, y, "", null);
                                    for (var k = 0; k < conditions.Count; k++)
                                    {
                                        cell.CellFormatConditions.Add(conditions[k]);
                                    }
                                    cell.BackColor = conditions.ActiveColor;

                                    chartDataArray.Data.SetValue(cell, x, y);
                                }
                            }
                        }
                }
            }
            finally
            {
                // Stops the transpose timer and restores the culture even if building the grid
                // throws.
                DebugControl.performanceMonitor.StopWatchAndLog("GearSheetManager.UpdateArrayFromSpreadsheet.Transpose");
                SessionUI.ResumeThreadLocal(theCultureInfo);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetColumnWidths(IWorkbook workbook, List<double> columnWidths)
        {
            // Widths are indexed by zero-based column; setting the width on that column's
            // header-row cell sets it for the whole column.
            for (var i = 0; i < columnWidths.Count; i++)
            {
                var rng = workbook.ActiveWorksheet.Cells.Cells[RowHeaderIndex, i];
                rng.ColumnWidth = columnWidths[i];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSpreadSheetFromArray(ChartData chartDataArray)
        {
            // Uses the layout saved in the chart policy, which may be null.
            UpdateSpreadSheetFromArray(chartDataArray, chartPolicy.GridLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSpreadSheetFromArray(ChartData chartDataArray, GridLayout grLayout)
        {
            // A disposed control is left untouched and nothing is loaded.
            if (sheetControl.IsDisposed)
                return;

            // Data is loaded into a separate scratch workbook with manual calculation, so formulas
            // are not recalculated on every cell write.
            IWorkbook w = Factory.GetWorkbook();
            SheetControl.ResetConditionalFormatColors(w);


            w.WorkbookSet.Calculation = Calculation.Manual;
            w.WorkbookSet.CalculateBeforeSave = false;

            LoadDataIntoSpreadsheet(w, chartDataArray);
            DebugControl.performanceMonitor.StartWatch("GearSheetManager.LoadDataIntoSpreadsheet");

            try
            {
                BeginUpdate();
                using (new FormWaitDialog())
                {
                    // Saving to Excel 97-2003 format in memory and reopening it inside the
                    // control's workbook set moves the loaded content across sets; the scratch
                    // workbook is closed right after.
                    IWorkbook workbook = sheetControl.ActiveWorkbook.WorkbookSet.Workbooks.OpenFromMemory(w.SaveToMemory(FileFormat.Excel8));
                    w.Close();

                    sheetControl.ActiveWorkbook = workbook;
                    // Automatic calculation is turned back on only once the data is in place.
                    workbook.WorkbookSet.Calculation = Calculation.Automatic;

                    if (grLayout != null)
                    {
                        // Column widths are restored only when the layout's extra data is a
                        // WBLayout.
                        if (grLayout.OtherData is WBLayout)
                            SetColumnWidths(workbook, (grLayout.OtherData as WBLayout).ColumnWidths);
                    }
                    if (grLayout != null)
                    {
                        if (!String.IsNullOrEmpty(grLayout.SelectionAddress))
                            sheetControl.ActiveWorksheet.Cells[grLayout.SelectionAddress].Select();

                        // The as-cast sets Layout to null whenever OtherData is not a WBLayout.
                        sheetControl.Layout = grLayout.OtherData as WBLayout;
                    }
                }
            }
            finally
            {
                // Paired with BeginUpdate, so updates resume even if opening or restoring the
                // layout throws.
                EndUpdate();
                DebugControl.performanceMonitor.StopWatchAndLog("GearSheetManager.LoadDataIntoSpreadsheet.Clone");
            }

            // Formatting is applied after EndUpdate, once the new workbook is active.
            SetSpreadSheetFormat(true);
        }
    }
}
