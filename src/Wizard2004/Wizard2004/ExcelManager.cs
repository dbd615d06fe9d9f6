/*
 * Mirrors a chart policy's grid of DataCells into an Excel worksheet and reads the user's edits
 * back into the policy. Open starts Excel hidden and places its window. It then fills values,
 * number formats, reading orders and cell colouring from the policy's matrix, transposing it first
 * when the policy asks, and lays out chart-specific headers. Only after that does it restore the
 * saved selection and subscribe to Excel events. Sheet change, selection and calculate events flow
 * back through AdjustChartDataArray, UpdateArrayFromSpreadsheet and RecalculateSpreadsheet into
 * the policy. The shared updating flag is set while this code writes to the sheet, so the handlers
 * return early instead of treating those writes as user edits.
 */
using SYROREL.Utils.Debugging;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Wizard2004 {
    /// <summary>
    /// Keeps the chart data in an Excel worksheet and synchronizes it with the chart policy.
    /// </summary>
    public partial class ExcelManager {
        /// <summary>
        /// Parameterless callback used to run BeginRecalculate, RecalcValidateAndEnd,
        /// EndRecalculate and ShowMessage on the main window's thread through Control.Invoke.
        /// </summary>
        public delegate void InvokeHandler();
        /// <summary>
        /// Wrapper used to raise SheetChanged through the main window's Invoke, so subscribers run
        /// on the UI thread rather than on Excel's event thread.
        /// </summary>
        public delegate void InvokeEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Set to DateTime.Now only at the end of a successful Open; it stays DateTime.MinValue
        /// when Excel could not be started.
        /// </summary>
        public System.DateTime TimeOpened {
            get {
                return timeOpened;
            }
        }
        /// <summary>
        /// The constructor replaces this instance with the policy's own validator; ValidateData
        /// writes CurrentDataInvalid and reads ShowMessageBox and ValidatorOn from it.
        /// </summary>
        private SpreadSheetValidator dataValidator = new SpreadSheetValidator();
        private IChartPolicy chartPolicy;
        /// <summary>
        /// Re-entrancy guard shared by every writer: while true, the sheet change, selection,
        /// calculate handlers and RecalculateSpreadsheet return at once, so writes made by this
        /// class are not read back as user edits.
        /// </summary>
        public bool updating = false;

        /// <summary>
        /// Bounds found by the previous GetUsedRange call; comparing them with the new bounds sets
        /// lastRangeTheSame, which decides whether a calculate event refreshes the chart.
        /// </summary>
        private ExcelManager.UsedRange lastTimeUsedRange;
        /// <summary>
        /// Layout last applied to the sheet; SetChartFormat compares against it to skip re-laying
        /// out headers when the chart kind has not changed.
        /// </summary>
        private SpreadSheetFormatEnum sheetFormat;
        /// <summary>
        /// Lower limits for GetBounds' results; the constructor sets both to 1. GetUsedRange
        /// declares locals with the same names, which hide these fields there.
        /// </summary>
        private int firstRow;
        private int firstColumn;
        private DateTime timeOpened = DateTime.MinValue;
        public const int RowHeaderIndex = 0;
        public const int ColumnHeaderIndex = 0;
        bool ehInitialized = false;
        /// <summary>
        /// Set by RecalcValidateAndEnd's finally; RecalculateSpreadsheet checks it to decide
        /// whether EndRecalculate still has to run.
        /// </summary>
        private bool restored = false;
        /// <summary>
        /// Multiplier applied to every screen-derived position and size when OpenWorkbookInExcel
        /// places the Excel window.
        /// </summary>
        double factor = 0.756;
        /// <summary>
        /// Passed to SetWindowPos as the insert-after handle so the Excel window is raised above
        /// other windows.
        /// </summary>
        const int HWND_TOP = 0;
        const int HWND_TOPMOST = -1;

        /// <summary>
        /// Signature used to marshal OnSheetSelectionChange onto the main window's thread.
        /// </summary>
        public delegate void SheetSelectionChangeEventHandler(object obj, Range range);
        public delegate void SheetChangeEventHandler(bool calcIsMaual, Range range);

        //lower-level objects
        private Microsoft.Office.Interop.Excel.Application excelApp;
        /// <summary>
        /// The workbook, worksheet and window are assigned by OpenWorkbook and released and nulled
        /// by ReleaseAll; ActiveSheet exposes wizardSheet.
        /// </summary>
        private Workbook wizardWorkbook = null;
        private Microsoft.Office.Interop.Excel.Worksheet wizardSheet = null;
        private Window activeWindow = null;

        /// <summary>
        /// DeleteTempExcelFile removes the file at this path when it is set, then clears it.
        /// </summary>
        private string excelFileName = null; // the full path for the Excel file
        /// <summary>
        /// Parsed from Excel's Version string in OpenWorkbook. It selects the typed or late-bound
        /// path in Find, get_Value and set_Value (above 9), the last column name (above 11) and the
        /// DisplayFormat colour lookup (above 12). Until OpenWorkbook runs it is 0.
        /// </summary>
        private double officeVersion;

        // Excel window placement before it was opened
        private double appTop;
        /// <summary>
        /// Excel's own placement, captured in OpenWorkbookInExcel before the window is moved, and
        /// written back in CloseApp so Excel reopens where the user had it.
        /// </summary>
        private double appLeft;
        private double appHeight;
        private double appWidth;
        /// <summary>
        /// Read before the window is forced to xlNormal, and restored last in CloseApp after the
        /// size and position.
        /// </summary>
        private XlWindowState appWindowState;

        /// <summary>
        /// Raised from Excel_OnSheetChange's finally on the main window's thread, so it fires even
        /// when reading the sheet back failed.
        /// </summary>
        public event EventHandler SheetChanged;
        /// <summary>
        /// Raised at the end of CloseApp after the COM objects are released, whether or not closing
        /// Excel itself threw.
        /// </summary>
        public event EventHandler ExcelClosed;
        /// <summary>
        /// True when the latest GetUsedRange found the same bounds as the call before it; false
        /// after GetUsedRange fails.
        /// </summary>
        private bool lastRangeTheSame;
        /// <summary>
        /// A1-style addresses of the current selection areas. Open seeds them from its argument,
        /// and each user selection change replaces the list with a new object.
        /// </summary>
        public List<string> SelectionAreas {
            get {
                return selectionAreas;
            }
        }

        private List<string> selectionAreas = new List<string>();
        /// <summary>
        /// Only stores the policy and takes its validator; Excel is not started until Open is
        /// called.
        /// </summary>
        public ExcelManager(IChartPolicy chartPolicy) {
            this.chartPolicy = chartPolicy;
            dataValidator = chartPolicy.GetDataValidator();

            firstRow = 1;
            firstColumn = 1;
        }
        /// <summary>
        /// Sequence is: start Excel and open the workbook, write the data, lay out headers, restore
        /// the selection, then hook events. Data is written before InitializeEventHandlers, so
        /// those initial writes never reach the handlers. If Excel cannot be started, nothing after
        /// OpenWorkbookInExcel runs and TimeOpened stays unset.
        /// </summary>
        public void Open(List<string> selection) {
            lock (this) {
                // MakeThreadLocal returns the culture that must be restored; the finally below
                // pairs it with ResumeThreadLocal even if a step throws.
                System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
                try {
                    // Open the workbook and assign our Worksheet & Workbook objects
                    if (OpenWorkbookInExcel()) {
                        // Copy our data - the Excel event processing will be disabled 
                        // in UpdateSpredsheetFromArray
                        UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray);

                        // Set our Chart and cell format
                        SetChartFormat(chartPolicy);

                        // The requested addresses are stored before Excel is asked to select them,
                        // so SelectionAreas holds them even when selecting fails below.
                        selectionAreas.Clear();
                        selectionAreas.AddRange(selection);
                        try {
                            Microsoft.Office.Interop.Excel.Range multiRange = null;
                            // Builds one multi-area range by walking the list from last to first.
                            // For ["A1","C3:D4"] it starts with C3:D4 and then unions A1 into it.
                            for (int i = selection.Count - 1; i >= 0; i--) {
                                String selectionValue = selection[i];
                                Microsoft.Office.Interop.Excel.Range range = ActiveSheet.get_Range(selectionValue);
                                if (multiRange == null) {
                                    multiRange = range;
                                }
                                else {
                                    multiRange = excelApp.Union(multiRange, range);
                                }
                            }
                            // An empty list leaves multiRange null and Excel's current selection
                            // untouched; an invalid address throws into the empty catch and the
                            // selection is skipped.
                            if (null != multiRange)
                                multiRange.Select();
                        } catch {
                        }
                        // Subscribed only after all setup writes have finished.
                        InitializeEventHandlers();

                        // Time stamp this
                        timeOpened = DateTime.Now;
                    }
                } finally {
                    SessionUI.ResumeThreadLocal(originalCulture);
                }
            }
        }
        /// <summary>
        /// Takes an array of data cells and transposes it
        /// </summary>
        /// <param name="originalData">The untransposed array</param>
        /// <returns>The newly transposed array</returns>
        DataCell[,] TransposeData(DataCell[,] originalData) {
            // Swaps the two dimensions: a 3x2 matrix gives a 2x3 one with newData[j,i] =
            // originalData[i,j]. Only references are moved, so the DataCells keep their own stored
            // coordinates.
            DataCell[,] newData = new DataCell[originalData.GetLength(1), originalData.GetLength(0)];
            for (int i = 0; i < originalData.GetLength(0); i++) {
                for (int j = 0; j < originalData.GetLength(1); j++) {
                    newData[j, i] = originalData[i, j];
                }
            }
            return newData;
        }
        /// <summary>
        /// Sets up the number formats and the spreadsheet cells
        /// </summary>
        /// <param name="data">The data array</param>
        /// <param name="range">The range of the used cells</param>
        void UpdateSpreadSheetFromArrayFillFormats(DataCell[,] data, Microsoft.Office.Interop.Excel.Range range) {
            // Writes number formats for the block starting at range's top-left cell. Row 0 of data
            // is the sheet's header row 1, and the first dimension is the sheet row.
            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Fill Formats");
            int xLen = data.GetLength(0);
            int yLen = data.GetLength(1);

            DataCell cell = null;
            DataCell cell1 = null;
            for (int i = 0; i < yLen; i++) {
                try {
                    // Header cells are formatted one by one; only non-empty formats are written.
                    cell = (DataCell)data.GetValue(0, i);
                    if (cell != null && cell.CellFormat != null && ((string)cell.CellFormat).Length > 0) {
                        try {
                            // Range indexing is 1-based from the range's top-left, so data[0,i]
                            // lands in range[1,i+1].
                            range[1, i + 1].NumberFormat = cell.CellFormat;
                        } catch(Exception exx) {
                            Logger.LogInfo("Number Format", "Possible problem with format \"" + cell.CellFormat + "\" " + exx.Message);
                            // After Excel rejects a format, the DataCell is rewritten to "General"
                            // too, so the stored cell and the sheet agree.
                            cell.CellFormat = "General";
                            range[1, i + 1].NumberFormat = cell.CellFormat;
                        }
                    }
                } catch (Exception e) {
                    Logger.LogError("Number Format", e);
                }
            }
            // For each column, data rows 1..xLen-1 are checked for a single shared format, so a
            // uniform column body can be set with one Excel call instead of one per cell.
            bool fieldFormatting = true;
            Microsoft.Office.Interop.Excel.Range exlRange = null;
            for (int i = 0; i < yLen; i++) {
                fieldFormatting = true;
                cell1 = null;
                for (int j = 1; j < xLen; j++) {
                    try {
                        cell = (DataCell)data.GetValue(j, i);
                        // cell1 becomes the first non-null cell of the column and is the reference
                        // for the rest of it.
                        if ((null == cell1) && (null != cell)) 
                            cell1 = cell;
                        // Only cells with a non-null format are compared, so formats "0.00", null,
                        // "0.00" in one column still count as uniform.
                        if ((cell != null) && (cell.CellFormat != null) && (string)cell.CellFormat != (string)cell1.CellFormat) {
                            fieldFormatting = false;
                            break;
                        }
                    } catch (Exception e) {
                        Logger.LogError("Number Format", e);
                    }
                }
                // A column whose data rows are all null gets no body format at all.
                if (fieldFormatting && cell1!=null) {
                    // Sheet rows 2 to xLen of column i+1, i.e. every data row below the header.
                    exlRange = (Microsoft.Office.Interop.Excel.Range)wizardSheet.Range[ActiveSheet.Cells[2, i + 1], wizardSheet.Cells[xLen, i + 1]];
                    if (cell1 != null && cell1.CellFormat != null) {
                        try {
                            exlRange.NumberFormat = cell1.CellFormat;
                        } catch(Exception ex) {
                            Logger.LogInfo("Number Format", " Possible problem with format \"" + cell1.CellFormat + "\" " + ex.Message);
                            cell1.CellFormat = "General";
                            exlRange.NumberFormat = cell1.CellFormat;
                        }
                    }
                }
                else {
                    // Mixed formats: each data cell with a non-empty format is written separately,
                    // with the same "General" fallback.
                    for (int j = 1; j < xLen; j++) {
                        try {
                            cell = (DataCell)data.GetValue(j, i);
                            if (cell != null && cell.CellFormat != null && ((string)cell.CellFormat).Length > 0) {
                                try {
                                    range[1 + j, i + 1].NumberFormat = cell.CellFormat;
                                } catch(Exception ex) {
                                    Logger.LogInfo("Number Format", " Possible problem with format \"" + cell.CellFormat + "\" " + ex.Message);
                                    cell.CellFormat = "General";
                                    range[1 + j, i + 1].NumberFormat = cell.CellFormat;
                                }
                            }
                        } catch (Exception e) {
                            Logger.LogError("Number Format", e);
                        }
                    }
                }
            }

            DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Formats");
        }

        /// <summary>
        /// Updates the Spreadsheet from our data array
        /// </summary>
        /// <param name="chartDataArray">is the chart data</param>
        public void UpdateSpreadSheetFromArray(ChartData chartDataArray) {
            // A shortcut - we don't have anything to fill in
            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Prepare");
            // Writes the whole policy matrix into the sheet starting at A1. The order is formats
            // with values (with a culture retry), then reading order, then cell colouring. The
            // updating flag is raised and screen updating is switched off for the duration.
            object[,] arrValues = null;
            DataCell[,] chartDataMatrix;
            // The sheet shows the matrix in the orientation the policy asks for;
            // UpdateArrayFromSpreadsheet swaps indices back when reading.
            if (chartPolicy.TransposeData) {
                chartDataMatrix = TransposeData(chartDataArray.Data);
            }
            else {
                chartDataMatrix = chartDataArray.Data;
            }
            int xLen = chartDataMatrix.GetLength(0);
            int yLen = chartDataMatrix.GetLength(1);

            // Returns before touching Excel only when both dimensions are below 2; a 1x5 matrix is
            // still written, while 1x1 or 0x0 are not.
            if (xLen < 2 && yLen < 2) {
                return;
            }

            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            // GetCells(true) returns the single cell A1 as the anchor; it is then resized to the
            // matrix size.
            Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)GetCells(true);
            if (range == null)
                throw new NullReferenceException("Why is this range null???");
            
            if (xLen > 0 && yLen > 0) {
                // A 4x3 matrix turns the A1 anchor into A1:C4.
                range = range.get_Resize((int)xLen, (int)yLen); //chartData contains the array                            
            }

            // Convert the array of data cells into a plain array
            arrValues = ChartData.ConvertDataArrayToArray(chartDataMatrix);
            DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Prepare");

            // Raised before any write so the SheetChange and Calculate events these writes cause
            // are ignored.
            updating = true;
            ActiveApplication.ScreenUpdating = false;

            DataCell cell = null;
            DataCell cell1 = null;

            Microsoft.Office.Interop.Excel.Range exlRange = null;
            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Fill Values");
            bool formatFix = false;
            try {
                // Formats are applied before values, both inside the same try, so a failure in
                // either triggers the culture retry below.
                UpdateSpreadSheetFromArrayFillFormats(chartDataMatrix, range);
                //assign values in bulk - MUCH faster                    
                set_Value(range, System.Reflection.Missing.Value, arrValues);

            } catch (Exception e) {
                SYROREL.Utils.Debugging.Logger.LogError("Culture Info", "Chart serialize with local culture info. Trying to restore data...");
                formatFix = true;
            }
            if (formatFix) {
                // Retries with each specific culture in turn, setting it as the thread's current
                // culture and rewriting formats and values. The first culture that works is logged
                // and ends the loop; if none works, the thread keeps the last one tried until
                // MakeThreadLocal below.
                foreach (System.Globalization.CultureInfo curInfo in CultureInfoExt.GetCultures(System.Globalization.CultureTypes.SpecificCultures, true, true, true)) {
                    System.Threading.Thread.CurrentThread.CurrentCulture = curInfo;
                    try {
                        UpdateSpreadSheetFromArrayFillFormats(chartDataMatrix, range);
                        //assign values in bulk - MUCH faster                    
                        set_Value(range, System.Reflection.Missing.Value, arrValues);
                        Logger.LogError("CultureInfo", "CultureInfo found: " + curInfo.Name);
                    } catch {
                        Logger.LogError("CultureInfo", "Culture [" + curInfo.Name + "] failed");
                        continue;
                    }
                    break;
                }
            }
            // Puts the session's culture back on the thread after the retry loop changed it.
            if (formatFix)
                SessionUI.MakeThreadLocal();
            DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Values");
            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Fill Direction");
            cell = null;
            cell1 = null;
            // readDirection stays true only while each column's non-null cells share its first
            // non-null cell's ReadingOrder, because cell1 is reset for every column; the header
            // row is included here.
            bool readDirection = true;
            for (int i = 0; i < yLen; i++) {
                cell1 = null;
                for (int j = 0; j < xLen; j++) {
                    try {
                        cell = (DataCell)chartDataMatrix.GetValue(j, i);
                        if ((null == cell1) && (null != cell))
                            cell1 = cell;
                        if ((cell != null) && (cell.ReadingOrder != cell1.ReadingOrder)) {
                            readDirection = false;
                            break;
                        }
                    } catch (Exception e) {
                        Logger.LogError("Directions", e);

                    }
                }
                if (!readDirection)
                    break;
            }
            // One assignment covers rows 1..xLen and columns 1..yLen. cell1 at this point is the
            // first non-null cell of the last column scanned; if that column is all null, the
            // per-cell branch runs instead.
            if (readDirection && cell1!=null) {
                exlRange = (Microsoft.Office.Interop.Excel.Range)wizardSheet.Range[wizardSheet.Cells[1, 1], wizardSheet.Cells[xLen, yLen]];
                try {
                    exlRange.ReadingOrder = cell1.ReadingOrder;
                } catch (Exception ex) {
                    Logger.LogInfo("Reading Direction", " Possible problem with format \"" + cell1.CellFormat + "\" " + ex.Message);
                    // On failure both the DataCell and the block are set to the value -5002, the
                    // same default UpdateArrayFromSpreadsheet uses when it reads no order.
                    cell1.ReadingOrder = -5002;
                    exlRange.ReadingOrder = -5002;
                }
            }
            else {
                // Header row first, cell by cell, then each column body below, following the same
                // uniform-or-per-cell pattern as the number formats.
                for (int i = 0; i < yLen; i++) {
                    try {
                        cell = (DataCell)chartDataMatrix.GetValue(0, i);
                        if (cell != null) {
                            try {
                                range[1, i + 1].ReadingOrder = cell.ReadingOrder;
                            } catch(Exception e) {
                                Logger.LogInfo("Reading Direction", "Possible problem with format \"" + cell.ReadingOrder + "\" " + e.Message);
                                cell.ReadingOrder = -5002;
                                range[1, i + 1].ReadingOrder = -5002;
                            }
                        }
                    } catch(Exception e) {
                        Logger.LogError("Reading Direction", e);
                    }
                }
                for (int i = 0; i < yLen; i++) {
                    readDirection = true;
                    cell1 = null;
                    // Starts at data row 1 so the header row, already written above, is left out
                    // of the uniformity check.
                    for (int j = 1; j < xLen; j++) {
                        try {
                            cell = (DataCell)chartDataMatrix.GetValue(j, i);
                            if ((null == cell1) && (null != cell)) 
                                cell1 = cell;
                            if (cell != null && cell.ReadingOrder != cell1.ReadingOrder) {
                                readDirection = false;
                                break;
                            }
                        } catch (Exception e) {
                            Logger.LogError("Reading Direction", e);
                        }
                    }
                    if (readDirection && cell1!=null) {
                        exlRange = (Microsoft.Office.Interop.Excel.Range)wizardSheet.Range[wizardSheet.Cells[2, i + 1], wizardSheet.Cells[xLen, i + 1]];
                        if (null != cell1) {
                            try {
                                exlRange.ReadingOrder = cell1.ReadingOrder;
                            } catch(Exception e) {
                                Logger.LogInfo("Reading Order", " Possible problem with Reading Order \"" + cell1.ReadingOrder + "\" " + e.Message);
                                cell1.ReadingOrder = -5002;
                                exlRange.ReadingOrder = cell1.ReadingOrder;
                            }
                        }
                    }
                    else {
                        // Mixed orders in this column: each non-null data cell is written
                        // separately.
                        for (int j = 1; j < xLen; j++) {
                            try {
                                cell = (DataCell)chartDataMatrix.GetValue(j, i);
                                if (cell != null) {
                                    try {
                                        range[1 + j, i + 1].ReadingOrder = cell.ReadingOrder;
                                    } catch(Exception e) {
                                        Logger.LogInfo("Reading Order", " Possible problem with Reading Order \"" + cell.ReadingOrder + "\" " + e.Message);
                                        cell.CellFormat = "General";
                                        range[1 + j, i + 1].ReadingOrder = cell.ReadingOrder;
                                    }
                                }
                            } catch (Exception e) {
                                Logger.LogError("Reading Order", e);
                            }
                        }
                    }
                }
            }
            if (formatFix)
                SessionUI.MakeThreadLocal();
            DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Direction");

            DebugControl.performanceMonitor.StartWatch("UpdateSpreadSheetFromArray Format Conditions");
            cell = null;
            // Every position, including the header row and null cells, goes through
            // FormatConditionsToSpreadsheet; a null cell leaves the Excel cell unchanged.
            for (int i = 0; i < yLen; i++) {
                for (int j = 0; j < xLen; j++) {
                    try {
                        cell = (DataCell)chartDataMatrix.GetValue(j, i);
                        // Format Conditions cell coloring
                        FormatConditionsToSpreadsheet(cell, range[1 + j, 1 + i]);
                    } catch (Exception e) {
                        Logger.LogError("Format Conditions", e);
                    }
                }
            }
            DebugControl.performanceMonitor.StopWatchAndLog("UpdateSpreadSheetFromArray Fill Format Conditions");

            // Re-Enable screen updating
            excelApp.ScreenUpdating = true;
            updating = false;

            SessionUI.ResumeThreadLocal(originalCulture);
        }

        // Sets up necessary FormatConditions for the given DataCell's FormatConditions
        public void FormatConditionsToSpreadsheet(DataCell cell, Microsoft.Office.Interop.Excel.Range excelRange) {
            // Writes a DataCell's colouring rules to an Excel range. A cell with no conditions
            // leaves the range as it is, and any exception is logged and swallowed, so the range
            // may be only partly written.
            Microsoft.Office.Interop.Excel.FormatConditions excelFmtConditions = null;
            try {
                if (cell != null && cell.CellFormatConditions.Count > 0) {
                    // A lone None condition stands for a plain background: existing conditional
                    // formats are removed and the fill colour is set directly.
                    if (cell.CellFormatConditions.Count == 1 && cell.CellFormatConditions[0].Operator == FormatConditionOperator.None) {
                        excelRange.FormatConditions.Delete();                        
                        // ToOle gives the BGR integer Excel expects for Interior.Color; it is
                        // passed as a double via its string form.
                        excelRange.Interior.Color = double.Parse(System.Drawing.ColorTranslator.ToOle(cell.CellFormatConditions[0].Color.Color).ToString()); 
                    }
                    else {
                        FormatCondition fmt = null;
                        excelFmtConditions = excelRange.FormatConditions;
                        // Existing Excel conditions are cleared first, so the range ends up with
                        // exactly the DataCell's list.
                        excelFmtConditions.Delete();
                        XlFormatConditionOperator excelOp;
                        for (int i = 0; i < cell.CellFormatConditions.Count; i++) {
                            fmt = cell.CellFormatConditions[i];
                            // Maps this program's operators to Excel's. The default arm catches
                            // None and Undefined, which the check below never adds, and any other
                            // value, which is then added as xlBetween.
                            switch (fmt.Operator) {
                                case FormatConditionOperator.Between:
                                    excelOp = XlFormatConditionOperator.xlBetween;
                                    break;
                                case FormatConditionOperator.NotBetween:
                                    excelOp = XlFormatConditionOperator.xlNotBetween;
                                    break;
                                case FormatConditionOperator.Equal:
                                    excelOp = XlFormatConditionOperator.xlEqual;
                                    break;
                                case FormatConditionOperator.NotEqual:
                                    excelOp = XlFormatConditionOperator.xlNotEqual;
                                    break;
                                case FormatConditionOperator.Greater:
                                    excelOp = XlFormatConditionOperator.xlGreater;
                                    break;
                                case FormatConditionOperator.Less:
                                    excelOp = XlFormatConditionOperator.xlLess;
                                    break;
                                case FormatConditionOperator.GreaterOrEqual:
                                    excelOp = XlFormatConditionOperator.xlGreaterEqual;
                                    break;
                                case FormatConditionOperator.LessOrEqual:
                                    excelOp = XlFormatConditionOperator.xlLessEqual;
                                    break;
                                default:
                                    excelOp = XlFormatConditionOperator.xlBetween;
                                    break;
                            }
                            if (fmt.Operator != FormatConditionOperator.None && fmt.Operator != FormatConditionOperator.Undefined) {
                                // Each condition is added as a cell-value rule with Formula1 and
                                // Formula2, and its colour is set on the new condition's Interior.
                                excelFmtConditions.Add(XlFormatConditionType.xlCellValue, excelOp, fmt.Formula1, fmt.Formula2, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing).Interior.Color = double.Parse(System.Drawing.ColorTranslator.ToOle(fmt.Color.Color).ToString());
                            }
                            else if (fmt.Operator == FormatConditionOperator.None) {
                                // A None entry inside a longer list sets the plain background;
                                // Undefined entries are skipped entirely.
                                excelRange.Interior.Color = double.Parse(System.Drawing.ColorTranslator.ToOle(fmt.Color.Color).ToString());
                            }
                        }
                    }
                }
            } catch (Exception e) {
                SYROREL.Utils.Debugging.Logger.LogError("Format Conditions to Excel", e);
            }

        }

        /// <summary>
        /// Sets the format of the Spreadsheet
        /// </summary>
        /// <param name="chartPolicy"></param>
        private void SetChartFormat(IChartPolicy chartPolicy) {
            // Derives the layout from the policy's interface, checked in a fixed order: a policy
            // implementing both IBarChartPolicy and IBubbleChart counts as Bar, and anything
            // unmatched counts as Scatter.
            SpreadSheetFormatEnum oldFormat = sheetFormat;

            if (chartPolicy is IBarChartPolicy)
                sheetFormat = SpreadSheetFormatEnum.Bar;
            else if (chartPolicy is IBubbleChart)
                sheetFormat = SpreadSheetFormatEnum.Bubble;
            else if (chartPolicy is ISpiderChart)
                sheetFormat = SpreadSheetFormatEnum.Spider;
            else if (chartPolicy is IGanttChartPolicy)
                sheetFormat = SpreadSheetFormatEnum.Gantt;
            else
                sheetFormat = SpreadSheetFormatEnum.Scatter;
            

            // If the new format is the same as the current one, do nothing
            if (oldFormat == sheetFormat)
                return;

            // The Scatter, Bubble, Spider and Gantt layouts hide trailing columns, so leaving one
            // of them first shows every column again at default width; the Bar layout hides
            // nothing and needs no undo.
            switch (oldFormat) {
                case SpreadSheetFormatEnum.Scatter:
                case SpreadSheetFormatEnum.Bubble:
                case SpreadSheetFormatEnum.Spider:
                case SpreadSheetFormatEnum.Gantt:
                    updating = true;
                    HideSpreadsheetColumns(0, false);
                    updating = false;
                    break;
            }

            // Header defaults are requested only when the policy has no data yet; only the Gantt
            // setup receives this flag.
            SetSpreadSheetFormat(sheetFormat, !chartPolicy.ChartDataArray.HasData());
        }
        /// <summary>
        /// Sets up the spreadsheet format
        /// </summary>
        /// <param name="format"></param>
        /// <param name="setHeaderDefaults"></param>
        public void SetSpreadSheetFormat(SpreadSheetFormatEnum format, bool setHeaderDefaults) {
            // Raises the guard around the layout. Several setup methods, and
            // HideSpreadsheetColumns which they call, also clear updating themselves, so the flag
            // can drop before this switch ends.
            updating = true;
            switch (format) {
                case SpreadSheetFormatEnum.Bar:
                    SetupBarHeaders();
                    break;
                case SpreadSheetFormatEnum.Bubble:
                    SetupBubbleHeaders(chartPolicy.TransposeData);
                    break;
                case SpreadSheetFormatEnum.Gantt:
                    SetupGanttHeaders(setHeaderDefaults, chartPolicy.TransposeData);
                    break;
                case SpreadSheetFormatEnum.Scatter:
                    SetupScatterHeaders(chartPolicy.TransposeData);
                    break;
                case SpreadSheetFormatEnum.Spider:
                    SetupSpiderHeaders();
                    break;
            }
            updating = false;
        }

        /// <summary>
        /// This function returns the range for:
        /// first row or second row 
        /// the third row is being treated seperately at the moment (XYCharts)
        /// </summary>
        /// <param name="includeFirstRow">the range should also include the first row (headers)</param>
        /// <returns></returns>
        private object GetCells(bool includeFirstRow) {
            // Returns a single anchor cell, A1 with the header row or A2 without it, for callers
            // to resize. It returns null when no sheet is open or Excel throws.
            System.Globalization.CultureInfo originalCulture= SessionUI.MakeThreadLocal();
            try {
                if (wizardSheet != null) {
                    if (includeFirstRow) {
                        return wizardSheet.get_Range("A1");
                    }
                    else {
                        return wizardSheet.get_Range("A2");
                    }
                }
                else
                    return null;
            } catch(Exception) {
                return null;
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }
        }

        /// <summary>
        /// Gets the formats and the formulae from the Spreadsheet
        /// </summary>
        /// <param name="range"></param>
        /// <param name="arrFormats"></param>
        /// <param name="arrFormulas"></param>
        /// <param name="arrValues"></param>
        private void get_DataFromSpreadsheet(object range, out object[,] arrPrefixes, out object[,] arrFormats, out object[,] arrFormulas, out object[,] arrValues, out object[,] arrReadDirections, out object[,] arrFormatConditions) {
            // A null range yields six null arrays; UpdateArrayFromSpreadsheet reads every array
            // inside its own try, so null arrays only leave defaults.
            if (range == null) {
                arrPrefixes = null;
                arrFormats = null;
                arrFormulas = null;
                arrValues = null;
                arrReadDirections = null;
                arrFormatConditions = null;
                return;
            }
            // Only the range's row and column counts are passed on; GetDataFromSpreadsheet always
            // reads from A1, so the range must start at A1.
            GetDataFromSpreadsheet(((Microsoft.Office.Interop.Excel.Range)range).Rows.Count, ((Microsoft.Office.Interop.Excel.Range)range).Columns.Count, 
                                    out arrPrefixes, out arrFormats, out arrFormulas, out arrValues, out arrReadDirections, out arrFormatConditions);
        }
        /// <summary>
        /// This function updates the DataCell array based on 
        /// data (values and formula) and formats obtained from the Spreadsheet
        /// </summary>
        void UpdateArrayFromSpreadsheet() {
            // Rebuilds the policy's DataCell matrix from the sheet: values, formulas, prefix
            // characters, formats, reading orders and colouring, swapped back into the policy's
            // orientation when it is transposed.
            ChartData chartData = chartPolicy.ChartDataArray;

            SessionUI.CountFunctionUsage();

            object[,] arrValues = null;
            object[,] arrPrefixes = null;
            object[,] arrFormats = null;
            object[,] arrFormulas = null;
            object[,] arrReadDirections = null;
            object[,] arrFormatConditions = null;
            int xLen = 0;
            int yLen = 0;

            // An empty sheet becomes a 0x0 matrix.
            Microsoft.Office.Interop.Excel.Range usedRange = GetUsedRange();
            if (usedRange == null) {
                chartData.Data = new DataCell[0, 0];
                return;
            }

            // Column plus count is one past the last used column: a used range of B2:D5 gives
            // lastCol 5 and lastRow 6, so A1:E6 is read.
            int lastCol = usedRange.Column + usedRange.Columns.Count;
            int lastRow = usedRange.Row + usedRange.Rows.Count;

            Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(wizardSheet.Cells[1, 1], wizardSheet.Cells[lastRow, lastCol]);
            // A single-cell range becomes a 1x1 matrix whose only element is null.
            if (range.Count < 2) {
                chartData.Data = new DataCell[1, 1];
                return;
            }

            // Get the spreadsheet values
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            DebugControl.performanceMonitor.StartWatch("GetDataFromExcel");
            get_DataFromSpreadsheet(range, out arrPrefixes, out arrFormats, out arrFormulas, out arrValues, out arrReadDirections, out arrFormatConditions);
            DebugControl.performanceMonitor.StopWatchAndLog("GetDataFromExcel");

            DebugControl.performanceMonitor.StartWatch("GetValuesFromExcel");
            // The values array from the call above is replaced by one bulk read of the same range.
            arrValues = (object[,])get_Value(range, Type.Missing);
            DebugControl.performanceMonitor.StopWatchAndLog("GetValuesFromExcel");

            DebugControl.performanceMonitor.StartWatch("ProcessExcelData");


            // Get the max bounds
            if (arrValues != null) {
                // Both Excel's returned arrays and the count+1 arrays built by
                // GetDataFromSpreadsheet are indexed 1..count, so the upper bound equals the
                // count: A1:E6 gives xLen 6 and yLen 5.
                xLen = arrValues.GetUpperBound(0);
                yLen = arrValues.GetUpperBound(1);
            }
            if (arrFormulas != null) {
                xLen = Math.Max(xLen, arrFormulas.GetUpperBound(0));
                yLen = Math.Max(yLen, arrFormulas.GetUpperBound(1));
            }

            // XY charts can have no more than 5 data columns / rows
            if (!chartPolicy.TransposeData) {
                // For example, eight sheet columns become yLen 5, and data in the sixth column
                // onward is dropped for XY charts.
                if (chartPolicy is XYChartPolicy)
                    yLen = Math.Min(5, yLen);

            }
            else if (chartPolicy is XYChartPolicy) {
                xLen = Math.Min(5, xLen);
            }
            // Allocate a new array of DataCells with our new dimensions
            if (!chartPolicy.TransposeData) {
                // Allocated in the policy's orientation; a transposed policy gets columns as its
                // first dimension.
                chartData.Data = new DataCell[xLen, yLen];
            }
            else {
                chartData.Data = new DataCell[yLen, xLen];
            }

            // Walk the arrays
            DataCell cell = null;
            // i walks sheet rows and j sheet columns, both 0-based; the +1 reads below skip index
            // 0 of the 1-based arrays.
            for (int i = 0; i < xLen; i++) {
                for (int j = 0; j < yLen; j++) {
                    int x = i;
                    int y = j;
                    string formula = "";
                    object value = null;
                    string prefix = "";
                    object fmt = null;
                    int readdirect = -5002;
                    FormatConditions fmtConditions = null;

                    // Get the formulas and values
                    // NB: In .NET there's a bit of confusion in the arrays and the indices. The 
                    // arrays are built as being [1,1] based. Internally there's a [0,0] element. 
                    // We skip the first element and treat the array as [1,1] based.
                    try {
                        // Each lookup has its own try, so a null or short array leaves that item
                        // at its default instead of aborting the cell.
                        formula = (string)arrFormulas.GetValue(x + 1, y + 1);
                    }
                    catch (Exception) {
                    }
                    try {
                        value = arrValues.GetValue(x + 1, y + 1);
                    } catch (Exception) {
                    }
                    try {
                        prefix = (string)arrPrefixes.GetValue(x + 1, y + 1);
                    }
                    catch(Exception) {
                    }
                    // Get the needed formats
                    try {
                        // A null format entry leaves fmt null, and the cell keeps its own default
                        // format.
                        object tFmt = arrFormats.GetValue(x + 1, y + 1);
                        if (tFmt != null)
                            fmt = (string)tFmt;
                    } catch (Exception) {
                    }
                    try {
                        object readDirectTemp = arrReadDirections.GetValue(x + 1, y + 1);
                        // readdirect stays -5002 when no order was read for this position.
                        if (readDirectTemp != null)
                            readdirect=(int)readDirectTemp;
                    }
                    catch (Exception) {
                    }
                    try {
                        object tFmt = arrFormatConditions.GetValue(x + 1, y + 1);
                        // Only this program's FormatConditions objects, built by
                        // FormatConditionsFromSpreadsheet, are taken.
                        if (tFmt != null && tFmt is FormatConditions)
                            fmtConditions = tFmt as FormatConditions;
                    } catch {

                    }
                    // Swap our transposition
                    if (chartPolicy.TransposeData) {
                        // Transposed policies store sheet (row, column) at (column, row).
                        x = j;
                        y = i;
                    }

                    // Create the DataCell and ...
                    if (formula != null || value != null) {
                        cell = new DataCell(x, y, formula, value);
                        if (prefix != null && prefix.Length > 0)
                            cell.PrefixChar = prefix;
                        if (fmt != null)
                            cell.CellFormat = fmt;
                        // The reading order is always copied, even when it is only the -5002
                        // default.
                        cell.ReadingOrder = readdirect;
                        
                        if (fmtConditions != null && fmtConditions.Count > 0) {
                            for (int w = 0; w < fmtConditions.Count; w++) {
                                cell.CellFormatConditions.Add(fmtConditions[w]);
                            }
                            // BackColor takes the colour Excel currently shows, as computed by
                            // GetCellColor.
                            cell.BackColor = fmtConditions.ActiveColor;
                        }


                        chartData.Data.SetValue(cell, x, y);
                    }
                    else if (fmtConditions != null && fmtConditions.Count > 0) {
                        // A cell with no content but with colouring is still kept, so colours
                        // survive the read.
                        cell = new DataCell(x, y, "", null);
                        for (int w = 0; w < fmtConditions.Count; w++) {
                            cell.CellFormatConditions.Add(fmtConditions[w]);
                        }
                        // Set the current color
                        cell.BackColor = fmtConditions.ActiveColor;

                        chartData.Data.SetValue(cell, x, y);
                    }
                }
            }
            DebugControl.performanceMonitor.StopWatchAndLog("ProcessExcelData");

            SessionUI.ResumeThreadLocal(originalCulture);
        }

        /// <summary>
        /// This function returns the max row and max column number relative to the row offset
        /// and column offset
        /// </summary>
        /// <param name="lastRow"></param>    
        /// <param name="lastCol"></param>    
        private void GetBounds(out int lastRow, out int lastCol) {
            // Gives the inclusive last used row and column: a used range of B2:D5 yields lastRow 5
            // and lastCol 4. Any failure leaves both at 1, and both are then raised to at least
            // firstRow and firstColumn.
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            lastRow = lastCol = 1;
            try {
                Microsoft.Office.Interop.Excel.Range usedRange = GetUsedRange();
                if (usedRange != null) {
                    lastRow = usedRange.Row - 1 + usedRange.Rows.Count;
                    lastCol = usedRange.Column - 1 + usedRange.Columns.Count;
                }
            }
            catch { }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }

            // BEG SPECIAL FOR EMBEDDED EXCEL
            if (lastRow < firstRow) {
                lastRow = firstRow;
            }
            if (lastCol < firstColumn) {
                lastCol = firstColumn;
            }
            // END SPECIAL FOR EMBEDDED EXCEL
        }

        /// <summary>
        /// Returns true if the text is a valid number.
        /// </summary>
        /// <param name="aText"></param>
        /// <returns></returns>
        private bool IsANumber(string aText) {
            try {
                // Test
                Convert.ToDouble(aText);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Called when the Excel Spreadsheet has been modified. 
        /// Gets the data from Excel and updates the chart 
        /// </summary>
        public void UpdateChartPolicyFromSpreadSheet() {
            // Order matters: the sheet is read into the matrix, the chart objects are rebuilt from
            // it, and only then is the policy recalculated and validated.
            UpdateArrayFromSpreadsheet();
            chartPolicy.UpdateChartObjects();
            RecalculateSpreadsheet();
        }

        // Event Handling
        /// <summary>
        /// Called when the Excel sheet has been modified
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="range"></param>
        protected void Excel_OnSheetChange(object obj, Microsoft.Office.Interop.Excel.Range range) {
            // Writes made by this class fire this event too; the guard drops them.
            if (updating)
                return;

            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                // Rows or columns inserted or deleted are turned into bar or series inserts and
                // deletes before the data is re-read, so the policy's structure matches the sheet.
                AdjustChartDataArray(range);

                //  if sheet has been updated by formulas:
                Logger.LogDebugMessage("Sheet change event");
                // Defaults to true; for a multi-cell range with mixed contents HasFormula does not
                // convert to a bool, the conversion throws, and the default stays.
                bool hasFormula = true;
                try {
                    hasFormula = Convert.ToBoolean(range.HasFormula);
                }
                catch {
                }
                try {
                    // With manual calculation and formulas involved, only the sheet is
                    // recalculated, and Excel_OnSheetCalculate takes care of the refresh;
                    // otherwise the policy is updated at once.
                    if (calcIsManual && hasFormula) {
                        wizardSheet.Calculate();
                    }
                    else {
                        UpdateChartPolicyFromSpreadSheet();
                    }
                }
                catch {
                    // If updating the policy threw under manual calculation, the sheet is still
                    // recalculated.
                    if (calcIsManual) {
                        wizardSheet.Calculate();
                    }
                }
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
                // SheetChanged is raised on the main window's thread after the culture is
                // restored, whether or not the update above succeeded.
                if (SheetChanged != null) {
                    SessionUI.MainWindow.Invoke(new InvokeEventHandler(SheetChanged), new object[] { this, new EventArgs() });
                }
            }
        }
        /// <summary>
        /// This method analyzes the changed cells and adjust the chartPolicy.
        /// </summary>
        /// <param name="changedRange"></param>
        private void AdjustChartDataArray(Microsoft.Office.Interop.Excel.Range changedRange) {
            // Save current culture info and reset current to en-US
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            // Without a changed range nothing is adjusted.
            if (changedRange == null) {
                Logger.LogError("Data Mapping", "changedRange is null. AdjustChartDataArray exited without updating data");
                return;
            }
            Microsoft.Office.Interop.Excel.Range range = null;
            ChartData chartData = chartPolicy.ChartDataArray;

            // For the entire set of area
            for (int i = 1; i <= changedRange.Areas.Count; i++) {
                range = changedRange.Areas[i];
                MappingData mapping = GetRangeType(range, chartData);
                ExcelRangeType type = mapping.ChangeType;
                // ws runs from A1 to one past the used bounds, so with data in A1:D5 ws has 5
                // columns. That count is compared with the matrix's column count to tell an insert
                // from a delete.
                Microsoft.Office.Interop.Excel.Range usr = GetUsedRange();
                int lastCol = 1;
                int lastRow = 1;
                if (usr != null) {
                    lastCol = usr.Column + usr.Columns.Count;
                    lastRow = usr.Row + usr.Rows.Count;
                }
                Microsoft.Office.Interop.Excel.Range ws = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(wizardSheet.Cells[1, 1], wizardSheet.Cells[lastRow, lastCol]);

                switch (type) {
                    case ExcelRangeType.Cell:
                        break;
                    case ExcelRangeType.Multiple:
                        break;
                    // Whole columns changed. A grown sheet inserts empty bars at mapping.Index,
                    // and a shrunk one deletes them; in transposed layouts sheet columns are
                    // series.
                    case ExcelRangeType.VerticalLine:
                        if (!chartPolicy.TransposeData) {
                            if (ws.Columns.Count > chartData.ColumnCount) {
                                chartPolicy.InsertEmptyBar(mapping.Index, mapping.Count);
                            }
                            else if (ws.Columns.Count < chartData.ColumnCount) {
                                chartPolicy.DeleteEmptyBar(mapping.Index, mapping.Count);
                            }
                        }
                        else {
                            if (ws.Columns.Count > chartData.RowCount) {
                                chartPolicy.InsertEmptySeries(mapping.Index, mapping.Count);
                            }
                            else if (ws.Columns.Count < chartData.RowCount) {
                                chartPolicy.DeleteEmptySeries(mapping.Index, mapping.Count);
                            }
                        }
                        break;
                    // Whole rows changed, the mirror of the column case: rows are series normally
                    // and bars when transposed.
                    case ExcelRangeType.HorizontalLine:
                        if (!chartPolicy.TransposeData) {
                            if (ws.Rows.Count > chartData.RowCount) {                                
                                chartPolicy.InsertEmptySeries(mapping.Index, mapping.Count);
                            }
                            else if (ws.Rows.Count < chartData.RowCount) {
                                chartPolicy.DeleteEmptySeries(mapping.Index, mapping.Count);
                            }
                        }
                        else {
                            if (ws.Rows.Count > chartData.ColumnCount) {
                                chartPolicy.InsertEmptyBar(mapping.Index, mapping.Count);
                            }
                            else if (ws.Rows.Count < chartData.ColumnCount) {
                                chartPolicy.DeleteEmptyBar(mapping.Index, mapping.Count);
                            }
                        }                        
                        break;
                    default:
                        break;
                }
            }

            // Restore original culture info
            SessionUI.ResumeThreadLocal(originalCulture);
        }
        /// <summary>
        /// Get the mapping type of the changened range.
        /// </summary>
        /// <param name="changedRange"></param>
        private MappingData GetRangeType(Microsoft.Office.Interop.Excel.Range changedRange, ChartData data) {
            // Classifies a changed area as a single cell, whole columns, whole rows or a general
            // block, with a 0-based start index and a count. A null area is Undefined, and an
            // error is logged and treated as Multiple.
            if (changedRange == null) {
                return new MappingData(ExcelRangeType.Undefined);
            }
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                // The external A1 address carries the workbook and sheet prefix before "!";
                // splitting at ':' separates the start and end references.
                string address = (String)changedRange.get_Address(ReferenceStyle: XlReferenceStyle.xlA1, External: true);
                string[] addresses = address.Split(':');
                // When only one cell is marked, this must not be recognized as a line
                if (addresses.Length == 1) {
                    return new MappingData(ExcelRangeType.Cell, -1, -1, address);
                }
                string fromAddress = addresses[0];
                string toAddress = addresses[1];
                string[] fromAddressParts = fromAddress.Split('$');
                string[] toAddressParts = toAddress.Split('$');
                // Whole columns or rows have one '$' per reference: "...!$B:$D" splits to
                // ["...!","B"] and ["","D"], while a block "...!$B$2:$C$4" gives three parts and
                // goes to the else branch.
                if (fromAddressParts.Length == 2 && toAddressParts.Length == 2) // Vertical & horizontal line include '$' in localized notation
                {
                    // Check if it bellongs to (x or y) or charData
                    if (IsANumber(fromAddressParts[1])) {
                        return new MappingData(ExcelRangeType.HorizontalLine, changedRange.Row - 1, changedRange.Rows.Count, address);
                    }
                    else {
                        return new MappingData(ExcelRangeType.VerticalLine, changedRange.Column - 1, changedRange.Columns.Count, address);
                    }

                }
                else {
                    // Names are swapped when transposed. A block counts as whole columns when it
                    // starts in row 1 and spans exactly the data's last row: with 6 data rows,
                    // A1:A6 gives VerticalLine with Index 0 and Count 1.
                    int maxColIndx = chartPolicy.TransposeData ? data.GetLastColumn() : data.GetLastRow();
                    int maxLineIndx = chartPolicy.TransposeData ? data.GetLastRow() : data.GetLastColumn();
                    // Check for whole column or whole row 
                    if (changedRange.Row == 1 && changedRange.Rows.Count == maxColIndx) {
                        return new MappingData(ExcelRangeType.VerticalLine, changedRange.Column - 1, changedRange.Columns.Count, address);
                    }
                    else if (changedRange.Column == 1 && changedRange.Columns.Count == maxLineIndx) {
                        return new MappingData(ExcelRangeType.HorizontalLine, changedRange.Row - 1, changedRange.Rows.Count, address);
                    }
                    else {
                        return new MappingData(ExcelRangeType.Multiple);
                    }
                }
            } catch (Exception e) {
                Logger.LogError("Data Mapping", e);
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }

            return new MappingData(ExcelRangeType.Multiple);
        }

        /// <summary>
        /// Forwards the selection to the policy on the main thread, then records each area's
        /// local-notation address. The new list replaces the old object, so a list obtained earlier
        /// from SelectionAreas keeps its previous contents.
        /// </summary>
        protected void Excel_OnSheetSelectionChange(object sheet, Microsoft.Office.Interop.Excel.Range range) {
            if (updating)
                return;
            SessionUI.MainWindow.Invoke(new SheetSelectionChangeEventHandler(OnSheetSelectionChange), new object[] { sheet, range });
            selectionAreas = new List<string>(range.Areas.Count);
            foreach (Microsoft.Office.Interop.Excel.Range r in range.Areas) {
                selectionAreas.Add(((String)r.get_AddressLocal(ReferenceStyle: XlReferenceStyle.xlA1)));
            }
        }
        /// <summary>
        /// Determines the ranges of the data that have been selected and notes it in the chartPolicy
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="range"></param>
        protected void OnSheetSelectionChange(object sheet, Microsoft.Office.Interop.Excel.Range range) {
            if (updating)
                return;
            // Passes 1-based inclusive bounds built from the range's first row and column plus its
            // counts: B2:D5 becomes (2, 2, 5, 4).
            chartPolicy.DataSelectionChanged(range.Row, range.Column, range.Row + range.Rows.Count - 1, range.Column + range.Columns.Count - 1);
        }
        /// <summary>
        /// Recalculates the sheet and updates the policy based on the recalculated sheet
        /// </summary>
        /// <param name="sheet"></param>
        protected void Excel_OnSheetCalculate(object sheet) {
            // Skipped while the application is closing or while this class is writing.
            if (Session.isApplicationClosing || updating) {
                return;
            }
            // GetUsedRange is called for its effect on lastRangeTheSame. A calculation after the
            // data bounds moved is skipped, while the new bounds are stored, so the next
            // calculation with unchanged bounds refreshes the chart.
            GetUsedRange();
            if (!lastRangeTheSame) {
                return;
            }
            UpdateChartPolicyFromSpreadSheet();
        }

        /// <summary>
        /// Setup necessary controls while recalculating the chart
        /// </summary>
        private void BeginRecalculate() {
            // Raises the guard and puts the UI into a busy state, with a wait cursor and the chart
            // control and toolbars disabled; EndRecalculate undoes each step. Both run on the main
            // window's thread.
            updating = true;
            SessionUI.SetMouseCursor(Cursors.WaitCursor);
            SessionUI.ChartControlEnable(false);
            ToolBarManager.SetToolbarsState(false);
        }
        /// <summary>
        /// Cleans up the necessary controls while recalculating the chart
        /// </summary>
        private void EndRecalculate() {
            SessionUI.ChartControlEnable(true);
            SessionUI.SetMouseCursor(Cursors.Default);
            ToolBarManager.SetToolbarsState(true);
            updating = false;
        }
        /// <summary>
        /// Recalculates the policy and validates the data
        /// </summary>
        private void RecalcValidateAndEnd() {
            // The finally always ends the busy state and sets restored, so RecalculateSpreadsheet
            // does not end it a second time.
            try {
                chartPolicy.UpdateChartPolicy(false);
                ValidateData();
            }
            finally {
                EndRecalculate();
                restored = true;
            }
        }

        /// <summary>
        /// Recalculates the whole sheet - needed if one cell is changed so that others will be renewed
        /// </summary>
        private void RecalculateSpreadsheet() {
            // Runs the busy start and the recalculation as two separate calls on the main thread.
            // If something throws before RecalcValidateAndEnd reaches its finally, restored is
            // still false and EndRecalculate is invoked here so the UI is not left disabled.
            if (updating) {
                return;
            }
            try {
                restored = false;
                SessionUI.MainWindow.Invoke(new InvokeHandler(BeginRecalculate));
                SessionUI.MainWindow.Invoke(new InvokeHandler(RecalcValidateAndEnd));
            } catch(Exception e) {
                Logger.LogError("RecalculateSpreadsheet", e);
            }
            finally {
                if (!restored)
                    SessionUI.MainWindow.Invoke(new InvokeHandler(EndRecalculate));
            }
        }

        /// <summary>
        /// Validates the Spreadsheet
        /// </summary>
        public void ValidateData() {
            // Defaults to allowing the warning dialog.
            ValidateData(true);
        }

        /// <summary>
        /// Validates the Spreadsheet and displays a MessageBox if there are errors
        /// </summary>
        public void ValidateData(bool showMsgDlg) {
            bool arg = true;
            string showMsg = "";
            // The policy returns whether the data is valid and fills showMsg with the text to
            // show.
            arg = chartPolicy.ValidateSpreadSheetData(out showMsg);
            // The validator stores whether the policy's validation found the data invalid.
            dataValidator.CurrentDataInvalid = !arg;
            // Show the message box shortly thereafter. 
            if(!arg && dataValidator.ShowMessageBox && showMsgDlg) {
                // The dialog needs the data to be invalid, the validator's ShowMessageBox setting
                // and the caller's permission; the status bar below is updated in every case.
                RuntimeUserMessage.DisplayWarningMessage(SessionUI.MainWindow, showMsg);
            }
            if(!arg) 
                SessionUI.ShowStatusBarWarning(showMsg);
            else
                SessionUI.ClearStatusBarWarning();
            // The label list is refreshed only with the validator on, but the chart is invalidated
            // after every validation.
            if(dataValidator.ValidatorOn)
                chartPolicy.RefreshLabelManagerListView();
            ((IChartPolicyBase)chartPolicy).Invalidate();
        }

        #region Excel call backs for closure and events

        private void ShowMessage() {
            // Shown on the main thread when a new, never-saved workbook is opened into this Excel
            // instance.
            RuntimeUserMessage.DisplayErrorMessage(null, Resources.Please_close_Excel_with_Chart_);
        }

        /// <summary>
        /// Keeps this Excel instance holding only the chart's workbook. Any workbook opened into it
        /// is closed unsaved. One without a file path, where FullName equals Name, triggers a
        /// message; a file-backed one is reopened in a separate visible Excel instance whose COM
        /// references are then released here. Errors are swallowed.
        /// </summary>
        private void excelApp_WorkbookOpen(Workbook Wb) {
            try {
                string path = Wb.FullName;
                string name = Wb.Name;
                Wb.Close(false);
                if (path == name) 
                    SessionUI.MainWindow.Invoke(new InvokeHandler(ShowMessage));
                else {
                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    excelApp.Visible = true;
                    Workbooks workbooks = excelApp.Workbooks;
                    workbooks.Open(path);
                    SessionUI.ForceReleaseComObject(excelApp, true);
                    SessionUI.ForceReleaseComObject(workbooks, true);
                }
            } catch {
            }
        }

        private void excelApp_WorkbookBeforeClose(Workbook Wb, ref bool Cancel) {
            // Marking the workbook saved keeps Excel from asking to save; the close itself is not
            // cancelled.
            Wb.Saved=true;
        }

        /// <summary>
        /// Follows the user's edits in Excel: sheet changes, selection, recalculation, and other
        /// workbooks opened into this Excel.
        /// </summary>
        private void InitializeEventHandlers() {
            // Subscribed once by Open; CloseApp removes the same five handlers before closing the
            // workbook.
            excelApp.SheetChange += Excel_OnSheetChange;
            excelApp.SheetSelectionChange += Excel_OnSheetSelectionChange;
            excelApp.SheetCalculate += Excel_OnSheetCalculate;
            excelApp.WorkbookOpen += excelApp_WorkbookOpen;
            excelApp.WorkbookBeforeClose += excelApp_WorkbookBeforeClose;
        }

        #endregion

        // over time I added a few of these public accessors to help with the new ChartUserControl
        #region Accessors
        public _Worksheet ActiveSheet {
            // The same worksheet object as wizardSheet; null before Open and after ReleaseAll.
            get {
                return wizardSheet;
            }
        }

        /// <summary>
        /// The active Excel application object.
        /// </summary>
        public _Application ActiveApplication {
            get {
                return excelApp;
            }
        }

        /// <summary>
        /// Gets the cell at the given zero based row and column.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range this[int rowIndex, int colIndex] {
            // [0,0] is A1, since Excel's Cells is 1-based; returns null without a sheet.
            get {
                if (wizardSheet != null) {
                    return (Microsoft.Office.Interop.Excel.Range)wizardSheet.Cells[rowIndex + 1, colIndex + 1];
                }
                return null;
            }
        }

        /// <summary>
        /// A failure to read the calculation mode counts as manual, so Excel_OnSheetChange then
        /// takes the recalculate path.
        /// </summary>
        private bool calcIsManual {
            get {
                try {
                    return (excelApp.Calculation == XlCalculation.xlCalculationManual);
                }
                catch(Exception e) {
                    Logger.LogInfo("Error: ExcelManager calcIsManual", e.ToString());
                    return true;
                }
            }
        }
        #endregion

        #region Opening Excel

        /// <summary>
        /// Starts Excel, places its window and opens our workbook
        /// </summary>
        /// <returns>true if Excel could be started</returns>
        private bool OpenWorkbookInExcel() {
            // Starts a new Excel instance, records its window placement for CloseApp, resizes and
            // positions it, opens the workbook and shows it. Any exception removes the temporary
            // file, shows a detailed message and returns false.
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                // Raised while Excel starts and cleared in the finally.
                updating = true;
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                // Kept hidden while it is moved and resized; it is made visible only at the end.
                excelApp.Visible = false;
                appWindowState = excelApp.WindowState;
                excelApp.WindowState = XlWindowState.xlNormal;
                appTop = excelApp.Top;
                appLeft = excelApp.Left;
                appHeight = excelApp.Height;
                appWidth = excelApp.Width;

                // The working area excludes taskbars, so the window is placed inside the usable
                // screen.
                System.Drawing.Size screenSize = new System.Drawing.Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
                excelApp.WindowState = XlWindowState.xlNormal;
                // For a working width of 1000, Left is 50 * 0.756 = 37.8 and Width is 900 * 0.756
                // = 680.4.
                excelApp.Left = screenSize.Width * 0.1 / 2 * factor;
                excelApp.Width = screenSize.Width * 0.9 * factor;
                IMainForm mainForm = SessionUI.MainWindow as IMainForm;
                // The height follows the main form's data view when it implements IMainForm,
                // otherwise half the working height.
                excelApp.Height = mainForm != null ? mainForm.DataViewHeight * factor : screenSize.Height / 2 * factor;
                // The bottom edge lands at (screen height - 10) * factor: with height 800 and the
                // half-screen height of 302.4, Top is 790 * 0.756 - 302.4 = 294.84.
                excelApp.Top = (screenSize.Height - 10) * factor - excelApp.Height;

                OpenWorkbook();
                // The workbook window fills Excel's client area, while the Excel window itself
                // keeps the normal size set above.
                activeWindow.WindowState = XlWindowState.xlMaximized;
                excelApp.WindowState = XlWindowState.xlNormal;
                activeWindow.Caption = Resources.Priravio_Graphics_Data;
                excelApp.Visible = true;
                // bring Excel to the top without moving or resizing it
                Win32.SetWindowPos(excelApp.Hwnd, HWND_TOP, 0, 0, 0, 0, 0x43u);
                return true;
            } catch (Exception e) {
                // Any failure while starting returns false, so Open does nothing further.
                DeleteTempExcelFile();
                Logger.LogError("Loading Excel", e);
                ArrayList moreInfo = new ArrayList();
                moreInfo.Add(Resources.The_problems_might_be_caused_b);
                moreInfo.Add(Resources.b_1_An_Excel_process_is_runnin);
                moreInfo.Add(Resources.i_To_resolve_this_issue_Open_t);
                moreInfo.Add(Resources.b_2_The_Excel_server_might_be_);
                moreInfo.Add(Resources.i_To_resolve_this_issue_If_you);
                moreInfo.Add(Resources.b_3_The_Excel_has_been_activat);
                moreInfo.Add(Resources.i_To_resolve_this_issue_Do_not);
                RuntimeUserMessage.DisplayAdvancedUserMessage(Resources.Wizard_encountered_problems_in + Environment.NewLine + Resources.Click_the_More_info_button_to_, moreInfo);
                return false;
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
                updating = false;
            }
        }

        /// <summary>
        /// Adds a workbook from the template and assigns our workbook, window and sheet
        /// </summary>
        private bool OpenWorkbook() {
            // Adds a workbook from the installed template when one is found, or a blank workbook
            // otherwise. It records the workbook, window, first sheet and Excel version, and
            // returns false on any failure.
            Workbooks workbooks = excelApp.Workbooks;
            Sheets sheets = null;
            try {
                // The default path ends in .dll. For Excel 12 and later, .xltm is tried, then
                // .xltx, and an empty path when neither exists, which makes File.Exists below
                // false and gives a blank workbook.
                string templateFile = Settings.Current.InstallationPath + "\\WizExcelBlank.dll";
                if (Settings.WizardPath.GetDefaultExcelVersion() >= 12) {
                    templateFile = Settings.Current.InstallationPath + "\\WizExcelBlank.xltm";
                    if (!System.IO.File.Exists(templateFile)) {
                        templateFile = Settings.Current.InstallationPath + "\\WizExcelBlank.xltx";
                    }
                    if (!System.IO.File.Exists(templateFile)) {
                        templateFile = "";
                    }
                }
                if (System.IO.File.Exists(templateFile)) {
                    workbooks.Add(templateFile);
                }
                else {
                    Logger.LogInfo("Excel", "Excel template is missing from the startup directory.");
                    workbooks.Add(Type.Missing);
                }

                Logger.LogError("Excel Trace", "Assign Excel objects: ");
                // The workbook just added is Excel's active one.
                wizardWorkbook = excelApp.ActiveWorkbook;
                wizardWorkbook.Title = "Priravio Graphics Workbook";
                Logger.LogError("Excel Trace", "The name of our workbook is: " + wizardWorkbook.Name);
                activeWindow = excelApp.ActiveWindow;
                Logger.LogError("Excel Trace", "The number of opened workbooks is: " + excelApp.Workbooks.Count);
                // Parsed with the thread culture set by the caller; "12.0" yields 12.
                officeVersion = double.Parse(excelApp.Version);
                Logger.LogError("Excel Trace", "The version of our application is: " + officeVersion.ToString());

                sheets = wizardWorkbook.Worksheets;
                // Worksheets is 1-based; the first sheet becomes the data sheet.
                wizardSheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets[1];
                wizardSheet.Name = "Priravio Graphics Sheet";
                Logger.LogError("Excel Trace", "The name of our worksheet is: " + wizardSheet.Name);

                // For Excel versions before 12, a macro in the add-in is run to set up the
                // toolbar.
                if (Settings.WizardPath.GetDefaultExcelVersion() < 12) {
                    excelApp.Run("ChartWizard.xla!SetupToolBar");
                }
                activeWindow.DisplayWorkbookTabs = false;
                return true;
            } catch {
                return false;
            }
            finally {
                // Only the Workbooks and Sheets collection wrappers are released here; the
                // workbook, sheet and window fields stay alive for later use.
                SessionUI.ForceReleaseComObject(workbooks, true);
                workbooks = null;
                SessionUI.ForceReleaseComObject(sheets, true);
                sheets = null;
            }
        }

        /// <summary>
        /// Returns the numbered temporary template path, or null if that file already exists
        /// </summary>
        private string CheckFile(int n) {
            // n of 0 gives "WizExcelBlank.xltx" in the temp folder and n of 3 gives
            // "WizExcelBlank3.xltx"; null means that name is taken.
            string fileName = System.IO.Path.GetTempPath() + "WizExcelBlank" + (n == 0 ? "" : n.ToString()) + ".xltx";
            if (System.IO.File.Exists(fileName)) {
                return null;
            }
            return fileName;
        }

        /// <summary>
        /// Returns true if Excel is currently editing a cell
        /// </summary>
        public bool IsInEditMode() {
            // Asks Excel to go to the reference "###". A return means not in edit mode; a thrown
            // exception whose message starts with "Exception" means edit mode, and any other
            // failure means not.
            try {
                excelApp.Goto("###");
                return false;
            } catch (Exception e) {
                return e.Message.StartsWith("Exception");
            }
        }

        #endregion

        #region Getting/Setting Excel stuff...

        /// <summary>
        /// Sets up Excel for use with the Bubble chart
        /// </summary>
        public void SetupBubbleHeaders(bool transpose) {
            // Bubble charts use the shared custom header layout with a bubble-size fourth column
            // and a fifth Group column.
            String seriesType = Resources.Bubble_Size;
            Logger.LogError("SetupCustomHeaders called", "");
            SetupCustomHeaders(seriesType, transpose, Resources.Group);
        }

        String lastColumnName {
            get {
                // The last cell of row 1: column XFD is the final column on larger grids and IV on
                // older ones, so "A1:" plus this spans the full width.
                if (officeVersion > 11.0) {
                    return "XFD1";
                }
                else {
                    return "IV1";
                }
            }
        }
        /// <summary>
        /// hide=false shows every column again at width 8.43. hide=true hides everything from
        /// column level+1 to the end: level 4 hides "E1:XFD1", leaving A to D. updating is raised
        /// and then cleared in the finally, whatever the caller had set.
        /// </summary>
        public void HideSpreadsheetColumns(int level, bool hide) {
            updating = true;
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                if (hide == false) {
                    ((Range)wizardSheet.Range["A1:" + lastColumnName, System.Type.Missing]).EntireColumn.Hidden = false;
                    ((Range)wizardSheet.Range["A1:" + lastColumnName, System.Type.Missing]).ColumnWidth = 8.43;
                }
                else {
                    string rangeName = ColumnLetter(level + 1) + "1:" + lastColumnName;
                    Logger.LogError("HideSpreadsheetColumns", "false case:" + rangeName);
                    wizardSheet.get_Range(rangeName).EntireColumn.Hidden = true;
                }
            } catch(Exception e) {
                Logger.LogError("HideSpreadsheetColumns", e);
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
                updating = false;
            }
        }

        /// <summary>
        /// Converts a 1-based column number to letters: 5 gives "E", and 28 gives 27 / 26 = 1 ('A')
        /// and 27 % 26 = 1 ('B'), so "AB". Two letters reach up to column 702, "ZZ".
        /// </summary>
        private string ColumnLetter(int columnNumber) {
            if (columnNumber > 26) {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(Convert.ToChar(Convert.ToInt32((columnNumber - 1) / 26) + 64));
                sb.Append(Convert.ToChar(((columnNumber - 1) % 26) + 65));
                return (sb.ToString());
            }
            else
                return Convert.ToChar(columnNumber + 64).ToString();
        }

        /// <summary>
        /// Writes a header in row 1: the text, a light-grey fill and border, the given column
        /// width, and centred alignment.
        /// </summary>
        private void SetupCell(int column, string text, double width) {
            Microsoft.Office.Interop.Excel.Range c11 = wizardSheet.Cells[1,column];
            c11.Value2 = text;
            c11.Interior.Color = Color.LightGray.ToArgb();
            c11.Borders.Weight = 2;
            c11.Borders.Color = Color.LightGray.ToArgb();
            c11.ColumnWidth = (double)width;
            c11.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
        }


        /// <summary>
        /// Sets up Excel for use with a Scatter Chart 
        /// </summary>
        /// <param name="str4"></param>
        /// <param name="transpose"></param>
        /// <param name="additionalHeader"></param>
        private void SetupCustomHeaders(String str4, bool transpose, String additionalHeader = null) {
            // Non-transposed, it shows four header columns, or five with additionalHeader, and
            // hides the rest. Widths are fractions of the main window width divided by 7.59. For a
            // width of 1000 with no extra header, the columns get about 65.9, 13.2, 13.2 and 39.5.
            string seriesLabels = Resources.Series_Labels;
            string X = Resources.X;
            string Y = Resources.Y;

            float width = SessionUI.MainWindow.Size.Width;
            int nHiddenSpreadSheetColumns = 4;
            if (additionalHeader != null)
                nHiddenSpreadSheetColumns = nHiddenSpreadSheetColumns + 1;

            // Setup
            updating = true;
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                if (!transpose) {
                    HideSpreadsheetColumns(nHiddenSpreadSheetColumns, true);
                    float additionalHeaderColumnWidth = 0;
                    if (additionalHeader != null) {
                        // With an extra header and a width of 1000, that column gets 50 as its
                        // width directly, and the other four share the remaining 950.
                        additionalHeaderColumnWidth = width * 0.05f;
                        width = width - additionalHeaderColumnWidth;
                    }
                    SetupCell(1, seriesLabels, ((double)width * 0.5) / 7.59);
                    SetupCell(2, X, ((double)width * 0.1) / 7.59);
                    SetupCell(3, Y, ((double)width * 0.1) / 7.59);
                    SetupCell(4, str4, ((double)width * 0.3) / 7.59);
                    if (additionalHeader != null) {
                        SetupCell(5, additionalHeader, additionalHeaderColumnWidth);
                    }

                    // Freezes the header row and hides the workbook tabs.
                    if (activeWindow != null) {
                        activeWindow.DisplayWorkbookTabs = false;
                        activeWindow.SplitColumn = 0;
                        activeWindow.SplitRow = 1;
                        activeWindow.FreezePanes = true;
                    }
                }
                // transposed data
                else {
                    // Transposed data gets only the series-label header in A1, with the first
                    // column and top four rows frozen.
                    int columnWidth = 20;
                    SetupCell(1, seriesLabels, columnWidth);
                    activeWindow.SplitColumn = 1;
                    activeWindow.SplitRow = 4;
                    activeWindow.FreezePanes = true;

                }
            } catch (Exception e) {
                Logger.LogError("SetupCustomHeaders", e);
                updating = false;
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }
            updating = false;
        }

        /// <summary>
        /// Sets up Excel for use with a Gantt Chart 
        /// </summary>
        /// <param name="SetDefaults"></param>
        /// <param name="transpose"></param>
        public void SetupGanttHeaders(bool SetDefaults, bool transpose) {
            updating = true;
            // The Gantt layout shows 24 columns. Columns 1 to 4 show bullet glyphs from the
            // settings, columns 5 and 6 the two resource headers, and columns 7 to 24 alternate
            // start and end dates: i = 7 gives (6 % 2) + 2 = 2, Start_Date, and i = 8 gives
            // End_Date.
            int nHiddenSpreadSheetColumns = 24;

            ArrayList headers = new ArrayList();
            headers.Add(Resources.Resource1);
            headers.Add(Resources.Resource2);
            headers.Add(Resources.Start_Date);
            headers.Add(Resources.End_Date);

            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                if (!transpose) {
                    HideSpreadsheetColumns(nHiddenSpreadSheetColumns, true);
                    Microsoft.Office.Interop.Excel.Range c = null;
                    for (int i = 1; i <= nHiddenSpreadSheetColumns; i++)
                    {
                        c = wizardSheet.Cells[1,i];
                         if (i <= 4) {
                           Bullet b = Settings.Current.GetBullet(i - 1);
                            c.Font.Size = 10;
                            c.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            c.Font.Name = b.FontFamily;
                            c.Value2 = b.Text;
                            
                        }
                         else if (i <= 6) {
                           c.Value2 = headers[i - 5];
                           }
                        else {
                            c.Value2 = headers[(i - 1) % 2 + 2];
                            c.EntireColumn.AutoFit();
                        }
                    }
                    if (activeWindow != null) {
                        activeWindow.DisplayWorkbookTabs = false;
                        // Freezes after the six fixed columns and the header row.
                        activeWindow.SplitColumn = 6;
                        activeWindow.SplitRow = 1;
                        activeWindow.FreezePanes = true;
                    }
                }
                else {
                    activeWindow.DisplayWorkbookTabs = false;
                    activeWindow.SplitColumn = 1;
                    activeWindow.SplitRow = 6;
                    activeWindow.FreezePanes = true;
                }
            } catch (Exception e) {
                Logger.LogError("SetupGanttHeaders", e);
                updating = false;
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }
            updating = false;
        }


        /// <summary>
        /// Sets up Excel for use with a Scatter Chart 
        /// </summary>
        /// <param name="transpose"></param>
        public void SetupScatterHeaders(bool transpose) {
            // Scatter charts use the shared layout with a grouping column as the fourth header and
            // no fifth column.
            string str4 = Resources.Marker_and_regression_grouping;
            SetupCustomHeaders(str4, transpose);
        }

        /// <summary>
        /// Sets up Excel for use with a Spider Chart
        /// </summary>
        public void SetupSpiderHeaders() {
            // Setup
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            // Freezes row 1 and column A, hides columns from L onward, and gives A to K a width of
            // 700 / 7.59, about 92.2 each. The guard is only raised inside HideSpreadsheetColumns.
            if (activeWindow != null) {
                activeWindow.DisplayWorkbookTabs = false;
                activeWindow.SplitColumn = 1;
                activeWindow.SplitRow = 1;
                activeWindow.FreezePanes = true;
            }
            HideSpreadsheetColumns(11, true);
            try {
                float width = 700;
                for (int i = 1; i <= 11; i++) {
                    wizardSheet.Cells[1,i].ColumnWidth = (width / 7.59);
                }

            } catch (Exception e) {
                Logger.LogError("SetupSpiderHeaders", e);
            }
            SessionUI.ResumeThreadLocal(originalCulture);
        }

        /// <summary>
        /// Sets up Excel for use with a Bar Chart 
        /// </summary>
        public void SetupBarHeaders() {
            updating = true;
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                // When A1 already shows this text, the header row is left unchanged; otherwise A1
                // to D1 get a white fill with grey borders, A is widened and A1 is cleared.
                string LabelsTemplate = "Bar Labels g i SeriesLabels";
                Microsoft.Office.Interop.Excel.Range c = wizardSheet.Cells[1,1];
                if (c.Text.Equals(LabelsTemplate))
                    return;

                c.Interior.Color = Color.White.ToArgb();
                c.ColumnWidth = 26.75;
                c.Borders.Weight = 2;
                c.Borders.Color = Color.LightGray.ToArgb();
                c.Value2 = "";
                c = (Microsoft.Office.Interop.Excel.Range)wizardSheet.Cells[1,2];
                c.Interior.Color = Color.White.ToArgb();
                c.Borders.Weight = 2;
                c.Borders.Color = Color.LightGray.ToArgb();
                c = (Microsoft.Office.Interop.Excel.Range)wizardSheet.Cells[1,3];
                c.Interior.Color = Color.White.ToArgb();
                c.Borders.Weight = 2;
                c.Borders.Color = Color.LightGray.ToArgb();
                c = (Microsoft.Office.Interop.Excel.Range)wizardSheet.Cells[1,4];
                c.Interior.Color = Color.White.ToArgb();
                c.Borders.Weight = 2;
                c.Borders.Color = Color.LightGray.ToArgb();

                if (activeWindow != null) {
                    activeWindow.DisplayWorkbookTabs = false;
                    activeWindow.SplitColumn = 1;
                    activeWindow.SplitRow = 1;
                    activeWindow.FreezePanes = true;

                }
            } catch (Exception) {
                updating = false;
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }
            updating = false;
        }

        /// <summary>
        /// Gets the currently used cell in Excel
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range ActiveCell {
            // Falls back to A1 when Excel or its active cell is not available.
            get {
                if (excelApp != null && excelApp.ActiveCell != null) {
                    return excelApp.ActiveCell;
                }
                else {
                    return wizardSheet.Cells[1,1];
                }
            }
        }




        // Tools
        /// <summary>
        /// This function returns all data object from spreadsheet
        /// </summary>
        /// <param name="RowCount"></param>
        /// <param name="ColumnCount"></param>
        /// <param name="arrFormats"></param>
        /// <param name="arrFormulas"></param>
        /// <param name="arrValues"></param>
        private void GetDataFromSpreadsheet(int RowCount, int ColumnCount, out object[,] arrPrefixes, out object[,] arrFormats, out object[,] arrFormulas, out object[,] arrValues, out object[,] arrReadDirections, out object[,] arrFormatConditions) {
            // Builds 1-based (count+1)-sized arrays of number formats, reading orders, formulas,
            // prefix characters and colouring for the block from A1 to (RowCount, ColumnCount). On
            // any error all arrays become null and the error is shown to the user.
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                // Local variables           
                Microsoft.Office.Interop.Excel.Range headerRange = null;
                Microsoft.Office.Interop.Excel.Range colRange;
                Microsoft.Office.Interop.Excel.Range rowRange = null;
                headerRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(ActiveSheet.Cells[1, 1], ActiveSheet.Cells[RowCount, ColumnCount]);
                //------------------- Work with formats -------------------
                arrPrefixes = new object[RowCount + 1, ColumnCount + 1];
                arrFormats = new object[RowCount + 1, ColumnCount + 1];
                arrFormulas = new object[RowCount + 1, ColumnCount + 1];
                arrValues = new object[RowCount + 1, ColumnCount + 1];
                arrReadDirections = new object[RowCount + 1, ColumnCount + 1];
                arrFormatConditions = new object[RowCount + 1, ColumnCount + 1];

                // Firstly, we will check if all rows and column have the same format
                if (headerRange.NumberFormat.GetType() == typeof(DBNull)) {
                    // The format and reading-order loops stop one short of the last row and
                    // column; when called from UpdateArrayFromSpreadsheet these lie one beyond the
                    // used range, and they get no entry.
                    rowRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(ActiveSheet.Cells[1, 1], ActiveSheet.Cells[1, ColumnCount - 1]);//we don't have last additional handle for gant and so on...
                    if (rowRange.NumberFormat.GetType() == typeof(DBNull)) {
                        // Rows have not the same format => fill the column format array 
                        for (int i = 1; i < ColumnCount; i++) {
                            colRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, i];
                            if(colRange != null)
                                arrFormats.SetValue(colRange.NumberFormat, 1, i);
                        }
                    } else {
                        // Rows have the same format => fill our array equally
                        for (int i = 1; i < ColumnCount; i++) {
                            arrFormats.SetValue(rowRange.NumberFormat, 1, i);
                        }
                    }

                    // Column must be checked since the first row has already been checked
                    for (int i = 1; i < ColumnCount; i++) {
                        rowRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(ActiveSheet.Cells[2, i], ActiveSheet.Cells[RowCount - 1, i]);
                        if (rowRange.NumberFormat.GetType() == typeof(DBNull)) {
                            // Rows have not the same format => fill the column format array 
                            for (int j = 2; j < RowCount; j++) {
                                colRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[j, i];
                                if (colRange != null)
                                    arrFormats.SetValue(colRange.NumberFormat, j, i);
                            }
                        } else {
                            // Rows have the same format => fill our array equally
                            for (int j = 2; j < RowCount; j++) {
                                arrFormats.SetValue(rowRange.NumberFormat, j, i);
                            }
                        }
                    }
                } else {
                    // All columns have the same format
                    for (int i = 1; i < RowCount; i++) {
                        for (int j = 1; j < ColumnCount; j++) {
                            arrFormats.SetValue(headerRange.NumberFormat, i, j);
                        }
                    }
                }
                //------------------- Work with directions -------------------
                object readDir = null;
                // The value -5003 is taken here as the sign that the cells do not share one
                // reading order, in the way DBNull is for formats, and the same
                // header-then-columns breakdown follows.
                if (headerRange.ReadingOrder == -5003) {
                    rowRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(ActiveSheet.Cells[1, 1], ActiveSheet.Cells[1, ColumnCount - 1]);//we don't have last additional handle for gant and so on...
                    if (rowRange.ReadingOrder == -5003) {
                        // Rows have not the same direction => fill the column direction array 
                        for (int i = 1; i < ColumnCount; i++) {
                            colRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, i];
                            if (colRange != null)
                                arrReadDirections.SetValue(colRange.ReadingOrder, 1, i);
                        }
                    } else {
                        // Rows have the same format => fill our array equally
                        readDir = rowRange.ReadingOrder;
                        for (int i = 1; i < ColumnCount; i++) {
                            arrReadDirections.SetValue(readDir, 1, i);
                        }
                    }

                    // Column must be checked since the first row has already been checked
                    for (int i = 1; i < ColumnCount; i++) {
                        rowRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(ActiveSheet.Cells[2, i], ActiveSheet.Cells[RowCount - 1, i]);
                        if (rowRange.ReadingOrder == -5003) {
                            // Rows have not the same direction => fill the column direction array 
                            for (int j = 2; j < RowCount; j++) {
                                colRange = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[j, i];
                                if (colRange != null)
                                    arrReadDirections.SetValue(colRange.ReadingOrder, j, i);
                            }
                        } else {
                            // Rows have the same format => fill our array equally
                            readDir = rowRange.ReadingOrder;
                            for (int j = 2; j < RowCount; j++) {
                                arrReadDirections.SetValue(readDir, j, i);
                            }
                        }
                    }
                } else {
                    // All columns have the same reading order
                    readDir = headerRange.ReadingOrder;
                    for (int i = 1; i < RowCount; i++) {
                        for (int j = 1; j < ColumnCount; j++) {
                            arrReadDirections.SetValue(readDir, i, j);
                        }
                    }
                }

                //------------------- Work with datas --------------------
                // Formulas
                arrFormulas = (object[,])headerRange.Formula;

                // Clear all non formulas
                for (int i = 1; i <= RowCount; i++) {
                    for (int j = 1; j <= ColumnCount; j++) {
                        // Only entries starting with "=" stay: "=A1*2" is kept, while "12" becomes
                        // null.
                        if (arrFormulas[i, j] != null && !((string)arrFormulas[i, j]).StartsWith("=")) {
                            arrFormulas[i, j] = null;
                        }
                        // Colouring is read for every cell, including the last row and column that
                        // the format loops skip.
                        arrFormatConditions[i, j] = FormatConditionsFromSpreadsheet(headerRange[i, j]);
                    }
                }

                // values
                object[,] values = null;
                // These values are used only to find prefix characters; arrValues itself is left
                // as the empty array allocated above, and the caller reads values separately.
                values = (object[,])get_Value(headerRange, System.Reflection.Missing.Value);
                // get prefix character
                if (values != null) {
                    for (int i = 1; i < RowCount; i++) {
                        for (int j = 1; j < ColumnCount; j++) {                            
                            // Only text values can carry a prefix character, such as the
                            // apostrophe that keeps "007" as text; non-empty ones are recorded so
                            // they can be written back.
                            if (values != null && values[i, j] != null && values[i, j].GetType() == typeof(String)) {
                                Microsoft.Office.Interop.Excel.Range cell = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[i, j];
                                if (cell != null) {
                                    object prefix = cell.PrefixCharacter;
                                    if (prefix != null && ((string)prefix).Length > 0) {
                                        arrPrefixes.SetValue(prefix, i, j);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            } catch (Exception e) {
                arrPrefixes = null;
                arrFormats = null;
                arrFormulas = null;
                arrValues = null;
                arrReadDirections = null;
                arrFormatConditions = null;
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, e);
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }
        }
        /// <summary>
        /// creates a list of format conditions from a cell if excel cell colouring is used.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        FormatConditions FormatConditionsFromSpreadsheet(Microsoft.Office.Interop.Excel.Range range) {
            // Converts a cell's Excel conditional formats and plain fill into this program's
            // FormatConditions. It returns null when the cell has neither, and it sets ActiveColor
            // to the colour currently shown.
            Microsoft.Office.Interop.Excel.FormatConditions fmtConditions = null;
            FormatConditions fmts = null;
            try {
                fmtConditions = range.FormatConditions;
            } catch{ }
            Microsoft.Office.Interop.Excel.FormatCondition tmpCond = null;
            if (fmtConditions != null && fmtConditions.Count > 0) {
                fmts = new FormatConditions();
                FormatConditionOperator excelOpr;
                string formulaStart;
                string formulaEnd = string.Empty;

                object fmtCond;
                // Excel's FormatConditions collection is 1-based.
                for (int i = 1; i <= fmtConditions.Count; i++) {
                    try {
                        fmtCond = null;
                        try {
                            // If one item cannot be fetched, the whole list is abandoned and an
                            // empty, non-null FormatConditions is returned.
                            fmtCond = fmtConditions[i];
                        } catch {
                            SessionUI.ForceReleaseComObject(fmtCond, true);                            

                            return new FormatConditions();
                        }
                        // Items that are not a FormatCondition are released and skipped.
                        if ((tmpCond = fmtCond as Microsoft.Office.Interop.Excel.FormatCondition) == null) {
                            SessionUI.ForceReleaseComObject(fmtCond, true);                            
                            continue;
                        }
                    } catch {
                        SessionUI.ForceReleaseComObject(tmpCond, true);                        
                        continue;
                    }
                    formulaStart = formulaEnd = string.Empty;
                    WizColor wizCol = new WizColor(Color.Transparent);
                    bool betweenSymbol = false;
                    try {
                        // The reverse of the mapping in FormatConditionsToSpreadsheet. Unknown
                        // operators become Undefined, and a condition whose Operator cannot be
                        // read becomes None.
                        switch ((XlFormatConditionOperator)(tmpCond.Operator)) {
                            case XlFormatConditionOperator.xlBetween:
                                betweenSymbol = true;
                                excelOpr = FormatConditionOperator.Between;
                                break;
                            case XlFormatConditionOperator.xlEqual:
                                excelOpr = FormatConditionOperator.Equal;
                                break;
                            case XlFormatConditionOperator.xlGreater:
                                excelOpr = FormatConditionOperator.Greater;
                                break;
                            case XlFormatConditionOperator.xlGreaterEqual:
                                excelOpr = FormatConditionOperator.GreaterOrEqual;
                                break;
                            case XlFormatConditionOperator.xlLess:
                                excelOpr = FormatConditionOperator.Less;
                                break;
                            case XlFormatConditionOperator.xlLessEqual:
                                excelOpr = FormatConditionOperator.LessOrEqual;
                                break;
                            case XlFormatConditionOperator.xlNotBetween:
                                excelOpr = FormatConditionOperator.NotBetween;
                                betweenSymbol = true;
                                break;
                            case XlFormatConditionOperator.xlNotEqual:
                                excelOpr = FormatConditionOperator.NotEqual;
                                break;
                            default:
                                excelOpr = FormatConditionOperator.Undefined;
                                break;
                        }
                    } catch {
                        excelOpr = FormatConditionOperator.None;
                    }
                    try {
                        formulaStart = tmpCond.Formula1.ToString();
                    } catch {
                        formulaStart = string.Empty;
                    }
                    // The second formula is read only for the between operators, the only ones
                    // that use it.
                    if (betweenSymbol) {
                        try {
                            formulaEnd = tmpCond.Formula2.ToString();
                        } catch {
                            formulaEnd = string.Empty;
                        }
                    }
                    
                    // A condition's colour is kept only when it differs from transparent;
                    // otherwise the entry keeps the transparent WizColor.
                    if (int.Parse(tmpCond.Interior.Color.ToString()) != Color.Transparent.ToArgb()) {
                        wizCol = new WizColor(ExcelClosestColor(tmpCond));
                    }

                    fmts.Add(excelOpr, formulaStart, formulaEnd, wizCol);                    
                }
            }
            // The plain fill is appended as a None entry, which FormatConditionsToSpreadsheet
            // turns back into the background colour.
            if (range.Interior != null && int.Parse(range.Interior.Color.ToString()) != Color.Transparent.ToArgb()) {
                if (fmts == null)
                    fmts = new FormatConditions();
                fmts.Add(FormatConditionOperator.None, string.Empty, string.Empty, new WizColor(ColorTranslator.FromOle(int.Parse(range.Interior.Color.ToString()))));
            }
            if (fmts != null) {
                // ActiveColor is the colour Excel shows now, or null when GetCellColor finds none.
                Nullable<System.Drawing.Color> col = GetCellColor(range);
                fmts.ActiveColor = col == null ? null : new WizColor((Color)col);
            }

            return fmts;
        }
        /// <summary>
        /// gets the formulaValue from excel.
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        double GetFormulaValue(string formula) {
            // Evaluates a condition formula to a number. "=5" is parsed directly; anything else
            // starting with "=" is written into A1, read back, and A1's formula is restored. Empty
            // text or text without "=" gives NaN, and a non-numeric result gives 0, because
            // TryParse writes 0 when it fails.
            double formulaValue = double.NaN;
            Microsoft.Office.Interop.Excel.Range tmpCell = ActiveSheet.get_Range("A1", Type.Missing);
            object originalFormula = null;
            try {
                // A formula that is already a literal number, such as "=5", is parsed directly
                // without touching the sheet. Anything else is evaluated by writing it into A1,
                // reading the result back and then putting A1's previous content back.
                if (formula != string.Empty && formula.StartsWith("=") && !double.TryParse(formula.Substring(1), out formulaValue)) {
                    originalFormula = tmpCell.Formula;
                    tmpCell.Formula = formula;
                    double.TryParse(Convert.ToString((object)tmpCell.Value), out formulaValue);
                }
            }catch {
                formulaValue = double.NaN;
            }
            finally {
                if (originalFormula != null) {
                    try {
                        tmpCell.Formula = originalFormula;
                    } catch { }
                }
                SessionUI.ForceReleaseComObject(tmpCell, true);
                tmpCell = null;
            }

            return formulaValue;
        }
        /// <summary>
        /// Gets the background color of the cell based on cell colouring in excel
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        Nullable<System.Drawing.Color> GetCellColor(Microsoft.Office.Interop.Excel.Range cell) {
            // For versions above 12, DisplayFormat gives the colour Excel actually shows,
            // conditional formatting included, and a transparent result means null. If that
            // throws, the conditions are evaluated by hand below.
            if (officeVersion > 12) {// 2007 versions..
                try {
                    if ((int)(cell.DisplayFormat.Interior.Color) != Color.Transparent.ToArgb()) {// conditional formatting
                        return ColorTranslator.FromOle((int)cell.DisplayFormat.Interior.Color);
                    }
                    return null;
                } catch { }
            }
            double cellValue = double.NaN;
            double value1, value2;
            bool retValue;
            // The cell's text is compared as a number; text that does not parse is compared as 0,
            // because TryParse writes 0 on failure.
            double.TryParse(cell.Text, out cellValue);
            // Conditions are tried in order and the first that matches supplies the colour: a cell
            // showing 7 with a Greater "=5" rule matches because 7 > 5.
            for (int i = 1; i <= cell.FormatConditions.Count; i++) {
                Microsoft.Office.Interop.Excel.FormatCondition fmt = cell.FormatConditions[i];
                value1 = GetFormulaValue(fmt.Formula1);
                retValue = false;
                switch ((XlFormatConditionOperator)(fmt.Operator)) {
                    case XlFormatConditionOperator.xlEqual:
                        retValue = (cellValue == value1);
                        break;
                    case XlFormatConditionOperator.xlNotEqual:
                        retValue = (cellValue != value1);
                        break;
                    case XlFormatConditionOperator.xlGreater:
                        retValue = (cellValue > value1);
                        break;
                    case XlFormatConditionOperator.xlGreaterEqual:
                        retValue = (cellValue >= value1);
                        break;
                    case XlFormatConditionOperator.xlLess:
                        retValue = (cellValue < value1);
                        break;
                    case XlFormatConditionOperator.xlLessEqual:
                        retValue = (cellValue <= value1);
                        break;
                    case XlFormatConditionOperator.xlBetween:
                        value2 = GetFormulaValue(fmt.Formula2);
                        retValue = (cellValue >= value1 && cellValue <= value2);
                        break;
                    case XlFormatConditionOperator.xlNotBetween:
                        value2 = GetFormulaValue(fmt.Formula2);
                        // True outside [value1, value2]; when a bound is NaN the comparisons are
                        // false, so the condition matches.
                        retValue = (!(cellValue >= value1) || !(cellValue <= value2));
                        break;
                }
                if (retValue) {
                    return ExcelClosestColor(fmt);
                }
            }

            int col;
            // With no matching condition, a non-transparent plain fill is returned, otherwise
            // null.
            if (cell.Interior != null && (col = int.Parse(cell.Interior.Color.ToString())) != Color.Transparent.ToArgb()) {
                return ColorTranslator.FromOle(col);
            }
            return null;
        }

        /// <summary>
        /// Converts the condition's Interior colour from OLE to a Color; any failure is logged and
        /// gives Transparent.
        /// </summary>
        Color ExcelClosestColor(Microsoft.Office.Interop.Excel.FormatCondition fmt) {
            try {
                return ColorTranslator.FromOle(int.Parse(fmt.Interior.Color.ToString()));
            } catch (Exception e) {
                Logger.LogError("Get Closest Excel Color", e);
            }
            return Color.Transparent;
        }

        /// <summary>
        /// Finds the block holding values with four "*" searches: first row and first column
        /// forward, last row and last column backward. Bounds not found stay 1. It records whether
        /// the bounds changed since the last call and returns null when the result is a single
        /// empty cell.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range GetUsedRange() {
            int firstRow = 1;
            int firstColumn = 1;
            int lastColumn = 1;
            int lastRow = 1;
            Microsoft.Office.Interop.Excel.Range firstEmptyCell = null;
            Microsoft.Office.Interop.Excel.Range firstEmptyColumn = null;
            Microsoft.Office.Interop.Excel.Range lastEmptyCell = null;
            Microsoft.Office.Interop.Excel.Range lastEmptyColumn = null;
            Microsoft.Office.Interop.Excel.Range res = null;
            Microsoft.Office.Interop.Excel.Range Cells = null;
            System.Globalization.CultureInfo originalCulture = SessionUI.MakeThreadLocal();
            try {
                Cells = ActiveSheet.Cells;
                firstEmptyCell = Find(Cells, "*", Type.Missing, XlFindLookIn.xlValues, XlLookAt.xlWhole, XlSearchOrder.xlByRows, XlSearchDirection.xlNext, false, false, Type.Missing);
                if (firstEmptyCell != null) {
                    firstRow = firstEmptyCell.Row;
                }
                // FindFirstEmptyColumn
                firstEmptyColumn = Find(Cells, "*", Type.Missing, XlFindLookIn.xlValues, XlLookAt.xlWhole, XlSearchOrder.xlByColumns, XlSearchDirection.xlNext, false, false, Type.Missing);
                if (firstEmptyColumn != null) {
                    firstColumn = firstEmptyColumn.Column;
                }
                // FindLastNotEmptyRow
                lastEmptyCell = Find(Cells, "*", Type.Missing, XlFindLookIn.xlValues, XlLookAt.xlWhole, XlSearchOrder.xlByRows, XlSearchDirection.xlPrevious, false, false, Type.Missing);
                if (lastEmptyCell != null) {
                    lastRow = lastEmptyCell.Row;
                }
                // FindLastNotEmptyColumn
                lastEmptyColumn = Find(Cells, "*", Type.Missing, XlFindLookIn.xlValues, XlLookAt.xlWhole, XlSearchOrder.xlByColumns, XlSearchDirection.xlPrevious, false, false, Type.Missing);
                if (lastEmptyColumn != null) {
                    lastColumn = lastEmptyColumn.Column;
                }
                // Compares with the previous bounds before overwriting them;
                // Excel_OnSheetCalculate relies on this flag.
                lastRangeTheSame = (lastTimeUsedRange.FirstColumn == firstColumn && lastTimeUsedRange.FirstRow == firstRow
                                    && lastTimeUsedRange.LastColumn == lastColumn && lastTimeUsedRange.LastRow == lastRow);
                lastTimeUsedRange.FirstColumn = firstColumn;
                lastTimeUsedRange.FirstRow = firstRow;
                lastTimeUsedRange.LastColumn = lastColumn;
                lastTimeUsedRange.LastRow = lastRow;
                // When both last bounds are 1, the result is the active cell rather than A1.
                if (lastRow == 1 && lastColumn == 1) {
                    res = (Microsoft.Office.Interop.Excel.Range)ActiveCell;
                }
                else {
                    res = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.get_Range(wizardSheet.Cells[firstRow, firstColumn], wizardSheet.Cells[lastRow, lastColumn]);
                }
                // A single empty cell means there is no data, reported as null.
                if (res.Count == 1 && res.Value2 == null) {
                    return null;
                }
                else {
                    return res;
                }
            } catch (Exception e) {
                // On failure the comparison state is cleared, so the next calculate event is
                // skipped, and Excel's own UsedRange is used instead.
                Logger.LogInfo("Error: ExcelManager GetUsedRange", e.ToString());
                lastRangeTheSame = false;
                lastTimeUsedRange.Clear();
                if (ActiveSheet != null) {
                    res = ActiveSheet.UsedRange;
                }
                if (res.Count == 1 && res.Value2 == null) {
                    return null;
                }
                else {
                    return res;
                }
            }
            finally {
                SessionUI.ResumeThreadLocal(originalCulture);
            }
        }

        /// <summary>
        /// This function performs search and handles all versions of Excel
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range Find(Microsoft.Office.Interop.Excel.Range objRange,
                                object What, object After, object LookIn,
                                object LookAt, object SearchOrder,
                                XlSearchDirection SearchDirection, object MatchCase, object MatchByte,
                                object SearchFormat) {
            // Above version 9 the typed Find is used; otherwise Find is called late-bound without
            // the SearchFormat argument. Errors are logged and give null, as does a search with no
            // match.
            try {
                if (officeVersion > 9) {
                    return (Microsoft.Office.Interop.Excel.Range)objRange.Find(What, After, LookIn, LookAt, SearchOrder, SearchDirection, MatchCase, MatchByte, SearchFormat);
                }
                Type type = objRange.GetType();
                Object objectInvoked = objRange;
                Object[] arg = { What, After, LookIn, LookAt, SearchOrder, SearchDirection, MatchCase, MatchByte };
                return (Microsoft.Office.Interop.Excel.Range)type.InvokeMember("Find", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod), null, objectInvoked, arg);
            } catch(Exception e) 
            {
                Logger.LogInfo("Error: ExcelManager Find", e.ToString());
                return null;
            }
        }


        /// <summary>
        /// This function GetValue from any version of Excel
        /// </summary>
        /// <param name="objRange"></param>
        /// <param name="RangeValueDataType"></param>
        /// <returns></returns>    
        public object get_Value(Microsoft.Office.Interop.Excel.Range objRange, object RangeValueDataType) {
            // Above version 9 the typed accessor with the data-type argument is used; older
            // versions read the Value property late-bound and ignore that argument.
            if (officeVersion > 9) {
                return objRange.get_Value(RangeValueDataType);
            }
            Type type = objRange.GetType();
            Object objectInvoked = objRange;
            object[] arg = { };
            return type.InvokeMember("Value", (System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty), null, objectInvoked, arg);
        }

        /// <summary>
        /// This function SetValue for any version of Excel
        /// </summary>
        /// <param name="objRange"></param>
        /// <param name="RangeValueDataType"></param>
        /// <param name="objValue"></param>
        public void set_Value(Microsoft.Office.Interop.Excel.Range objRange, object RangeValueDataType, object objValue) {
            // Mirrors get_Value: typed setter above version 9, otherwise a late-bound Value
            // assignment that ignores RangeValueDataType.
            if (officeVersion > 9) {
                objRange.set_Value(RangeValueDataType, objValue);
                return;
            }
            Type type = objRange.GetType();
            Object objectInvoked = objRange;
            object[] arg = { objValue };
            type.InvokeMember("Value", (System.Reflection.BindingFlags.SetField | System.Reflection.BindingFlags.SetProperty), null, objectInvoked, arg);

        }

        #endregion

        #region Closure and cleanup stuff
        // Methods for closing down	
        private bool AppClosed =false;
        /// <summary>
        /// Set when CloseExcel starts.
        /// </summary>
        public bool AppClosing=false;

        /// <summary>
        /// Closes the Excel application
        /// </summary>
        public void CloseExcel() {
            // Marks closing before CloseApp runs.
            AppClosing=true;
            CloseApp();
        }

        /// <summary>
        /// Closes our workbook without saving, gives Excel back the window placement it had before
        /// we opened it, quits it and removes the temporary file. Runs once.
        /// </summary>
        private void CloseApp() {
            // AppClosed makes every later call a no-op. The guard is raised and left raised, so
            // events fired during shutdown are ignored.
            if (AppClosed)
                return;
            AppClosed = true;
            updating = true;
            try {
                if (excelApp != null) {
                    // Handlers are removed before the workbook closes, so its own close does not
                    // run excelApp_WorkbookBeforeClose or the sheet handlers.
                    excelApp.SheetChange -= Excel_OnSheetChange;
                    excelApp.SheetSelectionChange -= Excel_OnSheetSelectionChange;
                    excelApp.SheetCalculate -= Excel_OnSheetCalculate;
                    excelApp.WorkbookOpen -= excelApp_WorkbookOpen;
                    excelApp.WorkbookBeforeClose -= excelApp_WorkbookBeforeClose;
                    // Close(false) discards the sheet's contents without a prompt.
                    if (wizardWorkbook != null)
                        wizardWorkbook.Close(false);
                    // The window is switched to normal before the saved size and position are
                    // applied; the saved window state is restored last.
                    excelApp.WindowState = XlWindowState.xlNormal;
                    excelApp.Top = appTop;
                    excelApp.Left = appLeft;
                    excelApp.Height = appHeight;
                    excelApp.Width = appWidth;
                    excelApp.WindowState = appWindowState;
                    excelApp.Quit();
                }
            } catch (Exception e) {
                Logger.LogError("Closing Excel", e);
            } finally {
                // Release, file deletion and ExcelClosed happen even when a call to Excel above
                // threw.
                ReleaseAll();
                DeleteTempExcelFile();
                if (ExcelClosed != null)
                    ExcelClosed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Deletes the temporary spreadsheet
        /// </summary>
        private void DeleteTempExcelFile() {
            // Errors are ignored; the path is cleared only when the delete did not throw.
            try {
                if (excelFileName != null) {
                    System.IO.File.Delete(excelFileName);
                }
                excelFileName = null;
            }
            catch { }
        }

        /// <summary>
        /// Releases the COM references from the innermost object out: window, sheet, workbook, then
        /// the application. It forces a garbage collection when the settings ask for one.
        /// </summary>
        private void ReleaseAll() {
            try {
                SessionUI.ForceReleaseComObject(activeWindow, true);
                activeWindow = null;                
                SessionUI.ForceReleaseComObject(wizardSheet, true);
                wizardSheet = null;                
                SessionUI.ForceReleaseComObject(wizardWorkbook, true);
                wizardWorkbook = null;                
                SessionUI.ForceReleaseComObject(excelApp, true);
                excelApp = null;
            } catch { }
            finally {
                if (Settings.Current.UseGarbageCollector) {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        #endregion ExcelManager

        /// <summary>
        /// Inclusive 1-based bounds from a GetUsedRange call. Clear sets them to 0, which no found
        /// bound equals, so the next comparison reports a change.
        /// </summary>
        public struct UsedRange {
            public int FirstColumn;
            public int FirstRow;
            public int LastColumn;
            public int LastRow;
            public void Clear() {
                FirstColumn = FirstRow = LastColumn = LastRow = 0;                
            }
        }
    }
}
