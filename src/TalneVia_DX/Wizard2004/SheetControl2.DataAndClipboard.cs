/*
 * Links the spreadsheet view wview with the wizard's own data. GetDataFromSpreadsheet copies the
 * active worksheet's top-left block into parallel arrays and calls FormatConditionsFromSpreadsheet
 * for each cell; that method relies on GetCellColor, which uses cell A1 as a scratch cell for
 * evaluating formulas. The header setup methods write header cells, hide trailing columns and
 * freeze panes for bubble, scatter, Gantt, spider and bar layouts, usually inside an IsUpdating
 * pair. The clipboard methods check the selection, lower a Skip flag on commandFactory and run a
 * built-in spreadsheet command. The paste paths also watch the shared dataContainsFormatConditions
 * flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SYROREL.Utils.Debugging;



using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Collections;
using DeleteOption2 = Wizard2004.DeleteOption;
using InsertOption2 = Wizard2004.InsertOption;

namespace Wizard2004
{
    public partial class SheetControl2 : System.Windows.Forms.UserControl, ISheetControl
    {
        /// <summary>
        /// Fills the out arrays for the block from A1 to (RowCount-1, ColumnCount-1) of the active
        /// worksheet. The caller supplies arrValues, which is only edited in place: date cells that
        /// hold a double are turned into DateTime. Each out array has RowCount x ColumnCount slots,
        /// and slots with nothing to report stay null. For example, arrPrefixes[i, j] is "'" only
        /// for a text cell with a quote prefix.
        /// </summary>
        public void GetDataFromSpreadsheet(int RowCount, int ColumnCount,
           out object[,] arrPrefixes, out object[,] arrFormats, out object[,] arrFormulas,
           object[,] arrValues, out object[,] arrReadDirections, out object[,] arrFormatConditions)
        {
            try
            {
                // Start and stop use the same key so the monitor can pair them and log the time
                // spent reading wview.Document.
                DebugControl.performanceMonitor.StartWatch("GetDataFromSpreadsheet.ReopenFromMemory");
                IWorkbook myDocument = wview.Document;
                DebugControl.performanceMonitor.StopWatchAndLog("GetDataFromSpreadsheet.ReopenFromMemory");
                Worksheet mySheet = myDocument.Worksheets.ActiveWorksheet;
                Range myRange = null;
                // The range is built from the A1-style references of its first and last cells, so
                // myRange[i, j] and mySheet.Cells[i, j] address the same cell. For example,
                // RowCount 3 and ColumnCount 2 give A1:B3.
                myRange = mySheet.Range[
                    mySheet.Cells[0, 0].GetReferenceA1()
                    + ":" + mySheet.Cells[RowCount - 1, ColumnCount - 1].GetReferenceA1()];

                arrPrefixes = new object[RowCount, ColumnCount];
                arrFormats = new object[RowCount, ColumnCount];
                arrFormulas = new object[RowCount, ColumnCount];
                arrReadDirections = new object[RowCount, ColumnCount];
                arrFormatConditions = new object[RowCount, ColumnCount];

                for (int i = 0; i < RowCount; i++)
                {
                    for(int j = 0; j < ColumnCount; j++)
                    {
                        Cell a1 = mySheet.Cells[i, j];
                        if (a1 != null)
                        {
                            arrFormats[i, j] = a1.NumberFormat;
                            // Only cells the spreadsheet treats as dates are converted, and only
                            // while the caller's value is still a double serial. FromOADate throws
                            // for serials outside its range; such a value is left as the double.
                            if (a1.Value.IsDateTime && arrValues[i, j] != null && arrValues[i, j] is System.Double)
                                try { arrValues[i, j] = DateTime.FromOADate((double)arrValues[i, j]); } catch { }
                        }
                    }
                }

                // A1 is borrowed as a scratch cell for evaluating condition formulas in
                // GetCellColor. Its original formula is put back once every cell has been read, so
                // this pass must come before anything else relies on A1's contents.
                Range rA1 = wview.ActiveWorksheet.Range["A1"];
                string rA1Formula = rA1.Formula;
                for(int i = 0; i < RowCount; i++)
                {
                    for(int j = 0; j < ColumnCount; j++)
                    {
                        // FormulaInvariant gives the cell content in invariant form, and anything
                        // not starting with "=" is a constant. So "=SUM(A2:A4)" is kept, while
                        // "12" becomes null.
                        arrFormulas[i, j] = myRange[i, j].FormulaInvariant;
                        if (arrFormulas[i, j] != null && !arrFormulas[i, j].ToString().StartsWith("="))
                        {
                            arrFormulas[i, j] = null;
                        }
                        // Every cell scans all of the sheet's conditional formatting rules, so the
                        // cost grows with cells times rules. Each call may also overwrite A1
                        // through GetCellColor.
                        arrFormatConditions[i, j] = FormatConditionsFromSpreadsheet(myRange[i, j], rA1);
                    }
                }

                // restore rA1
                try
                {
                    // Failure to restore the scratch cell is ignored so that the data already read
                    // is still returned.
                    if (rA1.Formula != rA1Formula) rA1.Formula = rA1Formula;
                }
                catch { }

                // This second pass builds a numeric-or-text array that is only used to decide
                // which cells count as text. Numbers are stored as doubles, other non-empty cells
                // as their displayed string, and empty cells stay null.
                object[,] arrValuesWondows = new object[RowCount, ColumnCount];
                // myRange starts at A1, so BottomRowIndex and RightColumnIndex equal RowCount-1
                // and ColumnCount-1, and these bounds match the array size.
                for (int i = 0; i<=myRange.BottomRowIndex; i++)
                {
                    for (int j = 0; j<=myRange.RightColumnIndex; j++)
                    {
                        if (myRange[i, j].Value.IsNumeric)
                        {
                            arrValuesWondows[i, j] = myRange[i, j].Value.NumericValue;
                        }
                        else if (!String.IsNullOrEmpty(myRange[i, j].DisplayText))
                        {
                            arrValuesWondows[i, j] = myRange[i, j].DisplayText;
                        }
                    }
                }

                if (arrValuesWondows != null){
                    for (int i = 0; i < RowCount; i++)
                    {
                        for (int j = 0; j < ColumnCount; j++)
                        {
                            if (arrValuesWondows != null && arrValuesWondows[i, j] != null && arrValuesWondows[i, j].GetType() == typeof(string))
                            {
                                Cell a1 = mySheet.Cells[i, j];
                                // HasQuotePrefix marks text entered with a leading apostrophe.
                                // Only string entries reach this check, so numeric cells never get
                                // a prefix.
                                if (a1 != null && a1[0, 0].HasQuotePrefix)
                                    arrPrefixes[i, j] = "'";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On failure every out array is null and the error is shown to the user. Assigning
                // null to arrValues only clears the local parameter, so the caller's array keeps
                // any date conversions already made.
                arrPrefixes = null;
                arrFormats = null;
                arrFormulas = null;
                arrValues = null;
                arrReadDirections = null;
                arrFormatConditions = null;
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, e);
            }
        }

        /// <summary>
        /// Builds the list of colour rules for one cell. Each sheet rule whose range intersects the
        /// cell adds an entry (operator, first value, second value, fill colour), and a direct cell
        /// fill adds a final NOT_BLANKS entry. Returns null when there is no entry. Otherwise
        /// ActiveColor becomes the colour of the first entry that GetCellColor finds true, unless
        /// that colour is fully transparent.
        /// </summary>
        FormatConditions FormatConditionsFromSpreadsheet(Range range, Range rA1)
        {
            ConditionalFormattingCollection forms = null;
            FormatConditions arrFC = new FormatConditions();


            FormatConditionOperator operReturn;
            string val1Return;
            string val2Return;

            if (range.Worksheet.ConditionalFormattings.Count > 0)
            {
                // Any conditional formatting on the sheet sets this shared flag. The paste methods
                // clear it before a paste and test it afterwards to decide whether to raise
                // PasteConditionalFormat.
                dataContainsFormatConditions = true;

                forms = range.Worksheet.ConditionalFormattings;
                operReturn = FormatConditionOperator.NONE;
                ISupportsFormatting isf = null;
                for (int i = 0; i < forms.Count; i++)
                {
                    Range rangeConditionalFormatting = forms[i].Range;
                    // range is a single cell, so an intersection test is enough; rules that cover
                    // only other cells are skipped.
                    if (range.IsIntersecting(rangeConditionalFormatting))
                    {
                        // conditional format
                        val1Return = val2Return = string.Empty;
                        WizColor retWizColor = new WizColor(Color.Transparent);
                        if (forms[i] is ExpressionConditionalFormatting)
                        {
                            // Only the six comparison conditions map to an operator. Any other
                            // expression condition becomes NONE, which no case in GetCellColor
                            // treats as a match.
                            switch (((ExpressionConditionalFormatting)(forms[i])).Condition)
                            {
                                case ConditionalFormattingExpressionCondition.EqualTo:
                                    operReturn = FormatConditionOperator.EQUAL;
                                    break;
                                case ConditionalFormattingExpressionCondition.GreaterThan:
                                    operReturn = FormatConditionOperator.GREATER;
                                    break;
                                case ConditionalFormattingExpressionCondition.GreaterThanOrEqual:
                                    operReturn = FormatConditionOperator.GREATER_EQUAL;
                                    break;
                                case ConditionalFormattingExpressionCondition.LessThan:
                                    operReturn = FormatConditionOperator.LESS;
                                    break;
                                case ConditionalFormattingExpressionCondition.LessThanOrEqual:
                                    operReturn = FormatConditionOperator.LESS_EQUAL;
                                    break;
                                case ConditionalFormattingExpressionCondition.NotEqualTo:
                                    operReturn = FormatConditionOperator.NOT_EQUAL;
                                    break;
                                default:
                                    operReturn = FormatConditionOperator.NONE;
                                    break;
                            }
                            ExpressionConditionalFormatting ecf = forms[i] as ExpressionConditionalFormatting;
                            // Expression rules carry a single value, so the second value stays
                            // empty, and GetCellColor then skips evaluating a second formula.
                            val1Return = ecf.Value;
                            val2Return = string.Empty;
                            isf = ecf as ISupportsFormatting;
                        }
                        else if (forms[i] is RangeConditionalFormatting)
                        {
                            switch (((RangeConditionalFormatting)(forms[i])).Condition)
                            {
                                case ConditionalFormattingRangeCondition.Between:
                                    operReturn = FormatConditionOperator.BETWEEN;
                                    break;
                                case ConditionalFormattingRangeCondition.NotBetween:
                                    operReturn = FormatConditionOperator.NOT_BETWEEN;
                                    break;
                                default:
                                    operReturn = FormatConditionOperator.NONE;
                                    break;
                            }
                            RangeConditionalFormatting rcf = forms[i] as RangeConditionalFormatting;
                            // Between rules carry both bounds. For example, LowBound "=10" and
                            // HighBound "=20" become Formula1 and Formula2 of the entry.
                            val1Return = rcf.LowBound;
                            val2Return = rcf.HighBound;
                            isf = rcf as ISupportsFormatting;
                        }
                        else if (forms[i] is ISupportsFormatting)
                        {
                            isf = forms[i] as ISupportsFormatting;
                        }
                        if (isf != null)
                        {
                            // A rule with no fill pattern is switched to a solid pattern before
                            // its background colour is read. This changes the rule inside the
                            // workbook itself.
                            if (isf.Formatting.Fill.PatternType == PatternType.None)
                                isf.Formatting.Fill.PatternType = PatternType.Solid;
                            retWizColor = new WizColor(isf.Formatting.Fill.BackgroundColor);
                            arrFC.Add(operReturn, val1Return, val2Return, retWizColor);
                        }
                    }
                }
            }

            // The cell's own fill is added after all conditional entries. NOT_BLANKS always
            // matches in GetCellColor, so this colour is chosen only when no earlier entry is
            // true.
            if (range.FillColor != System.Drawing.Color.Empty)
            {
                if (arrFC == null) arrFC = new FormatConditions();
                arrFC.Add(FormatConditionOperator.NOT_BLANKS, string.Empty, string.Empty, new WizColor(range.FillColor));
            }
            if (arrFC.Count == 0)
            {
                arrFC = null;
            }
            else
            {
                Color? cellColor = GetCellColor(range, arrFC, rA1);
                if (cellColor != null && cellColor.HasValue && cellColor != Color.Empty)
                {
                    // A colour with alpha 0, such as Color.Transparent, leaves ActiveColor unset.
                    if (cellColor.Value.A != 0)
                    {
                        arrFC.ActiveColor = new WizColor(cellColor.Value);
                    }
                }
            }
            return arrFC;
        }

        

        /// <summary>
        /// Walks the entries in order and returns the colour of the first one whose condition holds
        /// for the cell's numeric value, or null if none holds. A non-numeric cell uses NaN, so
        /// every comparison fails except NOT_EQUAL and NOT_BETWEEN, which then succeed, and
        /// NOT_BLANKS.
        /// </summary>
        private Color? GetCellColor(Range cell, FormatConditions condArray, Range rA1)
        {
            double cellValue = Double.NaN;
            if (cell.Value.IsNumeric)
                cellValue = cell.Value.NumericValue;
            for (int i = 0; i < condArray.Count; i++)
            {
                double val1 = Double.NaN;
                string f1 = condArray[i].Formula1;
                string f2 = condArray[i].Formula2;
                // A bound like "=5" is parsed directly to 5. A formula like "=B2" fails to parse
                // and is written into A1 so the spreadsheet computes it. A failed TryParse leaves
                // 0 in val1, so a non-numeric result compares as 0, while a bound without a
                // leading "=" stays NaN.
                if (f1.StartsWith("=") && !Double.TryParse(f1.Substring(1), out val1))
                {
                    // The write is skipped when A1 already holds this formula text.
                    if (rA1.Formula != f1) rA1.Formula = f1;
                    if (rA1.Value.IsNumeric)
                        val1 = rA1.Value.NumericValue;
                }
                double _val2 = Double.NaN;
                // The empty check comes first because expression entries store an empty second
                // value. The same TryParse rule applies: a failed parse leaves 0.
                if (f2 != "" && f2.StartsWith("=") && !double.TryParse(f2.Substring(1), out _val2))
                {
                    rA1.Formula = f2;
                    if (rA1.Value.IsNumeric)
                        _val2 = rA1.Value.NumericValue;
                }
                bool ok = false;
                switch (condArray[i].Operator)
                {
                    // Both bounds are inclusive. For example, a cell value of 15 with bounds "=10"
                    // and "=20" gives 15 >= 10 && 15 <= 20, so the entry matches.
                    case FormatConditionOperator.BETWEEN:
                        ok = (cellValue >= val1 && cellValue <= _val2);
                        break;
                    case FormatConditionOperator.NOT_BETWEEN:
                        ok = !(cellValue >= val1 && cellValue <= _val2);
                        break;
                    case FormatConditionOperator.EQUAL:
                        ok = (cellValue == val1);
                        break;
                    case FormatConditionOperator.NOT_EQUAL:
                        ok = (cellValue != val1);
                        break;
                    case FormatConditionOperator.GREATER:
                        ok = (cellValue > val1);
                        break;
                    case FormatConditionOperator.LESS:
                        ok = (cellValue < val1);
                        break;
                    case FormatConditionOperator.GREATER_EQUAL:
                        ok = (cellValue >= val1);
                        break;
                    case FormatConditionOperator.LESS_EQUAL:
                        ok = (cellValue <= val1);
                        break;
                    case FormatConditionOperator.NOT_BLANKS:
                        ok = true;
                        break;
                }
                if (ok)
                    return condArray[i].Color.Color;
            }
            return null;
        }


        /// <summary>
        /// Returns a Range that is used by user.
        /// </summary>
        /// <returns></returns>
        public Range GetUsedRange()
        {
            return wview.ActiveWorksheet.GetUsedRange();
        }

        /// <summary>
        /// Returns a cell range object that is contained by active worksheet.
        /// </summary>
        /// <param name="indexRow">Row index</param>
        /// <param name="indexColumn">Column index</param>
        /// <returns>CellRange</returns>
        public Range this[int indexRow, int indexColumn]
        {
            // Indices are zero-based positions on the active worksheet; this indexer is what
            // GetCellFontFamily and GetCellText read from.
            get { return wview.ActiveWorksheet.Cells[indexRow, indexColumn]; }
        }

        public string GetCellFontFamily(int indexRow, int indexColumn)
        {
            return this[indexRow, indexColumn].Font.Name;
        }

        public string GetCellText(int indexRow, int indexColumn)
        {
            return (this[indexRow, indexColumn].Value).ToString();
        }

        /// <summary>
        /// Forwards to the view; each BeginUpdate needs a matching EndUpdate, as SetupBarHeaders
        /// ensures in its finally block.
        /// </summary>
        public void BeginUpdate()
        {
            wview.BeginUpdate();
        }

        public void EndUpdate()
        {
            wview.EndUpdate();
        }

        /// <summary>
        /// Works as a nesting counter rather than a flag: setting true adds one, setting false
        /// removes one, and the getter is true while any holder remains. Each true must be paired
        /// with a false, normally in a finally block. An extra false would make the count negative,
        /// which is logged and reset to 0.
        /// </summary>
        public bool IsUpdating
        {
            get { return updateLockCounter > 0; }
            set
            {
                updateLockCounter += value ? 1 : -1;
                if (updateLockCounter < 0)
                {
                    Logger.LogError("updateLockCounter", updateLockCounter.ToString());
                    updateLockCounter = 0;
                }
            }
        }
        /// <summary>
        /// The bubble layout puts the bubble-size label in the fourth header and adds a group
        /// column, which makes SetupCustomHeaders keep five columns visible.
        /// </summary>
        public void SetupBubbleHeaders(bool transpose)
        {
            var labels = Resources.Bubble_Size;
            SetupCustomHeaders(labels, transpose, Resources.Group);
        }

        /// <summary>
        /// Used as the right end of the span A1:XFD1 when every column is made visible again.
        /// </summary>
        string lastColumn { get { return "XFD1"; } }

        /// <summary>
        /// Hide particular columns.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="hide"></param>
        public void HideSpreadsheetColumns(int level, bool hide)
        {
            // With hide true, columns from index level through LAST_COLUMN are hidden, so level is
            // also the number of columns left visible; level 4 keeps A to D. With hide false,
            // level is ignored and every column is shown.
            IsUpdating = true;
            try
            {
                if (!hide)
                {
                    wview.ActiveWorksheet.Columns["A1:" + lastColumn].Visible = true;
                }
                else
                {
                    wview.ActiveWorksheet.Columns.Hide(level, LAST_COLUMN);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("HideSpreadsheetColumns", ex);
            }
            finally { IsUpdating = false; }
        }

        public void SetDefaultColumnWidth()
        {
            // Records the current width of the first column as defaultColumnWidth.
            defaultColumnWidth = ((Range)wview.ActiveWorksheet.Cells[0, 0]).ColumnWidth;
        }

        /// <summary>
        /// Writes one header cell in row 0 with gray fill, medium black borders and centred text.
        /// Unless the layout is retained, or the session forces header autofit, it autofits the
        /// column and then widens it to at least width / 8 characters; a width of 400 gives a floor
        /// of 50.
        /// </summary>
        void SetupCell(int column, string text, double width)
        {
            width /= 8.0;
            column--;   //column referes to column numbers, including the bubble name column (col 0), so convert right away to non-name offset col

            Range range = wview.ActiveWorksheet.Cells[0, column];
            range.Value = text;
            Formatting format = range.BeginUpdateFormatting();
            format.Fill.BackgroundColor = Color.LightGray;
            format.Borders.SetAllBorders(Color.Black, BorderLineStyle.Medium);
            format.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
            range.EndUpdateFormatting(format);

            if (RetainLayout==false || Session.AutoFitColumnHeaders)
            {
                range.AutoFitColumns();
                if (range.ColumnWidthInCharacters < width)
                    range.ColumnWidthInCharacters = width;
            }
        }

        /// <summary>
        /// Lays out the header row for bubble and scatter sheets, sizing columns as shares of the
        /// available width. RestoreWidth, when set, replaces the main window width for one call and
        /// is cleared here; 20 is then taken off. For example, with 1020 the remaining 1000 gives
        /// series 500, X 100, Y 100 and the fourth column 250. After SetupCell divides by 8, these
        /// become minimums of 62.5, 12.5, 12.5 and 31.25 characters.
        /// </summary>
        void SetupCustomHeaders(string str4, bool transpose, string additionalHeader = null)
        {
            string series = Resources.Series_Labels;
            string x = Resources.X;
            string y = Resources.Y;
            int hideMax = 4;
            if (additionalHeader != null) hideMax = 5;  //grouped scatter displays an extra column to the right of "customLabels" column
            float sheetWidth = RestoreWidth.HasValue ? (float)RestoreWidth : SessionUI.MainWindow.Size.Width;
            RestoreWidth = null;
            sheetWidth -= 20;
            IsUpdating = true;
            try
            {
                if (!transpose)
                {
                    // Trailing columns are hidden before the headers are written, leaving four or
                    // five visible columns.
                    HideSpreadsheetColumns(hideMax, true);

                    float sumOfRatio = 0;
                    if (additionalHeader != null) { 
                        // With an extra header, 15% of the width is set aside for it first, and
                        // the other columns share the rest; 1000 gives 150 to the extra column and
                        // splits the remaining 850.
                        sumOfRatio = sheetWidth * 0.15f;
                        sheetWidth -= sumOfRatio;
                    }

                    SetupCell(1, series, sheetWidth * 0.5);
                    SetupCell(2, x, sheetWidth * 0.1);
                    SetupCell(3, y, sheetWidth * 0.1);
                    SetupCell(4, str4, sheetWidth * 0.25);
                    if (additionalHeader != null)
                    {
                        SetupCell(5, additionalHeader, sumOfRatio);
                        FreezPanels(1, 5);
                    }
                    else
                    {
                        FreezPanels(1, 4);
                    }

                }
                else
                { //transpose
                    // The transposed layout labels only the first cell. A fourth label longer than
                    // the series label raises its width from 90 to 210, which SetupCell turns into
                    // 11.25 or 26.25 characters.
                    int myWidth = 90;
                    if (str4.Length > series.Length) myWidth = 210;
                    SetupCell(1, series, myWidth);

                    FreezPanels(4, 1);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("SetupCustomHeaders", ex);
            }
            finally { IsUpdating = false; }
        }

        /// <summary>
        /// Fills the first 24 header cells and hides every column after them. Columns 0 to 3 show
        /// bullet symbols from the current settings in their own fonts, and columns 4 and 5 show
        /// the two resource labels. Columns 6 to 23 alternate the start and end date labels: i % 2
        /// picks al[2] for even columns and al[3] for odd ones, so column 6 is start and 7 is end.
        /// </summary>
        public void SetupGanttHeaders(bool SetDefaults, bool transpose)
        {
            IsUpdating = true;
            int sheetWidth = Math.Max(500, SessionUI.MainWindow.Size.Width);
            int hideMax = 24;
            ArrayList al = new ArrayList();
            al.Add(Resources.Resource1);
            al.Add(Resources.Resource2);
            al.Add(Resources.Start_Date);
            al.Add(Resources.End_Date);
            try
            {
                if (!transpose)
                {
                    HideSpreadsheetColumns(hideMax, true);
                    Range current = null;
                    for (int i = 0; i < hideMax; i++)
                    {
                        current = wview.ActiveWorksheet.Cells[0, i];
                        if (i < 4)
                        {  /* custom labels */
                            Bullet bullet = Settings.Current.GetBullet(i);
                            current.Font.Size = 10;
                            Formatting myAlignment = current.BeginUpdateFormatting();
                            myAlignment.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            current.EndUpdateFormatting(myAlignment);
                            current.Font.Name = bullet.FontFamily;
                            current.Value = bullet.Text;
                        }
                        else if (i < 6)
                        {  /* "resource1",etc labels, etc. */
                            current.SetValue(al[i - 4]);
                        }
                        else
                        {  /* "start date", etc. */
                            current.SetValue(al[(i % 2) + 2]);
                            current.AutoFitColumns();
                        }
                    }
                    // Freezes the header row and the first six columns here, or six rows and one
                    // column in the transposed branch.
                    FreezPanels(1, 6);
                }
                else
                {
                    FreezPanels(6, 1);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("SetupGanttHeaders", ex);
            }
            finally { IsUpdating = false; }
        }

        /// <summary>
        /// Takes 1-based values and passes each one reduced by one; for example, FreezPanels(1, 4)
        /// calls FreezePanes(0, 3).
        /// </summary>
        private void FreezPanels(int row, int col)
        {
            wview.ActiveWorksheet.FreezePanes(row - 1, col - 1);
        }

        /// <summary>
        /// Uses the grouping label as the fourth header with no extra column, so four columns stay
        /// visible.
        /// </summary>
        public void SetupScatterHeaders(bool transpose)
        {
            string labels = Resources.Marker_and_regression_grouping;
            SetupCustomHeaders(labels, transpose);
        }

        /// <summary>
        /// Freezes the first row and column, keeps 11 columns visible and, unless the layout is
        /// retained, splits the parent's width evenly across them. It does not raise IsUpdating,
        /// unlike most other setup methods.
        /// </summary>
        public void SetupSpiderHeaders()
        {
            FreezPanels(1, 1);
            HideSpreadsheetColumns(11,true);
            try
            {
                // Parent.Size.Width / 11 is integer division, done before the float assignment. A
                // parent 885 wide gives 80, and each ColumnWidth then becomes 80 / 7.59, about
                // 10.54.
                float width = Parent.Size.Width / 11;
                if (!RetainLayout)
                {
                    for (int i = 0; i < 11; i++)
                    {
                        ((Range)wview.ActiveWorksheet.Cells[0, i]).ColumnWidth = width / 7.59;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetupSpiderHeaders", e);
            }
        }

        /// <summary>
        /// Does nothing more when A1 already holds the bar marker text. Otherwise it shows all
        /// columns and sets column A to 26.75 characters (unless the layout is retained), blanks
        /// A1, restyles the first four header cells and freezes the first row and column.
        /// </summary>
        public void SetupBarHeaders()
        {
            IsUpdating = true;
            BeginUpdate();

            try
            {
                string col0Name = "Bar Labels g i SeriesLabels";
                Range mr = wview.ActiveWorksheet.Cells[0, 0];
                if (mr.Value != null && mr.Value.ToString().Equals(col0Name))
                {
                    // This early return still runs the finally block, so both IsUpdating and
                    // BeginUpdate are undone on every path.
                    return;
                }

                if (RetainLayout == false)
                {
                    HideSpreadsheetColumns(0, false);
                    mr.ColumnWidthInCharacters = 26.75;
                }
                mr.Value = "";

                FormatColumnTitle(0);
                FormatColumnTitle(1);
                FormatColumnTitle(2);
                FormatColumnTitle(3);
                FreezPanels(1, 1);
            }
            finally
            {
                IsUpdating = false;
                EndUpdate();
            }
        }

        /// <summary>
        /// Gives a row-0 cell a transparent fill and medium light-gray borders on all sides.
        /// </summary>
        private void FormatColumnTitle(int col)
        {
            Cell c = wview.ActiveWorksheet.Cells[0, col];
            c.Fill.BackgroundColor = Color.Transparent;
            c.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Medium);
        }

        /// <summary>
        /// Attaches the shared image list to both context menus and picks each item's icon by
        /// index, so these indices must match the order of images in imageList.
        /// </summary>
        private void SheetControl_Load(object sender, EventArgs e)
        {
            cellContextMenu.ImageList = imageList;
            sortContextMenu.ImageList = imageList;

            menuCut.ImageIndex = 0;
            menuCopy.ImageIndex = 1;
            menuPaste.ImageIndex = 2;
            menuPasteSpecial.ImageIndex = 3;
            menuPasteValue.ImageIndex = 4;
            menuFormat.ImageIndex = 5;
            menuSortCustom.ImageIndex = 18;
            menuSortAsc.ImageIndex = 19;
            menuSortDesc.ImageIndex = 20;
            menuInsertTime.ImageIndex = 16;
            menuInsertCells.ImageIndex = 11; ;
            menuDeleteCells.ImageIndex = 10;
            menuCopyDown.ImageIndex = 12;
            menuCopyRight.ImageIndex = 13;
            menuCopyLeft.ImageIndex = 15;
            menuCopyUp.ImageIndex = 14;
        }
        public event EventHandler PasteConditionalFormat;
        /// <summary>
        /// Raises PasteConditionalFormat with empty arguments; nothing happens when there are no
        /// subscribers.
        /// </summary>
        private void OnPasteConditionalFormat()
        {
            if (PasteConditionalFormat != null)
            {
                PasteConditionalFormat(this, new EventArgs());
            }
        }


        #region Edit Operations
        /// <summary>
        /// Shows the paste-special dialog and, on OK, runs the built-in paste-special command with
        /// the flags chosen there. SkipPasteSpecial is lowered just before Execute so
        /// commandFactory lets this command through, and raised again right after.
        /// dataContainsFormatConditions is cleared before the command and tested after it, so
        /// PasteConditionalFormat fires only if the command set the flag.
        /// </summary>
        public void PasteSpecial()
        {
            if (!CheckSelection()||!SingleAreaIsSelected())
            {
                return;
            }
            using (new WindowHider2(dlgFindAndReplace))
            {
                PasteSpecial2 pks = new PasteSpecial2();
                pks.StartPosition = FormStartPosition.CenterParent;

                if (pks.ShowDialog() == DialogResult.OK)
                {
                    this.dataContainsFormatConditions = false;
                    this.commandFactory.SkipPasteSpecial = false;
                    this.commandFactory.PasteSpecialFlags = pks.PasteType;
                    wview.CreateCommand(DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.ShowPasteSpecialForm).Execute();
                    this.commandFactory.SkipPasteSpecial = true;
                    if (this.dataContainsFormatConditions)
                    {
                        OnPasteConditionalFormat();
                        this.dataContainsFormatConditions = false;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the normal paste may run. If the clipboard range ends beyond column 256
        /// or row 65536, the user picks what to do; for example, starting at column 250 with 10
        /// columns gives 260 &gt; 256. Cancel aborts, No opens the data in Excel, and Yes pastes
        /// the clipboard text by hand. Every path except the size check passing returns false, as
        /// does any exception, so Paste then stops.
        /// </summary>
        private bool CheckRangeToPaste()
        {
            try
            {
                var g = MG.Interop.Excel.ExcelClipboard.GetRange();
                if(g != null && ((g.Column + g.Columns.Count) > 256 || (g.Row + g.Rows.Count) > 65536)){//excel warnings
                    System.Windows.Forms.DialogResult result = RuntimeUserMessage.DisplayUserMessage(Wizard2004.Resources.Paste256.ReplaceNewLine(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                    if (result == DialogResult.Cancel) { return false; } //do nothing
                    if (result == DialogResult.No)
                    {
                        OnEditInExcel();
                        return false;
                    }                        
                    try
                    {
                        wview.BeginUpdate();
                        var topLeft = wview.Selection[0, 0];
                        // The target rectangle starts at the top-left cell of the selection and
                        // has the size of the clipboard range. Its formats and formulas are
                        // cleared before the text is written.
                        var selection = topLeft.Worksheet.Range.FromLTRB(topLeft.LeftColumnIndex, topLeft.TopRowIndex, topLeft.LeftColumnIndex + g.Columns.Count - 1, topLeft.TopRowIndex + g.Rows.Count - 1);
                        selection.ClearFormats();
                        selection.Formula = "";
                        // The clipboard text is split into rows on CRLF and into cells on tabs.
                        // Each piece is written as a value at the same offset from the top-left
                        // cell.
                        var str = System.Windows.Forms.Clipboard.GetText().Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        for (int i = 0; i < str.Length; i++)
                        {
                            var second_half = str[i].Split(new String[] { "\t" }, StringSplitOptions.None);
                            for (int j = 0; j < second_half.Length; j++)
                                topLeft[i, j].Value = second_half[j];
                        }
                    }
                    catch (Exception ex) { Shell.SysMessage.DisplayErrorMessage(ex, null); }                        
                    finally{ wview.EndUpdate(); }
                    return false;
                }
                return true;
            }catch { return false; }
        }

        /// <summary>
        /// Paste a spreadsheet may contains a chart.
        /// </summary>
        public void Paste()
        {
            // Runs the built-in paste after the selection and size checks, with SkipPaste lowered
            // before Execute. The conditional-format flag is handled as in PasteSpecial.
            if (!CheckSelection() || !SingleAreaIsSelected())
                return;

            if (!CheckRangeToPaste())
                return;

            this.dataContainsFormatConditions = false;
            this.commandFactory.SkipPaste = false;
            wview.CreateCommand(DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.PasteSelection).Execute();
            if (this.dataContainsFormatConditions)
            {
                OnPasteConditionalFormat();
                this.dataContainsFormatConditions = false;
            }
        }
        /// <summary>
        /// Paste values in spreadsheet.
        /// </summary>
        public void PasteValue()
        {
            if (!CheckSelection() || !SingleAreaIsSelected())
                return;

            this.dataContainsFormatConditions = false;
            // PasteValuesOnly is set only for this one command and cleared after Execute, so a
            // later Paste copies full content again.
            this.commandFactory.PasteValuesOnly = true;
            this.commandFactory.SkipPaste = false;
            wview.CreateCommand(DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.PasteSelection).Execute();
            this.commandFactory.PasteValuesOnly = false;
            if (this.dataContainsFormatConditions)
            {
                OnPasteConditionalFormat();
                this.dataContainsFormatConditions = false;
            }
        }
        /// <summary>
        /// Cut a spreadsheet after selected.
        /// </summary>
        public void Cut()
        {
            if (!CheckSelection() || !SingleAreaIsSelected())
            {
                return;
            }
            // Lowering SkipCut lets commandFactory pass the built-in cut command through.
            this.commandFactory.SkipCut = false;
            wview.CreateCommand(DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.CutSelection).Execute();
        }
        /// <summary>
        /// Copy a spreadsheet after selected.
        /// </summary>
        public void Copy()
        {
            if (!CheckSelection() || !SingleAreaIsSelected())
            {
                return;
            }
            // Lowering SkipCopy lets commandFactory pass the built-in copy command through.
            this.commandFactory.SkipCopy = false;
            wview.CreateCommand(DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId.CopySelection).Execute();
        }
        /// <summary>
        /// Format a spreadsheet.
        /// </summary>
        public void Format()
        {
            // Refused on a protected sheet. FormatChangeMode stays true while the dialog is open
            // and is cleared in finally, followed by SetQuickFormat. FormatChangesCompleted
            // receives the applied count, positive on OK and negated otherwise, so 3 applied
            // changes followed by Cancel report -3.
            if (ActiveWorksheet.IsProtected)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            this.FormatChangeMode = true;


            using (new WindowHider2(dlgFindAndReplace))
            {
                try
                {
                    FormatCells2 ff = new FormatCells2(this.wview);
                    ff.StartPosition = FormStartPosition.CenterParent;
                    ff.ShowDialog();
                    if (FormatChangesCompleted != null) FormatChangesCompleted(this, (ff.DialogResult == DialogResult.OK ? ff.ApplyFormatCount : -ff.ApplyFormatCount));
                }
                finally
                {
                    this.FormatChangeMode = false;
                    SetQuickFormat();
                }
            }
        }
        /// <summary>
        /// Returns false and shows an error when the selection compares equal to the worksheet's
        /// full cell range; returns true otherwise.
        /// </summary>
        bool CheckAllArea()
        {
            if (wview.Selection == wview.ActiveWorksheet.Cells)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.Command_cannot_be_used_when_al);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Insert a spreadsheet.
        /// </summary>
        public void InsertCells()
        {
            // A selection spanning every row inserts whole columns without asking. One spanning
            // every column inserts whole rows, but only when column operations are enabled. Any
            // other selection opens InsertCells2 and applies the chosen mode to the current
            // selection.
            if (!SingleAreaIsSelected() || !CheckAllArea())
            {
                return;
            }
            if (ActiveWorksheet.IsProtected)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }
            try
            {
                var range = wview.Selection;
                if (range.TopRowIndex == 0 && range.BottomRowIndex == LAST_ROW)
                {
                    wview.ActiveWorksheet.InsertCells(range, InsertCellsMode.EntireColumn);
                }
                else
                    if (range.LeftColumnIndex == 0 && range.RightColumnIndex == LAST_COLUMN && this.enableColumnOperations)
                    {
                        wview.ActiveWorksheet.InsertCells(range, InsertCellsMode.EntireRow);
                    }
                    else
                    {
                        using (new WindowHider2(dlgFindAndReplace))
                        {
                            InsertCells2 ic = new InsertCells2(this.enableColumnOperations);
                            if (ic.ShowDialog() == DialogResult.OK)
                            {
                                if (ic.Option == InsertOption2.EntireRow)
                                {
                                    wview.ActiveWorksheet.InsertCells(wview.ActiveWorksheet.Selection, InsertCellsMode.EntireRow);
                                }
                                else if (ic.Option == InsertOption2.EntireColumn)
                                {
                                    wview.ActiveWorksheet.InsertCells(wview.ActiveWorksheet.Selection, InsertCellsMode.EntireColumn);
                                }
                                else if (ic.Option == InsertOption2.ShiftCellsRight)
                                {
                                    wview.ActiveWorksheet.InsertCells(wview.ActiveWorksheet.Selection, InsertCellsMode.ShiftCellsRight);
                                }
                                else if (ic.Option == InsertOption2.ShiftCellsDown)
                                {
                                    wview.ActiveWorksheet.InsertCells(wview.ActiveWorksheet.Selection, InsertCellsMode.ShiftCellsDown);
                                }
                            }
                        }
                    }

                IsUpdating = true;
                // After any insert, the row at index 1 gets a transparent fill, inside an
                // IsUpdating pair.
                wview.ActiveWorksheet.Rows[1].Style.Fill.BackgroundColor = Color.Transparent;
                IsUpdating = false;
            }
            catch (Exception unknown)
            {
                // Any failure during insertion is reported to the user by its message only.
                RuntimeUserMessage.DisplayErrorMessage(this, unknown.Message);
                return;
            }
        }


        /// <summary>
        /// It deletes content of spreadsheet.
        /// </summary>
        public void DeleteCells()
        {
            if (ActiveWorksheet.IsProtected)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }
            bool cellsInMiddle = false;
            bool entireCol = false;
            bool entireRow = false;
            bool shiftUpOrLeft = true;
            // Above CELL_LIMIT selected cells, the contents are cleared instead of deleting cells.
            if (SelectedCellsCount > CELL_LIMIT)
            {
                ClearContent();
                return;
            }
            commandFactory.SkipClearContents = true;
            // Each area is classified: covering every column sets entireCol, covering every row
            // sets entireRow, and anything else sets cellsInMiddle. The dialog mapping below keeps
            // the same pairing (EntireRow sets entireCol), and DoDelete receives the flags in that
            // order.
            foreach (Range r in wview.Selection.Areas)
            {
                if (r.LeftColumnIndex == 0 && r.RightColumnIndex == LAST_COLUMN)
                {
                    entireCol = true;
                }
                else if (r.TopRowIndex == 0 && r.BottomRowIndex == LAST_ROW)
                {
                    entireRow = true;
                }
                else
                {
                    cellsInMiddle = true;
                }
            }
            // Mixing partial areas with full rows or columns is rejected; for example, A1:C3
            // together with a full row sets both cellsInMiddle and entireCol.
            if ((cellsInMiddle && (entireCol || entireRow)))
            {
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, string.Format(Resources.That_command_cannot_be_used_wi, Environment.NewLine));
                return ;
            }

            // Selecting whole rows and whole columns together is also rejected.
            if (entireRow && entireCol)
            {
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, Resources.Cannot_use_that_command_on_ove);
                return ;
            }

            if (cellsInMiddle)
            {
                using (new WindowHider2(dlgFindAndReplace)) 
                {
                    DeleteCells2 dc = new DeleteCells2(this.enableColumnOperations);
                    if (dc.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (dc.Option == DeleteOption2.EntireRow)
                    {
                        entireCol = true;
                    }
                    else if (dc.Option == DeleteOption2.EntireColumn)
                    {
                        entireRow = true;
                    }
                    else
                    {
                        // For the shift choices, shiftUpOrLeft records whether ShiftCellsUp was
                        // picked; false selects ShiftCellsLeft.
                        shiftUpOrLeft = dc.Option == DeleteOption2.ShiftCellsUp;
                    }
                }
              
            }
            // For whole rows or columns, shiftUpOrLeft keeps its default of true, so ShiftCellsUp
            // is passed along with the flags.
            DoDelete(entireCol, entireRow, shiftUpOrLeft ? DeleteMode.ShiftCellsUp : DeleteMode.ShiftCellsLeft);
        }

        #endregion
    }
}
