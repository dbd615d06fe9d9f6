// Stand-in for SpreadsheetGear's IRange: one or more rectangular areas of a worksheet, read and written through NPOI cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using SheetGrid;

namespace SpreadsheetGear
{
    sealed partial class Range : IRange, IAreas
    {
        internal readonly Worksheet Ws;
        internal readonly CellRangeAddress[] AreaList;

        internal Range(Worksheet ws, params CellRangeAddress[] areas)
        {
            Ws = ws;
            AreaList = areas;
        }

        CellRangeAddress First { get { return AreaList[0]; } }
        Workbook Wb { get { return Ws.Book; } }
        NPOI.SS.UserModel.ISheet Sheet { get { return Ws.Sheet; } }

        // ---- addressing ----

        /// <summary>A cell counted from this range's top-left cell.</summary>
        public IRange this[int row, int column]
        {
            get { return Cell(First.FirstRow + row, First.FirstColumn + column); }
        }

        public IRange this[int row1, int column1, int row2, int column2]
        {
            get {
                int r = First.FirstRow, c = First.FirstColumn;
                return new Range(Ws, Checked(new CellRangeAddress(r + Math.Min(row1, row2), r + Math.Max(row1, row2), c + Math.Min(column1, column2), c + Math.Max(column1, column2))));
            }
        }

        /// <summary>An A1 address ("B2", "A1:C3", "A:B", "2:4", several joined by commas), counted from this range's top-left cell.</summary>
        public IRange this[string address]
        {
            get {
                CellRangeAddress[] areas = ParseAddress(address, Ws);
                int r = First.FirstRow, c = First.FirstColumn;
                if (r != 0 || c != 0)
                    for (int i = 0; i < areas.Length; i++) {
                        CellRangeAddress a = areas[i];
                        bool wholeCols = a.FirstRow == 0 && a.LastRow == Ws.MaxRow, wholeRows = a.FirstColumn == 0 && a.LastColumn == Ws.MaxColumn;
                        areas[i] = Checked(new CellRangeAddress(wholeCols ? 0 : a.FirstRow + r, wholeCols ? Ws.MaxRow : a.LastRow + r, wholeRows ? 0 : a.FirstColumn + c, wholeRows ? Ws.MaxColumn : a.LastColumn + c));
                    }
                return new Range(Ws, areas);
            }
        }

        Range Cell(int row, int column)
        {
            return new Range(Ws, Checked(new CellRangeAddress(row, row, column, column)));
        }

        CellRangeAddress Checked(CellRangeAddress a)
        {
            if (a.FirstRow < 0 || a.FirstColumn < 0 || a.LastRow > Ws.MaxRow || a.LastColumn > Ws.MaxColumn)
                throw new ArgumentOutOfRangeException("range", "The range is outside the worksheet.");
            return a;
        }

        static readonly Regex Part = new Regex(@"^\$?([A-Za-z]{1,3})?\$?([0-9]{1,7})?$");

        internal static CellRangeAddress[] ParseAddress(string address, Worksheet ws)
        {
            if (string.IsNullOrWhiteSpace(address)) throw new ArgumentException("Empty address.");
            var list = new List<CellRangeAddress>();
            foreach (string piece in address.Split(',')) {
                string text = piece.Trim();
                int bang = text.LastIndexOf('!');
                if (bang >= 0) text = text.Substring(bang + 1);
                string[] parts = text.Split(':');
                if (parts.Length > 2) throw new ArgumentException("Invalid address: " + address);
                int r1, c1, r2, c2;
                char k1 = ParsePart(parts[0], out r1, out c1), k2 = k1;
                r2 = r1; c2 = c1;
                if (parts.Length == 2) k2 = ParsePart(parts[1], out r2, out c2);
                if (k1 != k2 || (parts.Length == 1 && k1 != 'c')) throw new ArgumentException("Invalid address: " + address);
                if (k1 == 'C') { r1 = 0; r2 = ws.MaxRow; }
                if (k1 == 'R') { c1 = 0; c2 = ws.MaxColumn; }
                if (r1 > ws.MaxRow || r2 > ws.MaxRow || c1 > ws.MaxColumn || c2 > ws.MaxColumn) throw new ArgumentException("Invalid address: " + address);
                list.Add(new CellRangeAddress(Math.Min(r1, r2), Math.Max(r1, r2), Math.Min(c1, c2), Math.Max(c1, c2)));
            }
            return list.ToArray();
        }

