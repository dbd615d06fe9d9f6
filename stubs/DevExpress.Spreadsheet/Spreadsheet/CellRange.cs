// Stand-in for DevExpress.Spreadsheet.Range, Cell, CellCollection, Column and Row: one class over areas of an NPOI sheet that reads and writes values, formulas and formats.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace DevExpress.Spreadsheet
{
    sealed class CellRange : Cell, CellCollection, Column, Row, Fill, Borders, Alignment, SpreadsheetFont
    {
        /// <summary>Above this many cells, per-cell work on a range is limited to the sheet's used cells.</summary>
        const long PerCellLimit = 100000;

        internal readonly SheetModel Model;
        internal readonly List<Area> List;

        internal CellRange(SheetModel model, List<Area> areas) { Model = model; List = areas; }
        internal CellRange(SheetModel model, Area area) : this(model, new List<Area> { area }) { }

        Area First { get { return List[0]; } }
        Book Book { get { return Model.Book; } }
        ISheet Sheet { get { return Model.Sheet; } }

        internal bool Contains(int row, int col)
        {
            foreach (Area a in List) if (a.Contains(row, col)) return true;
            return false;
        }

        public Worksheet Worksheet { get { return Model; } }
        public int TopRowIndex { get { return First.Top; } }
        public int BottomRowIndex { get { return First.Bottom; } }
        public int LeftColumnIndex { get { return First.Left; } }
        public int RightColumnIndex { get { return First.Right; } }
        public int RowCount { get { return First.Bottom - First.Top + 1; } }
        public int ColumnCount { get { return First.Right - First.Left + 1; } }
        public int RowIndex { get { return First.Top; } }
        public int ColumnIndex { get { return First.Left; } }

        public IList<Range> Areas
        {
            get { return List.Select(a => (Range)new CellRange(Model, a)).ToList().AsReadOnly(); }
        }

        public Cell this[int rowOffset, int columnOffset]
        {
            get { return Model.CellAt(First.Top + rowOffset, First.Left + columnOffset); }
        }

        Range CellCollection.this[string reference] { get { return Model[reference]; } }

        // ---- the cells ----

        ICell GetCell(int row, int col, bool create)
        {
            IRow r = Sheet.GetRow(row);
            if (r == null) {
                if (!create) return null;
                r = Sheet.CreateRow(row);
            }
            ICell c = r.GetCell(col);
            if (c == null && create) c = r.CreateCell(col);
            return c;
        }

        ICell TopLeft(bool create) { return GetCell(First.Top, First.Left, create); }

        /// <summary>The positions of the range; for very large ranges only those inside the sheet's used area.</summary>
        IEnumerable<KeyValuePair<int, int>> Positions()
        {
            foreach (Area a0 in List) {
                Area a = a0;
                if (a.CellCount > PerCellLimit) {
                    Area used = Model.UsedArea();
                    if (!a.Intersects(used)) continue;
                    a = a.Intersect(used);
                }
                for (int r = a.Top; r <= a.Bottom; r++)
                    for (int c = a.Left; c <= a.Right; c++)
                        yield return new KeyValuePair<int, int>(r, c);
            }
        }

        /// <summary>The existing cells of the range.</summary>
        IEnumerable<ICell> ExistingCells()
        {
            foreach (Area a in List) {
                int last = Math.Min(a.Bottom, Sheet.LastRowNum);
                for (int r = a.Top; r <= last; r++) {
                    IRow row = Sheet.GetRow(r);
                    if (row == null) continue;
                    foreach (ICell c in row.Cells.ToList())
                        if (c.ColumnIndex >= a.Left && c.ColumnIndex <= a.Right) yield return c;
                }
            }
        }

        void Restyle(string key, Action<ICellStyle> change)
        {
            foreach (var p in Positions()) {
                ICell cell = GetCell(p.Key, p.Value, true);
                cell.CellStyle = Book.Restyle(cell.CellStyle, key, change);
            }
            Book.OnChanged();
        }

        ICellStyle StyleOf(ICell cell) { return cell != null ? cell.CellStyle : Book.Wb.GetCellStyleAt(0); }

        // ---- values and formulas ----

        public CellValue Value
        {
            get { return Book.Read(TopLeft(false)); }
            set {
                if (value != null && value.kind == CellValue.Kind.Array) {
                    object[,] block = value.array;
                    for (int r = 0; r < block.GetLength(0); r++)
                        for (int c = 0; c < block.GetLength(1); c++)
                            Model.Write(First.Top + r, First.Left + c, CellValue.FromObject(block[r, c]));
                } else {
                    foreach (var p in Positions()) Model.Write(p.Key, p.Value, value ?? CellValue.Empty);
                }
                Book.OnChanged();
            }
        }

        public void SetValue(object value) { Value = CellValue.FromObject(value); }

        public string Formula
        {
            get { return Model.FormulaText(TopLeft(false), CultureInfo.CurrentCulture); }
            set { SetFormula(value); }
        }

        public bool HasFormula
        {
            get { ICell c = TopLeft(false); return c != null && c.CellType == CellType.Formula; }
        }

        public string FormulaInvariant
        {
            get { return Model.FormulaText(TopLeft(false), CultureInfo.InvariantCulture); }
        }

        void SetFormula(string text)
        {
            foreach (var p in Positions()) Model.Enter(p.Key, p.Value, text);
            Book.OnChanged();
        }

        public string DisplayText { get { return Model.Display(TopLeft(false)); } }

        public bool HasQuotePrefix
        {
            get { ICell c = TopLeft(false); return c != null && c.CellStyle.IsQuotePrefixed; }
        }

        public string NumberFormat
        {
            get { return StyleOf(TopLeft(false)).GetDataFormatString() ?? "General"; }
            set {
                short index = Book.Wb.CreateDataFormat().GetFormat(string.IsNullOrEmpty(value) ? "General" : value);
                Restyle("fmt" + index, s => s.DataFormat = index);
            }
        }

        public void Clear()
        {
            foreach (ICell c in ExistingCells()) {
                Book.Evaluator.NotifyDeleteCell(c);
                c.Row.RemoveCell(c);
            }
            Book.OnChanged();
        }

        public void ClearFormats()
        {
            ICellStyle normal = Book.Wb.GetCellStyleAt(0);
            foreach (ICell c in ExistingCells()) c.CellStyle = normal;
            Model.Rules.RemoveAll(r => ((Rule)r).range.List.Any(a => List.Any(b => b.Intersects(a))));
            Book.OnChanged();
        }

        // ---- formats ----

        public Style Style
        {
            get { return new CellStyle(Book, StyleOf(TopLeft(false))); }
            set {
                ICellStyle style = ((CellStyle)value).Style;
                foreach (var p in Positions()) GetCell(p.Key, p.Value, true).CellStyle = style;
                Book.OnChanged();
            }
        }

        public Fill Fill { get { return this; } }
        public Borders Borders { get { return this; } }
        public Alignment Alignment { get { return this; } }
        public SpreadsheetFont Font { get { return this; } }
        public Formatting BeginUpdateFormatting() { return this; }
        public void EndUpdateFormatting(Formatting formatting) { Book.OnChanged(); }

        public Color FillColor
        {
            get { return CellStyle.FillOf(StyleOf(TopLeft(false))); }
            set { BackgroundColor = value; }
        }

        public Color BackgroundColor
        {
            get { return FillColor; }
            set { Restyle("fill" + value.ToArgb(), s => CellStyle.SetFill(s, value)); }
        }

        public PatternType PatternType
        {
            get { return StyleOf(TopLeft(false)).FillPattern == FillPattern.NoFill ? PatternType.None : PatternType.Solid; }
            set { Restyle("pattern" + value, s => s.FillPattern = value == PatternType.None ? FillPattern.NoFill : FillPattern.SolidForeground); }
        }

        public void SetAllBorders(Color color, BorderLineStyle style)
        {
            BorderStyle b = style == BorderLineStyle.Thin ? BorderStyle.Thin : style == BorderLineStyle.Medium ? BorderStyle.Medium
                : style == BorderLineStyle.Thick ? BorderStyle.Thick : BorderStyle.None;
            Restyle("border" + b + color.ToArgb(), s => {
                s.BorderTop = s.BorderBottom = s.BorderLeft = s.BorderRight = b;
                var x = (NPOI.XSSF.UserModel.XSSFCellStyle)s;
                x.SetTopBorderColor(Book.ToXssf(color));
                x.SetBottomBorderColor(Book.ToXssf(color));
                x.SetLeftBorderColor(Book.ToXssf(color));
                x.SetRightBorderColor(Book.ToXssf(color));
            });
        }

        public SpreadsheetHorizontalAlignment Horizontal
        {
            get {
                HorizontalAlignment h = StyleOf(TopLeft(false)).Alignment;
                return h == HorizontalAlignment.Left ? SpreadsheetHorizontalAlignment.Left : h == HorizontalAlignment.Center ? SpreadsheetHorizontalAlignment.Center
                    : h == HorizontalAlignment.Right ? SpreadsheetHorizontalAlignment.Right : SpreadsheetHorizontalAlignment.General;
            }
            set {
                HorizontalAlignment h = value == SpreadsheetHorizontalAlignment.Left ? HorizontalAlignment.Left : value == SpreadsheetHorizontalAlignment.Center ? HorizontalAlignment.Center
                    : value == SpreadsheetHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.General;
                Restyle("align" + h, s => s.Alignment = h);
            }
        }

        public string Name
        {
            get { return StyleOf(TopLeft(false)).GetFont(Book.Wb).FontName; }
            set { Restyle("font" + value, s => s.SetFont(Book.Font(s.GetFont(Book.Wb), value, s.GetFont(Book.Wb).FontHeightInPoints))); }
        }

        public double Size
        {
            get { return StyleOf(TopLeft(false)).GetFont(Book.Wb).FontHeightInPoints; }
            set { Restyle("size" + value, s => s.SetFont(Book.Font(s.GetFont(Book.Wb), s.GetFont(Book.Wb).FontName, value))); }
        }

        // ---- rows and columns ----

        public double ColumnWidth { get { return ColumnWidthInCharacters; } set { ColumnWidthInCharacters = value; } }

        public double ColumnWidthInCharacters
        {
            get { return Sheet.GetColumnWidth(First.Left) / 256.0; }
            set {
                int width = (int)Math.Round(Math.Max(0, Math.Min(255, value)) * 256);
                foreach (Area a in List)
                    for (int c = a.Left; c <= a.Right; c++) Sheet.SetColumnWidth(c, width);
                Book.OnChanged();
            }
        }

        /// <summary>Row height in document units (1/300 inch): 62.5 is the default 15 points.</summary>
        public double RowHeight
        {
            get {
                IRow r = Sheet.GetRow(First.Top);
                return (r != null ? r.HeightInPoints : Sheet.DefaultRowHeightInPoints) * 300 / 72;
            }
            set {
                foreach (Area a in List)
                    for (int r = a.Top; r <= Math.Min(a.Bottom, Math.Max(a.Top, Sheet.LastRowNum)); r++)
                        (Sheet.GetRow(r) ?? Sheet.CreateRow(r)).HeightInPoints = (float)(value * 72 / 300);
                Book.OnChanged();
            }
        }

        public bool Visible
        {
            get {
                return First.IsEntireRows ? !(Sheet.GetRow(First.Top)?.ZeroHeight ?? false) : !Sheet.IsColumnHidden(First.Left);
            }
            set {
                foreach (Area a in List) {
                    if (a.IsEntireRows && !a.IsEntireColumns) {
                        for (int r = a.Top; r <= a.Bottom; r++) (Sheet.GetRow(r) ?? Sheet.CreateRow(r)).ZeroHeight = !value;
                    } else {
                        Model.SetColumnsHidden(a.Left, a.Right, !value);
                    }
                }
                Book.OnChanged();
            }
        }

        /// <summary>Each column as wide as its widest shown text (at least the default width).</summary>
        public void AutoFitColumns()
        {
            Area used = Model.UsedArea();
            foreach (Area a in List)
                for (int c = a.Left; c <= Math.Min(a.Right, used.Right); c++) {
                    int chars = 0;
                    for (int r = used.Top; r <= used.Bottom; r++) {
                        ICell cell = GetCell(r, c, false);
                        if (cell != null) chars = Math.Max(chars, Model.Display(cell).Length);
                    }
                    Sheet.SetColumnWidth(c, (int)Math.Min(255 * 256, Math.Max(Sheet.DefaultColumnWidth, chars + 1) * 256));
                }
            Book.OnChanged();
        }

        // ---- references and set operations ----

        public string GetReferenceA1() { return A1.Format(List); }

        public void Select()
        {
            Model.Selection = this;
        }

        public bool IsIntersecting(Range other)
        {
            foreach (Area a in List)
                foreach (Area b in ((CellRange)other).List)
                    if (a.Intersects(b)) return true;
            return false;
        }

        public Range Intersect(Range other)
        {
            var result = new List<Area>();
            foreach (Area a in List)
                foreach (Area b in ((CellRange)other).List)
                    if (a.Intersects(b)) result.Add(a.Intersect(b));
            return result.Count == 0 ? null : new CellRange(Model, result);
        }

        public Range Union(Range other)
        {
            var result = new List<Area>(List);
            result.AddRange(((CellRange)other).List);
            return new CellRange(Model, result);
        }

        /// <summary>The cells of this range that are not in other, as rectangles.</summary>
        public Range Exclude(Range other)
        {
            var result = new List<Area>(List);
            foreach (Area b in ((CellRange)other).List) {
                var next = new List<Area>();
                foreach (Area a in result) {
                    if (!a.Intersects(b)) { next.Add(a); continue; }
                    Area i = a.Intersect(b);
                    if (a.Top < i.Top) next.Add(new Area(a.Top, a.Left, i.Top - 1, a.Right));
                    if (i.Bottom < a.Bottom) next.Add(new Area(i.Bottom + 1, a.Left, a.Bottom, a.Right));
                    if (a.Left < i.Left) next.Add(new Area(i.Top, a.Left, i.Bottom, i.Left - 1));
                    if (i.Right < a.Right) next.Add(new Area(i.Top, i.Right + 1, i.Bottom, a.Right));
                }
                result = next;
            }
            return result.Count == 0 ? null : new CellRange(Model, result);
        }

        public IEnumerable<Cell> Search(string text, SearchOptions options)
        {
            options = options ?? new SearchOptions();
            StringComparison cmp = options.MatchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            var found = new List<ICell>();
            foreach (ICell c in ExistingCells()) {
                string s = options.SearchIn == SearchIn.Values ? Model.Display(c) : Model.FormulaText(c, CultureInfo.CurrentCulture);
                if (string.IsNullOrEmpty(s)) continue;
                if (options.MatchEntireCellContents ? string.Equals(s, text, cmp) : s.IndexOf(text ?? "", cmp) >= 0) found.Add(c);
            }
            IEnumerable<ICell> ordered = options.SearchBy == SearchBy.Columns
                ? found.OrderBy(c => c.ColumnIndex).ThenBy(c => c.RowIndex)
                : found.OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex);
            return ordered.Select(c => (Cell)Model.CellAt(c.RowIndex, c.ColumnIndex)).ToList();
        }

        public void CopyFrom(Range source, PasteSpecial what)
        {
            var src = (CellRange)source;
            Model.Paste(Clip.Take(src), First.Top, First.Left, what == PasteSpecial.All ? Clip.What.All : Clip.What.AllExceptBorders);
        }

        /// <summary>Each source cell is taken before any is written, then written at its offsets (swapped when transposed).</summary>
        public void CopyFrom(Range source, PasteSpecial what, bool transposed)
        {
            var src = (CellRange)source;
            Area a = src.First;
            var clips = new List<Clip>();
            for (int r = a.Top; r <= a.Bottom; r++)
                for (int c = a.Left; c <= a.Right; c++) clips.Add(Clip.Take(src, new Area(r, c, r, c)));
            foreach (Clip clip in clips) {
                int r = clip.Area.Top - a.Top, c = clip.Area.Left - a.Left;
                clip.PasteTo(Model, First.Top + (transposed ? c : r), First.Left + (transposed ? r : c), what == PasteSpecial.All ? Clip.What.All : Clip.What.AllExceptBorders);
            }
            Book.OnChanged();
        }

        public override bool Equals(object obj)
        {
            var o = obj as CellRange;
            return o != null && o.Model == Model && o.List.SequenceEqual(List);
        }

        public override int GetHashCode() { return Model.GetHashCode() ^ First.Top * 16384 ^ First.Left; }

        public override string ToString() { return GetReferenceA1(); }
    }

    /// <summary>A shared cell style as a DevExpress Style (its font and fill change every cell that uses it).</summary>
    sealed class CellStyle : Style, Fill, SpreadsheetFont
    {
        readonly Book book;
        internal readonly ICellStyle Style;
        internal CellStyle(Book book, ICellStyle style) { this.book = book; Style = style; }

        public SpreadsheetFont Font { get { return this; } }
        public Fill Fill { get { return this; } }

        public string Name
        {
            get { return Style.GetFont(book.Wb).FontName; }
            set { Style.GetFont(book.Wb).FontName = value; book.OnChanged(); }
        }

        public double Size
        {
            get { return Style.GetFont(book.Wb).FontHeightInPoints; }
            set { Style.GetFont(book.Wb).FontHeightInPoints = value; book.OnChanged(); }
        }

        public Color BackgroundColor
        {
            get { return FillOf(Style); }
            set { SetFill(Style, value); book.OnChanged(); }
        }

        public PatternType PatternType
        {
            get { return Style.FillPattern == FillPattern.NoFill ? PatternType.None : PatternType.Solid; }
            set { Style.FillPattern = value == PatternType.None ? FillPattern.NoFill : FillPattern.SolidForeground; book.OnChanged(); }
        }

        internal static Color FillOf(ICellStyle s)
        {
            return s.FillPattern == FillPattern.NoFill ? Color.Empty : Book.FromXssf(s.FillForegroundColorColor);
        }

        /// <summary>A solid fill; an empty or transparent colour removes the fill.</summary>
        internal static void SetFill(ICellStyle s, Color c)
        {
            if (c.IsEmpty || c.A == 0) {
                s.FillPattern = FillPattern.NoFill;
                return;
            }
            ((NPOI.XSSF.UserModel.XSSFCellStyle)s).SetFillForegroundColor(Book.ToXssf(c));
            s.FillPattern = FillPattern.SolidForeground;
        }
    }
}
