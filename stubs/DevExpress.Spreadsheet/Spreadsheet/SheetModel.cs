// Stand-in for DevExpress.Spreadsheet.Worksheet: a sheet of the NPOI workbook with its selection, panes, protection, conditional formats, insert/delete and sort.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    sealed class SheetModel : Worksheet, RangeProvider, ColumnCollection, RowCollection, WorksheetComparers
    {
        internal readonly Book Book;
        internal readonly ISheet Sheet;
        internal readonly RuleCollection Rules;
        readonly CellRange all;
        CellRange selection;
        int activeRow, activeCol;
        int frozenRows, frozenCols;
        string password;

        internal SheetModel(Book book, ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
            Rules = new RuleCollection(this);
            all = new CellRange(this, new Area(0, 0, A1.MaxRow, A1.MaxColumn));
            selection = new CellRange(this, new Area(0, 0, 0, 0));
        }

        public string Name { get { return Sheet.SheetName; } }
        public IWorkbook Workbook { get { return Book.Facade; } }
        public CellCollection Cells { get { return all; } }
        public RangeProvider Range { get { return this; } }
        public ColumnCollection Columns { get { return this; } }
        public RowCollection Rows { get { return this; } }
        public ConditionalFormattingCollection ConditionalFormattings { get { return Rules; } }
        public WorksheetComparers Comparers { get { return this; } }

        public Range this[string reference]
        {
            get {
                string sheetName;
                List<Area> areas = A1.Parse(reference, out sheetName);
                SheetModel model = sheetName == null ? this : Book.Sheets.First(s => string.Equals(s.Name, sheetName, StringComparison.OrdinalIgnoreCase));
                return model.Make(areas);
            }
        }

        Range RangeProvider.this[string reference] { get { return this[reference]; } }

        public Range FromLTRB(int leftColumn, int topRow, int rightColumn, int bottomRow)
        {
            return Make(new List<Area> { new Area(topRow, leftColumn, bottomRow, rightColumn) });
        }

        /// <summary>The whole sheet is always the one Cells object, so a full selection compares equal to Cells with ==.</summary>
        internal CellRange Make(List<Area> areas)
        {
            if (areas.Count == 1 && areas[0].IsEntireRows && areas[0].IsEntireColumns) return all;
            return new CellRange(this, areas);
        }

        internal CellRange CellAt(int row, int col) { return new CellRange(this, new Area(row, col, row, col)); }

        Column ColumnCollection.this[int index] { get { return new CellRange(this, new Area(0, index, A1.MaxRow, index)); } }

        Column ColumnCollection.this[string reference]
        {
            get {
                var areas = ((CellRange)this[reference]).List.Select(a => new Area(0, a.Left, A1.MaxRow, a.Right)).ToList();
                return new CellRange(this, areas);
            }
        }

        void ColumnCollection.Hide(int first, int last)
        {
            SetColumnsHidden(first, last, true);
            Book.OnChanged();
        }

        Row RowCollection.this[int index] { get { return new CellRange(this, new Area(index, 0, index, A1.MaxColumn)); } }

        internal void SetColumnsHidden(int first, int last, bool hidden)
        {
            if (!hidden) {
                // Only columns that are hidden need a change.
                var cols = ((NPOI.XSSF.UserModel.XSSFSheet)Sheet).GetCTWorksheet().GetColsArray(0);
                if (cols == null) return;
                foreach (var col in cols.GetColList())
                    if (col.hidden && (int)col.max - 1 >= first && (int)col.min - 1 <= last)
                        for (int c = Math.Max(first, (int)col.min - 1); c <= Math.Min(last, (int)col.max - 1); c++) Sheet.SetColumnHidden(c, false);
                return;
            }
            for (int c = first; c <= last; c++) Sheet.SetColumnHidden(c, true);
        }

        // ---- selection ----

        public Range Selection
        {
            get { return selection; }
            set {
                CellRange r = (CellRange)value;
                selection = r.List.Count == 1 && r.List[0].IsEntireRows && r.List[0].IsEntireColumns ? all : r;
                Area last = r.List[r.List.Count - 1];
                if (!r.Contains(activeRow, activeCol)) { activeRow = last.Top; activeCol = last.Left; }
                Book.OnSelectionChanged();
            }
        }

        /// <summary>The active cell; setting it selects that cell.</summary>
        public Range SelectedCell
        {
            get { return CellAt(activeRow, activeCol); }
            set {
                CellRange r = (CellRange)value;
                activeRow = r.TopRowIndex;
                activeCol = r.LeftColumnIndex;
                Selection = CellAt(activeRow, activeCol);
            }
        }

        internal int ActiveRow { get { return activeRow; } }
        internal int ActiveColumn { get { return activeCol; } }

        /// <summary>Selection and active cell together (the grid's selection).</summary>
        internal void Select(List<Area> areas, int row, int col)
        {
            activeRow = row;
            activeCol = col;
            Selection = Make(areas);
        }

        public void ScrollTo(Range range) { Book.OnScrollRequested(range); }

        // ---- panes and protection ----

        public void FreezePanes(int rowOffset, int columnOffset)
        {
            frozenRows = rowOffset + 1;
            frozenCols = columnOffset + 1;
            Sheet.CreateFreezePane(frozenCols, frozenRows);
            Book.OnChanged();
        }

        public int SplitTopPosition { get { return frozenRows; } }
        public int SplitLeftPosition { get { return frozenCols; } }

        public bool IsProtected { get { return Sheet.Protect; } }

        public void Protect(string password, WorksheetProtectionPermissions permissions)
        {
            this.password = password ?? "";
            Sheet.ProtectSheet(password);
        }

        public bool Unprotect(string password)
        {
            if (!IsProtected) return true;
            if ((password ?? "") != (this.password ?? "")) return false;
            Sheet.ProtectSheet(null);
            return true;
        }

        // ---- reading and writing cells ----

        internal ICell Cell(int row, int col, bool create)
        {
            IRow r = Sheet.GetRow(row) ?? (create ? Sheet.CreateRow(row) : null);
            if (r == null) return null;
            return r.GetCell(col) ?? (create ? r.CreateCell(col) : null);
        }

        internal void Write(int row, int col, CellValue value)
        {
            if (value.IsEmpty) {
                ICell old = Cell(row, col, false);
                if (old != null) {
                    Book.Evaluator.NotifyDeleteCell(old);
                    if (old.CellType != CellType.Blank) old.SetBlank();
                }
                return;
            }
            ICell cell = Cell(row, col, true);
            if (cell.CellType == CellType.Formula) cell.SetCellType(CellType.Blank);
            if (value.IsNumeric) {
                cell.SetCellValue(value.NumericValue);
                if (value.IsDateTime && !DateUtil.IsCellDateFormatted(cell)) SetFormat(cell, SheetGrid.CellText.ShortDateFormat());
            } else if (value.IsBoolean) cell.SetCellValue(value.BooleanValue);
            else if (value.IsError) cell.SetCellErrorValue(FormulaError.ForString(value.ToString()).Code);
            else cell.SetCellValue(value.TextValue);
            if (cell.CellStyle.IsQuotePrefixed) cell.CellStyle = Book.Restyle(cell.CellStyle, "quote" + false, s => s.IsQuotePrefixed = false);
            Book.Evaluator.NotifyUpdateCell(cell);
        }

        void SetFormat(ICell cell, string format)
        {
            short index = Book.Wb.CreateDataFormat().GetFormat(format);
            cell.CellStyle = Book.Restyle(cell.CellStyle, "fmt" + index, s => s.DataFormat = index);
        }

        /// <summary>Text as a person types it: "=..." is a formula, "'..." is text, otherwise numbers, dates and booleans are recognised.</summary>
        internal void Enter(int row, int col, string text)
        {
            if (string.IsNullOrEmpty(text)) {
                Write(row, col, CellValue.Empty);
                return;
            }
            if (text.Length > 1 && text[0] == '=') {
                ICell cell = Cell(row, col, true);
                cell.SetCellFormula(text.Substring(1));
                Book.Evaluator.NotifySetFormula(cell);
                return;
            }
            object value;
            string format;
            SheetGrid.CellText.ParseEntry(text, out value, out format);
            Write(row, col, CellValue.FromObject(value));
            ICell c = Cell(row, col, true);
            if (format != null && (c.CellStyle.GetDataFormatString() ?? "General") == "General") SetFormat(c, format);
            if (text[0] == '\'') c.CellStyle = Book.Restyle(c.CellStyle, "quote" + true, s => s.IsQuotePrefixed = true);
        }

        /// <summary>A cell's formula ("=A1+1"), or its constant as typed.</summary>
        internal string FormulaText(ICell cell, CultureInfo culture)
        {
            if (cell == null) return "";
            switch (cell.CellType) {
                case CellType.Formula: return "=" + cell.CellFormula;
                case CellType.Numeric: return cell.NumericCellValue.ToString(culture);
                case CellType.String: return cell.StringCellValue ?? "";
                case CellType.Boolean: return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error: return FormulaError.ForInt(cell.ErrorCellValue).String;
                default: return "";
            }
        }

        /// <summary>The text the cell shows in its number format.</summary>
        internal string Display(ICell cell)
        {
            if (cell == null) return "";
            Book.Recalculate(false);
            return SheetGrid.CellText.Format(cell);
        }

        /// <summary>The value of a formula such as "=5" or "=B1*2" on this sheet, without touching the cells.</summary>
        internal CellValue EvaluateText(string formula)
        {
            string f = formula.Trim();
            if (!f.StartsWith("=")) {
                double d;
                return double.TryParse(f, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? CellValue.Number(d, false) : CellValue.Text(f);
            }
            bool newRow = Sheet.GetRow(A1.MaxRow) == null;
            ICell scratch = Cell(A1.MaxRow, A1.MaxColumn, true);
            try {
                scratch.SetCellFormula(f.Substring(1));
                NPOI.SS.UserModel.CellValue v = Book.Evaluator.Evaluate(scratch);
                if (v == null) return CellValue.Empty;
                switch (v.CellType) {
                    case CellType.Numeric: return CellValue.Number(v.NumberValue, false);
                    case CellType.String: return CellValue.Text(v.StringValue);
                    case CellType.Boolean: return CellValue.Boolean(v.BooleanValue);
                    case CellType.Error: return CellValue.Error(FormulaError.ForInt(v.ErrorValue).String);
                    default: return CellValue.Empty;
                }
            } catch (Exception) {
                return CellValue.Error("#NAME?");
            } finally {
                Book.Evaluator.NotifyDeleteCell(scratch);
                if (newRow) Sheet.RemoveRow(Sheet.GetRow(A1.MaxRow)); else scratch.Row.RemoveCell(scratch);
            }
        }

        /// <summary>The fill a conditional format gives a cell, or Color.Empty.</summary>
        internal System.Drawing.Color ConditionalColor(int row, int col)
        {
            if (Rules.Count == 0) return System.Drawing.Color.Empty;
            return Rules.ColorAt(row, col, Book.Read(Cell(row, col, false)));
        }

        // ---- used range ----

        internal Area UsedArea()
        {
            int top = -1, bottom = -1, left = int.MaxValue, right = -1;
            foreach (IRow row in Sheet) {
                if (row.LastCellNum <= 0) continue;
                foreach (ICell c in row.Cells) {
                    if (c.CellType == CellType.Blank && c.CellStyle.Index == 0) continue;
                    if (top < 0) top = row.RowNum;
                    bottom = row.RowNum;
                    left = Math.Min(left, c.ColumnIndex);
                    right = Math.Max(right, c.ColumnIndex);
                }
            }
            return top < 0 ? new Area(0, 0, 0, 0) : new Area(top, left, bottom, right);
        }

        public Range GetUsedRange() { return Make(new List<Area> { UsedArea() }); }

        // ---- insert and delete ----

        public void InsertCells(Range range, InsertCellsMode mode)
        {
            foreach (Area a in ((CellRange)range).List.OrderByDescending(x => mode == InsertCellsMode.EntireColumn || mode == InsertCellsMode.ShiftCellsRight ? x.Left : x.Top)) {
                switch (mode) {
                    case InsertCellsMode.EntireRow: Shift.Run(this, true, a.Top, a.Bottom - a.Top + 1, 0, A1.MaxColumn); break;
                    case InsertCellsMode.EntireColumn: Shift.Run(this, false, a.Left, a.Right - a.Left + 1, 0, A1.MaxRow); break;
                    case InsertCellsMode.ShiftCellsDown: Shift.Run(this, true, a.Top, a.Bottom - a.Top + 1, a.Left, a.Right); break;
                    default: Shift.Run(this, false, a.Left, a.Right - a.Left + 1, a.Top, a.Bottom); break;
                }
            }
            Book.OnChanged();
        }

        public void DeleteCells(Range range, DeleteMode mode)
        {
            foreach (Area a in ((CellRange)range).List.OrderByDescending(x => mode == DeleteMode.EntireColumn || mode == DeleteMode.ShiftCellsLeft ? x.Left : x.Top)) {
                switch (mode) {
                    case DeleteMode.EntireRow: Shift.Run(this, true, a.Top, -(a.Bottom - a.Top + 1), 0, A1.MaxColumn); break;
                    case DeleteMode.EntireColumn: Shift.Run(this, false, a.Left, -(a.Right - a.Left + 1), 0, A1.MaxRow); break;
                    case DeleteMode.ShiftCellsUp: Shift.Run(this, true, a.Top, -(a.Bottom - a.Top + 1), a.Left, a.Right); break;
                    default: Shift.Run(this, false, a.Left, -(a.Right - a.Left + 1), a.Top, a.Bottom); break;
                }
            }
            Book.OnChanged();
        }

        // ---- copy, paste and sort ----

        /// <summary>Writes a clip with its top-left cell at (row, col); formulas keep their relative references.</summary>
        internal void Paste(Clip clip, int row, int col, Clip.What what)
        {
            clip.PasteTo(this, row, col, what);
            Book.OnChanged();
        }

        public IComparer<CellValue> Ascending { get { return new ValueOrder(false); } }
        public IComparer<CellValue> Descending { get { return new ValueOrder(true); } }

        /// <summary>Sorts the rows of the range by the fields in turn (a stable sort).</summary>
        public void Sort(Range range, IEnumerable<SortField> sortFields)
        {
            Area a = ((CellRange)range).List[0];
            if (a.IsEntireColumns) a = new Area(0, a.Left, UsedArea().Bottom, a.Right);
            List<SortField> fields = sortFields.ToList();
            var rows = Enumerable.Range(a.Top, a.Bottom - a.Top + 1).ToList();
            Func<int, int, CellValue> key = (r, offset) => Book.Read(Cell(r, a.Left + offset, false));
            IOrderedEnumerable<int> order = null;
            foreach (SortField f in fields) {
                SortField field = f;
                IComparer<CellValue> cmp = field.Comparer ?? Ascending;
                order = order == null ? rows.OrderBy(r => key(r, field.ColumnOffset), cmp) : order.ThenBy(r => key(r, field.ColumnOffset), cmp);
            }
            if (order == null) return;
            List<int> sorted = order.ToList();
            var clips = sorted.Select(r => Clip.Take(CellAt(r, a.Left), new Area(r, a.Left, r, a.Right))).ToList();
            for (int i = 0; i < clips.Count; i++) {
                for (int c = a.Left; c <= a.Right; c++) {
                    ICell old = Cell(a.Top + i, c, false);
                    if (old != null) old.Row.RemoveCell(old);
                }
                clips[i].PasteTo(this, a.Top + i, a.Left, Clip.What.All);
            }
            Book.OnChanged();
        }

        /// <summary>Numbers before text before booleans; empty cells last in either direction.</summary>
        sealed class ValueOrder : IComparer<CellValue>
        {
            readonly bool descending;
            internal ValueOrder(bool descending) { this.descending = descending; }

            public int Compare(CellValue x, CellValue y)
            {
                bool xe = x == null || x.IsEmpty, ye = y == null || y.IsEmpty;
                if (xe || ye) return xe == ye ? 0 : xe ? 1 : -1;
                int rx = Rank(x), ry = Rank(y);
                int result = rx != ry ? rx.CompareTo(ry)
                    : x.IsNumeric ? x.NumericValue.CompareTo(y.NumericValue)
                    : x.IsBoolean ? x.BooleanValue.CompareTo(y.BooleanValue)
                    : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
                return descending ? -result : result;
            }

            static int Rank(CellValue v) { return v.IsNumeric ? 0 : v.IsText ? 1 : v.IsBoolean ? 2 : 3; }
        }
    }
}