        /// <summary>'c' for a cell (B2), 'C' for a column (B), 'R' for a row (2).</summary>
        static char ParsePart(string text, out int row, out int column)
        {
            Match m = Part.Match(text.Trim());
            row = column = -1;
            if (!m.Success || (!m.Groups[1].Success && !m.Groups[2].Success)) throw new ArgumentException("Invalid address: " + text);
            if (m.Groups[1].Success) column = CellReference.ConvertColStringToIndex(m.Groups[1].Value);
            if (m.Groups[2].Success) {
                row = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) - 1;
                if (row < 0) throw new ArgumentException("Invalid address: " + text);
            }
            return m.Groups[1].Success && m.Groups[2].Success ? 'c' : m.Groups[1].Success ? 'C' : 'R';
        }

        public IRange Cells { get { return this; } }
        IRange IRange.Range { get { return this; } }
        public IRange Rows { get { return this; } }

        public IRange EntireRow
        {
            get { return new Range(Ws, Array.ConvertAll(AreaList, a => new CellRangeAddress(a.FirstRow, a.LastRow, 0, Ws.MaxColumn))); }
        }

        public IRange EntireColumn
        {
            get { return new Range(Ws, Array.ConvertAll(AreaList, a => new CellRangeAddress(0, Ws.MaxRow, a.FirstColumn, a.LastColumn))); }
        }

