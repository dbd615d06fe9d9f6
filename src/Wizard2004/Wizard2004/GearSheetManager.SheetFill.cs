/*
 * Writes a chart's DataCell grid into the active SpreadsheetGear worksheet and keeps the sheet and
 * its selection in step with the chart. FillSheet picks the plain or transposed grid. It sets
 * number formats through ApplyNumberFormats, writes every value in one bulk assignment (retrying
 * under each specific culture if that fails), then applies per-cell colours through
 * ApplyFormatConditions. SelectArray turns DataCells back into a worksheet selection, and
 * GetUsedSize reports the used extent, raised to minimum sizes. Sheet edits reach DataChange
 * through the handlers wired in InitializeEventHandlers; DataChange returns early while the shared
 * Updating flag is set, as SelectArray sets it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using SpreadsheetGear.Data;
using SpreadsheetGear.Advanced.Cells;
using Spreadsheet_Wrap.Export;

namespace Wizard2004
{
    public partial class GearSheetManager : ISpreadSheet, IDisposable
    {
        /// <summary>
        /// Sets number formats in two passes. Row 0 is formatted cell by cell. Rows 1 and below are
        /// formatted per column: with one range-wide assignment when every non-null format in the
        /// column matches, otherwise cell by cell. A format the sheet rejects is replaced on the
        /// DataCell itself by a fallback string and applied again, so later callers working on the
        /// same grid see the fallback. dataRange and cells both start at the sheet's first cell, so
        /// their indexes point at the same cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyNumberFormats(DataCell[,] data, SpreadsheetGear.IRange dataRange, SpreadsheetGear.IRange cells)
        {
            DebugControl.performanceMonitor.StartWatch(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(10960));
            int rowCount = data.GetLength(0);
            int columnCount = data.GetLength(1);
            DataCell cell = null;

            // Row 0 is handled apart from the body rows and never joins the column-wide assignment
            // below; only non-empty formats are applied.
            for (int column = 0; column < columnCount; column++)
            {
                try
                {
                    cell = (DataCell)data.GetValue(0, column);
                    if (cell != null && cell.CellFormat != null && ((string)cell.CellFormat).Length > 0)
                    {
                        try
                        {
                            dataRange[0, column].NumberFormat = cell.CellFormat.ToString();
                        }
                        catch (System.Exception formatError)
                        {
                            SYROREL.Utils.Debugging.Logger.LogInfo(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11042), string.Concat(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11072), cell.CellFormat.ToString(), yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11136), formatError.Message));
                            // The fallback overwrites the DataCell's format before it is
                            // reapplied. If the reapply also throws, the outer catch logs it and
                            // the loop moves on to the next column.
                            cell.CellFormat = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11144);
                            dataRange[0, column].NumberFormat = cell.CellFormat.ToString();
                        }
                    }
                }
                catch (System.Exception error)
                {
                    SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11162), error);
                }
            }

            // Decides per column whether a single range-wide format can stand in for many per-cell
            // writes.
            for (int column = 0; column < columnCount; column++)
            {
                bool sameFormat = true;
                DataCell firstCell = null;
                // firstCell becomes the first non-null cell at row 1 or below. Null cells and
                // cells with a null format are skipped in the comparison. Example: formats "0.00",
                // null, "0.00" keep sameFormat true; "0.00" then "0%" clears it and stops the
                // scan.
                for (int row = 1; row < rowCount; row++)
                {
                    try
                    {
                        cell = (DataCell)data.GetValue(row, column);
                        if (firstCell == null && cell != null)
                        {
                            firstCell = cell;
                        }

                        // Once cell is non-null, firstCell has already been set, at the latest
                        // just above, so the comparison always has a cell to compare against.
                        if (cell != null && cell.CellFormat != null && (string)cell.CellFormat != (string)firstCell.CellFormat)
                        {
                            sameFormat = false;
                            break;
                        }
                    }
                    catch (System.Exception error)
                    {
                        SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11192), error);
                    }
                }

                // A column whose cells are all null keeps firstCell null and gets no format here.
                if (sameFormat && firstCell != null)
                {
                    // Builds an address from row 1 to the last row of the column. With rowCount 5
                    // and column 2, this covers cells[1,2] through cells[4,2].
                    SpreadsheetGear.IRange columnRange = cells[string.Concat(cells[1, column].Address, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11222), cells[rowCount - 1, column].Address)];
                    // Unlike the per-cell paths, this path does not check the length of the
                    // format, so a shared empty format string is still assigned to the whole
                    // column.
                    if (firstCell.CellFormat != null)
                    {
                        try
                        {
                            columnRange.NumberFormat = firstCell.CellFormat.ToString();
                        }
                        catch (System.Exception formatError)
                        {
                            SYROREL.Utils.Debugging.Logger.LogInfo(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11228), string.Concat(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11258), firstCell.CellFormat.ToString(), yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11324), formatError.Message));
                            firstCell.CellFormat = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11332);
                            columnRange.NumberFormat = firstCell.CellFormat.ToString();
                        }
                    }
                }
                else
                {
                    // Mixed formats: each body cell with a non-empty format gets its own write,
                    // using the same fallback handling as row 0.
                    for (int row = 1; row < rowCount; row++)
                    {
                        try
                        {
                            cell = (DataCell)data.GetValue(row, column);
                            if (cell != null && cell.CellFormat != null && ((string)cell.CellFormat).Length > 0)
                            {
                                try
                                {
                                    dataRange[row, column].NumberFormat = cell.CellFormat.ToString();
                                }
                                catch (System.Exception formatError)
                                {
                                    SYROREL.Utils.Debugging.Logger.LogInfo(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11350), string.Concat(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11380), cell.CellFormat.ToString(), yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11446), formatError.Message));
                                    cell.CellFormat = yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11454);
                                    dataRange[row, column].NumberFormat = cell.CellFormat.ToString();
                                }
                            }
                        }
                        catch (System.Exception error)
                        {
                            SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11472), error);
                        }
                    }
                }
            }

            DebugControl.performanceMonitor.StopWatchAndLog(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11502));
        }

        /// <summary>
        /// Writes the chart grid starting at the sheet's first cell. Formats are set first and then
        /// values, in one bulk assignment. If either step throws, both are retried under each
        /// specific culture until one succeeds. Conditional colours are applied after that. Updates
        /// are bracketed by BeginUpdate and EndUpdate, and the thread culture is restored in
        /// finally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillSheet(SpreadsheetGear.IWorkbook workbook, ChartData chartData)
        {
            SpreadsheetGear.IRange cells = workbook.ActiveWorksheet.Cells;
            // This watch is stopped only after the grid has been converted; later stages run under
            // their own watches.
            DebugControl.performanceMonitor.StartWatch(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11584));

            DataCell[,] data;
            // When TransposeData is set, the grid from SwitchRowColChartData is written, so its
            // rows and columns are swapped relative to chartData.Data.
            if (chartPolicy.TransposeData)
            {
                data = chartData.SwitchRowColChartData.Data;
            }
            else
            {
                data = chartData.Data;
            }

            int rowCount = data.GetLength(0);
            int columnCount = data.GetLength(1);
            // Returns only when both dimensions are below 2 (an empty or single-cell grid). This
            // happens before the try, so EndUpdate, Refresh and DataWritten in finally are skipped
            // in that case.
            if (rowCount < 2 && columnCount < 2)
            {
                return;
            }

            // The returned culture is handed back to ResumeThreadLocal in finally, after the
            // culture loop below may have switched the thread culture.
            System.Globalization.CultureInfo culture = SessionUI.MakeThreadLocal();
            BeginUpdate();
            try
            {
                SessionUI.CountFunctionUsage();
                // Widens target from the first cell to a block of rowCount by columnCount. For a
                // 4×3 grid it runs from cells[0,0] to the cell three rows down and two columns
                // right.
                SpreadsheetGear.IRange target = cells[0, 0];
                if (rowCount > 0 && columnCount > 0)
                {
                    SpreadsheetGear.IRange lastCell = target.Range[rowCount - 1, columnCount - 1];
                    target = cells[string.Concat(target.Address, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11656), lastCell.Address)];
                }

                // Converted once, so the same object array can be written again in the culture
                // retries without being rebuilt.
                object[,] values = ChartData.ConvertDataArrayToArray(data);
                DebugControl.performanceMonitor.StopWatchAndLog(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11662));
                DataCell cell = null;
                DebugControl.performanceMonitor.StartWatch(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11734));
                bool failed = false;

                // Formats and values share one try, so a failure in either step sends both into
                // the retry loop.
                try
                {
                    ApplyNumberFormats(data, target, cells);
                    target.Value = values;
                }
                catch
                {
                    SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11814), yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11842));
                    failed = true;
                }

                if (failed)
                {
                    System.Globalization.CultureTypes cultureTypes = System.Globalization.CultureTypes.SpecificCultures;
                    // Tries specific cultures in the order GetCultures returns them and stops at
                    // the first one under which both steps succeed. If none succeeds, the values
                    // stay unwritten and only the logs record it.
                    foreach (System.Globalization.CultureInfo specificCulture in System.Globalization.CultureInfo.GetCultures(cultureTypes))
                    {
                        if (!specificCulture.IsNeutralCulture)
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = specificCulture;
                            try
                            {
                                ApplyNumberFormats(data, target, cells);
                                target.Value = values;
                                SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(11978), string.Concat(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12004), specificCulture.Name));
                                break;
                            }
                            catch
                            {
                                SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12046), string.Concat(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12072), specificCulture.Name, yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12094)));
                            }
                        }
                    }
                }

                // failed stays true even after a successful retry, so the session culture is set
                // again here before the conditional-format pass runs under it.
                if (failed)
                {
                    SessionUI.MakeThreadLocal();
                }

                DebugControl.performanceMonitor.StopWatchAndLog(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12114));
                DebugControl.performanceMonitor.StartWatch(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12194));
                // Walks the grid column by column. A failing cell is logged and skipped, so one
                // bad condition set does not stop the rest.
                for (int column = 0; column < columnCount; column++)
                {
                    for (int row = 0; row < rowCount; row++)
                    {
                        try
                        {
                            cell = (DataCell)data.GetValue(row, column);
                            ApplyFormatConditions(cell, target[row, column]);
                        }
                        catch (System.Exception error)
                        {
                            SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12286), error);
                        }
                    }
                }

                DebugControl.performanceMonitor.StopWatchAndLog(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12324));
            }
            finally
            {
                // Runs on every path past the early return. DataWritten is set even when an
                // exception escapes the try.
                EndUpdate();
                SessionUI.ResumeThreadLocal(culture);
                Refresh();
                DataWritten = true;
            }
        }

        /// <summary>
        /// Copies a DataCell's colour conditions onto one sheet cell. Existing conditional formats
        /// on the range are always deleted first. A lone Always condition becomes a fixed interior
        /// colour instead of a rule. Any error is logged and ends the method for that cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyFormatConditions(DataCell cell, SpreadsheetGear.IRange range)
        {
            try
            {
                if (cell != null && cell.CellFormatConditions.Count > 0)
                {
                    // Example: exactly one condition whose operator is Always paints the cell and
                    // returns, leaving no conditional rules on it.
                    if (cell.CellFormatConditions.Count == 1 && cell.CellFormatConditions[0].Operator == FormatConditionOperator.Always)
                    {
                        range.FormatConditions.Delete();
                        range.Interior.Color = (SpreadsheetGear.Drawing.Color)cell.CellFormatConditions[0].Color.Color;
                        return;
                    }

                    SpreadsheetGear.IFormatConditions conditions = range.FormatConditions;
                    conditions.Delete();
                    for (int i = 0; i < cell.CellFormatConditions.Count; i++)
                    {
                        FormatCondition condition = cell.CellFormatConditions[i];
                        SpreadsheetGear.FormatConditionOperator sheetOperator;
                        // Maps the chart's operators one-to-one onto SpreadsheetGear operators;
                        // anything not listed maps to None.
                        switch (condition.Operator)
                        {
                            case FormatConditionOperator.Between:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.Between;
                                break;
                            case FormatConditionOperator.NotBetween:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.NotBetween;
                                break;
                            case FormatConditionOperator.Equal:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.Equal;
                                break;
                            case FormatConditionOperator.NotEqual:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.NotEqual;
                                break;
                            case FormatConditionOperator.Greater:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.Greater;
                                break;
                            case FormatConditionOperator.Less:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.Less;
                                break;
                            case FormatConditionOperator.GreaterEqual:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.GreaterEqual;
                                break;
                            case FormatConditionOperator.LessEqual:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.LessEqual;
                                break;
                            default:
                                sheetOperator = SpreadsheetGear.FormatConditionOperator.None;
                                break;
                        }

                        // None and Always conditions never become sheet rules. Always sets a fixed
                        // colour through the else branch, and None is dropped.
                        if (condition.Operator != FormatConditionOperator.None && condition.Operator != FormatConditionOperator.Always)
                        {
                            // At most three rules are added per cell. With five comparison
                            // conditions, the fourth and fifth are skipped without any log.
                            if (conditions.Count < 3)
                            {
                                SpreadsheetGear.IFormatCondition formatCondition = conditions.Add(SpreadsheetGear.FormatConditionType.CellValue, sheetOperator, condition.Formula1, condition.Formula2);
                                formatCondition.Interior.Color = (SpreadsheetGear.Drawing.Color)condition.Color.Color;
                            }
                        }
                        else if (condition.Operator == FormatConditionOperator.Always)
                        {
                            // In a mixed list, an Always condition colours the cell directly and
                            // can sit alongside the rules added for the other conditions.
                            range.Interior.Color = (SpreadsheetGear.Drawing.Color)condition.Color.Color;
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                SYROREL.Utils.Debugging.Logger.LogError(yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(12426), error);
            }
        }

        /// <summary>
        /// Selects the sheet cells, columns or rows named by a list of DataCells. A null list does
        /// nothing. An empty list moves the selection to the first cell. Any error is swallowed,
        /// and the culture and Updating flag are restored in finally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SelectArray(System.Collections.ArrayList selectedArray)
        {
            if (selectedArray == null)
            {
                return;
            }

            System.Globalization.CultureInfo culture;
            if (selectedArray.Count == 0)
            {
                culture = SessionUI.MakeThreadLocal();
                try
                {
                    try
                    {
                        if (!sheetControl.IsDisposed)
                        {
                            // IsUpdating is held only around the Select call; if Select throws,
                            // the flag stays set and the empty catch hides the failure.
                            using (new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
                            {
                                sheetControl.IsUpdating = true;
                                sheetControl.ActiveWorksheet.Cells[0, 0].Select();
                                sheetControl.IsUpdating = false;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    SessionUI.ResumeThreadLocal(culture);
                }

                return;
            }

            SpreadsheetGear.IRange selection = null;
            SpreadsheetGear.IRange range = null;
            DataCell cell = null;
            // While Updating is set, DataChange returns at once, so any change events raised
            // during the selection are ignored.
            Updating = true;
            System.Collections.ArrayList added = new System.Collections.ArrayList();
            culture = SessionUI.MakeThreadLocal();

            try
            {
                using (new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
                {
                    for (int i = 0; i < selectedArray.Count; i++)
                    {
                        range = null;
                        // A list element that is not a DataCell throws here; the empty catch then
                        // abandons the whole selection without selecting anything.
                        cell = (DataCell)selectedArray[i];
                        // int.MinValue marks an index as unset. Both indexes set gives one cell;
                        // only a column gives the entire column; only a row gives the entire row.
                        // A cell with neither gives no range.
                        if (cell.ColumnIndex != int.MinValue && cell.RowIndex != int.MinValue)
                        {
                            range = sheetControl[cell.RowIndex, cell.ColumnIndex];
                        }
                        else if (cell.ColumnIndex != int.MinValue)
                        {
                            range = sheetControl[1, cell.ColumnIndex].EntireColumn;
                        }
                        else if (cell.RowIndex != int.MinValue)
                        {
                            range = sheetControl[cell.RowIndex, 1].EntireRow;
                        }

                        // The first pass sets selection even to a null range. A later non-null
                        // range then starts the selection, and every range after that is unioned
                        // into it.
                        if (selection == null)
                        {
                            selection = range;
                        }
                        else if (range != null && !added.Contains(range))
                        {
                            selection = selection.Union(range);
                        }
                    }

                    if (selection != null)
                    {
                        selection.Select();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                range = null;
                selection = null;
                SessionUI.ResumeThreadLocal(culture);
                Updating = false;
            }
        }

        /// <summary>
        /// Reports the sheet's extent as the used range's start plus its size. Example: Row 3 with
        /// RowCount 5 gives 3 - 1 + 5 = 7. A missing used range or an error gives 1 by 1, and both
        /// values are then raised to MinRowCount and MinColumnCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetUsedSize(out int rowCount, out int columnCount)
        {
            System.Globalization.CultureInfo culture = SessionUI.MakeThreadLocal();
            try
            {
                try
                {
                    SpreadsheetGear.IRange usedRange = sheetControl.GetUsedRange();
                    if (usedRange != null)
                    {
                        rowCount = usedRange.Row - 1 + usedRange.RowCount;
                        columnCount = usedRange.Column - 1 + usedRange.ColumnCount;
                    }
                    else
                    {
                        rowCount = columnCount = 1;
                    }
                }
                catch (System.Exception)
                {
                    rowCount = columnCount = 1;
                }
            }
            finally
            {
                SessionUI.ResumeThreadLocal(culture);
            }

            // The minimums apply after the fallback too, so callers never see less than
            // MinRowCount by MinColumnCount.
            if (rowCount < MinRowCount)
            {
                rowCount = MinRowCount;
            }

            if (columnCount < MinColumnCount)
            {
                columnCount = MinColumnCount;
            }
        }

        /// <summary>
        /// Does nothing without a sheet control. Otherwise it hands the calculate, selection-change
        /// and change handlers to the control, then runs Sheet_CommandGroupRegistration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitializeEventHandlers()
        {
            if (sheetControl == null)
            {
                return;
            }

            sheetControl.InitializeEventHandlers(new SpreadsheetGear.Windows.Forms.CalculateEventHandler(Sheet_OnSheetCalculate), new SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventHandler(Sheet_OnSheetSelectionChange), new SpreadsheetGear.Windows.Forms.RangeChangedEventHandler(Sheet_OnSheetChange));
            Sheet_CommandGroupRegistration();
        }

        /// <summary>
        /// Sheet change events are forwarded through the sender and args overload, which passes
        /// only the changed range on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void Sheet_OnSheetChange(object sender, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs e)
        {
            DataChange(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void DataChange(object sender, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs e)
        {
            DataChange(e.Range);
        }

        /// <summary>
        /// Turns a sheet edit into chart state. It returns while the application is closing or
        /// while Updating is set. Otherwise it clears isCalculating, maps the range, and may mark
        /// the data source as overwritten. It stores the address before raising OnSheetChange, so
        /// lastAddress already holds this range when OnSheetChange runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void DataChange(SpreadsheetGear.IRange range)
        {
            if (Session.isApplicationClosing)
            {
                return;
            }

            if (Updating)
            {
                return;
            }

            sheetControl.isCalculating = false;
            MapRange(range);

            // IsDataConciderdChanged is called only when a data source name is set, because the &&
            // stops at an empty name. The flag is only ever set here, never cleared.
            if (chartPolicy.ExcelDataSourceName != "" && IsDataConciderdChanged(range))
            {
                chartPolicy.ExcelDataSourceDataOverwritten = true;
            }

            lastAddress = range.Address;
            OnSheetChange();
        }
    }
}
