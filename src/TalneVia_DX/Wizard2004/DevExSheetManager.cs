/*
 * Connects a DevExpress spreadsheet control (SheetControl2) to the session's chart policy. It
 * writes the policy's ChartData grid into worksheet cells, and it reads cells back into ChartData.
 * User edits follow one path: a control event goes to DataChange, then AdjustChartDataArray
 * inserts or deletes empty series or bars. OnSheetChange then updates and validates the policy and
 * raises SheetChanged, which carries an undo operation type. One Updating flag lives on the
 * control and is shared by every path, so the control's events are ignored while this code writes
 * cells itself. The class also builds the context menus for selected header rows and columns,
 * transposes the sheet, and runs external Excel editing through ExcelManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using SYROREL.Charts;
using SYROREL.Charts.Gantt;
using static Wizard2004.DataSets;
using SYROREL.Utils.Debugging;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.Utils;


namespace Wizard2004
{
    /// <summary>
    /// Implements ISpreadSheet over a single SheetControl2. Dispose detaches the grid SheetChanged
    /// handler, the main window Activated handler and the palette handler. The other control
    /// handlers added in the constructor stay attached.
    /// </summary>
    internal class DevExSheetManager : ISpreadSheet, IDisposable
    {
        /// <summary>
        /// Set by SetChartFormat from the type of the chart policy. TransposeDataHandler reads it
        /// before replacing the worksheet, so it can apply the same headers to the new sheet.
        /// </summary>
        private SpreadSheetFormatEnum sheetFormat;    //What format is current spreadsheet in?
        /// <summary>
        /// The constructor and ReplaceChartPolicy replace this with the policy's own validator.
        /// ValidateData writes CurrentDataInvalid on it, and reads ShowMessageBox and ValidatorOn
        /// from it.
        /// </summary>
        private SpreadSheetValidator dataValidator = new SpreadSheetValidator();

        /// <summary>
        /// GetDataRange fills lastRow and lastColumn through GetBounds. Both are clamped to at
        /// least firstRow and firstColumn, so RowCount and ColumnCount are never below 1.
        /// </summary>
        private int lastRow; // row index of the last row containing data (Usable area)
        private int lastColumn; // column index of the last column ntaining data (Usable area)
        /// <summary>
        /// The constructor sets firstRow and firstColumn to 1. They act as the lower limit in
        /// GetBounds and as the offset in RowCount and ColumnCount.
        /// </summary>
        private int firstRow; // row index of the first row containing data (Usable area)
        private int firstColumn; // column index of the first column containing data (Usable area)
        /// <summary>
        /// Set to true at the end of every LoadFromArray, and also through the Modified property.
        /// </summary>
        private bool modified = false; // spreadsheet dirty flag
        /// <summary>
        /// Holds the A1 reference of the last changed range or selection. OnSheetChanged copies it
        /// into GridLayout.SelectionAddress, and UpdateSpreadSheetFromArray uses that value to
        /// restore the selection.
        /// </summary>
        private string selectionAddress = "";

        /// <summary>
        /// This is the constructor argument cast to SheetControl2. Every cell read, cell write,
        /// menu item and Updating check goes through this control.
        /// </summary>
        private SheetControl2 dataGrid;
        private IChartPolicy chartPolicy = null;	// ChartPolicy object to work with data.

        private bool isActivated = false;


        /// <summary>
        /// Both constants are 0, the first row and first column. SetMenuForSelection treats those
        /// positions as the header row and header column.
        /// </summary>
        public const int RowHeaderIndex = 0;      // Index of row that is formatted as headers
        public const int ColumnHeaderIndex = 0;   // Index of the column that is formatted as headers

        /// <summary>
        /// Non-null only while an external Excel session is open. excelIsInEditMode,
        /// CloseExternalExcel and excelManager_ExcelClosed all test it for null before they use it.
        /// </summary>
        public ExcelManager excelManager;
        /// <summary>
        /// excelManager_ExcelClosed sets this event, and CloseExternalExcel waits on it when called
        /// with wait true. Being an AutoResetEvent, one successful WaitOne consumes the signal.
        /// </summary>
        public System.Threading.AutoResetEvent excelClosed = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// RecalculateSpreadsheet sets this to false. It becomes true only in the finally block of
        /// RecalcValidateAndEnd. If it is still false afterwards, EndRecalculate is invoked so the
        /// chart and toolbars are enabled again.
        /// </summary>
        private bool restored;
        /// <summary>
        /// The error text from the previous validation. ValidateData compares it with the new text,
        /// so the same invalid message does not open a second dialog in a row.
        /// </summary>
        private string lastValidationMessage;

        /// <summary>
        /// Series, bars and scatter data sets behind the header rows or columns currently selected.
        /// SetMenuForSelection and the Set*MenuCommands methods rebuild them, and every menu
        /// command handler acts on them.
        /// </summary>
        private List<ISeries> selectedSeries = new List<ISeries>();
        private List<IBar> selectedBars = new List<IBar>();
        private List<DataSet> selectedDataSets = new List<DataSet>();
        /// <summary>
        /// Zero-based sheet row or column indices of the selected header cells. Series are matched
        /// against them by RowIndex, and bars by their dictionary key.
        /// </summary>
        private List<int> idxs = new List<int>();

        /// <summary>
        /// DataGrid must be a SheetControl2. The as cast yields null for any other type, and
        /// setting Name on the next line then throws.
        /// </summary>
        public DevExSheetManager(ISheetControl DataGrid)
        {
            SheetControl2 DataGridExtended = DataGrid as SheetControl2;

            dataValidator = new SpreadSheetValidator();

            // Data starts at index 1 because row 0 and column 0 hold headers (see RowHeaderIndex
            // and ColumnHeaderIndex).
            firstRow = 1;
            firstColumn = 1;
            dataGrid = DataGridExtended;
            dataGrid.Name = "Priravio";

            //Get Refernce to ChartPolicy
            chartPolicy = Session.ChartPolicy;

            // Session.ChartPolicy may be null. In that case the default validator is kept and the
            // control's transpose toggle keeps its own state.
            if (chartPolicy != null)
            {
                dataValidator = chartPolicy.GetDataValidator();

                // Makes the control's transpose toggle match the policy's current orientation.
                DataGridExtended.TransposePartiallyState = chartPolicy.TransposeData;

            }

            //Subscribe Events
            DataGridExtended.SheetChanged += new EventHandler(dataGrid_SheetChanged);
            // Each time the main window is activated, any external Excel session is closed without
            // waiting for it to finish (see MainWindow_Activated).
            SessionUI.MainWindow.Activated += new EventHandler(MainWindow_Activated);
            DataGridExtended.EditInExcel += new EventHandler(dataGrid_EditInExcel);

            DataGridExtended.PasteConditionalFormat += new EventHandler(datagrid_OnPasteConditionalFormat);
            // When the colour palette changes, the whole sheet is rewritten from the policy's
            // ChartData so conditional format colours are rebuilt.
            Session.ColorPaletteChanged += UpdateSpreadsheetConditionalFormat;
            DataGridExtended.TransposeChart += new EventHandler(dataGrid_TransposeChart);
            DataGridExtended.TransposeData += new EventHandler(dataGrid_TransposeData);
            DataGridExtended.SwitchRowsColumns += new EventHandler(dataGrid_SwitchRowsColumns);
            // Reads chartPolicy. When the policy is null, none of the type tests match, so the
            // else branch runs.
            SetTransposeButtons();
        }

        /// <summary>
        /// Sets which transpose menu items are visible. Bubble, scatter and Gantt policies get none
        /// of the three. Every other policy gets only the "transpose partially" item; the data-only
        /// and chart items are hidden in both branches.
        /// </summary>
        private void SetTransposeButtons()
        {
            if (chartPolicy is Wizard2004.IBubbleChart || chartPolicy is Wizard2004.IScatterChart || chartPolicy is Wizard2004.IGanttChartPolicy)
            {
                dataGrid.mnuTransposeDataOnly.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                dataGrid.mnuTransposeChart.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                dataGrid.mnuTransposePartially.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                dataGrid.mnuTransposeDataOnly.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                dataGrid.mnuTransposeChart.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                dataGrid.mnuTransposePartially.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Moves the cells into transposed positions but leaves the policy's TransposeData flag
        /// unchanged. The headers are applied again with the existing orientation.
        /// </summary>
        private void dataGrid_TransposeData(object sender, EventArgs e)
        {
            TransposeDataHandler(true);
        }

        /// <summary>
        /// Flips the policy orientation and then moves the cells, so the sheet layout and the
        /// policy's reading direction change together. The control's toggle is then updated to
        /// match the new flag.
        /// </summary>
        private void dataGrid_TransposeChart(object sender, EventArgs e)
        {
            chartPolicy.TransposeData = !chartPolicy.TransposeData;
            TransposeDataHandler(true);

            SetTransposeSwitchRowsAndColumnsButtonState();
        }

        /// <summary>
        /// Flips only the orientation flag; the cells stay where they are. OnSheetChange then makes
        /// the policy read the same cells with rows and columns swapped.
        /// </summary>
        private void dataGrid_SwitchRowsColumns(object sender, EventArgs e)
        {
            chartPolicy.TransposeData = !chartPolicy.TransposeData;
            SetTransposeSwitchRowsAndColumnsButtonState();
            OnSheetChange();
        }

        private void SetTransposeSwitchRowsAndColumnsButtonState()
        {
            dataGrid.TransposePartiallyState = chartPolicy.TransposeData;
        }


        /// <summary>
        /// Copies a square block starting at A1 onto a new worksheet, transposing it when asked,
        /// and then deletes the old sheet. Example: a used range of 3 rows by 5 columns gives lgh
        /// 5, so A1:E5 is copied, and the 5 data columns become 5 rows on the new sheet. Both
        /// callers pass true.
        /// </summary>
        private void TransposeDataHandler(bool transpose)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet ws = dataGrid.wview.ActiveWorksheet;
                // Captured before the sheet is replaced, so the same header setup can be applied
                // to the new sheet.
                SpreadSheetFormatEnum currentSheetFormat = sheetFormat;
                Range ssRange = dataGrid.wview.ActiveWorksheet.GetUsedRange();

                // The size used is the larger side of the used range, giving a square extent of lgh
                // × lgh from A1.
                int lgh = System.Math.Max(ssRange.RowCount, ssRange.ColumnCount);

                // The new sheet is added after the existing ones. The code expects the original
                // sheet to be at index 0 when it is removed.
                Worksheet wS = dataGrid.wview.Document.Worksheets.Add();
                CellCollection dstRng = wS.Cells;
                Range fromRg = ws.Range.FromLTRB(0, 0, lgh - 1, lgh - 1);

                // Copies values, formulas and formatting into the new sheet, but not borders.
                dstRng.CopyFrom(fromRg, DevExpress.Spreadsheet.PasteSpecial.AllExceptBorders, transpose);

                // The original worksheet at index 0 is removed after the copy, so the new sheet
                // becomes the active one. Selection is then reset to A1 on it.
                dataGrid.wview.Document.Worksheets.RemoveAt(0);

                dataGrid.wview.ActiveWorksheet.Selection = (DevExpress.Spreadsheet.Range) dataGrid.wview.ActiveWorksheet.Cells[0, 0];

                // Headers are applied with setHeaderDefaults true. The orientation comes from the
                // policy, which dataGrid_TransposeChart has already flipped and
                // dataGrid_TransposeData has not.
                SetSpreadSheetFormat(currentSheetFormat, true, chartPolicy.TransposeData);
                OnSheetChange();
            }
            catch (Exception ex)
            {
                Logger.LogError("Transpose Data", ex);
            }
        }



        /// <summary>
        /// Builds the value array from row 0 and column 0 up to the range's absolute bottom-right
        /// indices. Numeric cells become double, other cells their display text, and blank cells
        /// stay null. The control then fills prefixes, formats, formulas, reading directions and
        /// format conditions. A null range gives null for all six outputs.
        /// </summary>
        private void get_DataFromSpreadsheet(Range range, out object[,] arrPrefixes, out object[,] arrFormats, out object[,] arrFormulas, out object[,] arrValues, out object[,] arrReadDirections, out object[,] arrFormatConditions)
        {
            if (range == null)
            {
                arrPrefixes = null;
                arrFormats = null;
                arrFormulas = null;
                arrValues = null;
                arrReadDirections = null;
                arrFormatConditions = null;
                return;
            }

            // The array is sized by absolute indices, but range[Row, Col] counts from the range's
            // top-left cell. The two agree when the used range starts at A1.
            arrValues = new object[range.BottomRowIndex + 1, range.RightColumnIndex + 1];
            for (int Row = 0; Row <= range.BottomRowIndex; Row++)
            {
                for (int Col = 0; Col <= range.RightColumnIndex; Col++)
                {
                    // Numbers are tested first so they keep their stored value instead of their
                    // formatted text. A cell showing "1,234.50" is stored as 1234.5.
                    if (range[Row, Col].Value != null && range[Row, Col].Value.IsNumeric)
                    {
                        arrValues[Row, Col] = range[Row, Col].Value.NumericValue;
                    }
                    else if (!string.IsNullOrEmpty(range[Row, Col].DisplayText))
                    {
                        arrValues[Row, Col] = range[Row, Col].DisplayText;
                    }
                }
            }
            // The control gets the range's row and column counts along with the value array built
            // above, and it produces the remaining five arrays itself.
            dataGrid.GetDataFromSpreadsheet(range.RowCount, range.ColumnCount, out arrPrefixes, out arrFormats, out arrFormulas, arrValues, out arrReadDirections, out arrFormatConditions);
        }

        #region ISpreadSheet Members

        /// <summary>
        /// Adds a workbook name for zero-based positions. A negative row index names a whole
        /// column, a negative column index names a whole row, and otherwise the name covers one
        /// absolute cell. Examples: row -1, column 2 gives "=Sheet!$C:$C"; row 4, column 0 gives
        /// "=Sheet!$A$5". When both indices are negative, the whole-column branch runs.
        /// </summary>
        public void CreateNamedRange(int rowIndex, int colIndex, string name)
        {
            try
            {
                StringBuilder sb = new StringBuilder("=");
                // The sheet name is added as it is, followed by "!", to form a sheet-qualified
                // reference.
                sb.Append(dataGrid.ActiveWorksheet.Name + "!");

                if (rowIndex < 0)
                {
                    colIndex++;

                    sb.Append("$" + ColumnLetter(colIndex));
                    sb.Append(":");
                    sb.Append("$" + ColumnLetter(colIndex));
                }
                else if (colIndex < 0)
                {
                    rowIndex++;

                    sb.Append("$" + rowIndex.ToString());
                    sb.Append(":");
                    sb.Append("$" + rowIndex.ToString());
                }
                else
                {
                    colIndex++;
                    rowIndex++;

                    sb.Append("$" + ColumnLetter(colIndex));
                    sb.Append("$" + rowIndex.ToString());
                }
                // Any exception while building or adding the name is logged and swallowed, so
                // callers get no signal that it failed.
                dataGrid.ActiveWorkbook.DefinedNames.Add(name, sb.ToString());
            }
            catch(Exception e)
            {
                Logger.LogError("Create Named Range",e);
            }
        }

        /// <summary>
        /// Returns every defined name, keyed and sorted by name. Each value is a NamedRangeSync
        /// holding the top-left zero-based row and column of the name's range. A name whose range
        /// cannot be resolved, or that repeats a key already in the SortedList, throws inside the
        /// inner try and is skipped without logging.
        /// </summary>
        public SortedList GetNamedRanges()
        {
            SortedList sorter = new SortedList();
            try
            {
                DefinedName name = null;
                for (int nameIndex = 0; nameIndex < dataGrid.ActiveWorkbook.DefinedNames.Count; nameIndex++)
                {
                    name = dataGrid.ActiveWorkbook.DefinedNames[nameIndex];
                    try
                    {
                        // Range positions are already zero-based, matching the indices given to
                        // CreateNamedRange. A name on row 1 therefore comes back as TopRowIndex 0.
                        sorter.Add(name.Name,
                               new NamedRangeSync(name.Name,
                                                        name.Range.TopRowIndex,
                                                        name.Range.LeftColumnIndex,
                                                        null, false, false));
                    }
                    catch (Exception Ex)
                    {
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("GetNamedRanges", ex);
            }
            finally
            {
                // The final count is written through LogError on every call, including successful
                // ones.
                Logger.LogError("GetNamedRanges", "GetNamedRanges() returned " + sorter.Count.ToString() + " items");
            }

            return sorter;
        }

        /// <summary>
        /// Rebuilds chartDataArray.Data from the used range. An empty sheet gives a 0×0 array. A
        /// single cell gives an empty 1×1 array, and that cell's content is not copied. Otherwise
        /// each cell with a formula, a value or format conditions becomes a DataCell. When the
        /// policy is transposed, the array dimensions are swapped and every cell is stored at
        /// (column, row).
        /// </summary>
        public void UpdateArrayFromSpreadsheet(ref ChartData chartDataArray)
        {
            SessionUI.CountFunctionUsage();
            object[,] PrefixArray = null;
            object[,] FormatArray = null;
            object[,] FormulasArray = null;
            object[,] ValueArray = null;
            object[,] ReadDirectionArray = null;
            object[,] FormatConditions = null;
            int maxRow = 0;
            int maxCol = 0;

            // Get Used Range of Data from Excel
            if (dataGrid.GetUsedRange() == null)
            {
                chartDataArray.Data = new DataCell[0, 0];
                return;
            }

            Range sourceRange = GetFullUsedRange();

            // What if only 1cell is selected
            if (sourceRange.RowCount * sourceRange.ColumnCount < 2)
            {
                chartDataArray.Data = new DataCell[1, 1];
                return;
            }

            // Transfer Data into Arrays
            try
            {
                // BeginUpdate sets Updating, so the reads below do not run the change handlers
                // again.
                BeginUpdate();

                DebugControl.performanceMonitor.StartWatch("GetDataFromExcel");

                get_DataFromSpreadsheet(sourceRange, out PrefixArray, out FormatArray, out FormulasArray, out ValueArray, out ReadDirectionArray, out FormatConditions);

                DebugControl.performanceMonitor.StopWatchAndLog("GetDataFromExcel");

                DebugControl.performanceMonitor.StartWatch("ProcessExcelData");


                // GetUpperBound returns the last index, not the length. Both bounds are taken as
                // the larger of the value and formula arrays, and 1 is added later to get sizes.
                if (ValueArray != null)
                {
                    maxRow = ValueArray.GetUpperBound(0);
                    maxCol = ValueArray.GetUpperBound(1);
                }

                if (FormulasArray != null)
                {
                    maxRow = System.Math.Max(maxRow, FormulasArray.GetUpperBound(0));
                    maxCol = System.Math.Max(maxCol, FormulasArray.GetUpperBound(1));
                }

                // XY chart policies keep at most indices 0 to 5 along the data axis: columns
                // normally, rows when transposed. Example: maxCol 9 becomes 5, so the array is 6
                // columns wide and sheet columns 6 to 9 are not read.
                if (!chartPolicy.TransposeData)
                {
                    if (chartPolicy is XYChartPolicy)
                    {
                        maxCol = System.Math.Min(5, maxCol);
                    }
                }
                else
                {
                    if (chartPolicy is XYChartPolicy)
                    {
                        maxRow = System.Math.Min(5, maxRow);
                    }
                }
                // Redimension Array
                if (!chartPolicy.TransposeData)
                {
                    chartDataArray.Data = new DataCell[maxRow + 1, maxCol + 1];
                }
                else
                {
                    chartDataArray.Data = new DataCell[maxCol + 1, maxRow + 1];
                }

                // The bounds become exclusive loop limits.
                maxRow++;
                maxCol++;

                // Create New Data Collection
                DataCell cell = null;
                for (int rowindex = 0; rowindex < maxRow; rowindex++)
                {
                    for (int colindex = 0; colindex < maxCol; colindex++)
                    {
                        int row = rowindex;
                        int col = colindex;
                        string cellFormula = "";
                        object cellValue = null;
                        string cellPrefix = "";
                        object cellFormat = null;
                        // This sentinel stays in place when the reading direction array has no
                        // entry for the cell.
                        int cellReadingOrder = -5002;
                        FormatConditions cFormatConditions = null;

                        // Each lookup has its own try. A null array, a wrong element type or an
                        // index past the end of a smaller array leaves only that part at its
                        // default.
                        try
                        {
                            cellFormula = (string)FormulasArray.GetValue(row, col);
                        }
                        catch (Exception) { }
                        try
                        {
                            cellValue = (object)ValueArray.GetValue(row, col);

                            // Error values are stored as int.MinValue, so later code sees one
                            // sentinel number instead of an error object.
                            if (cellValue is DevExpress.Spreadsheet.CellValue && ((DevExpress.Spreadsheet.CellValue)cellValue).IsError)
                            {
                                cellValue = int.MinValue;
                            }
                        }
                        catch (Exception) { }
                        try
                        {
                            cellPrefix = (string)PrefixArray.GetValue(row, col);
                        }
                        catch (Exception) { }
                        try
                        {
                            cellFormat = (string)FormatArray.GetValue(row, col);
                        }
                        catch (Exception) { }
                        try
                        {
                            Object value = ReadDirectionArray.GetValue(row, col);
                            if (value != null)
                            {
                                cellReadingOrder = (int)value;
                            }
                        }
                        catch (Exception) { }
                        try
                        {
                            Object cFormatCond = FormatConditions.GetValue(row, col);
                            if (cFormatCond != null && cFormatCond is FormatConditions)
                            {
                                cFormatConditions = cFormatCond as FormatConditions;
                            }
                        }
                        catch { }

                        // Rows and columns are swapped only after the reads, because the source
                        // arrays are always in sheet orientation. Example: sheet cell (2,1) is
                        // stored at Data[1,2].
                        if (chartPolicy.TransposeData)
                        {
                            row = colindex;
                            col = rowindex;
                        }

                        // cellFormula starts as "" and keeps that value when its lookup throws. So
                        // a slot stays empty only when the formula was read as null and there is
                        // no value.
                        if (cellFormula != null || cellValue != null)
                        {
                            cell = new DataCell(row, col, cellFormula, cellValue);

                            if (cellPrefix != null && cellPrefix.Length > 0)
                            {
                                cell.PrefixChar = cellPrefix;
                            }

                            if (cellFormat != null)
                            {
                                cell.CellFormat = cellFormat;
                            }

                            cell.ReadingOrder = cellReadingOrder;

                            // Every condition is copied to the cell, and the cell's back colour is
                            // set to the colour currently active for the conditions.
                            if (cFormatConditions != null && cFormatConditions.Count > 0)
                            {

                                for (int i = 0; i < cFormatConditions.Count; i++)
                                {
                                    cell.CellFormatConditions.Add(cFormatConditions[i]);
                                }

                                cell.BackColor = cFormatConditions.ActiveColor;
                            }

                            chartDataArray.Data.SetValue(cell, row, col);
                        }
                        else
                        {
                            // A blank cell that has conditional formatting still gets a DataCell,
                            // so the formatting survives the next write back to the sheet.
                            if (cFormatConditions != null && cFormatConditions.Count > 0)
                            {
                                cell = new DataCell(row, col, "", null);

                                for (int i = 0; i < cFormatConditions.Count; i++)
                                {
                                    cell.CellFormatConditions.Add(cFormatConditions[i]);
                                }

                                cell.BackColor = cFormatConditions.ActiveColor;
                                chartDataArray.Data.SetValue(cell, row, col);
                            }
                        }


                    }
                }
                EndUpdate();
            }
            finally
            {
                DebugControl.performanceMonitor.StopWatchAndLog("ProcessExcelData");
            }
        }

        /// <summary>
        /// Applies saved column widths (in characters) and row heights. Row heights are stored as
        /// offsets from the default, so they are converted back as (value + 1) × defaultRowHeight.
        /// Example: a stored 0.5 with a default of 15 gives 22.5. RetainLayout is set to true only
        /// when at least one width was saved.
        /// </summary>
        private void SetColumnWidths(IWorkbook wb, IDictionary<int, double> columnWidths, IDictionary<int, double> rowHeights)
        {
            if (columnWidths.Count == 0)
            {
                dataGrid.RetainLayout = false;
            }
            else
            {
                dataGrid.RetainLayout = true;
            }

            CellCollection cellsCollection = wb.Worksheets.ActiveWorksheet.Cells;
            dataGrid.BeginUpdate();

            foreach (KeyValuePair<int, double> kvp in columnWidths)
            {
                // Dictionary keys are zero-based column indices, and the width is set through the
                // row 0 cell of each column.
                cellsCollection[0, kvp.Key].ColumnWidthInCharacters = kvp.Value;
            }

            foreach (KeyValuePair<int, double> kvp in rowHeights)
            {
                cellsCollection[kvp.Key, 0].RowHeight = (kvp.Value + 1) * dataGrid.defaultRowHeight;
            }

            dataGrid.EndUpdate();
        }


        /// <summary>
        /// Saves only the columns whose width differs from the control's default. Keys are offsets
        /// inside the used range, and SetColumnWidths uses them as sheet indices. The two match
        /// when the used range starts at A1.
        /// </summary>
        public Dictionary<int, double> GetColumnWidths()
        {
            Dictionary<int, double> w = new Dictionary<int, double>();
            Range rg = dataGrid.wview.ActiveWorksheet.GetUsedRange();

            for (int c = 0; c < rg.ColumnCount; c++)
            {
                if (rg[0, c].ColumnWidthInCharacters != dataGrid.defaultColumnWidth)
                {
                    w.Add(c, rg[0, c].ColumnWidthInCharacters);
                }
            }
            return w;
        }

        /// <summary>
        /// Saves each row height as height / default - 1, rounded to two decimals, and skips rows
        /// within ±0.05 of the default. Example with a default of 15: a height of 22.5 stores 0.5,
        /// and a height of 15.6 gives 0.04 and is skipped.
        /// </summary>
        public Dictionary<int, double> GetRowHeights()
        {
            Dictionary<int, double> w = new Dictionary<int, double>();
            Range rg = dataGrid.wview.ActiveWorksheet.GetUsedRange();

            for (int r = 0; r < rg.RowCount; r++)
            {
                double X = System.Math.Round(rg[r, 0].RowHeight / dataGrid.defaultRowHeight - 1, 2);
                if (System.Math.Abs(X) > 0.05)
                {
                    w.Add(r, X);
                }
            }
            return w;
        }

        /// <summary>
        /// Rewrites the sheet using the current policy's own layout.
        /// </summary>
        public void UpdateSpreadSheetFromArray(ChartData chartDataArray)
        {
            UpdateSpreadSheetFromArray(chartDataArray, chartPolicy.GridLayout);
        }

        /// <summary>
        /// Clears the workbook and loads chartDataArray into it. It then restores the selection,
        /// the Layout object and the saved column widths and row heights. When layout.OtherData is
        /// a WBLayout2, widths are applied both before and after Layout is assigned; other non-null
        /// layouts get them once. A disposed control is left untouched.
        /// </summary>
        private void UpdateSpreadSheetFromArray(ChartData chartDataArray, GridLayout layout)
        {
            if (dataGrid.IsDisposed)
            {
                return;
            }

            // CreateNewDocument replaces everything, so cell contents, formats and conditional
            // rules written earlier do not carry over.
            dataGrid.ActiveWorkbook.CreateNewDocument();
            IWorkbook ssWorkbook = dataGrid.ActiveWorkbook;
            LoadFromArray(ssWorkbook, chartDataArray);

            DebugControl.performanceMonitor.StartWatch("UpdateSpreadsheetFromArray.ReopenFromMemory");
            try
            {
                BeginUpdate();
                IWorkbook wb = ssWorkbook;

                if (layout != null && layout.OtherData is WBLayout2)
                {
                    SetColumnWidths(wb, chartPolicy.SheetControlColumnWidths, chartPolicy.SheetControlRowHeights);
                }

                if (layout != null)
                {
                    if (!String.IsNullOrEmpty(layout.SelectionAddress))
                    {
                        // The selection is restored from the A1 address saved by OnSheetChanged.
                        dataGrid.ActiveWorksheet.Selection = dataGrid.ActiveWorksheet.Range[layout.SelectionAddress];
                    }

                    // Layout receives null when OtherData is not a WBLayout2.
                    dataGrid.Layout = layout.OtherData as WBLayout2;

                    SetColumnWidths(wb, chartPolicy.SheetControlColumnWidths, chartPolicy.SheetControlRowHeights);

                }
            }
            finally
            {
                // Resize to contents will be reapplied if the serializer indicates that these values are null.
                SetSpreadSheetFormat(chartPolicy.SheetControlColumnWidths.Count > 0);
                EndUpdate();
                DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadsheetFromArray.ReopenFromMemory");
            }
        }

        /// <summary>
        /// Sets number formats from the DataCells. Row 0 is formatted cell by cell. In each lower
        /// column, cells with a null format are ignored. If every other format equals the first
        /// non-null cell's format, that format is applied once to rows 1 to end; otherwise each
        /// cell gets its own format. Example: a column holding "0.0", "0.0" and null is formatted
        /// as one range with "0.0".
        /// </summary>
        private void UpdateSpreadSheetFromArrayFillFormats(DataCell[,] data, Range range, CellCollection cells)
        {
            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Fill Formats");

            int rLgh = data.GetLength(0);
            int cLgh = data.GetLength(1);
            DataCell cell = null;
            DataCell firstCell = null;

            bool isEqual;
            Range r = null;

            // First pass: the header row only.
            for (int c = 0; c < cLgh; c++)
            {
                try
                {
                    cell = (DataCell)data.GetValue(0, c);
                    if (cell != null)
                    {
                        if (cell.CellFormat != null && ((string)cell.CellFormat).Length > 0)
                        {
                            try
                            {
                                range[0, c].NumberFormat = cell.CellFormat.ToString();
                            }
                            catch (Exception e)
                            {
                                Logger.LogInfo("Number Format", "Possible problem with format \"" + cell.CellFormat.ToString() + "\" " + e.Message);
                                // A format the spreadsheet rejects is replaced with "General" both
                                // on the sheet and in the DataCell itself, so the saved data no
                                // longer holds the rejected string.
                                cell.CellFormat = "General";
                                range[0, c].NumberFormat = cell.CellFormat.ToString();
                            }
                        }
                    }
                }
                catch (Exception eX)
                {
                    Logger.LogError("Number Format", eX);
                    continue;
                }
            }

            // Second pass: for each column, decide between one range format and formats per cell.
            for (int c = 0; c < cLgh; c++)
            {
                isEqual = true;
                firstCell = null;

                for (int r1 = 1; r1 < rLgh; r1++)
                {
                    try
                    {
                        cell = (DataCell)data.GetValue(r1, c);
                        if (firstCell == null && cell != null)
                        {
                            firstCell = cell;
                        }
                        
                        // Comparison is by string. A first cell whose format is null makes any
                        // later non-null format count as different.
                        if (cell != null && cell.CellFormat != null && (string)cell.CellFormat != (string)firstCell.CellFormat)
                        {
                            isEqual = false;
                            break;
                        }
                    }
                    catch (Exception esX)
                    {
                        Logger.LogError("Number Format", esX);
                        continue;
                    }
                }

                // This runs only when the column has at least one DataCell below the header and no
                // conflicting format. With a single row the inner loop never runs, firstCell stays
                // null, and nothing happens here.
                if (isEqual && firstCell != null)
                {
                    Worksheet worksheet = cells.Worksheet;
                    r = worksheet.Range[cells[1, c].GetReferenceA1() + ":" + cells[rLgh - 1, c].GetReferenceA1()];
                    
                    if (firstCell != null && firstCell.CellFormat != null)
                    {
                        try
                        {
                            r.NumberFormat = firstCell.CellFormat.ToString();
                        }
                        catch (Exception e)
                        {
                            Logger.LogInfo("Number Format", " Possible problem with format \"" + firstCell.CellFormat.ToString() + "\" " + e.Message);
                            firstCell.CellFormat = "General";
                            r.NumberFormat = firstCell.CellFormat.ToString();
                        }
                    }
                }
                else
                {
                    // Mixed formats: each non-empty format is set on its own cell, with the same
                    // "General" fallback.
                    for (int row = 1; row < rLgh; row++)
                    {
                        try
                        {
                            cell = (DataCell)data.GetValue(row, c);
                            if (cell != null)
                            {
                                if (cell.CellFormat != null && ((string)cell.CellFormat).Length > 0)
                                {
                                    try
                                    {
                                        range[row, c].NumberFormat = cell.CellFormat.ToString();
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.LogInfo("Number Format", " Possible problem with format \"" + cell.CellFormat.ToString() + "\" " + e.Message);
                                        cell.CellFormat = "General";
                                        range[row, c].NumberFormat = cell.CellFormat.ToString();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError("Number Format", ex);
                            continue;
                        }
                    }
                }
            }

            DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Formats");
        }

        /// <summary>
        /// Writes ChartData into the active sheet. It applies number formats, then values and
        /// formulas, then conditional formatting. The thread culture is switched by MakeThreadLocal
        /// and restored in the finally block. If any write fails, every specific culture is tried
        /// on the view until one accepts a bulk write. It returns early when both dimensions are
        /// below 2, for example 1×1 or 0×0.
        /// </summary>
        private void LoadFromArray(IWorkbook wb, ChartData chartDataArray)	/* Populate Spreadsheet UI from internal Data Collection */
        {
            CellCollection cells = wb.Worksheets.ActiveWorksheet.Cells;

            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Prepare");
            object[,] valuesArray = null; //This object[,] have all the excel visible values.
            //Chart data has only the visible values. Transposed chart data has the remaining cells for transpose
            // as well. Countries, Background, etc.

            DataCell[,] data;

            if (chartPolicy.TransposeData)
            {
                // The transposed grid is chosen when the policy is transposed, so the sheet is
                // always written in the orientation the user sees.
                data = chartDataArray.SwitchRowColChartData.Data;
            }
            else
            {
                data = chartDataArray.Data;
            }

            int rLgh = data.GetLength(0);
            int cLgh = data.GetLength(1);
            if (rLgh < 2 && cLgh < 2)
            {
                return;
            }

            System.Globalization.CultureInfo ci = SessionUI.MakeThreadLocal();
            this.BeginUpdate();
            try
            {
                SessionUI.CountFunctionUsage();
                // The target block runs from A1 to (rLgh-1, cLgh-1). Example: 3×4 data writes
                // A1:D3.
                Range sourceRange = cells[0, 0];

                // If one dimension is 0 and the other is at least 2, the block is not expanded and
                // sourceRange stays at A1.
                if (rLgh > 0 && cLgh > 0)
                {
                    Range expandRange = sourceRange[rLgh - 1, cLgh - 1];
                    sourceRange = cells.Worksheet[sourceRange.GetReferenceA1() + ":" + expandRange.GetReferenceA1()];
                }

                // The write loop takes its bounds from valuesArray, not from rLgh and cLgh.
                valuesArray = ChartData.ConvertDataArrayToArray(data);
                DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Prepare");
                DataCell cell = null;

                DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Fill Values");

                bool sandboxed = false;
                try
                {
                    UpdateSpreadSheetFromArrayFillFormats(data, sourceRange, cells);

                    for (int i = 0; i <= valuesArray.GetUpperBound(0); i++)
                    {
                        for (int j = 0; j <= valuesArray.GetUpperBound(1); j++)
                        {
                            object val = valuesArray[i, j];
                            Range r = sourceRange[i, j];
                            // Text starting with "=" is written as a formula so the spreadsheet
                            // evaluates it.
                            if (val != null && val.ToString().StartsWith("="))
                            {
                                r.Formula = val.ToString();
                            }
                            else
                            {
                                double d;
                                // double.TryParse without a format provider uses the current
                                // thread culture, which MakeThreadLocal has just set. The decimal
                                // separator therefore decides which strings are written as
                                // numbers.
                                if (val != null && double.TryParse(val.ToString(), out d)) // Valid double
                                {
                                    r.SetValue(d);
                                }
                                else
                                {
                                    r.SetValue(val);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    Logger.LogError("Culture Info", "Chart serialize with local culture info. Trying to restore data...");
                    sandboxed = true;
                }

                if (sandboxed)
                {
                    // Sets the view's culture to each culture in turn. It applies the formats
                    // again and writes the whole value array at once. It stops at the first
                    // culture where neither step throws.
                    System.Globalization.CultureInfo[] cultures = CultureInfoExt.GetCultures(System.Globalization.CultureTypes.SpecificCultures, true, true, true);

                    foreach (System.Globalization.CultureInfo ci2 in cultures)
                    {
                        dataGrid.wview.Options.Culture = ci2;
                        try
                        {
                            UpdateSpreadSheetFromArrayFillFormats(data, sourceRange, cells);
                            sourceRange.Value = CellValue.FromObject(valuesArray);
                            // A successful culture is recorded through LogError.
                            Logger.LogError("CultureInfo", "CultureInfo found: " + ci2.Name);
                            break;
                        }
                        catch
                        {
                            Logger.LogError("CultureInfo", "Culture [" + ci2.Name + "] failed");
                        }
                    }
                }

                DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Values");

                DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Format Conditions");
                cell = null;

                // Conditional formatting is applied cell by cell after the values. A failure on
                // one cell is logged and the loop moves to the next cell.
                for (int col = 0; col < cLgh; col++)
                {
                    for (int rw = 0; rw < rLgh; rw++)
                    {
                        try
                        {
                            cell = (DataCell)data.GetValue(rw, col);
                            FormatConditionsToSpreadsheet(cell, sourceRange[rw, col]);
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError("Format Conditions", ex);
                        }
                    }
                }

                DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Format Conditions");
            }
            finally
            {
                // EndUpdate also clears the view's Modified flag, so these writes do not look like
                // a user edit to Sheet_OnSheetChange.
                this.EndUpdate();
                SessionUI.ResumeThreadLocal(ci);

                Refresh();
                modified = true;
            }
        }

        /// <summary>
        /// Moves a DataCell's format conditions onto one cell. A single Expression condition
        /// becomes a plain fill colour on the default style. Otherwise each condition becomes a
        /// worksheet conditional rule with its colour as the background: Between and NotBetween
        /// become Inside and Outside range rules on Formula1 and Formula2, and the comparisons
        /// become expression rules on Formula1. Any exception is logged.
        /// </summary>
        private void FormatConditionsToSpreadsheet(DataCell cell, Range spreadSheetRange)
        {
            try
            {
                if (cell != null && cell.CellFormatConditions.Count > 0)
                {
                    if (cell.CellFormatConditions.Count == 1 && cell.CellFormatConditions[0].Operator == FormatConditionOperator.Expression)
                    {
                        // Resetting to the workbook's default style removes other formatting on
                        // the cell before the fill is set.
                        spreadSheetRange.Style = spreadSheetRange.Worksheet.Workbook.Styles.DefaultStyle;
                        spreadSheetRange.FillColor = cell.CellFormatConditions[0].Color.Color;
                    }
                    else
                    {
                        FormatCondition fc = null;
                        DevExpress.Spreadsheet.ConditionalFormattingCollection conditionalFormattingCollection = spreadSheetRange.Worksheet.ConditionalFormattings;

                        // Conditions are added from last to first, so the last condition in the
                        // list is added to the worksheet collection first.
                        for (int i = cell.CellFormatConditions.Count - 1; i >= 0; i--)
                        {
                            fc = cell.CellFormatConditions[i] as FormatCondition;

                            switch (fc.Operator)
                            {
                                case FormatConditionOperator.Between:
                                    conditionalFormattingCollection.AddRangeConditionalFormatting(spreadSheetRange, ConditionalFormattingRangeCondition.Inside, fc.Formula1, fc.Formula2).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.NotBetween:
                                    conditionalFormattingCollection.AddRangeConditionalFormatting(spreadSheetRange, ConditionalFormattingRangeCondition.Outside, fc.Formula1, fc.Formula2).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.Equal:
                                    conditionalFormattingCollection.AddExpressionConditionalFormatting(spreadSheetRange, ConditionalFormattingExpressionCondition.EqualTo, fc.Formula1).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.GreaterThan:
                                    conditionalFormattingCollection.AddExpressionConditionalFormatting(spreadSheetRange, ConditionalFormattingExpressionCondition.GreaterThan, fc.Formula1).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.GreaterOrEqualThan:
                                    conditionalFormattingCollection.AddExpressionConditionalFormatting(spreadSheetRange, ConditionalFormattingExpressionCondition.GreaterThanOrEqual, fc.Formula1).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.LessOrEqualThan:
                                    conditionalFormattingCollection.AddExpressionConditionalFormatting(spreadSheetRange, ConditionalFormattingExpressionCondition.LessThanOrEqual, fc.Formula1).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.LessThan:
                                    conditionalFormattingCollection.AddExpressionConditionalFormatting(spreadSheetRange, ConditionalFormattingExpressionCondition.LessThan, fc.Formula1).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.NotEqual:
                                    conditionalFormattingCollection.AddExpressionConditionalFormatting(spreadSheetRange, ConditionalFormattingExpressionCondition.InequalTo, fc.Formula1).Formatting.Fill.BackgroundColor = fc.Color.Color;
                                    break;
                                case FormatConditionOperator.Expression:
                                    // An Expression condition inside a list of several conditions
                                    // still gives a static fill, not a rule.
                                    spreadSheetRange.FillColor = fc.Color.Color;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("Format Conditions to Spreadsheet", e);
            }
        }

        /// <summary>
        /// Selects the sheet cells for a list of DataCells. Both indices set selects a single cell.
        /// Int32.MinValue as the row selects the whole column, and as the column selects the whole
        /// row. An empty list selects A1, and null does nothing. Updating is held during the
        /// selection so the selection handlers do not send it back to the chart. Exceptions are
        /// swallowed, and focus returns to the grid in every case.
        /// </summary>
        public void SelectArray(ArrayList selectedArray)
        {
            if (selectedArray == null)
            {
                return;
            }

            if (selectedArray.Count == 0)
            {
                try
                {
                    if (!dataGrid.IsDisposed)
                    {
                        // The flag is set directly on the control around the A1 selection so the
                        // selection events are ignored.
                        dataGrid.IsUpdating = true;
                        dataGrid.ActiveWorksheet.Cells[0, 0].Select();
                        dataGrid.IsUpdating = false;
                    }
                }
                catch
                {
                }
                return;
            }

            Range rgrAll = null;
            Range rgr = null;
            DataCell dataCell = null;

            Updating = true;
            ArrayList processed = new ArrayList();
            try
            {
                for (int i = 0; i < selectedArray.Count; i++)
                {
                    rgr = null;
                    dataCell = (DataCell)selectedArray[i];
                    if (dataCell.ColumnIndex != Int32.MinValue && dataCell.RowIndex != Int32.MinValue)
                    {
                        rgr = dataGrid[dataCell.RowIndex, dataCell.ColumnIndex];
                    }
                    else if (dataCell.ColumnIndex != Int32.MinValue)
                    {
                        // The cell at row 1 only serves to reach the worksheet; the whole column
                        // is taken from it.
                        rgr = dataGrid[1, dataCell.ColumnIndex].Worksheet.Columns[dataCell.ColumnIndex];
                    }
                    else if (dataCell.RowIndex != Int32.MinValue)
                    {
                        rgr = dataGrid[dataCell.RowIndex, 1].Worksheet.Rows[dataCell.RowIndex];
                    }
                    // A DataCell with both indices at Int32.MinValue gives null. It is skipped
                    // unless it comes first, and in that case the next non-null range takes its
                    // place.
                    if (rgrAll == null)
                    {
                        rgrAll = rgr;
                    }
                    else if (rgr != null)
                    {
                        if (!processed.Contains(rgr))
                        {
                            // Ranges are merged through Union, so one Select call shows every
                            // requested cell, row and column together.
                            rgrAll = rgrAll.Union(rgr);
                        }
                    }
                }
                if (rgrAll != null)
                {
                    rgrAll.Select();
                }
            }
            catch
            {
            }
            finally
            {
                Updating = false;
                rgr = null;
                rgrAll = null;
                dataGrid.SetFocus();
            }
        }

        /// <summary>
        /// Reads the zero-based bottom row and right column of the used range. It uses 1 for both
        /// when there is no used range or the read throws. Example: a used range of A1:C1 gives
        /// bottom 0, which is raised to firstRow 1, and right 2. GetDataRange passes the fields
        /// themselves as these out parameters.
        /// </summary>
        private void GetBounds(out int lastRow, out int lastCol)
        {
            try
            {
                Range rz = dataGrid.GetUsedRange();
                if (rz != null)
                {
                    lastRow = rz.BottomRowIndex;
                    lastCol = rz.RightColumnIndex;
                }
                else
                {
                    lastRow = lastCol = 1;
                }
            }
            catch (Exception)
            {
                lastRow = lastCol = 1;
            }
            // Adjust to be inside of DataMatrix

            if (lastRow < firstRow)
            {
                lastRow = firstRow;
            }

            if (lastCol < firstColumn)
            {
                lastCol = firstColumn;
            }
        }

        /// <summary>
        /// This method will initalize all the event handlers for the DataForm (SpreadSheet) control.
        /// </summary>
        public void InitializeEventHandlers()
        {
            // The constructor does not call this method, so selection tracking and the header
            // menus work only after a caller does.
            if (dataGrid != null)
            {
                dataGrid.InitializeEventHandlers(new EventHandler(Sheet_OnSheetSelectionChange),
                    new EventHandler(Sheet_OnSheetChange));
                // Wires the ribbon items and popup menu commands that act on selected series and
                // bars.
                InitializeEventHandlers2();
            }
        }

        /// <summary>
        /// Runs only for a SpreadsheetControl whose Modified flag is set. Programmatic writes
        /// wrapped in EndUpdate clear that flag, so they are ignored here.
        /// </summary>
        protected void Sheet_OnSheetChange(object sender, EventArgs e)
        {
            if (sender is SpreadsheetControl && ((SpreadsheetControl)sender).Modified)
            {
                DataChange(sender, e);
            }
        }

        protected void DataChange(object sender, EventArgs e)
        {
            // The control's current selection is treated as the range that changed.
            DataChange(((SpreadsheetControl)sender).Selection);
        }

        /// <summary>
        /// Ignored while the application is closing or while Updating is set. Otherwise it inserts
        /// or deletes empty series and bars for the changed rows and columns. When the policy has a
        /// non-empty ExcelDataSourceName and the change counts, the data is marked as overwritten.
        /// Finally it saves the selection address and runs the full sheet-change pass.
        /// </summary>
        protected void DataChange(Range range)
        {
            if (Session.isApplicationClosing || Updating == true)
            {
                return;
            }

            // Clears the control's isCalculating flag before the change is processed.
            dataGrid.isCalculating = false;
            
            AdjustChartDataArray(range);

            if (((IChartPolicyBase)chartPolicy).ExcelDataSourceName != "")
            {
                if (IsDataConciderdChanged(range))
                {
                    ((IChartPolicyBase)chartPolicy).ExcelDataSourceDataOverwritten = true;
                }
            }

            selectionAddress = range.GetReferenceA1();
            OnSheetChange();
        }

        /// <summary>
        /// Decides whether an edit changed the data. Single cells, and ranges over 10000 cells that
        /// start in row 0 or column 0, are judged by their top-left cell only. Outside the current
        /// ChartData, only a formula or a non-empty value counts; inside, Compare_Cell_00 decides.
        /// Every other range, and any exception, counts as changed. Example: emptying one cell in
        /// row 10 when ChartData has 5 rows counts as unchanged.
        /// </summary>
        protected bool IsDataConciderdChanged(DevExpress.Spreadsheet.Range range)
        {
            try
            {
                int cellCount = range.RowCount * range.ColumnCount;
                //if one cell value is changing or range definition is changing
                if (cellCount == 1 || ((range.TopRowIndex == 0 || range.LeftColumnIndex == 0) && cellCount > 10000))
                {
                    if (ChartPolicy.ChartDataArray.RowCount <= range.TopRowIndex || ChartPolicy.ChartDataArray.ColumnCount <= range.LeftColumnIndex)
                    {
                        // Because && binds tighter than ||, this tests for a non-empty formula, or
                        // for a value that is non-null and non-empty.
                        if (range[0, 0].Formula != "" || range[0, 0].Value != null && range[0, 0].Value.ToString() != "")
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return Compare_Cell_00(range);
                    }
                }
                else
                {
                    return true;
                }

            }
            catch
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the range's top-left cell with the stored DataCell at the same position. Both
        /// empty counts as unchanged. A different value text, a different formula that starts with
        /// "=", or different number formats (when both are set) count as changed. A missing
        /// DataCell when the sheet has a value throws here, and IsDataConciderdChanged turns that
        /// into changed.
        /// </summary>
        private bool Compare_Cell_00(DevExpress.Spreadsheet.Range range)
        {
            DataCell cell = ChartPolicy.ChartDataArray[range.TopRowIndex, range.LeftColumnIndex];

            if (range[0, 0].Value == null)
            {
                if (cell == null || cell.Value.ToString() == "")
                {
                    return false;
                }
            }

            if (range[0, 0].Value.ToString() != cell.Value.ToString())
            {
                return true;
            }

            if (range[0, 0].Formula.StartsWith("=") && range[0, 0].Formula != cell.Formula)
            {
                return true;
            }

            if (range[0, 0].NumberFormat != null && cell.CellFormat != null && range[0, 0].NumberFormat != cell.CellFormat.ToString())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When the used range exceeds SheetControl2.CELL_LIMIT, an error is shown and nothing else
        /// happens: no recalculation, no status update and no SheetChanged event. Otherwise the
        /// order is: update and validate the policy, update the status bar function, raise
        /// SheetChanged, focus the grid.
        /// </summary>
        protected void OnSheetChange()
        {
            DevExpress.Spreadsheet.Range rng = GetFullUsedRange();
            int cellCount = rng == null ? 0 : rng.RowCount * rng.ColumnCount;
            if (rng != null && cellCount > SheetControl2.CELL_LIMIT)
            {
                RuntimeUserMessage.DisplayErrorMessage(null, String.Format(Resources.Number_of_cells_used_in_range_, SheetControl2.CELL_LIMIT_TEXT));
                return;
            }

            RecalculateSpreadsheet();
            CalculateSpreadsheetFunction();
            OnSheetChanged();
            dataGrid.Focus();
        }

        private DevExpress.Spreadsheet.Range GetFullUsedRange()
        {
            // May return null when the sheet is empty; OnSheetChange and
            // UpdateArrayFromSpreadsheet check for that.
            return dataGrid.GetUsedRange();
        }

        /// <summary>
        /// For each area of the changed range, whole-row and whole-column edits are turned into
        /// inserts or deletes of empty series and bars. When not transposed, sheet rows are series
        /// and sheet columns are bars; transposed swaps this and compares against the other
        /// ChartData dimension. Example: inserting 2 columns at index 3 makes the used range 8
        /// columns wide against 6 in ChartData, so InsertEmptyBar(3, 2) runs. Equal sizes change
        /// nothing.
        /// </summary>
        private void AdjustChartDataArray(Range changedRange)
        {
            SessionUI.CountFunctionUsage();
            if (changedRange == null)
            {
                Logger.LogError("Data Mapping", "changedRange is null. AdjustChartDataArray exited without Updating data");
                return;
            }

            Range cRange = null;

            ChartData data = chartPolicy.ChartDataArray;
            
            for (int i = 0; i < changedRange.Areas.Count; i++)
            {
                cRange = changedRange.Areas[i];

                MappingData mappingData = GetRangeType(cRange, data);
                ExcelRangeType defType = mappingData.ChangeType;

                // The used range is read again for each area and compared with the ChartData size
                // as it is at that moment.
                Range range = GetFullUsedRange();

                switch (defType)
                {
                    case ExcelRangeType.Empty:
                        break;

                    case ExcelRangeType.Unkwon:
                        break;

                    case ExcelRangeType.Undefined:
                        break;

                    case ExcelRangeType.Columns:
                        if (!chartPolicy.TransposeData)
                        {
                            if (range.ColumnCount > data.ColumnCount)
                            {
                                chartPolicy.InsertEmptyBar(mappingData.Index, mappingData.Count);
                            }
                            else if (range.ColumnCount < data.ColumnCount)
                            {
                                chartPolicy.DeleteEmptyBar(mappingData.Index, mappingData.Count);
                            }
                        }
                        else
                        {
                            if (range.ColumnCount > data.RowCount)
                            {
                                chartPolicy.InsertEmptySeries(mappingData.Index, mappingData.Count);
                            }
                            else if (range.ColumnCount < data.RowCount)
                            {
                                chartPolicy.DeleteEmptySeries(mappingData.Index, mappingData.Count);
                            }
                        }
                        break;

                    case ExcelRangeType.Rows:
                        if (!chartPolicy.TransposeData)
                        {
                            if (range.RowCount > data.RowCount)
                            {
                                chartPolicy.InsertEmptySeries(mappingData.Index, mappingData.Count);
                            }
                            else if (range.RowCount < data.RowCount)
                            {
                                chartPolicy.DeleteEmptySeries(mappingData.Index, mappingData.Count);
                            }
                        }
                        else
                        {
                            if (range.RowCount > data.ColumnCount)
                            {
                                chartPolicy.InsertEmptyBar(mappingData.Index, mappingData.Count);
                            }
                            else if (range.RowCount < data.ColumnCount)
                            {
                                chartPolicy.DeleteEmptyBar(mappingData.Index, mappingData.Count);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Classifies a changed area from its A1 reference. A single cell gives Undefined. Whole
        /// rows or columns, such as "$3:$5" or "$C:$E", split on '$' into exactly two parts, and a
        /// numeric second part means Rows. Example: "$3:$5" gives Rows with TopRowIndex 2 and count
        /// 3. Other blocks count as Columns when they start at row 0 and span the data's last row,
        /// and as Rows when they start at column 0 and span the last column. Anything else gives
        /// Unkwon.
        /// </summary>
        private MappingData GetRangeType(Range changedRange, ChartData data)
        {
            if (changedRange == null)
            {
                return new MappingData(ExcelRangeType.Empty);
            }

            try
            {
                string range = changedRange.GetReferenceA1();
                string[] ssDef = range.Split(':');
                if (ssDef.Length == 1) // Single Cell
                {
                    return new MappingData(ExcelRangeType.Undefined, -1, -1, range);
                }

                string start = ssDef[0];
                string end = ssDef[1];

                string[] startDesc = start.Split('$');
                string[] endDesc = end.Split('$');

                if (startDesc.Length == 2 && endDesc.Length == 2)
                {
                    if (IsANumber(startDesc[1]))
                    {
                        return new MappingData(ExcelRangeType.Rows, changedRange.TopRowIndex, changedRange.RowCount, range);
                    }
                    else
                    {
                        return new MappingData(ExcelRangeType.Columns, changedRange.LeftColumnIndex, changedRange.ColumnCount, range);
                    }
                }

                // These locals hide the fields. They are swapped when transposed so that both
                // compare in sheet orientation.
                int lastRow = !chartPolicy.TransposeData ? data.GetLastRow() : data.GetLastColumn();
                int lastColumn = !chartPolicy.TransposeData ? data.GetLastColumn() : data.GetLastRow();

                if (changedRange.TopRowIndex == 0 && changedRange.RowCount == lastRow)
                {
                    return new MappingData(ExcelRangeType.Columns, changedRange.LeftColumnIndex, changedRange.ColumnCount, range);
                }
                else if (changedRange.LeftColumnIndex == 0 && changedRange.ColumnCount == lastColumn)
                {
                    return new MappingData(ExcelRangeType.Rows, changedRange.TopRowIndex, changedRange.RowCount, range);
                }

                return new MappingData(ExcelRangeType.Unkwon);
            }
            catch (Exception eX)
            {
                Logger.LogError("Data Mapping", eX);
            }

            return new MappingData(ExcelRangeType.Unkwon);
        }

        /// <summary>
        /// Both handlers are run on the main window's thread through Invoke. Chart selection
        /// follows the sheet only while not Updating. The context menu state is updated on every
        /// selection change.
        /// </summary>
        protected void Sheet_OnSheetSelectionChange(object sheet, EventArgs range)
        {
            if (!Updating)
            {
                SessionUI.MainWindow.Invoke(new SheetSelectionChangeEventHandler(OnSheetSelectionChange), new object[] { sheet, range });
            }
            SessionUI.MainWindow.Invoke(new SheetSelectionChangeEventHandler(OnSheetSelectionChange2), new object[] { sheet, range });
        }

        /// <summary>
        /// Updates the status bar function. When not Updating, it passes the selection to the
        /// policy as one-based coordinates. Example: B2:C4 is passed as (2, 2, 4, 3). ShowAs,
        /// ShowAsNetLine and ShowAsBar also call it with dataGrid.wview as the sheet.
        /// </summary>
        protected void OnSheetSelectionChange(object sheet, EventArgs r)
        {
            CalculateSpreadsheetFunction();

            Range range = ((SpreadsheetControl)sheet).Selection;
            if (!Updating)
            {
                chartPolicy.DataSelectionChanged(range.TopRowIndex + 1, range.LeftColumnIndex + 1,
                    range.BottomRowIndex + 1, range.RightColumnIndex + 1);
            }
        }

        /// <summary>
        /// This method will calculate all the spreadsheet functions (Sum, Mean, Avg, etc.) for the current spreadsheet.
        /// </summary>
        public void CalculateSpreadsheetFunction()
        {
            double val = 0;
            string ssVal = "";
            string ssLbl = "";

            try
            {
                DevExpress.Spreadsheet.Range range = dataGrid.Selection;
                // Gantt policies show no status value. Selections of one cell or none clear the
                // status bar, because the label and value stay empty.
                if (range != null && !(chartPolicy is GanttChartPolicy))
                {
                    long cells = dataGrid.SelectedCellsCount;
                    if (cells > SheetControl2.CELL_LIMIT)
                    {
                        ssLbl = Resources.Too_many_cells_in_selection;
                        ssVal = " ";
                    }
                    else if (cells > 1)
                    {
                        // The number is shown unrounded, as formatted by double.ToString in the
                        // current culture.
                        val = CalculateSpreadsheetFunction(range, SystemOptions.FunctionType);
                        ssVal = val.ToString();
                        switch (SystemOptions.FunctionType)
                        {
                            case SpreadsheetFunctionTypeEnum.None:
                                ssVal = "";
                                ssLbl = "";
                                break;
                            case SpreadsheetFunctionTypeEnum.Sum:
                                ssLbl = Resources.Sum;
                                break;
                            case SpreadsheetFunctionTypeEnum.Average:
                                ssLbl = Resources.Average;
                                break;
                            case SpreadsheetFunctionTypeEnum.Count:
                                ssLbl = Resources.Count;
                                break;
                            case SpreadsheetFunctionTypeEnum.CountNumbers:
                                ssLbl = Resources.Count_Nums;
                                break;
                            case SpreadsheetFunctionTypeEnum.Max:
                                ssLbl = Resources.Max;
                                break;
                            case SpreadsheetFunctionTypeEnum.Min:
                                ssLbl = Resources.Min;
                                break;
                        }
                    }
                }
                SessionUI.ShowStatusBarCellSum(ssLbl, ssVal);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scans each selected area clipped to the used range. Count counts non-blank cells.
        /// CountNumbers counts cells whose text parses as a double, and only those are summed.
        /// inVal keeps the largest number and maxVal the smallest. Example: 3, "x", 5 gives Count
        /// 3, CountNumbers 2, Sum 8, Average 4, Max 5, Min 3. With no numbers, Average is 0/0
        /// (NaN), Max returns Double.MinValue and Min returns Double.MaxValue.
        /// </summary>
        private double CalculateSpreadsheetFunction(Range aRange, SpreadsheetFunctionTypeEnum functionType)
        {
            Range range = null;
            double totVal = 0;
            double totCount = 0;
            double totAverageCount = 0;
            double inVal = Double.MinValue;
            double maxVal = Double.MaxValue;

            try
            {
                Range usedRange = dataGrid.GetUsedRange();
                if (usedRange == null) return 0;
                for (int i = 0; i < aRange.Areas.Count; i++)
                {
                    range = aRange.Areas[i];
                    try
                    {
                        // Areas outside the used range are skipped, so selecting whole columns
                        // scans only cells that hold data.
                        if (range.IsIntersecting(usedRange))
                        {
                            Range intersect = range.Intersect(usedRange);
                            int rgLgh = intersect.RowCount;
                            int cLgh = intersect.ColumnCount;
                            for (int row = 0; row < rgLgh; row++)
                            {
                                for (int col = 0; col < cLgh; col++)
                                {
                                    object val = intersect[row, col].Value;
                                    if (val != null && val.ToString().Trim() != "")
                                    {
                                        totCount++;
                                        double dVal;
                                        if (double.TryParse(val.ToString(),out dVal))
                                        {
                                            totVal += dVal;
                                            totAverageCount++;
                                            if (dVal > inVal)
                                            {
                                                inVal = dVal;
                                            }
                                            if (dVal < maxVal)
                                            {
                                                maxVal = dVal;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                switch (functionType)
                {
                    case SpreadsheetFunctionTypeEnum.Sum:
                        return totVal;
                    case SpreadsheetFunctionTypeEnum.Average:
                        return totVal / totAverageCount;
                    case SpreadsheetFunctionTypeEnum.Count:
                        return totCount;
                    case SpreadsheetFunctionTypeEnum.CountNumbers:
                        return totAverageCount;
                    case SpreadsheetFunctionTypeEnum.Max:
                        return inVal;
                    case SpreadsheetFunctionTypeEnum.Min:
                        return maxVal;
                }

                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Updating is held around the select so the selection handlers ignore it.
        /// </summary>
        public void SelectA1Cell()
        {
            Updating = true;
            dataGrid.ActiveWorksheet.Cells[0, 0].Select();
            Updating = false;
        }

        public void EndCellEdit()
        {
        }

        /// <summary>
        /// Sets Updating so change events raised while recalculating are ignored. Also shows a wait
        /// cursor and disables the chart and toolbars; EndRecalculate undoes each of these.
        /// </summary>
        private void BeginRecalculate()
        {
            Updating = true;
            SessionUI.SetMouseCursor(Cursors.WaitCursor);
            SessionUI.ChartControlEnable(false);
            ToolBarManager.SetToolbarsState(false);
        }

        private void EndRecalculate()
        {
            SessionUI.ChartControlEnable(true);
            SessionUI.SetMouseCursor(Cursors.Default);
            ToolBarManager.SetToolbarsState(true);
            Updating = false;
        }

        /// <summary>
        /// Updates the policy, then validates. The finally block re-enables the UI and sets
        /// restored, so the UI comes back even when updating or validation throws.
        /// </summary>
        private void RecalcValidateAndEnd()
        {
            try
            {
                ((IChartPolicyBase)chartPolicy).UpdateChartPolicy();
                ValidateData();
            }
            finally
            {
                EndRecalculate();
                restored = true;
            }
        }

        /// <summary>
        /// Skipped while Updating is set. The order is fixed: mark as not restored, lock the UI,
        /// refresh the bounds, then update and validate. If GetDataRange or BeginRecalculate
        /// throws, restored stays false. The outer finally then invokes EndRecalculate on the main
        /// window so the UI is not left disabled.
        /// </summary>
        private void RecalculateSpreadsheet()
        {
            if (Updating)
            {
                return;
            }
            try
            {
                SessionUI.CountFunctionUsage();
                restored = false;
                BeginRecalculate();
                GetDataRange();
                RecalcValidateAndEnd();
            }
            catch (Exception ex)
            {
                Logger.LogError("RecalculateSpreadsheet", ex);
                return;
            }
            finally
            {
                if (!restored)
                {
                    SessionUI.MainWindow.Invoke(new InvokeHandler(EndRecalculate));
                }
            }
        }

        #endregion

        /// <summary>
        /// InvokeHandler marshals EndRecalculate to the UI thread. SheetSelectionChangeEventHandler
        /// marshals the two selection handlers.
        /// </summary>
        public delegate void InvokeHandler();
        public delegate void SheetSelectionChangeEventHandler(object obj, EventArgs range);
        public delegate void SheetChangeEventHandler(bool calcIsMaual, EventArgs range);

        #region IDisposable Members

        public void Dispose()
        {
            // Removing a new delegate instance works because delegate equality compares the target
            // and the method.
            dataGrid.SheetChanged -= new EventHandler(dataGrid_SheetChanged);
            SessionUI.MainWindow.Activated -= new EventHandler(MainWindow_Activated);
            Session.ColorPaletteChanged -= UpdateSpreadsheetConditionalFormat;
        }

        #endregion

        #region ISpreadsheet Members
        public void ValidateData()
        {
            ValidateData(true);
        }

        /// <summary>
        /// Asks the policy to validate and stores the inverse result in the validator. It shows a
        /// warning dialog when the validator allows it and the message is new. The status bar and
        /// the grid's status text show the message or are cleared. It refreshes the label manager
        /// when the validator is on, and always invalidates the policy. Example: two edits in a row
        /// failing with the same text open the dialog only once.
        /// </summary>
        public void ValidateData(bool showMsgDlg)
        {
            bool valid = true;
            string errMessage = "";

            DebugControl.performanceMonitor.StartWatch("Validate Data-Spreadsheet");
            valid = chartPolicy.ValidateSpreadSheetData(out errMessage);
            
            // The validator is given the inverse of the validation result.
            dataValidator.CurrentDataInvalid = !valid;

            if (!valid && lastValidationMessage == errMessage & showMsgDlg)
            {
                showMsgDlg = false;
            }

            // Saved on every call, whether the data is valid or not.
            lastValidationMessage = errMessage;

            if (!valid && dataValidator.ShowMessageBox & showMsgDlg)
            {
                RuntimeUserMessage.DisplayWarningMessage(SessionUI.MainWindow, errMessage);
            }

            if (!valid)
            {
                SessionUI.ShowStatusBarWarning(errMessage);
                dataGrid.StatusText = errMessage;
            }
            else
            {
                SessionUI.ClearStatusBarWarning();
                dataGrid.StatusText = "";
            }
            DebugControl.performanceMonitor.StopWatchAndLog("Validate Data-Spreadsheet");

            DebugControl.performanceMonitor.StartWatch("Validate Data-LabelManager");
            if (dataValidator.ValidatorOn)
            {
                chartPolicy.RefreshLabelManagerListView();
            }
            DebugControl.performanceMonitor.StopWatchAndLog("Validate Data-LabelManager");

            DebugControl.performanceMonitor.StopWatchAndLog("Validate Data-Invalidate Chart Policy");
            ((IChartPolicyBase)chartPolicy).Invalidate();
            DebugControl.performanceMonitor.StopWatchAndLog("Validate Data-Invalidate Chart Policy");
        }

        public bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
            }
        }

        public bool Activated
        {
            get
            {
                return isActivated;
            }
            set
            {
                isActivated = value;
            }
        }

        public void Refresh()
        {
            dataGrid.Refresh();
        }

        /// <summary>
        /// Switches to a new policy. The grid layout comes from the old policy. It is cloned for a
        /// chart type change with data, so the new sheet does not share the old policy's GridLayout
        /// object, and for a data file selection it is the new policy's own layout. The sheet is
        /// rewritten only when dataChange is true; validation, the transpose toggle and the undo
        /// options are always updated.
        /// </summary>
        public void ReplaceChartPolicy(IChartPolicy ChartPolicy, bool dataChange, ChartPolicyChangeReasonEnum ChangeReason)
        {
            // With no previous policy, the layout is null and UpdateSpreadSheetFromArray skips
            // every layout step.
            GridLayout LayoutToUpdateWith = chartPolicy != null ? chartPolicy.GridLayout : null;
            if (chartPolicy != null && ChangeReason == ChartPolicyChangeReasonEnum.ChartTypeChange && dataChange)
            {
                LayoutToUpdateWith = chartPolicy.GridLayout.Clone() as GridLayout;
            }

            chartPolicy = ChartPolicy;
            if (dataChange)
            {
                // No data to preserve layout for
                if (ChangeReason == ChartPolicyChangeReasonEnum.DataFileSelect)
                {
                    LayoutToUpdateWith = chartPolicy.GridLayout;
                }
                UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray, LayoutToUpdateWith);
            }
            dataValidator = chartPolicy.GetDataValidator();
            ValidateData();
            SetTransposeSwitchRowsAndColumnsButtonState();
            dataGrid.EnableDisableUndoOptions();
        }

        // Turn off certain sheet controls for additional speed during operation
        // Example: clearing the spreadsheet of all data
        public void BeginUpdate()
        {
            dataGrid.BeginUpdate();
            Updating = true;
        }

        public void EndUpdate()
        {
            dataGrid.EndUpdate();
            Updating = false;
            // Clearing Modified means Sheet_OnSheetChange does not treat the writes just made as a
            // user edit.
            dataGrid.wview.Modified = false;
        }

        /// <summary>
        /// Parses with the current culture. Example: "12" gives true and "C" gives false.
        /// GetRangeType uses it to tell "$3" (rows) from "$C" (columns).
        /// </summary>
        private bool IsANumber(string aText)
        {
            try
            {
                if (aText == null) { return false; }
                double d;
                return(double.TryParse(aText,out d));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing unless doRecalc is true. Otherwise it clears the used range with Updating
        /// held throughout, and EndUpdate then resets Modified so no change event is processed.
        /// </summary>
        public void ClearAll(bool doRecalc)
        {
            if (!doRecalc) return;
            Updating = true;
            Range rges = null;
            try
            {
                this.BeginUpdate();

                rges = dataGrid.GetUsedRange();
                if (rges != null)
                {
                    rges.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("ClearAll", ex);
            }
            finally
            {
                this.EndUpdate();
                Updating = false;
            }
        }

        public string GetCellFontFamily(int indexRow, int indexColumn)
        {
            return dataGrid.GetCellFontFamily(indexRow, indexColumn);
        }

        public string GetCellText(int indexRow, int indexColumn)
        {
            return dataGrid.GetCellText(indexRow, indexColumn);
        }

        public void ActivateSpreadSheet()
        {
            if (dataGrid != null)
            {
                dataGrid.SetFocus();
            }
        }

        public void ActivateFocus()
        {
            if (dataGrid != null)
            {
                dataGrid.ActivateFocus();
            }
        }

        public void SetupSpreadsheet(IChartPolicy chartPolicy)
        {

        }

        public void EnableSelection(bool enable)
        {
            try
            {
                if (enable)
                {
                    dataGrid.Enabled = true;
                }
                else
                {
                    dataGrid.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogError("Excel", ex);
            }
        }

        public void CheckSpelling()
        {
        }

        /// <summary>
        /// Maps the policy type to a sheet format. The tests run in order, so bar wins over the
        /// others, and any unmatched type becomes Scatter. If the previous format was bubble,
        /// spider, Gantt or scatter, column 0 is unhidden first with Updating held. Headers get
        /// their defaults only when the policy's ChartData has no data.
        /// </summary>
        private void SetChartFormat(IChartPolicy chartPolicy)
        {
            SpreadSheetFormatEnum lastFormat = sheetFormat;
            if (chartPolicy is IBarChartPolicy)
            {
                sheetFormat = SpreadSheetFormatEnum.Bar;
            }
            else if (chartPolicy is IBubbleChart)
            {
                sheetFormat = SpreadSheetFormatEnum.BubbleChart;
            }
            else if (chartPolicy is ISpiderChart)
            {
                sheetFormat = SpreadSheetFormatEnum.SpiderChart;
            }
            else if (chartPolicy is IGanttChartPolicy)
            {
                sheetFormat = SpreadSheetFormatEnum.Gantt;
            }
            else
            {
                sheetFormat = SpreadSheetFormatEnum.Scatter;
            }

            SetupSpreadsheet(chartPolicy);

            switch (lastFormat)
            {
                case SpreadSheetFormatEnum.BubbleChart:
                case SpreadSheetFormatEnum.SpiderChart:
                case SpreadSheetFormatEnum.Gantt:
                case SpreadSheetFormatEnum.Scatter:
                    Updating = true;
                    dataGrid.HideSpreadsheetColumns(0, false);
                    Updating = false;
                    break;
            }

            SetSpreadSheetFormat(sheetFormat, !chartPolicy.ChartDataArray.HasData(), chartPolicy.TransposeData);
        }

        /// <summary>
        /// RetainLayout is set to the argument only while the headers are applied. The control's
        /// layout is saved into GridLayout.OtherData when the layout is not retained or none is
        /// stored yet. Exceptions are swallowed. The finally block sets RetainLayout back to true
        /// and turns AutoFitColumnHeaders off.
        /// </summary>
        public void SetSpreadSheetFormat(bool retainLayout)
        {
            BeginUpdate();
            dataGrid.RetainLayout = retainLayout;
            try
            {
                SetChartFormat(chartPolicy);

                if (!retainLayout || chartPolicy.GridLayout.OtherData == null)
                {
                    chartPolicy.GridLayout.OtherData = dataGrid.Layout;
                }
            }
            catch
            {
            }
            finally
            {
                dataGrid.RetainLayout = true;
                Session.AutoFitColumnHeaders = false;
                EndUpdate();
            }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any call to it fails to compile.
        /// </summary>
        [Obsolete("Not in use", true)]
        public void SetSpreadSheetFormat(IChartPolicy chartPolicy)
        {
            BeginUpdate();
            SetChartFormat(chartPolicy);
            EndUpdate();
        }

        /// <summary>
        /// Applies the header setup for one format. Only bubble, Gantt and scatter receive the
        /// transpose flag, and only Gantt receives setHeaderDefaults.
        /// </summary>
        public void SetSpreadSheetFormat(SpreadSheetFormatEnum format, bool setHeaderDefaults, bool transpose)
        {
            BeginUpdate();
            switch (format)
            {
                case SpreadSheetFormatEnum.Bar:
                    dataGrid.SetupBarHeaders();
                    break;
                case SpreadSheetFormatEnum.BubbleChart:
                    dataGrid.SetupBubbleHeaders(transpose);
                    break;
                case SpreadSheetFormatEnum.Gantt:
                    dataGrid.SetupGanttHeaders(setHeaderDefaults, transpose);
                    break;
                case SpreadSheetFormatEnum.Scatter:
                    dataGrid.SetupScatterHeaders(transpose);
                    break;
                case SpreadSheetFormatEnum.SpiderChart:
                    dataGrid.SetupSpiderHeaders();
                    break;
            }
            EndUpdate();
        }

        public SpreadSheetValidator DataValidator
        {

            set
            {
                dataValidator = value;
            }
        }

        #endregion

        #region ISpreadSheet Members

        public int LastRow
        {
            get
            {
                return lastRow;
            }
            set
            {
                lastRow = value;
            }
        }

        /// <summary>
        /// Uses the bounds cached by GetDataRange. Example: lastRow 5 and firstRow 1 give 5.
        /// </summary>
        public int RowCount
        {
            get
            {
                return (lastRow - firstRow + 1);
            }
        }

        public int ColumnCount
        {
            get
            {
                return (lastColumn - firstColumn + 1);
            }
        }

        /// <summary>
        /// The flag is stored on the control, so the control's own code and this class see the same
        /// value.
        /// </summary>
        public bool Updating
        {
            get
            {
                return dataGrid.IsUpdating;
            }
            set
            {
                dataGrid.IsUpdating = value;
            }
        }

        public void GetDataRange()
        {
            GetBounds(out lastRow, out lastColumn);
        }

        public IChartPolicy ChartPolicy
        {
            get
            {
                return chartPolicy;
            }
            set
            {
                chartPolicy = value;
            }
        }

        #endregion

        /// <summary>
        /// Converts a one-based column number into one or two letters. Examples: 1 gives "A", 26
        /// gives "Z". For 27, (27-1)/26 = 1 gives 'A' and (27-1)%26 = 0 gives 'A', so "AA". For 53
        /// the result is "BA". Valid up to 702 ("ZZ").
        /// </summary>
        public string ColumnLetter(int columnNumber)
        {
            if (columnNumber > 26)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Convert.ToChar((Convert.ToInt32((columnNumber - 1) / 26)) + Convert.ToInt32(64)));
                sb.Append(Convert.ToChar(((columnNumber - 1) % 26) + Convert.ToInt32(65)));
                return sb.ToString();
            }

            return Convert.ToChar(columnNumber + Convert.ToInt32(64)).ToString();
        }

        #region ISpreadSheet Members


        public bool CompareSpreadSheetWithArray(ChartData chartDataArray)
        {
            return false;
        }

        #endregion

        #region ISpreadSheet Members

        public bool checkControlStatus()
        {
            return false;
        }

        #endregion

        #region Events
        /// <summary>
        /// Event fired when sheet changes
        /// </summary>
        public event SheetChangedEventHandler SheetChanged;
        /// <summary>
        /// private call to Fire Event
        /// </summary>
        private void OnSheetChanged()
        {
            // Saves the current selection address and control layout into the policy's GridLayout,
            // so UpdateSpreadSheetFromArray can restore them. Listeners then receive
            // ChangeCellFormat when the control is in format change mode, and ChangeData
            // otherwise.
            DebugControl.performanceMonitor.StartWatch("OnSheetChanged");
            Session.UndoStack.Peek();
            selectionAddress = dataGrid.wview.Selection == null ? "" : dataGrid.wview.Selection.GetReferenceA1();
            chartPolicy.GridLayout.SelectionAddress = selectionAddress;
            chartPolicy.GridLayout.OtherData = dataGrid.Layout;
            if (SheetChanged != null)
            {
                SheetChanged(this, dataGrid.FormatChangeMode ? UndoOperationEnum.ChangeCellFormat : UndoOperationEnum.ChangeData);
            }
            DebugControl.performanceMonitor.StopWatchAndLog("OnSheetChanged");
        }
        #endregion

        private void dataGrid_SheetChanged(object sender, EventArgs e)
        {
            // The control's own SheetChanged event is handled as a change to the current
            // selection.
            DataChange(dataGrid.wview.Selection);
        }

        #region ISpreadSheet Members


        public void Recalculate()
        {
            // Recalculates only the formulas in the control. The chart policy is not updated.
            dataGrid.Calculate();
        }

        #endregion



        /// <summary>
        /// checks whether excel application is in edit mode.
        /// </summary>
        public bool excelIsInEditMode
        {
            get
            {
                // Reports false when no external Excel session is open.
                if (excelManager == null)
                {
                    return false;
                }
                return excelManager.IsInEditMode();
            }
        }

        private void datagrid_OnPasteConditionalFormat(object sender, EventArgs e)
        {
            // After conditional formats are pasted, the sheet is rewritten from the policy's
            // ChartData so the formatting matches the stored conditions.
            UpdateSpreadsheetConditionalFormat();
        }

        private void datagrid_OnColorPaletteChange()
        {
            // Rewrites the sheet and then runs the full sheet-change pass.
            UpdateSpreadsheetConditionalFormat();
            OnSheetChange();
        }

        private void UpdateSpreadsheetConditionalFormat()
        {
            try
            {
                if (!dataGrid.IsDisposed)
                {
                    // The whole sheet is rewritten, not only its formatting. A disposed control is
                    // skipped, and any failure is logged.
                    UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("Update Conditional Format", ex);
            }
        }

        /// <summary>
        /// to handle the edit in excel event processed from the datagrid
        /// </summary>
        /// <param name="sender">datagrid instance.</param>
        /// <param name="e">Event Arguments</param>
        private void dataGrid_EditInExcel(object sender, EventArgs e)
        {
            try
            {
                // The menu item is disabled so a second session cannot start while one is open.
                // InvokeThis or CloseExternalExcel enables it again.
                dataGrid.EnableEditInExcel = false;
                excelManager = new ExcelManager(chartPolicy);
                excelManager.ExcelClosed += new EventHandler(excelManager_ExcelClosed);
                excelManager.SheetChanged += new EventHandler(excelManager_SheetChanged);
 
                Range sa = dataGrid.Selection;
                Range unionRange;
                // Saves the A1 reference of every selected area, so the external session opens
                // with the same selection.
                List<string> SelectionAreas = new List<string>(sa.Areas.Count);
                for (int i = 0; i < sa.Areas.Count; i++)
                {
                    unionRange = sa.Areas[i];
                    SelectionAreas.Add(unionRange.GetReferenceA1());
                }

                // The grid is hidden while Excel is open.
                dataGrid.ShowHide(false);
                excelManager.Open(SelectionAreas);
            }
            catch (Exception ex)
            {
                Logger.LogError("Edit in Excel", ex);
            }
        }

        private void excelManager_SheetChanged(object sender, EventArgs e)
        {
            // Marks the linked data as overwritten when the policy has a non-empty
            // ExcelDataSourceName. The undo entry is passed the session's TimeOpened through
            // MergeOrAdd.
            if (((IChartPolicyBase)chartPolicy).ExcelDataSourceName != "")
            {
                ((IChartPolicyBase)chartPolicy).ExcelDataSourceDataOverwritten = true;
            }
            Session.UndoStack.MergeOrAdd(chartPolicy, UndoOperationEnum.EditInExcel, excelManager.TimeOpened);
        }

        /// <summary>
        /// Runs on the UI thread after Excel closes. It records an undo entry, rewrites the sheet
        /// from the policy's ChartData and enables the menu item again. A disposed control is not
        /// touched.
        /// </summary>
        private void InvokeThis(List<string> SelectionAreas)
        {
            Session.UndoStack.MergeOrAdd(chartPolicy, UndoOperationEnum.EditInExcel, excelManager.TimeOpened);
            if (!dataGrid.IsDisposed)
            {
                this.UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray); 
                dataGrid.EnableEditInExcel = true;
            }
        }

        /// <summary>
        /// called when excel closed for editing.
        /// </summary>
        /// <param name="sender">excelmanager instance.</param>
        /// <param name="e">Event Arguments.</param>
        void excelManager_ExcelClosed(object sender, EventArgs e)
        {
            if (excelManager != null)
            {
                // The event may arrive off the UI thread, so the work is marshalled with Invoke.
                // The selection areas are passed before the field is cleared.
                SessionUI.MainWindow.Invoke(new Action<List<String>>(InvokeThis), excelManager.SelectionAreas);
            }
            excelManager = null;
            // Releases a CloseExternalExcel call that is waiting.
            excelClosed.Set();
        }


        /// <summary>
        /// To Close the Excel closes for editing when main window is activated.
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">Event Arguments</param>
        void MainWindow_Activated(object sender, EventArgs e)
        {
            // Activating the main window closes Excel without waiting.
            CloseExternalExcel(false);
        }

        /// <summary>
        /// Does nothing when no session exists or the session is already closing. With wait true it
        /// waits up to 100 times 200 ms, 20 seconds in all, calling DoEvents between tries so
        /// queued UI work such as InvokeThis can run. If the time runs out, a message is shown.
        /// With wait false the field is cleared at once, so if ExcelClosed fires later, InvokeThis
        /// is skipped.
        /// </summary>
        public void CloseExternalExcel(bool wait = true)
        {
            if (excelManager == null || excelManager.AppClosing)
            {
                return;
            }

            //close the opened excel window for editing.
            excelManager.CloseExcel();

            if (wait)
            {
                System.Windows.Forms.Application.DoEvents();
                bool showError = true;

                for (int i = 0; i < 100; i++)
                {
                    if (excelClosed.WaitOne(200))
                    {
                        showError = false;
                        break;
                    }
                    else
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }

                if (showError)
                {
                    MessageBox.Show(Resources.It_seems_Excel_was_not_closed_);
                }
            }

            excelManager = null;
            dataGrid.EnableEditInExcel = true;
            (SessionUI.ChartView as Control).Tag = null;
        }

        /// <summary>
        /// Stores the current widths and heights in the policy. UpdateSpreadSheetFromArray applies
        /// them again through SetColumnWidths.
        /// </summary>
        public void SaveColumnWidths()
        {
            chartPolicy.SheetControlColumnWidths = GetColumnWidths();
            chartPolicy.SheetControlRowHeights = GetRowHeights();
        }

        #region Reorganize

        /// <summary>
        /// Wires two sets of controls. Ribbon items (ux*) act on their Checked state after the
        /// ribbon has toggled it. Popup menu items (menu*) first flip the matching ux item's
        /// Checked state and then act on it, so both paths share one check state. Net line and bar
        /// both go to ShowAsNetLineOrBar.
        /// </summary>
        private void InitializeEventHandlers2()
        {
            dataGrid.barManager.QueryShowPopupMenu += new QueryShowPopupMenuEventHandler(barManager_QueryShowPopupMenu);

            dataGrid.uxShowInData.ItemClick += new ItemClickEventHandler(uxShowInData_ItemClick);
            dataGrid.uxShowOnChart.ItemClick += new ItemClickEventHandler(uxShowOnChart_ItemClick);
            dataGrid.uxShowBarOnChart.ItemClick += new ItemClickEventHandler(uxShowBarOnChart_ItemClick);
            dataGrid.uxShowBarAsData.ItemClick += new ItemClickEventHandler(uxShowBarAsData_ItemClick);
            dataGrid.uxShowAsCAGR.ItemClick += new ItemClickEventHandler(uxShowAsCAGR_ItemClick);

            dataGrid.ucDataFormat.ValueChanged += new EventHandler<EventArgs>(ucDataFormat_ValueChanged);
            dataGrid.reTotalLabelText.EditValueChanged += new EventHandler(reTotalLabel_EditValueChanged);

            dataGrid.uxShowAsNetLine.ItemClick += new ItemClickEventHandler(ShowAsNetLineOrBar);
            dataGrid.uxShowAsBar.ItemClick += new ItemClickEventHandler(ShowAsNetLineOrBar);
            dataGrid.uxShowAsLine.ItemClick += new ItemClickEventHandler(ShowAsLine);
            dataGrid.uxPlotOn2YAxis.ItemClick += new ItemClickEventHandler(uxPlotOn2YAxis_ItemClick);

            dataGrid.uxIsPlaceholderBar.ItemClick += new ItemClickEventHandler(uxIsPlaceholderBar_ItemClick);
            dataGrid.uxIsTotalCascadeBar.ItemClick += new ItemClickEventHandler(uxIsTotalCascadeBar_ItemClick);
            dataGrid.uxIncludeInSort.ItemClick += new ItemClickEventHandler(uxIncludeInSort_ItemClick);
            dataGrid.uxShowBarLabel.ItemClick += new ItemClickEventHandler(uxShowBarLabel_ItemClick);
            dataGrid.uxreShowBarLabel2.Click += new EventHandler(uxreShowBarLabel2_Click);

            dataGrid.uxBarWidths.ItemClick += new ItemClickEventHandler(uxBarWidths_ItemClick);
            dataGrid.uxSerie100Percent.ItemClick += new ItemClickEventHandler(uxSerie100Percent_ItemClick);
            dataGrid.uxIsOutlier.ItemClick += new ItemClickEventHandler(uxIsOutlier_ItemClick);
            dataGrid.uxInNormativeBand.ItemClick += new ItemClickEventHandler(uxInNormativeBand_ItemClick);

            dataGrid.uxShowLine.ItemClick += new ItemClickEventHandler(uxShowLine_ItemClick);
            dataGrid.uxShowRegressionLine.ItemClick += new ItemClickEventHandler(uxShowRegressionLine_ItemClick);
            dataGrid.uxShowRegressionLabels.ItemClick += new ItemClickEventHandler(uxShowRegressionLabels_ItemClick);

            dataGrid.menuSeriesShowInData.Click += new EventHandler(menuSerieShowInData_Click);
            dataGrid.menuBarShowInData.Click += new EventHandler(menuBarShowInData_Click);

            dataGrid.menuSeriesShowAsNetLine.Click += new EventHandler(menuSeriesShowAsNetLine_Click);
            dataGrid.menuSeriesShowAsBar.Click += new EventHandler(menuSeriesShowAsBar_Click);
            dataGrid.menuSeriesShowAsLine.Click += new EventHandler(menuSeriesShowAsLine_Click);
            dataGrid.menuSeriesShowOn2Y.Click += new EventHandler(menuSeriesShowOn2Y_Click);
            dataGrid.menuSeriesShowOnChart.Click += new EventHandler(menuSeriesShowOnChart_Click);

            dataGrid.menuSeriesShowRegressionLine.Click += new EventHandler(menuSeriesShowRegressionLine_Click);
            dataGrid.menuSeriesShowRegressionLabels.Click += new EventHandler(menuSeriesShowRegressionLabels_Click);
            dataGrid.menuSeriesShowLine.Click += new EventHandler(menuSeriesShowLine_Click);
            dataGrid.menuSeriesIsOutlier.Click += new EventHandler(menuSeriesIsOutlier_Click);

            dataGrid.menuBarShowAsPlaceholder.Click += new EventHandler(menuBarShowAsPlaceholder_Click);
            dataGrid.menuBarShowAsTotalCascade.Click += new EventHandler(menuBarShowAsTotalCascade_Click);
            dataGrid.menuShowBarLabel.Click += new EventHandler(menuShowBarLabel_Click);
            dataGrid.menuIncludeBarInSort.Click += new EventHandler(menuIncludeBarInSort_Click);
            dataGrid.menuBarShowOnChart.Click += new EventHandler(menuBarShowOnChart_Click);
            dataGrid.menuBarShowAsCAGR.Click += new EventHandler(menuBarShowAsCAGR_Click);
            dataGrid.menuSetAs100.Click += new EventHandler(menuSetAs100_Click);

            dataGrid.menuIncludeSeriesInNormativeBand.Click += new EventHandler(menuIncludeSeriesInNormativeBand_Click);

            dataGrid.menuSetAsBarWidth.Click += new EventHandler(menuSetAsBarWidth_Click);
        }
        #region DataGrid event handlers

        private void uxBarWidths_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAsBarWidth(dataGrid.uxBarWidths.Checked);
        }

        /// <summary>
        /// The popup menu version flips the ribbon item's check first, then applies the new value
        /// exactly as the ribbon click does.
        /// </summary>
        private void menuSetAsBarWidth_Click(object sender, EventArgs e)
        {
            dataGrid.uxBarWidths.Checked = !dataGrid.uxBarWidths.Checked;
            SetAsBarWidth(dataGrid.uxBarWidths.Checked);
        }

        private void uxInNormativeBand_ItemClick(object sender, ItemClickEventArgs e)
        {

            InNormativeBand(dataGrid.uxInNormativeBand.Checked);
        }

        private void menuIncludeSeriesInNormativeBand_Click(object sender, EventArgs e)
        {
            dataGrid.uxInNormativeBand.Checked = !dataGrid.uxInNormativeBand.Checked;
            InNormativeBand(dataGrid.uxInNormativeBand.Checked);
        }

        private void uxSerie100Percent_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAs100Percent(dataGrid.uxSerie100Percent.Checked);
        }

        private void menuSetAs100_Click(object sender, EventArgs e)
        {
            dataGrid.uxSerie100Percent.Checked = !dataGrid.uxSerie100Percent.Checked;
            SetAs100Percent(dataGrid.uxSerie100Percent.Checked);
        }

        private void menuBarShowAsCAGR_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowAsCAGR.Checked = !dataGrid.uxShowAsCAGR.Checked;
            if (selectedBars.Count > 0)
            {
                // Only the cagr argument is set, so SetDataTableFormat runs its CAGR branch for
                // the selected bars.
                SetDataTableFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate, null, null, dataGrid.uxShowAsCAGR.Checked);
            }
        }

        private void uxShowAsCAGR_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedBars.Count > 0)
            {
                SetDataTableFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate, null, null, dataGrid.uxShowAsCAGR.Checked);
            }
        }

        private void menuBarShowOnChart_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowBarOnChart.Checked = !dataGrid.uxShowBarOnChart.Checked;
            if (selectedBars.Count > 0)
            {
                // Only the chart argument is set, which makes the bars visible or hidden on the
                // chart while keeping them in the table data.
                SetDataTableFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate, dataGrid.uxShowBarOnChart.Checked, null, null);
            }
        }

        private void uxShowBarOnChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedBars.Count > 0)
            {
                SetDataTableFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate, dataGrid.uxShowBarOnChart.Checked, null, null);
            }
        }

        private void menuIncludeBarInSort_Click(object sender, EventArgs e)
        {
            dataGrid.uxIncludeInSort.Checked = !dataGrid.uxIncludeInSort.Checked;
            IncludeInSort(dataGrid.uxIncludeInSort.Checked);
        }

        private void uxIncludeInSort_ItemClick(object sender, ItemClickEventArgs e)
        {
            IncludeInSort(dataGrid.uxIncludeInSort.Checked);
        }

        private void menuShowBarLabel_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowBarLabel.Checked = !dataGrid.uxShowBarLabel.Checked;
            ShowBarLabel(dataGrid.uxShowBarLabel.Checked);
        }

        private void uxShowBarLabel_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowBarLabel(dataGrid.uxShowBarLabel.Checked);
        }

        private void menuBarShowAsTotalCascade_Click(object sender, EventArgs e)
        {
            dataGrid.uxIsTotalCascadeBar.Checked = !dataGrid.uxIsTotalCascadeBar.Checked;
            IsTotalCascadeBar(dataGrid.uxIsTotalCascadeBar.Checked);
        }

        private void uxIsTotalCascadeBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            IsTotalCascadeBar(dataGrid.uxIsTotalCascadeBar.Checked);
        }

        private void menuBarShowAsPlaceholder_Click(object sender, EventArgs e)
        {
            dataGrid.uxIsPlaceholderBar.Checked = !dataGrid.uxIsPlaceholderBar.Checked;
            IsPlaceholderBar(dataGrid.uxIsPlaceholderBar.Checked);
        }

        private void uxIsPlaceholderBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            IsPlaceholderBar(dataGrid.uxIsPlaceholderBar.Checked);
        }

        private void menuSeriesIsOutlier_Click(object sender, EventArgs e)
        {
            dataGrid.uxIsOutlier.Checked = !dataGrid.uxIsOutlier.Checked;
            IsOutlier(dataGrid.uxIsOutlier.Checked);
        }

        private void uxIsOutlier_ItemClick(object sender, ItemClickEventArgs e)
        {
            IsOutlier(dataGrid.uxIsOutlier.Checked);
        }

        private void menuSeriesShowLine_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowLine.Checked = !dataGrid.uxShowLine.Checked;
            ShowLine(dataGrid.uxShowLine.Checked);
        }

        private void uxShowLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowLine(dataGrid.uxShowLine.Checked);
        }

        private void menuSeriesShowRegressionLabels_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowRegressionLabels.Checked = !dataGrid.uxShowRegressionLabels.Checked;
            ShowRegressionLabels(dataGrid.uxShowRegressionLabels.Checked);
        }

        private void uxShowRegressionLabels_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowRegressionLabels(dataGrid.uxShowRegressionLabels.Checked);
        }

        private void menuSeriesShowRegressionLine_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowRegressionLine.Checked = !dataGrid.uxShowRegressionLine.Checked;
            ShowRegressionLine(dataGrid.uxShowRegressionLine.Checked);
        }

        private void uxShowRegressionLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowRegressionLine(dataGrid.uxShowRegressionLine.Checked);
        }

        private void menuSeriesShowOnChart_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowOnChart.Checked = !dataGrid.uxShowOnChart.Checked;
            if (selectedSeries.Count > 0)
            {
                // The same chart-visibility branch as for bars, applied to the selected series
                // with the line chart undo operation.
                SetDataTableFormat(selectedSeries, UndoOperationEnum.LineChartDataFormatUpadate, dataGrid.uxShowOnChart.Checked, null, null);
            }
        }

        private void uxShowOnChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedSeries.Count > 0)
            {
                SetDataTableFormat(selectedSeries, UndoOperationEnum.LineChartDataFormatUpadate, dataGrid.uxShowOnChart.Checked, null, null);
            }
        }

        private void menuSeriesShowOn2Y_Click(object sender, EventArgs e)
        {
            dataGrid.uxPlotOn2YAxis.Checked = !dataGrid.uxPlotOn2YAxis.Checked;
            PlotOn2YAxis(dataGrid.uxPlotOn2YAxis.Checked);
        }

        private void uxPlotOn2YAxis_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlotOn2YAxis(dataGrid.uxPlotOn2YAxis.Checked);
        }

        private void menuSeriesShowAsLine_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowAsLine.Checked = !dataGrid.uxShowAsLine.Checked;
            ShowAs(dataGrid.uxShowAsLine.Checked);
        }

        private void menuSeriesShowAsBar_Click(object sender, EventArgs e)
        {
            ShowAsBar();
        }

        private void menuSeriesShowAsNetLine_Click(object sender, EventArgs e)
        {
            // The check is toggled only when the item exists. A missing or unchecked item converts
            // the series to bars.
            if (dataGrid.uxShowAsNetLine != null)
            {
                dataGrid.uxShowAsNetLine.Checked = !dataGrid.uxShowAsNetLine.Checked;
            }

            if (dataGrid.uxShowAsNetLine != null && dataGrid.uxShowAsNetLine.Checked)
            {
                ShowAsNetLine();
            }
            else
            {
                ShowAsBar();
            }
        }

        /// <summary>
        /// Converts to a net line only when the net line item was clicked and is now checked.
        /// Clicking the bar item, or unchecking the net line item, converts to bars.
        /// </summary>
        public void ShowAsNetLineOrBar(object sender, ItemClickEventArgs e)
        {
            if (e.Item == dataGrid.uxShowAsNetLine && dataGrid.uxShowAsNetLine.Checked)
            {
                ShowAsNetLine();
            }
            else
            {
                ShowAsBar();
            }
        }

        private void menuSerieShowInData_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowInData.Checked = !dataGrid.uxShowInData.Checked;
            if (selectedSeries.Count > 0)
            {
                // Only the data argument is set, so the series are moved into or out of the table
                // data.
                SetDataTableFormat(selectedSeries, UndoOperationEnum.LineChartDataFormatUpadate, null, dataGrid.uxShowInData.Checked, null);
            }
        }

        private void uxShowInData_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedSeries.Count > 0)
            {
                SetDataTableFormat(selectedSeries, UndoOperationEnum.LineChartDataFormatUpadate, null, dataGrid.uxShowInData.Checked, null);
            }
        }

        private void menuBarShowInData_Click(object sender, EventArgs e)
        {
            dataGrid.uxShowBarAsData.Checked = !dataGrid.uxShowBarAsData.Checked;
            if (selectedBars.Count > 0)
            {
                SetDataTableFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate, null, dataGrid.uxShowBarAsData.Checked, null);
            }
        }

        private void uxShowBarAsData_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedBars.Count > 0)
            {
                SetDataTableFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate, null, dataGrid.uxShowBarAsData.Checked, null);
            }
        }
        #endregion

        #region MenuPopup
        private void barManager_QueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {
            // No menu is shown while a cell is being edited. Otherwise the menu is rebuilt for the
            // selection at the moment it opens.
            if (dataGrid.IsInCellEditMode)
            {
                e.Cancel = true;
                return;
            }
            SetMenuForSelection(dataGrid.Selection);
        }

        /// <summary>
        /// Every menu command ends here. The chart is recalculated and an undo entry with the given
        /// operation is pushed.
        /// </summary>
        public void RecalculateAndAddUndoStack(UndoOperationEnum undoOperation)
        {
            ((IChartPolicyBase)chartPolicy).RecalculateChart();
            Session.UndoStack.Add(chartPolicy, undoOperation, null);
        }

        private void OnSheetSelectionChange2(object sheet, EventArgs r)
        {
            SetMenuForSelection(((SpreadsheetControl)sheet).Selection);
        }

        /// <summary>
        /// Classifies the selected areas. An area in column 0 below row 0 selects rows, and an area
        /// in row 0 right of column 0 selects columns; A1 and inner cells match neither. When not
        /// transposed, rows are series and columns are bars; transposed swaps them. A mix of both,
        /// or neither, disables the mini toolbar. Example: A3:A4 when not transposed selects series
        /// 2 and 3.
        /// </summary>
        private void SetMenuForSelection(DevExpress.Spreadsheet.Range selection)
        {
            idxs.Clear();
            bool isRow = false;
            bool isColumn = false;

            foreach (Range area in selection.Areas)
            {
                if (area.LeftColumnIndex == 0 && area.TopRowIndex > 0)
                {
                    if (chartPolicy.TransposeData)
                    {
                        isColumn = true;
                    }
                    else
                    {
                        isRow = true;
                    }
                    for (int i = 0; i < area.RowCount; i++)
                    {
                        idxs.Add(area.TopRowIndex + i);
                    }
                }
                else if (area.TopRowIndex == 0 && area.LeftColumnIndex > 0)
                {
                    if (chartPolicy.TransposeData)
                    {
                        isRow = true;
                    }
                    else
                    {
                        isColumn = true;
                    }
                    for (int i = 0; i < area.ColumnCount; i++)
                    {
                        idxs.Add(area.LeftColumnIndex + i);
                    }
                }
            }

            selectedSeries.Clear();
            selectedBars.Clear();
            selectedDataSets.Clear();

            if (isRow && isColumn || (!isRow && !isColumn))
            {
                dataGrid.EnableMiniToolbar(false);
                return;
            }

            // True only when the policy is an IDataTable whose chart orientation is DataTable.
            bool isDataTable = chartPolicy is IDataTable && ((IBarChartPolicy)chartPolicy).ChartOrientation == ChartOrientation.DataTable;

            // For series, the popup shows the series toolbar and sets the "show in data" caption
            // and tooltip to match the data table orientation.
            if (isRow) // Series
            {
                SetSeriesMenuCommands();

                if (selectedSeries.Count > 0)
                {
                    dataGrid.sheetPopupMenu.RibbonToolbar = dataGrid.tbSeries;
                    ToolTipItem tp1 = new ToolTipItem();
                    SuperToolTip sp1 = new SuperToolTip();
                    tp1.Text = isDataTable ? Resources.Series_as_Data_Row : Resources.Series_as_Data_Column;
                    sp1.Items.Add(tp1);
                    dataGrid.uxShowInData.SuperTip = sp1;
                    dataGrid.uxShowInData.Caption = tp1.Text;
                }
            }
            else if (isColumn) // Bars
            {
                SetBarsMenuCommands();

                if (selectedBars.Count > 0)
                {
                    dataGrid.sheetPopupMenu.RibbonToolbar = dataGrid.tbBars;
                    ToolTipItem tp1 = new ToolTipItem();
                    SuperToolTip sp1 = new SuperToolTip();
                    tp1.Text = Resources.Bar_as_Data_Column;
                    sp1.Items.Add(tp1);
                    dataGrid.uxShowBarAsData.SuperTip = sp1;
                    dataGrid.uxShowBarAsData.Caption = tp1.Text;
                    // "Show bar on chart" is visible only in DataTable orientation, and the other
                    // data table items are hidden outside it.
                    dataGrid.uxShowBarOnChart.SetVisibility(isDataTable);
                    if (!isDataTable)
                    {
                        dataGrid.uxShowBarAsData.SetVisibility(false);
                        dataGrid.uxShowAsCAGR.SetVisibility(false);
                        dataGrid.uxTotalLabelText.SetVisibility(false);
                        dataGrid.uxDataFormat.SetVisibility(false);
                    }
                }
                else
                {
                    dataGrid.sheetPopupMenu.RibbonToolbar = null;
                }
            }

            // No matching series or bars were found, so the toolbar is disabled.
            if (selectedSeries.Count == 0 && selectedBars.Count == 0)
            {
                dataGrid.EnableMiniToolbar(false);
            }
        }

        private void SetDataTableMenuVisibility(bool isDataTable)
        {
            dataGrid.uxDataFormat.SetVisibility(isDataTable);
            dataGrid.uxShowOnChart.SetVisibility(true);
            dataGrid.uxShowInData.SetVisibility(isDataTable);
            dataGrid.uxShowAsCAGR.SetVisibility(isDataTable);
        }

        /// <summary>
        /// Combines the selected series with IsAllTrue. "On chart" is checked only if every series
        /// is visible and shows chart and table. "In data" is checked only if every series shows
        /// table data. The number format editor and its preview come from the first series, and
        /// 1234.1234 is the sample value used for the preview.
        /// </summary>
        private void SetSeriesDataTableMenues(NumberFormat defaultNumberFormat)
        {
            bool? chart = null;
            bool? data = null;

            bool initialized = false;
            foreach (ISeries ssbs in selectedSeries)
            {
                IDataTableEntryParent dtp = ssbs;
                IsAllTrue(ref chart, ssbs.Visible && (dtp.DataTableFormat == DataTableFormatEnum.ChartAndTableData || dtp.DataTableFormat == DataTableFormatEnum.ChartAndTableText));
                IsAllTrue(ref data, dtp.DataTableFormat == DataTableFormatEnum.TableData || dtp.DataTableFormat == DataTableFormatEnum.ChartAndTableData);
                if (!initialized)
                {
                    initialized = true;
                    dataGrid.uxDataFormat.EditValue = dtp.DataTableEntry.NumberFormat.FormattedString(1234.1234, true);
                    dataGrid.ucDataFormat.InitializeEditor(dtp.DataTableEntry.NumberFormat, defaultNumberFormat, dtp.DataTableEntry.IsCustomNumberFormat, true);
                }
            }

            dataGrid.uxShowOnChart.Checked = chart.HasValue && chart.Value;
            dataGrid.uxShowInData.Checked = data.HasValue && data.Value;
            dataGrid.uxShowOnChart.Enabled = true;

            IBarUserWidths barUserWidths = chartPolicy as IBarUserWidths;
            if (barUserWidths != null && barUserWidths.BarWidthType == BarWidthTypeEnum.Serie1Series)
            {
                StackedBarSeries streeSerie = (StackedBarSeries)barUserWidths.Series[barUserWidths.BarWidthRowIndex];
                dataGrid.uxShowOnChart.Enabled = true;  // show as data column should never be disabled
            }
        }

        /// <summary>
        /// Combines the selected bars the same way and adds a CAGR state. The first bar sets up the
        /// format preview, the editor and the total label text. When every bar is CAGR, that first
        /// bar's number format is set to show as a percentage, and the editor is told the format is
        /// not CAGR-free.
        /// </summary>
        private void SetBarsDataTableMenues(NumberFormat defaultNumberFormat)
        {
            bool? chart = null;
            bool? data = null;
            bool? cagr = null;

            bool Initialized = false;
            foreach (IBar ssbs in selectedBars)
            {
                IDataTableEntryParent dtp = ssbs as IDataTableEntryParent;
                IsAllTrue(ref chart, ssbs.Visible && (dtp.DataTableFormat == DataTableFormatEnum.ChartAndTableData || dtp.DataTableFormat == DataTableFormatEnum.ChartAndTableText));
                IsAllTrue(ref data, dtp.DataTableFormat == DataTableFormatEnum.TableData || dtp.DataTableFormat == DataTableFormatEnum.ChartAndTableData);
                IsAllTrue(ref cagr, dtp.DataTableFormat == DataTableFormatEnum.CagrTableData);
            }
            foreach (IBar ssbs in selectedBars)
            {
                IDataTableEntryParent dtp = ssbs as IDataTableEntryParent;
                if (!Initialized)
                {
                    Initialized = true;
                    if (cagr.Value)
                    {
                        dtp.DataTableEntry.NumberFormat.ShowAsPercentage = true;
                    }

                    dataGrid.uxDataFormat.EditValue = dtp.DataTableEntry.NumberFormat.FormattedString(1234.1234, true);
                    dataGrid.ucDataFormat.InitializeEditor(dtp.DataTableEntry.NumberFormat, defaultNumberFormat, dtp.DataTableEntry.IsCustomNumberFormat, !cagr.Value);
                    dataGrid.uxTotalLabelText.EditValue = dtp.DataTableEntry.TotalText;
                }
            }

            dataGrid.uxShowBarOnChart.Checked = chart.HasValue && chart.Value;
            dataGrid.uxShowBarAsData.Checked = data.HasValue && data.Value;
            dataGrid.uxShowAsCAGR.Checked = cagr.HasValue && cagr.Value;
            dataGrid.uxShowOnChart.Enabled = true;
        }
        #endregion
        #region SetupAndStartMenuCommands
        /// <summary>
        /// Rebuilds selectedSeries and the series menu. Item visibility follows the interfaces the
        /// policy implements. For XY policies the loop stops after the first series whose RowIndex
        /// is selected, and for scatter series the matching data set is added too. Bar policies add
        /// every selected index found in Series. The "plot on Y2" item shows for cluster bars, or
        /// for Y2-capable policies when every selected series has an axis and is a line but not a
        /// net line.
        /// </summary>
        private void SetSeriesMenuCommands()
        {
            selectedSeries.Clear();

            INormativeBand normativeBand = chartPolicy as INormativeBand;
            dataGrid.uxInNormativeBand.SetVisibility(normativeBand != null);

            IBubbleChart bubbleChart = chartPolicy as IBubbleChart;
            dataGrid.uxIsOutlier.SetVisibility(bubbleChart != null);

            IScatterChart scatter = chartPolicy as IScatterChart;
            dataGrid.uxShowLine.SetVisibility(scatter != null);
            dataGrid.uxShowRegressionLine.SetVisibility(scatter != null);
            dataGrid.uxShowRegressionLabels.SetVisibility(scatter != null);

            IXYChartPolicy xyPolicy = chartPolicy as IXYChartPolicy;
            if (xyPolicy != null)
            {
                bool? visible = null;
                bool? outlier = null;
                bool? isNormBand = null;
                dataGrid.uxShowOnChart.SetVisibility(true);
                foreach (Series serie in ((ISeriesChart)xyPolicy).SeriesList)
                {
                    if (idxs.Contains(serie.RowIndex))
                    {
                        selectedSeries.Add((ISeries)serie);
                        IsAllTrue(ref visible, serie.Visible);

                        BubbleSeries isBudleSerie = serie as BubbleSeries;
                        if (isBudleSerie != null)
                        {
                            IsAllTrue(ref outlier, isBudleSerie.Outlier);
                            IsAllTrue(ref isNormBand, isBudleSerie.IncludeInNormativeBand);
                        }

                        ScatterSeries serieScatter = serie as ScatterSeries;
                        if (serieScatter != null && scatter != null)
                        {
                            foreach (DataSet ds in scatter.DataSets)
                            {
                                if (ds.Name == serieScatter.DataSetKey)
                                {
                                    if (!selectedDataSets.Contains(ds))
                                    {
                                        selectedDataSets.Add(ds);
                                    }
                                    break;
                                }
                            }

                        }
                        // The break ends the scan after the first matching series, so XY policies
                        // collect at most one series.
                        break;
                    }
                }
                SetScatterMenues();
                dataGrid.uxShowOnChart.Checked = visible.HasValue ? visible.Value : false;
                dataGrid.uxIsOutlier.Checked = outlier.HasValue ? outlier.Value : false;
                dataGrid.uxInNormativeBand.Checked = isNormBand.HasValue ? isNormBand.Value : false;
            }

            IBarChartPolicy barPolicy = chartPolicy as IBarChartPolicy;

            if (barPolicy != null)
            {
                foreach (int idx in idxs)
                {
                    if (barPolicy.Series.ContainsKey(idx))
                    {
                        selectedSeries.Add(barPolicy.Series[idx] as ISeries);
                    }
                }
            }

            // With no matching series, the data table, display style and axis items below keep
            // their earlier state.
            if (selectedSeries.Count == 0)
            {
                return;
            }

            IDataTable dt = chartPolicy as IDataTable;
            bool isDataTable = dt != null;
            
            SetDataTableMenuVisibility(isDataTable);
            if (isDataTable) SetSeriesDataTableMenues(dt.DataTableNumberFormat);

            dataGrid.uxShowAsNetLine.SetVisibility(chartPolicy is ISeriesAsNetLine);
            dataGrid.uxShowAsBar.SetVisibility(chartPolicy is ISeriesAsNetLine || chartPolicy is ISeriesDisplay);
            dataGrid.uxShowAsLine.SetVisibility(chartPolicy is ISeriesDisplay);
            SetSerieDisplayStyle();

            bool IsAxisSerie = IsAllTheSameType(typeof(ISeriesAxis));
            bool? allNetLine = null;
            // allNetLine ends up true only when every selected series is a LineSeries that is not
            // a NetLineSeries. Any mix, or all bars, gives false.
            foreach (ISeries serie in selectedSeries)
            {
                bool isLine = serie is LineSeries && !(serie is NetLineSeries);
                if (!allNetLine.HasValue)
                {
                    allNetLine = isLine;
                }
                else if (allNetLine.Value != isLine)
                {
                    allNetLine = false;
                }
            }

            dataGrid.uxPlotOn2YAxis.SetVisibility(chartPolicy is IClusterBars ||
                (chartPolicy is ILinearY2Axis && IsAxisSerie &&
                (allNetLine.HasValue && allNetLine.Value))
	            );

            bool? plotOn2YAxis = null;
            if (chartPolicy is ILinearY2Axis && IsAxisSerie)
            {
                foreach (ISeries serie in selectedSeries)
                {
                    ISeriesAxis axisSerie = serie as ISeriesAxis;
                    IsAllTrue(ref plotOn2YAxis, axisSerie.Axis.Dimension == DimensionEnum.Y2);
                }
            }
            if (IsAxisSerie)
                dataGrid.uxPlotOn2YAxis.Checked = plotOn2YAxis.HasValue ? plotOn2YAxis.Value : false;

            IBarUserWidths barUserWidths = chartPolicy as IBarUserWidths;
            dataGrid.uxBarWidths.SetVisibility(barUserWidths != null);
            dataGrid.uxBarWidths.Enabled = selectedSeries.Count == 1; // Cannot change all at once - wrong logic
            if (barUserWidths != null)
            {
                if (barUserWidths.BarWidthType == BarWidthTypeEnum.Serie1Series)
                {
                    StackedBarSeries stackedBarSerie = (StackedBarSeries)barUserWidths.Series[barUserWidths.BarWidthRowIndex];
                    // Checked when the series used for bar widths is the first selected one. The
                    // check is by reference, and the item is enabled only for a single selection.
                    dataGrid.uxBarWidths.Checked = stackedBarSerie == selectedSeries[0];
                }
                else
                {
                    dataGrid.uxBarWidths.Checked = false;
                }
            }

            ISerie100Percent serie100PercentChartPolicy = chartPolicy as ISerie100Percent;
            bool serie100PercentAvailable = false;
            if (serie100PercentChartPolicy != null && serie100PercentChartPolicy.Series100PercentIsAvailable)
            {
                serie100PercentAvailable = true;
                dataGrid.uxSerie100Percent.Enabled = selectedSeries.Count == 1; // Cannot change all at once - wrong logic
                if (serie100PercentChartPolicy.Serie100PercentType == Serie100PercentTypeEnum.Serie1Series)
                {
                    StackedBarSeries stackedBarSerie = (StackedBarSeries)serie100PercentChartPolicy.Series[serie100PercentChartPolicy.Serie100PercentRowIndex];
                    dataGrid.uxSerie100Percent.Checked = stackedBarSerie == selectedSeries[0];
                }
                else
                {
                    dataGrid.uxSerie100Percent.Checked = false;
                }
            }
            dataGrid.uxSerie100Percent.SetVisibility(serie100PercentAvailable);

            dataGrid.EnableMiniToolbar(selectedSeries != null);
        }

        /// <summary>
        /// Each display item is checked when every selected series is of that type. "Line" stays
        /// unchecked while "net line" is checked.
        /// </summary>
        private void SetSerieDisplayStyle()
        {
            if (chartPolicy is ISeriesAsNetLine)
            {
                dataGrid.uxShowAsNetLine.Checked = IsAllTheSameType(typeof(NetLineSeries));
                dataGrid.uxShowAsBar.Checked = IsAllTheSameType(typeof(BarChartSeries));
            }
            if (chartPolicy is ISeriesDisplay)
            {
                dataGrid.uxShowAsBar.Checked = IsAllTheSameType(typeof(BarChartSeries));
                dataGrid.uxShowAsLine.Checked = IsAllTheSameType(typeof(LineSeries)) && !dataGrid.uxShowAsNetLine.Checked;
            }
        }

        /// <summary>
        /// Applies one of three data table changes to each selected series or bar. The callers set
        /// exactly one of chart, data or cagr, and they are checked in that order. A
        /// DataPointSeries only has its visibility changed. Others move between the four
        /// DataTableFormat values, and their visibility is written back afterwards. Example: a
        /// visible series in TableData that is shown on the chart becomes ChartAndTableData and
        /// stays visible.
        /// </summary>
        private void SetDataTableFormat(ICollection selectedObjects, UndoOperationEnum undoOperationEnum, bool? chart, bool? data, bool? cagr)
        {
            foreach (object obj in selectedObjects)
            {
                DataPointSeries dtp = obj as DataPointSeries;
                if (dtp != null)
                {
                    if (chart.HasValue)
                    {
                        dtp.Visible = chart.Value;
                    }
                }
                else
                {
                    IDataTableEntryParent ss = obj as IDataTableEntryParent;

                    if (ss != null)
                    {
                        bool isVisible = true;
                        if (obj is ISeries)
                        {
                            StackedBarSeries stree = obj as StackedBarSeries;
                            // Changing the chart visibility of a stacked bar series also removes
                            // its 100% role. When that role was assigned to a single series, it
                            // goes back to row 0.
                            if (chart.HasValue && stree != null)
                            {
                                stree.Visible = chart.Value;
                                if (stree.UseAsSerie100Percent)
                                {
                                    stree.UseAsSerie100Percent = false;
                                    ISerie100Percent cPol100Percent = chartPolicy as ISerie100Percent;
                                    if (cPol100Percent != null && cPol100Percent.Serie100PercentType == Serie100PercentTypeEnum.Serie1Series)
                                    {
                                        cPol100Percent.SetUserSerie100PercentRow(0);
                                    }
                                }
                            }
                            isVisible = (obj as ISeries).Visible;
                        }
                        if (obj is IBar)
                        {
                            isVisible = (obj as IBar).Visible;
                        }
                        if (chart.HasValue)
                        {
                            if (chart.Value)
                            {
                                // Leaving CAGR resets the entry to a clone of the policy's default
                                // data table number format.
                                if (ss.DataTableFormat == DataTableFormatEnum.CagrTableData)
                                {
                                    IDataTable dt = chartPolicy as IDataTable;

                                    ss.DataTableEntry.IsCustomNumberFormat = false;
                                    if (dt != null)
                                    {
                                        ss.DataTableEntry.NumberFormat = (NumberFormat)dt.DataTableNumberFormat.Clone();
                                    }
                                }
                                if (isVisible)
                                {
                                    if (ss.DataTableFormat == DataTableFormatEnum.TableData || ss.DataTableFormat == DataTableFormatEnum.ChartAndTableData)
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.ChartAndTableData; ;
                                        isVisible = true; // No Change; 
                                    }
                                    else // ChartAndTableText || CagrTableData
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.ChartAndTableText;
                                    }
                                }
                                else
                                {
                                    ss.DataTableFormat = DataTableFormatEnum.ChartAndTableText;
                                }
                                isVisible = true;
                            }
                            else
                            {
                                if (ss.DataTableFormat == DataTableFormatEnum.ChartAndTableData)
                                {
                                    ss.DataTableFormat = DataTableFormatEnum.TableData;
                                }
                                else
                                {
                                    ss.DataTableFormat = DataTableFormatEnum.ChartAndTableText;
                                    isVisible = false;
                                }
                            }
                        }
                        else
                            if (data.HasValue)
                            {
                                if (data.Value)
                                {
                                    if (ss.DataTableFormat == DataTableFormatEnum.CagrTableData)
                                    {
                                        IDataTable dt = chartPolicy as IDataTable;
                                        ss.DataTableEntry.IsCustomNumberFormat = false;
                                        if (dt != null)
                                        {
                                            ss.DataTableEntry.NumberFormat = (NumberFormat)dt.DataTableNumberFormat.Clone();
                                        }
                                    }

                                    if (isVisible)
                                    {
                                        if (ss.DataTableFormat == DataTableFormatEnum.ChartAndTableText || ss.DataTableFormat == DataTableFormatEnum.ChartAndTableData)
                                        {
                                            ss.DataTableFormat = DataTableFormatEnum.ChartAndTableData; ;
                                            isVisible = true; // No Change; 
                                        }
                                        else // TableData || CagrTableData
                                        {
                                            ss.DataTableFormat = DataTableFormatEnum.TableData;
                                        }
                                    }
                                    else
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.TableData;
                                    }
                                    isVisible = true;
                                }
                                else
                                {
                                    // Removing an item from the data changes ChartAndTableData to
                                    // ChartAndTableText. Any other format also becomes
                                    // ChartAndTableText and is hidden.
                                    if (ss.DataTableFormat == DataTableFormatEnum.ChartAndTableData)
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.ChartAndTableText;
                                    }
                                    else
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.ChartAndTableText;
                                        isVisible = false;
                                    }
                                }
                            }
                            else
                                if (cagr.HasValue)
                                {
                                    // Setting CAGR makes the item visible. Clearing it makes the
                                    // item text only and hidden.
                                    if (cagr.Value)
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.CagrTableData;
                                        isVisible = true;
                                    }
                                    else
                                    {
                                        ss.DataTableFormat = DataTableFormatEnum.ChartAndTableText;
                                        isVisible = false;
                                    }
                                }
                        if (obj is ISeries)
                        {
                            (obj as ISeries).Visible = isVisible;
                        }
                        if (obj is IBar)
                        {
                            (obj as IBar).Visible = isVisible;
                        }
                    }
                }
            }

            // For bar chart policies, the updated number formats are applied again before the
            // menus are refreshed and the chart is recalculated.
            BarChartPolicy barPolicy = chartPolicy as BarChartPolicy;
            if (barPolicy != null)
            {
                barPolicy.ApplyDataTableNumberFormat();
            }

            if (selectedSeries.Count > 0)
            {
                SetSeriesMenuCommands();
            }
            if (selectedBars.Count > 0)
            {
                SetBarsMenuCommands();
            }

            chartPolicy.UpdateChartObjects();
            RecalculateAndAddUndoStack(undoOperationEnum);
            // Hiding items from the chart clears the session's selected object.
            if (chart.HasValue && !chart.Value)
            {
                Session.SelectedObjectChanged(null);
            }
        }

        #endregion
        #region Serie Commands
        private void ucDataFormat_ValueChanged(object sender, EventArgs e)
        {
            // Series take precedence: when both lists are filled, only the series get the new
            // format.
            if (selectedSeries.Count > 0)
            {
                SetDataFormat(selectedSeries, UndoOperationEnum.LineChartDataFormatUpadate);
            }
            else if (selectedBars.Count > 0)
            {
                SetDataFormat(selectedBars, UndoOperationEnum.BarChartDataFormatUpdate);
            }
        }

        /// <summary>
        /// Each item gets its own clone of the editor's format, so no two entries share one
        /// NumberFormat object. The preview text comes from the first item.
        /// </summary>
        private void SetDataFormat(ICollection selectedObjects, UndoOperationEnum undoOperation)
        {
            String FmtS = null;
            foreach (object obj in selectedObjects)
            {
                IDataTableEntryParent ss = obj as IDataTableEntryParent;
                if (ss != null)
                {
                    ss.DataTableEntry.IsCustomNumberFormat = dataGrid.ucDataFormat.IsCustomFormat;
                    ss.DataTableEntry.NumberFormat = (NumberFormat)dataGrid.ucDataFormat.NumberFormat.Clone();
                    if (FmtS == null)
                    {
                        FmtS = ss.DataTableEntry.NumberFormat.FormattedString(1234.1234, true);
                    }
                }
            }
            if (FmtS != null)
            {
                dataGrid.uxDataFormat.EditValue = FmtS;
            }

            RecalculateAndAddUndoStack(undoOperation);
        }

        #endregion
        #region Bar Commands

        /// <summary>
        /// Stops at the first bar that is not an IDataTableEntryParent. Bars before it keep the new
        /// text, and no undo entry is added.
        /// </summary>
        private void reTotalLabel_EditValueChanged(object sender, EventArgs e)
        {
            foreach (IBar bar in selectedBars)
            {
                IDataTableEntryParent isTotal = bar as IDataTableEntryParent;
                if (isTotal == null) return;
                isTotal.DataTableEntry.TotalText = (sender as TextEdit).Text;
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarChartDataFormatUpdate);
        }

        #endregion

        /// <summary>
        /// Converts each selected series to a line or a stacked bar through the policy, using
        /// markers-only lines when the line chart policy asks for them. The row indices are copied
        /// out first, because SetSeriesMenuCommands clears and refills selectedSeries. Does nothing
        /// if the policy cannot change series display.
        /// </summary>
        private void ShowAs(bool asLine)
        {
            ISeriesDisplay serieChangeDisplay = chartPolicy as ISeriesDisplay;
            if (serieChangeDisplay == null) return;
            List<int> rowIdx = selectedSeries.Select(ss => ss.RowIndex).ToList<int>();

            bool markersOnly = false;
            if (chartPolicy is ILineChart)
            {
                markersOnly = (chartPolicy as ILineChart).UseMarkersOnly;
            }
            foreach (int rIdx in rowIdx)
            {
                if (asLine)
                {
                    serieChangeDisplay.ConvertToLineSeries(rIdx, markersOnly);
                }
                else
                {
                    serieChangeDisplay.ConvertToStackedBarSeries(rIdx);
                }
            }
            SetSeriesMenuCommands();
            RecalculateAndAddUndoStack(asLine ? UndoOperationEnum.SerieDisplayAsLine : UndoOperationEnum.SerieDisplayAsStackBar);
            OnSheetSelectionChange(dataGrid.wview, null);
        }

        public void ShowAsLine(object sender, ItemClickEventArgs e)
        {
            ShowAs(dataGrid.uxShowAsLine.Checked);
        }

        /// <summary>
        /// Converts each selected series to a net line. The index snapshot lets
        /// SetSeriesMenuCommands rebuild selectedSeries inside the loop without breaking the loop.
        /// </summary>
        public void ShowAsNetLine()
        {
            ISeriesAsNetLine serieChangeDisplay = chartPolicy as ISeriesAsNetLine;
            if (serieChangeDisplay == null) return;
            List<int> rowIdx = selectedSeries.Select(ss => ss.RowIndex).ToList<int>();

            foreach (int rIdx in rowIdx)
            {
                serieChangeDisplay.ConvertToNetLineSeries(rIdx);
                SetSeriesMenuCommands();
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.SerieDisplayAsLine);

            SetSeriesMenuCommands();
            OnSheetSelectionChange(dataGrid.wview, null);
        }

        /// <summary>
        /// Net-line policies convert to stacked bars here and record SerieDisplayAsLine as the undo
        /// operation. Other policies go through ShowAs(false).
        /// </summary>
        public void ShowAsBar()
        {
            ISeriesAsNetLine serieChangeDisplay = chartPolicy as ISeriesAsNetLine;
            if (serieChangeDisplay != null)
            {
                List<int> rowIdx = selectedSeries.Select(ss => ss.RowIndex).ToList<int>();

                foreach (int rIdx in rowIdx)
                {
                    serieChangeDisplay.ConvertToStackedBarSeries(rIdx);
                    SetSeriesMenuCommands();
                }
                RecalculateAndAddUndoStack(UndoOperationEnum.SerieDisplayAsLine);
            
                SetSeriesMenuCommands();
            }
            else
            {
                ShowAs(false);
            }
            OnSheetSelectionChange(dataGrid.wview, null);
        }

        /// <summary>
        /// Moves each selected series to the Y2 or Y1 axis. The undo operation is
        /// StackedBarSeriesAdded for Y2 and StackedBarSeriesRemoved for Y1.
        /// </summary>
        private void PlotOn2YAxis(bool On2YAxis)
        {
            ILinearY2Axis useY2 = chartPolicy as ILinearY2Axis;
            if (useY2 == null) return;
            foreach (ISeries ss in selectedSeries)
            {
                if (On2YAxis) useY2.SetSeriesAxis(ss.RowIndex, DimensionEnum.Y2);
                else useY2.SetSeriesAxis(ss.RowIndex, DimensionEnum.Y1);
            }

            RecalculateAndAddUndoStack(On2YAxis ? UndoOperationEnum.StackedBarSeriesAdded : UndoOperationEnum.StackedBarSeriesRemoved);
        }

        /// <summary>
        /// Works on at most one series. Setting also needs exactly one, while clearing is allowed
        /// with none selected. The current bar-width series loses its flag first, then row 0
        /// (clearing) or the selected series' row is assigned. Example: selecting the series in row
        /// 3 calls SetUserBarWidthRow(3).
        /// </summary>
        private void SetAsBarWidth(bool setAsBarWidth)
        {
            if (selectedSeries.Count > 1 || (setAsBarWidth && selectedSeries.Count == 0)) return;
            IBarUserWidths userBarWidths = chartPolicy as IBarUserWidths;
            if (userBarWidths == null) return;
            if (userBarWidths.BarWidthType == BarWidthTypeEnum.Serie1Series)
            {
                ((StackedBarSeries)userBarWidths.Series[userBarWidths.BarWidthRowIndex]).UseAsBarWidths = false;
            }

            if (!setAsBarWidth)
            {
                userBarWidths.SetUserBarWidthRow(0);
            }
            else
            {
                userBarWidths.SetUserBarWidthRow(selectedSeries[0].RowIndex);
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarChartDataFormatUpdate);
            SetSeriesMenuCommands();
        }

        /// <summary>
        /// Same rules as SetAsBarWidth, applied to the series used as 100%. Clearing assigns row 0.
        /// </summary>
        private void SetAs100Percent(bool setAs100)
        {
            if (selectedSeries.Count > 1 || (setAs100 && selectedSeries.Count == 0)) return;

            ISerie100Percent serie100PercentChartPolicy = chartPolicy as ISerie100Percent;
            if (serie100PercentChartPolicy == null) return;

            if (serie100PercentChartPolicy.Serie100PercentType == Serie100PercentTypeEnum.Serie1Series)
            {
                ((StackedBarSeries)serie100PercentChartPolicy.Series[serie100PercentChartPolicy.Serie100PercentRowIndex]).UseAsSerie100Percent = false;
            }

            if (!setAs100)
            {
                serie100PercentChartPolicy.SetUserSerie100PercentRow(0);
            }
            else
            {
                serie100PercentChartPolicy.SetUserSerie100PercentRow(selectedSeries[0].RowIndex);
            }

            RecalculateAndAddUndoStack(UndoOperationEnum.BarChartDataFormatUpdate);
            SetSeriesMenuCommands();
        }

        /// <summary>
        /// The policy may refuse an outlier change. A refusal unchecks the menu item, and an undo
        /// entry is added only if at least one bubble series was accepted.
        /// </summary>
        private void IsOutlier(bool setOutlier)
        {
            IBubbleChart policy = chartPolicy as IBubbleChart;
            if (policy == null) return;
            bool modified = false;
            foreach (ISeries serie in selectedSeries)
            {
                BubbleSeries bubbleSerie = serie as BubbleSeries;
                if (bubbleSerie != null)
                {
                    if (!policy.SetOutlierSeries(bubbleSerie.RowIndex, setOutlier))
                    {
                        dataGrid.uxIsOutlier.Checked = false;
                    }
                    else
                    {
                        modified = true;
                    }
                }
            }
            if (modified)
                RecalculateAndAddUndoStack(UndoOperationEnum.LineChartDataFormatUpadate);
        }

        /// <summary>
        /// Only bubble series are changed. An undo entry is added only when at least one was.
        /// </summary>
        private void InNormativeBand(bool include)
        {
            INormativeBand policy = chartPolicy as INormativeBand;
            if (policy == null) return;
            bool modified = false;
            foreach (ISeries serie in selectedSeries)
            {
                BubbleSeries bubbleSerie = serie as BubbleSeries;
                if (bubbleSerie != null)
                {
                    policy.SeriesIncludedInNormativeBand(bubbleSerie.RowIndex, include);
                    modified = true;
                }
            }
            if (modified)
                RecalculateAndAddUndoStack(UndoOperationEnum.LineChartDataFormatUpadate);
        }

        /// <summary>
        /// "Connect lines" and "regression line" are checked only when every selected data set has
        /// them. "Labels" is enabled only when every set shows a regression line. It is checked
        /// only when every set with a regression line also shows labels.
        /// </summary>
        private void SetScatterMenues()
        {
            bool? connectLines = null;
            bool? regression = null;
            bool? regressionWithLabel = null;
            foreach (DataSet serieSet in selectedDataSets)
            {
                IsAllTrue(ref connectLines, serieSet.ShowConnectionLine);
                IsAllTrue(ref regression, serieSet.ShowRegressionLine);
                if (serieSet.ShowRegressionLine) IsAllTrue(ref regressionWithLabel, serieSet.ShowRegressionLineLabels);
            }
            dataGrid.uxShowLine.Checked = connectLines.HasValue && connectLines.Value == true;
            dataGrid.uxShowRegressionLine.Checked = regression.HasValue && regression.Value == true;
            dataGrid.uxShowRegressionLabels.Enabled = regression.HasValue && regression.Value == true;
            dataGrid.uxShowRegressionLabels.Checked = regression.HasValue && regression.Value == true && regressionWithLabel.HasValue && regressionWithLabel.Value == true;
        }

        /// <summary>
        /// Sets regression labels on every selected data set, updates the check states again and
        /// records an undo entry.
        /// </summary>
        private void ShowRegressionLabels(bool show)
        {
            foreach (DataSet serieSet in selectedDataSets)
            {
                serieSet.ShowRegressionLineLabels = show;
            }
            SetScatterMenues();
            RecalculateAndAddUndoStack(UndoOperationEnum.LineChartDataFormatUpadate);
        }

        private void ShowRegressionLine(bool show)
        {
            foreach (DataSet serieSet in selectedDataSets)
            {
                serieSet.ShowRegressionLine = show;
            }
            SetScatterMenues();
            RecalculateAndAddUndoStack(UndoOperationEnum.LineChartDataFormatUpadate);
        }

        private void ShowLine(bool show)
        {
            foreach (DataSet serieSet in selectedDataSets)
            {
                serieSet.ShowConnectionLine = show;
            }
            SetScatterMenues();
            RecalculateAndAddUndoStack(UndoOperationEnum.LineChartDataFormatUpadate);
        }

        /// <summary>
        /// Rebuilds selectedBars from the selected indices found in the policy's Bars, and combines
        /// sort, placeholder, cascade total and label states with IsAllTrue. The placeholder item
        /// is always hidden but still gets a checked state. The label items show only when at least
        /// one bar has a label and the series "on chart" item is checked.
        /// </summary>
        private void SetBarsMenuCommands()
        {
            bool? includeInSort = null;
            bool? isPlaceholder = null;
            bool? isTotalCascade = null;
            bool? showLabel = null;
            selectedBars.Clear();

            IBarSorting isSorted = chartPolicy as IBarSorting;
            dataGrid.uxIncludeInSort.SetVisibility(isSorted != null);

            IPlaceHolderBars isPlaceHolder = chartPolicy as IPlaceHolderBars;
            dataGrid.uxIsPlaceholderBar.SetVisibility(false);

            ICascadeBars isTotalCascadeChartPolicy = chartPolicy as ICascadeBars;
            dataGrid.uxIsTotalCascadeBar.SetVisibility(isTotalCascadeChartPolicy != null);

            IBarChartPolicy barPolicy = chartPolicy as IBarChartPolicy;
            if (barPolicy != null)
            {
                foreach (int idx in idxs)
                {
                    if (barPolicy.Bars.ContainsKey(idx))
                    {
                        IBar bar = barPolicy.Bars[idx] as IBar;
                        selectedBars.Add(bar);
                        IStackedBar sBar = bar as IStackedBar;
                        if (sBar != null)
                        {
                            IsAllTrue(ref includeInSort, sBar.IncludeInSort);
                            IsAllTrue(ref isPlaceholder, sBar.IsPlaceholderBar);
                        }
                        CascadeBar cBar = bar as CascadeBar;
                        if (cBar != null)
                        {
                            IsAllTrue(ref isTotalCascade, cBar.IsTotalCascadeBar);
                        }
                        IBarLabel lblBar = bar as IBarLabel;
                        if (lblBar != null)
                        {
                            IsAllTrue(ref showLabel, lblBar.Visible);
                        }
                    }
                }
            }
            if (isSorted != null)
            {
                // "Include in sort" can be changed only while the policy has a sort order set.
                dataGrid.uxIncludeInSort.Enabled = isSorted.BarSortOrder != SortTypeEnum.NoSort;
                dataGrid.uxIncludeInSort.Checked = includeInSort.HasValue && includeInSort.Value == true;
            }

            if (isPlaceHolder != null)
            {
                dataGrid.uxIsPlaceholderBar.Checked = isPlaceholder.HasValue && isPlaceholder.Value == true;
                dataGrid.uxIncludeInSort.Checked = includeInSort.HasValue && includeInSort.Value == true;
            }

            if (isTotalCascadeChartPolicy != null)
            {
                dataGrid.uxIsTotalCascadeBar.Checked = isTotalCascade.HasValue && isTotalCascade.Value == true;
            }

            // The separator shows when either the cascade total item or the placeholder item is
            // hidden.
            dataGrid.uxPH1.SetVisibility(!dataGrid.uxIsTotalCascadeBar.IsVisibile() || !dataGrid.uxIsPlaceholderBar.IsVisibile());
            dataGrid.uxShowBarLabel.SetVisibility(showLabel.HasValue && dataGrid.uxShowOnChart.Checked);
            dataGrid.uxShowBarLabel2.SetVisibility(showLabel.HasValue && dataGrid.uxShowOnChart.Checked);
            if (showLabel.HasValue)
            {
                dataGrid.uxShowBarLabel.Checked = showLabel.HasValue && showLabel.Value == true;
                dataGrid.uxShowBarLabel2.EditValue = showLabel.HasValue && showLabel.Value == true;
            }
            IDataTable dt = chartPolicy as IDataTable;
            bool isDataTable = dt != null;
            SetDataTableMenuVisibility(isDataTable);
            if (isDataTable) SetBarsDataTableMenues(dt.DataTableNumberFormat);
        }

        private void IsPlaceholderBar(bool setPlaceholder)
        {
            foreach (IBar b in selectedBars)
            {
                if (b is IStackedBar)
                {
                    ((IStackedBar)b).IsPlaceholderBar = setPlaceholder;
                }
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarChartDataFormatUpdate);
        }

        private void IsTotalCascadeBar(bool isTotalCascade)
        {
            foreach (IBar b in selectedBars)
            {
                if (b is CascadeBar)
                {
                    ((CascadeBar)b).IsTotalCascadeBar = isTotalCascade;
                }
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarChartDataFormatUpdate);
        }

        private void IncludeInSort(bool include)
        {
            foreach (IBar b in selectedBars)
            {
                if (b is IStackedBar)
                {
                    ((IStackedBar)b).IncludeInSort = include;
                }
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.ChartRankingChanged);
        }

        private void ShowBarLabel(bool show)
        {
            foreach (IBar b in selectedBars)
            {
                if (b is IBarLabel)
                {
                    ((IBarLabel)b).Label.Visible = show;
                }
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarTextChanged);
        }

        /// <summary>
        /// Sets each label to the opposite of the CheckEdit's Checked value read during the click.
        /// </summary>
        private void uxreShowBarLabel2_Click(object sender, EventArgs e)
        {
            foreach (IBar b in selectedBars)
            {
                if (b is IBarLabel)
                {
                    ((IBarLabel)b).Label.Visible = !(sender as CheckEdit).Checked;
                }
            }
            RecalculateAndAddUndoStack(UndoOperationEnum.BarTextChanged);
        }

        #region Utilities
        /// <summary>
        /// Subtypes count as matches, and an empty selection gives true.
        /// </summary>
        private bool IsAllTheSameType(Type tp)
        {
            foreach (object o in selectedSeries)
            {
                if (!tp.IsAssignableFrom(o.GetType()))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Combines booleans into one nullable result. Null means nothing has been seen yet. The
        /// first value is adopted, and any false makes the result false for good. Example: true,
        /// false, true gives false; true, true gives true.
        /// </summary>
        private void IsAllTrue(ref bool? val, bool nextVal)
        {
            if (!val.HasValue)
            {
                val = nextVal;
            }
            if (!nextVal)
            {
                val = false;
            }
        }
        #endregion

        #endregion
    }
}
