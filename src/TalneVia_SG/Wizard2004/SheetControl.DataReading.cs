/*
 * Copies cell data out of the spreadsheet view into parallel arrays, turns conditional formats
 * into the wizard's own condition lists, finds the used range, and lays out header rows for
 * several chart types. GetDataFromSpreadsheet reads formats, formulas and prefix characters from
 * an in-memory copy of the active workbook. For conditions, BuildFormatConditions calls
 * GetCellBackgroundColor, which evaluates condition formulas in scratch cell IV65535 of the live
 * sheet; that cell is cleared afterwards. The header methods share WriteHeaderColumn,
 * HideSpreadsheetColumns and SetFreezePanes. They wrap their work in IsUpdating, a nesting counter
 * kept in lastCellCount.
 */
using System;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;
using SpreadsheetGear;
using SpreadsheetGear.Drawing;
using SpreadsheetGear.Windows.Forms;
using IWorkbook = SpreadsheetGear.IWorkbook;
using System.Collections;
using System.Globalization;

namespace Wizard2004 {
    public partial class SheetControl : UserControl, ISheetControl {

        /// <summary>
        /// The caller supplies arrValues and it is changed in place, so it must span at least
        /// RowCount by ColumnCount. Every output array is indexed from A1 at [0,0]. Prefix entries
        /// stay null unless a cell has a prefix character. On any exception the out arrays are set
        /// to null and an error message is shown.
        /// </summary>
        public void GetDataFromSpreadsheet(int RowCount, int ColumnCount, out object[,] arrPrefixes, out object[,] arrFormats, out object[,] arrFormulas, object[,] arrValues, out object[,] arrReadDirections, out object[,] arrFormatConditions) {
            IWorkbook wbClone = null;
            try {
                DebugControl.performanceMonitor.StartWatch("cloning");
                wbClone = Factory.GetWorkbook();
                // Saving to XLS97 bytes and reopening them gives a separate copy of the active
                // workbook, opened in the workbook set of the fresh workbook. Reads then run
                // against the copy rather than the view.
                wbClone = wbClone.WorkbookSet.Workbooks.OpenFromMemory((byte[])(WorkbookView.ActiveWorkbook.SaveToMemory(FileFormat.XLS97)));
                DebugControl.performanceMonitor.StopWatchAndLog("cloning");
                IWorksheet wsClone = wbClone.ActiveWorksheet;

                IRange rngClone = null;
                // The range runs from A1 to the cell at (RowCount-1, ColumnCount-1). For example,
                // RowCount 3 and ColumnCount 2 cover A1:B3.
                rngClone = wsClone.Range[wsClone.Cells[0, 0].Address + ":" + wsClone.Cells[RowCount - 1, ColumnCount - 1].Address];

                arrPrefixes = new object[RowCount, ColumnCount];
                arrFormats = new object[RowCount, ColumnCount];
                arrFormulas = new object[RowCount, ColumnCount];
                arrReadDirections = new object[RowCount, ColumnCount];
                arrFormatConditions = new object[RowCount, ColumnCount];

                IRange rngCell;
                for (int r = 0; r < RowCount; r++) {
                    for (int c = 0; c < ColumnCount; c++) {
                        
                        rngCell = wsClone.Cells[r, c];
                        if (rngCell != null) {

                            arrFormats[r, c] = rngCell.NumberFormat;

                            // Only cells with a date, date-time or time number format have their
                            // caller-supplied numeric value converted.
                            if (rngCell.NumberFormatType == NumberFormatType.Date ||
                                rngCell.NumberFormatType == NumberFormatType.DateTime ||
                                rngCell.NumberFormatType == NumberFormatType.Time) {
                                if (arrValues[r, c] != null && arrValues[r, c] is double) {
                                    try {
                                        // The conversion uses the copy's date system. If it
                                        // throws, the double is left unchanged.
                                        arrValues[r, c] = wsClone.Workbook.NumberToDateTime((double)(arrValues[r, c]));
                                    } catch { }
                                }
                            }

                        }
                    }
                }

                // IV65535 on the live sheet is a scratch cell: GetCellBackgroundColor writes
                // condition formulas into it to have them calculated.
                IRange rngSelectedCell = WorkbookView.ActiveWorksheet.Range["IV65535"];
                for (int r = 0; r < RowCount; r++) {
                    for (int c = 0; c < ColumnCount; c++) {
                        // arrFormats[r, c] has been set already
                        arrFormulas[r, c] = rngClone[r, c].Formula;
                        if (arrFormulas[r, c] != null) {
                            // Formula also returns constants as text, so only strings starting
                            // with "=" are kept. For example, "12" becomes null and "=A1*2" is
                            // kept.
                            if (!arrFormulas[r, c].ToString().StartsWith("=")) {
                                arrFormulas[r, c] = null;
                            }
                        }

                        // get conditional formatting
                        arrFormatConditions[r, c] = BuildFormatConditions(rngClone[r, c], rngSelectedCell);
                    }
                }

                // can't select out of range so make sure it's cleared
                try {
                    // The scratch cell is emptied once after every cell has been processed; any
                    // error while clearing it is ignored.
                    rngSelectedCell.Formula = "";
                } catch { }

                // For a multi-cell range Value gives a two-dimensional array laid out like the
                // range, so [r, c] lines up with the other arrays.
                object[,] values = (object[,])(rngClone.Value);
                
                if( values != null ) {
                    for( int r = 0; r < RowCount; r++ ) {
                        for( int c = 0; c < ColumnCount; c++ ) {
                            // Prefix characters are looked up only for cells whose value is a
                            // string; numbers, booleans and empty cells are skipped.
                            if( values != null && values[r, c] != null && values[r, c].GetType() == typeof(string) ) {
                                rngCell = wsClone.Cells[r, c];
                                if( rngCell != null ) {
                                    char prefix = rngCell.PrefixCharacter;
                                    // PrefixCharacter is '\0' when a cell has none, so only real
                                    // prefixes, such as a leading apostrophe, are stored, as
                                    // one-character strings.
                                    if( prefix != 0 ) {
                                        arrPrefixes[r, c] = prefix.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Callers can test any output for null to detect that reading failed.
                arrPrefixes = null;
                arrFormats = null;
                arrFormulas = null;
                arrValues = null;
                arrReadDirections = null;
                arrFormatConditions = null;

                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex);
            } finally {
                if (wbClone != null) {
                    // Closing the copy in finally releases it whether reading succeeded or threw.
                    wbClone.Close();
                }
            }
        }

        /// <summary>
        /// Returns null when the cell has neither conditional formats nor a fill other than
        /// Transparent. Otherwise it returns one entry per spreadsheet condition, in order, then
        /// possibly a trailing No_Condition entry for the cell's own fill. ActiveColor is set to
        /// the colour the cell shows now.
        /// </summary>
        private FormatConditions BuildFormatConditions(IRange rng, IRange rngSelectedCell) {
            IFormatConditions fcSS = rng.FormatConditions;
            FormatConditions fmc = null;
            FormatConditionOperator fco;
            string f1 = "";
            string f2 = "";
            WizColor fill;

            // The colour is compared with transparent's RGB at full alpha, so any fill other than
            // opaque white resets conditionsShown.
            if ( !rng.Interior.Color.Equals(System.Drawing.Color.FromArgb(System.Drawing.Color.Transparent.R, System.Drawing.Color.Transparent.G, System.Drawing.Color.Transparent.B)) ) {
                conditionsShown = false; // there are cond. formatting
            }

            // conditionsShown is shared state across calls; a paste reads it afterwards to tell
            // whether conditional formats were read.
            if (fcSS != null && rng.FormatConditionsDefined && rng.FormatConditions.Count > 0){
                // Any cell that has conditions sets conditionsShown to true, even if the fill test
                // above has just reset it.
                if (conditionsShown == false) {
                    conditionsShown = true;
                }

                fmc = new FormatConditions();

                for (int i = 0; i < fcSS.Count; i++) {
                    // Formulas and fill are reset for each condition so values from the previous
                    // one don't carry over.
                    f1 = f2 = string.Empty;
                    fill = new WizColor(System.Drawing.Color.Transparent);

                    // Library operators are mapped one to one onto the wizard's enum; any other
                    // operator becomes None.
                    switch (fcSS[i].Operator) {
                        case SpreadsheetGear.FormatConditionOperator.Equal:
                            fco = FormatConditionOperator.Equal;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.Between:
                            fco = FormatConditionOperator.Between;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.GreaterThan:
                            fco = FormatConditionOperator.GreaterThan;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.GreaterThanOrEqual:
                            fco = FormatConditionOperator.GreaterThanOrEqual;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.LessThan:
                            fco = FormatConditionOperator.LessThan;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.LessThanOrEqual:
                            fco = FormatConditionOperator.LessThanOrEqual;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.NotBetween:
                            fco = FormatConditionOperator.NotBetween;
                            break;
                        case SpreadsheetGear.FormatConditionOperator.NotEqual:
                            fco = FormatConditionOperator.NotEqual;
                            break;
                        default:
                            fco = FormatConditionOperator.None;
                            break;
                    }

                    f1 = fcSS[i].Formula1;
                    f2 = fcSS[i].Formula2;

                    // A condition's fill is kept only when it differs from the opaque colour built
                    // from Transparent's RGB. Otherwise the entry keeps a Transparent WizColor.
                    if ( !fcSS[i].Interior.Color.Equals(System.Drawing.Color.FromArgb(System.Drawing.Color.Transparent.R, System.Drawing.Color.Transparent.G, System.Drawing.Color.Transparent.B)) ) {
                        fill = new WizColor(fcSS[i].Interior.Color);
                    }

                    fmc.Add(fco, f1, f2, fill);
                }
            }

            // This test compares with Transparent itself, alpha included, unlike the test at the
            // top. So an opaque white fill adds a No_Condition entry here without resetting
            // conditionsShown there.
            if (!rng.Interior.Color.Equals(System.Drawing.Color.Transparent)) {
                if (fmc == null) {
                    fmc = new FormatConditions();
                }
                // add a default condition holding the cell's own fill
                fmc.Add(FormatConditionOperator.No_Condition, string.Empty, string.Empty, new WizColor(rng.Interior.Color));
            }

            if (fmc != null) {
                // ActiveColor is null when no condition matches and the cell has no defined fill
                // other than Transparent.
                System.Drawing.Color? SelectedColor = GetCellBackgroundColor(rng, rngSelectedCell);
                fmc.ActiveColor = (SelectedColor == null ? null : new WizColor(SelectedColor.Value));
            }
            return fmc;
        }

        /// <summary>
        /// Work out the interior color of a cell while evaluating its conditional format.
        /// </summary>
        /// <param name="rng">The cell that is formatted.</param>
        /// <param name="rngSelectedCell">A potentially unused temp cell.</param>
        /// <returns>Conditional format color if there is one, else the cell default color.</returns>
        private System.Drawing.Color? GetCellBackgroundColor(IRange rng, IRange rngSelectedCell) {
            // Non-numeric cells keep NaN. Every == and ordered comparison with NaN is false, so
            // only NotEqual and NotBetween can match text or empty cells.
            double val = double.NaN;
            if (rng.ValueType == SpreadsheetGear.ValueType.Number) {
                val = (double)rng.Value;
            }
            for (int i = 0; i < rng.FormatConditions.Count; i++) {
                IFormatCondition fc = rng.FormatConditions[i];
                double d1 = double.NaN;
                // A Formula1 such as "=5" parses directly. Others, such as "=$B$1", are calculated
                // in the scratch cell. A failed TryParse sets d1 to 0, so a formula whose result
                // isn't a number compares as 0, not NaN. A Formula1 without "=" leaves d1 as NaN.
                if (fc.Formula1.StartsWith("=") && (!double.TryParse(fc.Formula1.Substring(1), out d1))) {
                    // The scratch cell is rewritten only when its formula differs, so consecutive
                    // conditions with the same Formula1 skip a recalculation.
                    if (rngSelectedCell.Formula != fc.Formula1) { 
                        rngSelectedCell.Formula = fc.Formula1; 
                    }
                    if (rngSelectedCell.ValueType == SpreadsheetGear.ValueType.Number) {
                        d1 = (double)rngSelectedCell.Value;
                    }
                }

                double d2 = double.NaN;
                // Formula2 is empty for single-operand operators, and then d2 stays NaN. Otherwise
                // it follows the same steps as Formula1, but the scratch cell is always rewritten.
                if (fc.Formula2 != "" && fc.Formula2.StartsWith("=") && (!double.TryParse(fc.Formula2.Substring(1), out d2))) {
                    rngSelectedCell.Formula = fc.Formula2;
                    if (rngSelectedCell.ValueType == SpreadsheetGear.ValueType.Number) {
                        d2 = (double)rngSelectedCell.Value;
                    }
                }


                bool bUseFC = false;
                // The first matching condition wins. For a value of 7 with GreaterThan 5 followed
                // by LessThan 10, the first condition's fill is returned. Operators not listed
                // leave bUseFC false.
                switch (fc.Operator) {
                    case SpreadsheetGear.FormatConditionOperator.Equal:
                        bUseFC = (val == d1);
                        break;
                    case SpreadsheetGear.FormatConditionOperator.NotEqual:
                        bUseFC = !(val == d1);
                        break;
                    case SpreadsheetGear.FormatConditionOperator.GreaterThan:
                        bUseFC = val > d1;
                        break;
                    case SpreadsheetGear.FormatConditionOperator.GreaterThanOrEqual:
                        bUseFC = val >= d1;
                        break;
                    case SpreadsheetGear.FormatConditionOperator.LessThan:
                        bUseFC = val < d1;
                        break;
                    case SpreadsheetGear.FormatConditionOperator.LessThanOrEqual:
                        bUseFC = val <= d1;
                        break;
                    case SpreadsheetGear.FormatConditionOperator.Between:
                        bUseFC = ((val >= d1) && (val <= d2));
                        break;
                    case SpreadsheetGear.FormatConditionOperator.NotBetween:
                        bUseFC = (!(val >= d1) || !(val <= d2));
                        break;
                }

                if (bUseFC) { return fc.Interior.Color; }
            }
            // With no matching condition, the cell's own fill is returned only when defined and
            // not Transparent; otherwise the result is null.
            if (rng.Interior.ColorDefined) {
                if (!rng.Interior.Color.Equals(System.Drawing.Color.Transparent)) {
                    return rng.Interior.Color;
                }
            }
            return null;
        }

        /// <summary>
        /// Four wildcard Find searches over formulas, forward and backward by rows and by columns,
        /// give the first and last used row and column. For content in B2:D5 they give rows 1 to 4
        /// and columns 1 to 3, so the range is B2:D5. A single empty cell results in null.
        /// </summary>
        public IRange GetUsedRange() {
            IRange rngUsedRange = null;

            int usedFirstRowIndex;
            int usedFirstColIndex;
            int usedLastRowIndex;
            int usedLastColIndex;

            // The culture returned here is restored in finally, on success or failure.
            CultureInfo origCulture = SessionUI.MakeThreadLocal();

            try {
                IRange rngAllCells = WorkbookView.ActiveWorksheet.Cells;

                IRange usedFirstRow = rngAllCells.Find("*", null, FindLookIn.Formulas, LookAt.Part, SearchOrder.ByRows, SearchDirection.Next, false);
                usedFirstRowIndex = (usedFirstRow == null ? 0 : usedFirstRow.Row);

                IRange usedFirstCol = rngAllCells.Find("*", null, FindLookIn.Formulas, LookAt.Part, SearchOrder.ByColumns, SearchDirection.Next, false);
                usedFirstColIndex = (usedFirstCol == null ? 0 : usedFirstCol.Column);

                IRange usedLastRow = rngAllCells.Find("*", null, FindLookIn.Formulas, LookAt.Part, SearchOrder.ByRows, SearchDirection.Previous, false);
                if (usedLastRow != null) {
                    usedLastRowIndex = usedLastRow.Row;
                } else {
                    usedLastRowIndex = 0;
                }

                IRange usedLastCol = rngAllCells.Find("*", null, FindLookIn.Formulas, LookAt.Part, SearchOrder.ByColumns, SearchDirection.Previous, false);
                usedLastColIndex = (usedLastCol == null ? 0 : usedLastCol.Column);

                // When the last row and column found are both zero, meaning nothing was found or
                // only A1 holds content, the active cell is used instead.
                if ((usedLastRowIndex == 0) && (usedLastColIndex == 0)) {
                    rngUsedRange = WorkbookView.ActiveCell;
                } else {
                    rngUsedRange = WorkbookView.ActiveWorksheet.Range[WorkbookView.ActiveWorksheet.Cells[usedFirstRowIndex, usedFirstColIndex].Address + ":" + WorkbookView.ActiveWorksheet.Cells[usedLastRowIndex, usedLastColIndex].Address];
                }
            } catch (Exception) { // something wrong, fall back to the last cell
                // On any exception the range falls back to cell IV65535.
                rngUsedRange = WorkbookView.ActiveWorksheet.Range["IV65535"];
            } finally {
                SessionUI.ResumeThreadLocal(origCulture);
            }

            if (rngUsedRange.CellCount == 1 && rngUsedRange.Value == null) {
                return null;
            } else {
                return rngUsedRange;
            }
        }

        /// <summary>
        /// Rows and columns are zero-based and read from the live active sheet, not from a copy.
        /// </summary>
        public IRange this[int indexRow, int indexColumn] {
            get {
                return this.WorkbookView.ActiveWorksheet.Cells[indexRow, indexColumn];
            }
        }

        public string GetCellFontFamily(int indexRow, int indexColumn) {
            return this[indexRow, indexColumn].Font.Name;
        }

        public string GetCellText(int indexRow, int indexColumn) {
            return this[indexRow, indexColumn].Text;
        }

        #region Update Layout

        /// <summary>
        /// BeginUpdate and EndUpdate must be called in pairs.
        /// </summary>
        public void BeginUpdate() {
            LockView();
            WorkbookView.BeginUpdate();
        }

        public void EndUpdate() {
            ReleaseView();
            WorkbookView.EndUpdate();
        }

        /// <summary>
        /// Setting true adds one and setting false takes one away; the control reports updating
        /// while the count is above zero. For example, true, true, false leaves 1, so it is still
        /// updating. A count below zero is logged and clamped to 0.
        /// </summary>
        public bool IsUpdating {
            get {
                return (lastCellCount > 0);
            }
            set {
                // We must be able to nest these calls.
                // Only the outermost call can release the lock.
                if (value == true) {
                    ++lastCellCount;
                } else {
                    --lastCellCount;
                }

                if (lastCellCount < 0) {
                    Logger.LogError("UpdateLayout release w/out hold! Contact Support With Steps.", lastCellCount.ToString());
                    lastCellCount = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Bubble headers use the bubble size label as the fourth column, with no z column, so the
        /// level passed for hiding stays 4.
        /// </summary>
        public void SetupBubbleHeaders(bool transpose) {
            string xSizeCode = Resources.Bubble_Size;
            SetupHeaders(xSizeCode, transpose, null);
        }

        /// <summary>
        /// Appended to a column start to form a range that reaches down to row 65535, for example
        /// "A1:IV65535".
        /// </summary>
        private string ColumnSuffix {
            get {
                return ":IV65535";
            }
        }

        /// <summary>
        /// With hide false, every column from A through IV is shown. With hide true, the range is
        /// built from "A:", the column letter returned for level, and the suffix; the whole columns
        /// of that range are hidden.
        /// </summary>
        public void HideSpreadsheetColumns(int level, bool hide) {
            CultureInfo prev = null;
            try {
                // can't suspend layout if chart shape is selected
                if (!SessionUI.MainWindow.InvokeRequired) {
                    IsUpdating = true;
                }

                prev = SessionUI.MakeThreadLocal();
                if (!hide) {
                    this.WorkbookView.ActiveWorksheet.Range["A1" + ColumnSuffix].EntireColumn.Hidden = false;
                } else {
                    string s = "A" + ":" + SessionUI.SpreadSheet.ColumnLetter(level) + ColumnSuffix;
                    Logger.LogVerbose("HideSpreadsheetColumns", "Range: " + s);
                    this.WorkbookView.ActiveWorksheet.Range[s].EntireColumn.Hidden = true;
                }
            } catch (System.Exception e) {
                Logger.LogError("HideSpreadsheetColumns", e);
            } finally {
                SessionUI.ResumeThreadLocal(prev);
                IsUpdating = false;
            }
        }

        /// <summary>
        /// Get the current column width. A monkey patch for the group chart adding custom headers.
        /// </summary>
        public void SetDefaultColumnWidth() {
            // The width of column A is stored in defaultColumnWidth.
            defaultColumnWidth = this.WorkbookView.ActiveWorksheet.Cells[0,0].ColumnWidth;
        }

        /// <summary>
        /// indexCol is one-based and is decremented before use. The width is divided by 8, so 400
        /// becomes a column width of 50. The width is applied only when RetainLayout is false; the
        /// text, centring and colours are always set.
        /// </summary>
        private void WriteHeaderColumn(int indexCol, string headerString, double width) {
            IRange cells;
            width = width / 8;

            indexCol--;
            cells = this.WorkbookView.ActiveWorksheet.Cells.Cells[0, indexCol];

            if (!RetainLayout)
                cells.ColumnWidth = width;   // Width Value

            cells.HorizontalAlignment = HAlign.Center; // Center
            cells.Value = headerString;
            cells.Interior.Color = System.Drawing.Color.LightGray; // Interior Color
            cells.Borders.Color = System.Drawing.Color.White; // Border color
        }

        /// <summary>
        /// The available width is the main window width, or RestoreWidth used once and then
        /// cleared, minus 20. For 1000 after that subtraction with a z column, z gets 150 and the
        /// other 850 splits into 425, 85, 85 and 212.5. Without a z column the split is 500, 100,
        /// 100 and 250.
        /// </summary>
        private void SetupHeaders(string yString, bool transpose, string zString = null) {
            string varName = Resources.Variable;
            string xVarName = Resources.X;
            string yVarName = Resources.Y;
            int xOffset = 4;
            if (zString != null) {
                xOffset = 5;
            }

            CultureInfo origCulture = SessionUI.MakeThreadLocal();

            float totalWidth = SessionUI.MainWindow.Width;
            if (this.RestoreWidth.HasValue) {
                totalWidth = this.RestoreWidth.Value;
            }
            totalWidth = totalWidth - 20;
            this.RestoreWidth = null;

            // This nests with the counter step inside HideSpreadsheetColumns, and the finally
            // block brings the count back down.
            this.IsUpdating = true;

            try {
                if (!transpose) {
                    this.HideSpreadsheetColumns(xOffset, true);

                    float zWidth = 0;

                    if (zString != null) {
                        zWidth = totalWidth * (float).15;
                        totalWidth = totalWidth - zWidth;
                    }

                    WriteHeaderColumn(1, varName, totalWidth * (float).50);
                    WriteHeaderColumn(2, xVarName, totalWidth * (float).10);
                    WriteHeaderColumn(3, yVarName, totalWidth * (float).10);
                    WriteHeaderColumn(4, yString, totalWidth * (float).25);

                    if (zString != null) {
                        WriteHeaderColumn(5, zString, zWidth);
                    }

                    this.SetFreezePanes(1, 0);
                } else {
                    // When transposed, only the variable header is written, 90 wide or 210 when
                    // yString is longer than the variable label. Four rows and one column are
                    // frozen.
                    int width = 90;

                    // May need to widen variable column
                    if (yString.Length > varName.Length) {
                        width = 210;
                    }
                    WriteHeaderColumn(1, varName, width);
                    this.SetFreezePanes(4, 1);
                }
            } catch (Exception e) {
                // The error is shown through Invoke on the main window, so the message box opens
                // on that form's thread.
                SessionUI.MainWindow.Invoke((MethodInvoker)delegate { Form main = SessionUI.MainWindow; MessageBox.Show(main, "An error occurred while trying to format the spreadsheet." + "\n\n" + "Error Details:" + e.ToString(), "Wizard 2004 - " + "Format Spreadsheet", MessageBoxButtons.OK, MessageBoxIcon.Error); });
            } finally {
                SessionUI.ResumeThreadLocal(origCulture);

                // Added to prevent form flash when double-clicking
                // a title bar to minimize or maximize the form
                this.IsUpdating = false;
            }
        }

        /// <summary>
        /// When not transposed, 24 header cells are written. Columns 0 to 3 take bullet text and
        /// font from settings, and 4 and 5 take Resource1 and Resource2. From column 6, columnIndex
        /// % 2 + 2 alternates Start_Date and Measure_Date: 6 gets Start_Date, 7 Measure_Date, and
        /// so on, each autofitted. One row and six columns are frozen, or six rows and one column
        /// when transposed.
        /// </summary>
        public void SetupGanttHeaders(bool SetDefaults, bool transpose) {
            int numColumnsToSetup;
            ArrayList groupHeaders = new ArrayList();

            numColumnsToSetup = 24;
            groupHeaders.Add(Resources.Resource1);
            groupHeaders.Add(Resources.Resource2);
            groupHeaders.Add(Resources.Start_Date);
            groupHeaders.Add(Resources.Measure_Date);

            CultureInfo origCulture = SessionUI.MakeThreadLocal();

            // Added to prevent form flash when double-clicking
            // a title bar to minimize or maximize the form

            this.IsUpdating = true;

            try {
                if (!transpose) {
                    this.HideSpreadsheetColumns(numColumnsToSetup, true);

                    IRange cells = null;

                    for (int columnIndex = 0; columnIndex < numColumnsToSetup; columnIndex++) {
                        cells = this.WorkbookView.ActiveWorksheet.Cells.Cells[0, columnIndex];

                        if (columnIndex < 4) {
                            Bullet b = Settings.Current.GetBullet(columnIndex);
                            cells.Font.Size = 10;
                            cells.HorizontalAlignment = HAlign.Center;
                            cells.Font.Name = b.FontFamily;
                            cells.Value = b.Text;

                        } else if (columnIndex < 6) {
                            cells.Value = groupHeaders[columnIndex - 4];
                        } else {
                            cells.Value = groupHeaders[columnIndex % 2 + 2];
                            cells.EntireColumn.AutoFit();
                        }

                    }
                    this.SetFreezePanes(1, 6);
                } else {
                    this.SetFreezePanes(6, 1);
                }
            } catch (Exception e) {
                Logger.LogError("SheetControl:SetupGanttHeaders", e);
            } finally {
                SessionUI.ResumeThreadLocal(origCulture);

                // Added to prevent form flash when double-clicking
                // a title bar to minimize or maximize the form
                this.IsUpdating = false;
            }
        }

        /// <summary>
        /// Row and Column are counts of frozen rows and columns. The split values are written only
        /// when they change, then freezing is switched on.
        /// </summary>
        private void SetFreezePanes(int Row, int Column) {
            if (this.WorkbookView.ActiveWorksheetWindowInfo.SplitColumns != Column) {
                this.WorkbookView.ActiveWorksheetWindowInfo.SplitColumns = Column;
            }
            if (this.WorkbookView.ActiveWorksheetWindowInfo.SplitRows != Row) {
                this.WorkbookView.ActiveWorksheetWindowInfo.SplitRows = Row;
            }
            this.WorkbookView.ActiveWorksheetWindowInfo.FreezePanes = true;
        }

        /// <summary>
        /// Scatter headers pass a z label, so SetupHeaders adds a fifth column and hides up to
        /// level 5.
        /// </summary>
        public void SetupScatterHeaders(bool transpose) {
            string zString = Resources.Marker_and_regression_grouping;

            SetupHeaders(zString, transpose);
        }
    }
}