        public IAreas Areas { get { return this; } }
        public int AreaCount { get { return AreaList.Length; } }
        int IAreas.Count { get { return AreaList.Length; } }
        IRange IAreas.this[int index] { get { return new Range(Ws, AreaList[index]); } }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (CellRangeAddress a in AreaList) yield return new Range(Ws, a);
        }

        public int Row { get { return First.FirstRow; } }
        public int Column { get { return First.FirstColumn; } }
        public int RowCount { get { return First.LastRow - First.FirstRow + 1; } }
        public int ColumnCount { get { return First.LastColumn - First.FirstColumn + 1; } }

        public long CellCount
        {
            get {
                long n = 0;
                foreach (CellRangeAddress a in AreaList) n += (long)(a.LastRow - a.FirstRow + 1) * (a.LastColumn - a.FirstColumn + 1);
                return n;
            }
        }

        public bool IsEntireRows
        {
            get { return Array.TrueForAll(AreaList, a => a.FirstColumn == 0 && a.LastColumn == Ws.MaxColumn); }
        }

        public bool IsEntireColumns
        {
            get { return Array.TrueForAll(AreaList, a => a.FirstRow == 0 && a.LastRow == Ws.MaxRow); }
        }

        /// <summary>Absolute A1 address: "$A$1", "$A$1:$B$2", "$A:$B", "$1:$2", areas joined by commas.</summary>
        public string Address
        {
            get {
            var sb = new StringBuilder();
            foreach (CellRangeAddress a in AreaList) {
                if (sb.Length > 0) sb.Append(',');
                const string r = "$", c = "$";
                bool wholeCols = a.FirstRow == 0 && a.LastRow == Ws.MaxRow, wholeRows = a.FirstColumn == 0 && a.LastColumn == Ws.MaxColumn;
                if (wholeCols && !wholeRows) {
                    sb.Append(c).Append(CellReference.ConvertNumToColString(a.FirstColumn)).Append(':').Append(c).Append(CellReference.ConvertNumToColString(a.LastColumn));
                } else if (wholeRows) {
                    sb.Append(r).Append(a.FirstRow + 1).Append(':').Append(r).Append(a.LastRow + 1);
                } else {
                    sb.Append(c).Append(CellReference.ConvertNumToColString(a.FirstColumn)).Append(r).Append(a.FirstRow + 1);
                    if (a.LastRow != a.FirstRow || a.LastColumn != a.FirstColumn)
                        sb.Append(':').Append(c).Append(CellReference.ConvertNumToColString(a.LastColumn)).Append(r).Append(a.LastRow + 1);
                }
            }
            return sb.ToString();
            }
        }

        public IRange Union(IRange range)
        {
            var other = (Range)range;
            var list = new List<CellRangeAddress>(AreaList);
            list.AddRange(other.AreaList);
            return new Range(Ws, list.ToArray());
        }

        // ---- cells ----

        internal ICell GetCell(int row, int column)
        {
            return Sheet.GetRow(row)?.GetCell(column);
        }

        internal ICell MakeCell(int row, int column)
        {
            IRow r = Sheet.GetRow(row) ?? Sheet.CreateRow(row);
            ICell cell = r.GetCell(column);
            if (cell == null) {
                cell = r.CreateCell(column);
                ICellStyle style = r.IsFormatted ? r.RowStyle : Sheet.GetColumnStyle(column);
                if (style != null) cell.CellStyle = style;
            }
            return cell;
        }

        /// <summary>True when the area is too big to visit every cell (entire rows or columns): only existing cells are visited.</summary>
        static bool Big(CellRangeAddress a)
        {
            return (long)(a.LastRow - a.FirstRow + 1) * (a.LastColumn - a.FirstColumn + 1) > 100000
                || a.LastColumn - a.FirstColumn >= 16383 || a.LastRow - a.FirstRow >= 1048575;
        }

        /// <summary>The existing cells of an area, row by row.</summary>
        internal IEnumerable<ICell> Existing(CellRangeAddress a)
        {
            int last = Math.Min(a.LastRow, Sheet.LastRowNum);
            for (int r = Math.Max(a.FirstRow, Sheet.FirstRowNum); r <= last; r++) {
                IRow row = Sheet.GetRow(r);
                if (row == null || row.FirstCellNum < 0) continue;
                int lastCol = Math.Min(a.LastColumn, row.LastCellNum - 1);
                for (int c = Math.Max(a.FirstColumn, row.FirstCellNum); c <= lastCol; c++) {
                    ICell cell = row.GetCell(c);
                    if (cell != null) yield return cell;
                }
            }
        }

        /// <summary>Every cell of every area, made where missing (big areas: the existing cells only).</summary>
        IEnumerable<ICell> AllCells()
        {
            foreach (CellRangeAddress a in AreaList) {
                if (Big(a)) {
                    foreach (ICell cell in new List<ICell>(Existing(a))) yield return cell;
                    continue;
                }
                for (int r = a.FirstRow; r <= a.LastRow; r++)
                    for (int c = a.FirstColumn; c <= a.LastColumn; c++) yield return MakeCell(r, c);
            }
        }

        /// <summary>Empties a cell; one without a format of its own goes altogether.</summary>
        static void Empty(ICell cell)
        {
            if (cell == null) return;
            if (cell.CellStyle.Index == 0 && cell.CellComment == null) cell.Row.RemoveCell(cell);
            else cell.SetBlank();
        }

        ICell FirstCell { get { return GetCell(First.FirstRow, First.FirstColumn); } }

        ICellStyle FirstStyle
        {
            get {
                ICell cell = FirstCell;
                if (cell != null) return cell.CellStyle;
                IRow row = Sheet.GetRow(First.FirstRow);
                return (row != null && row.IsFormatted ? row.RowStyle : Sheet.GetColumnStyle(First.FirstColumn)) ?? Wb.Book.GetCellStyleAt(0);
            }
        }

        // ---- values ----

        /// <summary>A single cell's value: double, string, bool or ValueError; null when empty. Multi-cell: object[,] of the first area.</summary>
        public object Value
        {
            get {
                Wb.EnsureCalculated();
                CellRangeAddress a = First;
                if (a.FirstRow == a.LastRow && a.FirstColumn == a.LastColumn) return CellValue(FirstCell);
                var values = new object[a.LastRow - a.FirstRow + 1, a.LastColumn - a.FirstColumn + 1];
                foreach (ICell cell in Existing(a)) values[cell.RowIndex - a.FirstRow, cell.ColumnIndex - a.FirstColumn] = CellValue(cell);
                return values;
            }
            set {
                var array = value as object[,];
                if (array != null) {
                    CellRangeAddress a = First;
                    int rows = Math.Min(array.GetLength(0), a.LastRow - a.FirstRow + 1), cols = Math.Min(array.GetLength(1), a.LastColumn - a.FirstColumn + 1);
                    int r0 = array.GetLowerBound(0), c0 = array.GetLowerBound(1);
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++) SetCellValue(a.FirstRow + r, a.FirstColumn + c, array[r0 + r, c0 + c]);
                } else {
                    foreach (CellRangeAddress a in AreaList) {
                        if (value == null) {
                            foreach (ICell cell in new List<ICell>(Existing(a))) Empty(cell);
                            continue;
                        }
                        if (Big(a)) throw new InvalidOperationException("Too many cells.");
                        for (int r = a.FirstRow; r <= a.LastRow; r++)
                            for (int c = a.FirstColumn; c <= a.LastColumn; c++) SetCellValue(r, c, value);
                    }
                }
                Wb.MarkChanged(this);
            }
        }

        internal static object CellValue(ICell cell)
        {
            if (cell == null) return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type) {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String:
                    string s = cell.StringCellValue;
                    return string.IsNullOrEmpty(s) && cell.CellType != CellType.Formula ? null : s;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return ToValueError(cell.ErrorCellValue);
            }
            return null;
        }

        internal static ValueError ToValueError(byte code)
        {
            switch (code) {
                case 0x00: return ValueError.Null;
                case 0x07: return ValueError.Div0;
                case 0x17: return ValueError.Ref;
                case 0x1D: return ValueError.Name;
                case 0x24: return ValueError.Num;
                case 0x2A: return ValueError.NA;
                default: return ValueError.Value;
            }
        }

        static byte FromValueError(ValueError e)
        {
            switch (e) {
                case ValueError.Null: return 0x00;
                case ValueError.Div0: return 0x07;
                case ValueError.Ref: return 0x17;
                case ValueError.Name: return 0x1D;
                case ValueError.Num: return 0x24;
                case ValueError.NA: return 0x2A;
                default: return 0x0F;
            }
        }

        /// <summary>
        /// Stores a value: numbers, bool, DateTime (a serial number, given a date format when the cell has none), ValueError;
        /// a string is read as if typed (formula, number, date, text; an apostrophe keeps it text). Null or DBNull empties the cell.
        /// </summary>
        void SetCellValue(int row, int column, object value)
        {
            if (value == null || value is DBNull) {
                Empty(GetCell(row, column));
                return;
            }
            string s = value as string;
            if (s != null) {
                Enter(row, column, s);
                return;
            }
            ICell cell = MakeCell(row, column);
            if (cell.CellType == CellType.Formula) cell.RemoveFormula();
            if (value is bool) {
                cell.SetCellValue((bool)value);
            } else if (value is DateTime) {
                SetDate(cell, (DateTime)value, null);
            } else if (value is ValueError) {
                cell.SetCellErrorValue(FromValueError((ValueError)value));
            } else if (value is IConvertible && !(value is char)) {
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            } else {
                SetText(cell, value.ToString(), false);
            }
        }

        void SetText(ICell cell, string text, bool quoted)
        {
            if (cell.CellType == CellType.Formula) cell.RemoveFormula();
            cell.SetCellValue(text);
            if (cell.CellStyle.IsQuotePrefixed != quoted)
                cell.CellStyle = Wb.Derive(cell.CellStyle, "quote:" + quoted, st => st.IsQuotePrefixed = quoted);
        }

        void SetDate(ICell cell, DateTime date, string format)
        {
            if (cell.CellType == CellType.Formula) cell.RemoveFormula();
            cell.SetCellValue(DateUtil.GetExcelDate(date));
            if (format == null) format = date.TimeOfDay == TimeSpan.Zero ? CellText.ShortDateFormat() : CellText.ShortDateFormat() + " h:mm";
            if (CellText.Kind(cell.CellStyle.GetDataFormatString()) == FormatKind.General) SetFormat(cell, format);
        }

        void SetFormula(ICell cell, string formula)
        {
            cell.SetCellFormula(formula);
        }

        void SetFormat(ICell cell, string format)
        {
            short index = Wb.Book.CreateDataFormat().GetFormat(format);
            if (cell.CellStyle.DataFormat != index) cell.CellStyle = Wb.Derive(cell.CellStyle, "fmt:" + format, st => st.DataFormat = index);
        }

        /// <summary>"=formula" for formula cells; otherwise the cell's entry as it would be typed ("" when empty).</summary>
        public string Formula
        {
            get {
                ICell cell = FirstCell;
                if (cell == null) return "";
                switch (cell.CellType) {
                    case CellType.Formula: return "=" + cell.CellFormula;
                    case CellType.Numeric: return cell.NumericCellValue.ToString("R", CultureInfo.InvariantCulture);
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue ? "TRUE" : "FALSE";
                    case CellType.Error: return FormulaError.ForInt(cell.ErrorCellValue).String;
                }
                return "";
            }
            set {
                foreach (CellRangeAddress a in AreaList) {
                    if (string.IsNullOrEmpty(value)) {
                        foreach (ICell cell in new List<ICell>(Existing(a))) Empty(cell);
                        continue;
                    }
                    if (Big(a)) throw new InvalidOperationException("Too many cells.");
                    for (int r = a.FirstRow; r <= a.LastRow; r++)
                        for (int c = a.FirstColumn; c <= a.LastColumn; c++) Enter(r, c, value);
                }
                Wb.MarkChanged(this);
            }
        }

        /// <summary>Stores text as if typed into the cell: formulas, numbers, percentages, dates, TRUE/FALSE or text.</summary>
        internal void Enter(int row, int column, string text)
        {
            if (string.IsNullOrEmpty(text)) {
                Empty(GetCell(row, column));
                return;
            }
            ICell cell = MakeCell(row, column);
            if (cell.CellStyle.GetDataFormatString() == "@") {
                SetText(cell, text, false);
                return;
            }
            if (text.Length > 1 && text[0] == '=') {
                SetFormula(cell, text.Substring(1));
                return;
            }
            object value;
            string format;
            CellText.ParseEntry(text, out value, out format);
            if (value is DateTime) {
                SetDate(cell, (DateTime)value, format);
                return;
            }
            if (value is string) {
                SetText(cell, (string)value, text[0] == '\'');
                return;
            }
            SetCellValue(row, column, value);
            if (format != null && CellText.Kind(cell.CellStyle.GetDataFormatString()) == FormatKind.General) SetFormat(cell, format);
        }

        public string Text
        {
            get {
                Wb.EnsureCalculated();
                return CellText.Format(FirstCell);
            }
        }

        public ValueType ValueType
        {
            get {
                Wb.EnsureCalculated();
                object v = CellValue(FirstCell);
                if (v == null) return ValueType.Empty;
                if (v is double) return ValueType.Number;
                if (v is bool) return ValueType.Logical;
                if (v is ValueError) return ValueType.Error;
                return ValueType.Text;
            }
        }

        /// <summary>An apostrophe for text entered with one, else '\0'.</summary>
        public char PrefixCharacter
        {
            get {
                ICell cell = FirstCell;
                return cell != null && cell.CellType == CellType.String && cell.CellStyle.IsQuotePrefixed ? '\'' : '\0';
            }
        }

        /// <summary>The number format of the cells (null when they differ).</summary>
        public string NumberFormat
        {
            get {
                string format = FirstStyle.GetDataFormatString() ?? "General";
                int seen = 0;
                foreach (CellRangeAddress a in AreaList)
                    foreach (ICell cell in Existing(a)) {
                        if ((cell.CellStyle.GetDataFormatString() ?? "General") != format) return null;
                        if (++seen > 100000) return format;
                    }
                return format;
            }
            set {
                if (value == null) throw new ArgumentNullException(nameof(value));
                short index = Wb.Book.CreateDataFormat().GetFormat(value);
                ChangeStyle("fmt:" + value, st => st.DataFormat = index);
            }
        }

        public NumberFormatType NumberFormatType
        {
            get {
                string format = NumberFormat;
                if (format == null) return NumberFormatType.None;
                switch (CellText.Kind(format)) {
                    case FormatKind.Number: return NumberFormatType.Number;
                    case FormatKind.Currency: return NumberFormatType.Currency;
                    case FormatKind.Date: return NumberFormatType.Date;
                    case FormatKind.Time: return NumberFormatType.Time;
                    case FormatKind.DateTime: return NumberFormatType.DateTime;
                    case FormatKind.Percent: return NumberFormatType.Percent;
                    case FormatKind.Scientific: return NumberFormatType.Scientific;
                    case FormatKind.Fraction: return NumberFormatType.Fraction;
                    case FormatKind.Text: return NumberFormatType.Text;
                    default: return NumberFormatType.General;
                }
            }
        }

        /// <summary>Gives every cell (and, for entire rows or columns, the row or column) the style changed by 'change'.</summary>
        internal void ChangeStyle(string key, Action<ICellStyle> change)
        {
            foreach (CellRangeAddress a in AreaList) {
                if (Big(a)) {
                    bool wholeCols = a.FirstRow == 0 && a.LastRow == Ws.MaxRow, wholeRows = a.FirstColumn == 0 && a.LastColumn == Ws.MaxColumn;
                    if (wholeCols && !wholeRows)
                        for (int c = a.FirstColumn; c <= a.LastColumn; c++)
                            Sheet.SetDefaultColumnStyle(c, Wb.Derive(Sheet.GetColumnStyle(c) ?? Wb.Book.GetCellStyleAt(0), key, change));
                    if (wholeRows && !wholeCols)
                        for (int r = a.FirstRow; r <= Math.Min(a.LastRow, Sheet.LastRowNum); r++) {
                            IRow row = Sheet.GetRow(r);
                            if (row != null) row.RowStyle = Wb.Derive(row.RowStyle ?? Wb.Book.GetCellStyleAt(0), key, change);
                        }
                }
            }
            foreach (ICell cell in AllCells()) cell.CellStyle = Wb.Derive(cell.CellStyle, key, change);
            Wb.MarkChanged(this);
        }

        // ---- formats ----

        public IFont Font { get { return new RangeFont(this, FirstStyle.GetFont(Wb.Book)); } }
        public IInterior Interior { get { return new RangeInterior(this, FirstStyle); } }
        public IBorders Borders { get { return new RangeBorders(this); } }

        public HAlign HorizontalAlignment
        {
            set {
                NPOI.SS.UserModel.HorizontalAlignment h = value == HAlign.Left ? NPOI.SS.UserModel.HorizontalAlignment.Left
                    : value == HAlign.Center ? NPOI.SS.UserModel.HorizontalAlignment.Center
                    : value == HAlign.Right ? NPOI.SS.UserModel.HorizontalAlignment.Right : NPOI.SS.UserModel.HorizontalAlignment.General;
                ChangeStyle("align:" + h, st => st.Alignment = h);
            }
        }

        /// <summary>Width of the first column in characters of the standard font.</summary>
        public double ColumnWidth
        {
            get { return Sheet.GetColumnWidth(First.FirstColumn) / 256.0; }
            set {
                double w = Math.Max(0, Math.Min(255, value)) * 256;
                foreach (int c in ColumnIndexes()) Sheet.SetColumnWidth(c, w);
                Wb.MarkChanged();
            }
        }

        IEnumerable<int> ColumnIndexes()
        {
            var seen = new HashSet<int>();
            foreach (CellRangeAddress a in AreaList)
                for (int c = a.FirstColumn; c <= a.LastColumn; c++)
                    if (seen.Add(c)) yield return c;
        }

        /// <summary>Height of the first row in points.</summary>
        public double RowHeight
        {
            get {
                IRow row = Sheet.GetRow(First.FirstRow);
                return row != null && row.Height >= 0 ? row.HeightInPoints : Sheet.DefaultRowHeightInPoints;
            }
            set {
                foreach (CellRangeAddress a in AreaList)
                    for (int r = a.FirstRow; r <= Math.Min(a.LastRow, Math.Max(Sheet.LastRowNum, a.FirstRow + 10000)); r++)
                        (Sheet.GetRow(r) ?? Sheet.CreateRow(r)).HeightInPoints = (float)value;
                Wb.MarkChanged();
            }
        }

        /// <summary>Hides or shows the columns of entire columns, or else the rows.</summary>
        public bool Hidden
        {
            set {
                if (IsEntireColumns) {
                    foreach (int c in ColumnIndexes()) Sheet.SetColumnHidden(c, value);
                } else {
                    foreach (CellRangeAddress a in AreaList)
                        for (int r = a.FirstRow; r <= Math.Min(a.LastRow, Math.Max(Sheet.LastRowNum, a.FirstRow + 10000)); r++) {
                            IRow row = Sheet.GetRow(r);
                            if (row == null && !value) continue;
                            (row ?? Sheet.CreateRow(r)).ZeroHeight = value;
                        }
                }
                Wb.MarkChanged();
            }
        }

        /// <summary>Fits the columns to the widest text in them (rows: back to the standard height).</summary>
        public void AutoFit()
        {
            Wb.EnsureCalculated();
            if (IsEntireRows && !IsEntireColumns) {
                foreach (CellRangeAddress a in AreaList)
                    for (int r = a.FirstRow; r <= Math.Min(a.LastRow, Sheet.LastRowNum); r++) {
                        IRow row = Sheet.GetRow(r);
                        if (row != null) row.Height = -1;
                    }
                Wb.MarkChanged();
                return;
            }
            using (var bmp = new System.Drawing.Bitmap(1, 1))
            using (var g = System.Drawing.Graphics.FromImage(bmp)) {
                foreach (int c in ColumnIndexes()) {
                    double widest = 0;
                    foreach (CellRangeAddress a in AreaList) {
                        if (c < a.FirstColumn || c > a.LastColumn) continue;
                        foreach (ICell cell in Existing(new CellRangeAddress(a.FirstRow, a.LastRow, c, c))) {
                            string text = CellText.Format(cell);
                            if (text.Length == 0) continue;
                            NPOI.SS.UserModel.IFont f = cell.CellStyle.GetFont(Wb.Book);
                            var style = (f.IsBold ? System.Drawing.FontStyle.Bold : 0) | (f.IsItalic ? System.Drawing.FontStyle.Italic : 0);
                            using (var font = new System.Drawing.Font(f.FontName, (float)f.FontHeightInPoints, style))
                                widest = Math.Max(widest, g.MeasureString(text, font).Width * 96 / g.DpiX);
                        }
                    }
                    if (widest > 0) Sheet.SetColumnWidth(c, Math.Min(255, (widest + 5) / 7 + 0.75) * 256);
                    else Sheet.SetColumnWidth(c, Sheet.DefaultColumnWidth * 256);
                }
            }
            Wb.MarkChanged();
        }

        public IFormatConditions FormatConditions { get { return new ConditionFormats(this); } }

        public bool FormatConditionsDefined { get { return FormatConditions.Count > 0; } }

        // ---- selection ----

        /// <summary>Selects the range on its worksheet; the active cell is its first cell.</summary>
        public void Select()
        {
            Ws.SetSelection(AreaList, First.FirstRow, First.FirstColumn, true);
        }

        /// <summary>Makes the first cell the active cell; a cell outside the selection becomes the selection.</summary>
        public void Activate()
        {
            int r = First.FirstRow, c = First.FirstColumn;
            bool inside = false;
            foreach (CellRangeAddress a in Ws.Selection) inside |= a.IsInRange(r, c);
            Ws.SetSelection(inside ? Ws.Selection : new[] { new CellRangeAddress(r, r, c, c) }, r, c, true);
        }
    }
}
