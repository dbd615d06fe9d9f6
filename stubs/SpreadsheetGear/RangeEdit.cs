// Stand-in for SpreadsheetGear's IRange editing: insert and delete with references moving as in Excel, copy and paste special, fill, sort, find and replace.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using SheetGrid;

namespace SpreadsheetGear
{
    sealed partial class Range
    {
        // ---- clear ----

        /// <summary>Empties the cells: values, formulas and formats.</summary>
        public void Clear()
        {
            ClearFormats();
            foreach (CellRangeAddress a in AreaList)
                foreach (ICell cell in new List<ICell>(Existing(a))) Empty(cell);
            Wb.MarkChanged(this);
        }

        /// <summary>Gives the cells the workbook's default format; values and formulas stay.</summary>
        public void ClearFormats()
        {
            foreach (CellRangeAddress a in AreaList)
                foreach (ICell cell in Existing(a)) cell.CellStyle = Wb.Book.GetCellStyleAt(0);
            Wb.MarkChanged(this);
        }

        // ---- insert and delete ----

        /// <summary>Inserts cells the size of the range: entire rows shift down, entire columns right, else by the range's shape.</summary>
        public void Insert()
        {
            Insert(IsEntireRows || (!IsEntireColumns && ColumnCount >= RowCount) ? InsertShiftDirection.Down : InsertShiftDirection.Right);
        }

        public void Insert(InsertShiftDirection shiftDirection)
        {
            bool down = shiftDirection == InsertShiftDirection.Down;
            foreach (CellRangeAddress a in Descending(down)) {
                if (down) MoveBlock(true, a.FirstRow, a.LastRow - a.FirstRow + 1, a.FirstColumn, a.LastColumn);
                else MoveBlock(false, a.FirstColumn, a.LastColumn - a.FirstColumn + 1, a.FirstRow, a.LastRow);
            }
        }

        /// <summary>Deletes the cells: entire rows shift up, entire columns left, else by the range's shape.</summary>
        public void Delete()
        {
            Delete(IsEntireRows || (!IsEntireColumns && ColumnCount >= RowCount) ? DeleteShiftDirection.Up : DeleteShiftDirection.Left);
        }

        public void Delete(DeleteShiftDirection shiftDirection)
        {
            bool up = shiftDirection == DeleteShiftDirection.Up;
            foreach (CellRangeAddress a in Descending(up)) {
                if (up) MoveBlock(true, a.LastRow + 1, -(a.LastRow - a.FirstRow + 1), a.FirstColumn, a.LastColumn);
                else MoveBlock(false, a.LastColumn + 1, -(a.LastColumn - a.FirstColumn + 1), a.FirstRow, a.LastRow);
            }
        }

        /// <summary>The areas, last first, so that working on one does not move the next.</summary>
        IEnumerable<CellRangeAddress> Descending(bool rows)
        {
            var list = new List<CellRangeAddress>(AreaList);
            list.Sort((x, y) => rows ? y.FirstRow.CompareTo(x.FirstRow) : y.FirstColumn.CompareTo(x.FirstColumn));
            return list;
        }

        /// <summary>
        /// Moves the cells from 'start' on (rows when 'rows', else columns), between across1 and across2 on the other axis, by delta;
        /// a negative delta deletes the -delta rows (columns) before start. Formulas, names and conditional formats follow.
        /// </summary>
        void MoveBlock(bool rows, int start, int delta, int across1, int across2)
        {
            var m = new Move {
                SheetName = Ws.Name, Rows = rows, Start = start, Delta = delta, AcrossFirst = across1, AcrossLast = across2,
                Max = rows ? Ws.MaxRow : Ws.MaxColumn, AcrossMax = rows ? Ws.MaxColumn : Ws.MaxRow
            };
            bool whole = across1 == 0 && across2 == m.AcrossMax;

            // 1. The formulas as they will read, keyed by where their cells will be.
            var rewritten = new List<KeyValuePair<ICell, string>>();
            var moved = new Dictionary<long, string>();
            int own = Ws.Index;
            for (int s = 0; s < Wb.Sheets.Count; s++)
                foreach (IRow row in Wb.Sheets[s].Sheet)
                    foreach (ICell cell in row) {
                        if (cell.CellType != CellType.Formula) continue;
                        string f = cell.CellFormula, nf;
                        try { nf = Formulas.AfterMove(Wb, s, f, FormulaType.Cell, m); } catch (FormulaParseException) { continue; }
                        int along = rows ? cell.RowIndex : cell.ColumnIndex, across = rows ? cell.ColumnIndex : cell.RowIndex;
                        bool inBlock = s == own && across >= across1 && across <= across2 && along >= start + Math.Min(delta, 0);
                        if (inBlock) {
                            if (along < start) continue;
                            int na = along + delta;
                            if (na > m.Max) continue;
                            moved[Key(rows ? na : cell.RowIndex, rows ? cell.ColumnIndex : na)] = nf;
                        } else if (nf != f) {
                            rewritten.Add(new KeyValuePair<ICell, string>(cell, nf));
                        }
                    }

            // 2. The cells move.
            if (delta < 0) RemoveCells(rows, start + delta, start - 1, across1, across2);
            int last = rows ? Sheet.LastRowNum : LastColumnUsed();
            if (delta > 0) {
                RemoveCells(rows, Math.Max(start, m.Max - delta + 1), m.Max, across1, across2);
                for (int i = Math.Min(last, m.Max - delta); i >= start; i--) MoveLine(rows, i, i + delta, across1, across2, whole);
            } else {
                for (int i = start; i <= last; i++) MoveLine(rows, i, i + delta, across1, across2, whole);
            }

            // 3. The formulas take their new text.
            foreach (var kv in rewritten) kv.Key.SetCellFormula(kv.Value);
            foreach (var kv in moved) {
                ICell cell = GetCell((int)(kv.Key >> 20), (int)(kv.Key & 0xFFFFF));
                if (cell != null) cell.SetCellFormula(kv.Value);
            }
            foreach (NPOI.SS.UserModel.IName name in Wb.Book.GetAllNames()) {
                if (string.IsNullOrEmpty(name.RefersToFormula)) continue;
                try { name.RefersToFormula = Formulas.AfterMove(Wb, name.SheetIndex >= 0 ? name.SheetIndex : own, name.RefersToFormula, FormulaType.NamedRange, m); } catch (FormulaParseException) { }
            }
            ISheetConditionalFormatting cf = Sheet.SheetConditionalFormatting;
            for (int i = cf.NumConditionalFormattings - 1; i >= 0; i--) {
                IConditionalFormatting f = cf.GetConditionalFormattingAt(i);
                var regions = new List<CellRangeAddress>();
                foreach (CellRangeAddress region in f.GetFormattingRanges()) {
                    CellRangeAddress n = Formulas.AfterMove(region, m);
                    if (n != null) regions.Add(n);
                }
                if (regions.Count == 0) cf.RemoveConditionalFormatting(i);
                else ((NPOI.XSSF.UserModel.XSSFConditionalFormatting)f).SetFormattingRanges(regions.ToArray());
            }
            Wb.MarkChanged(this);
        }

        static long Key(int row, int column)
        {
            return ((long)row << 20) | (uint)column;
        }

        int LastColumnUsed()
        {
            int last = -1;
            foreach (IRow row in Sheet) last = Math.Max(last, row.LastCellNum - 1);
            return Math.Max(last, 255);
        }

        void RemoveCells(bool rows, int from, int to, int across1, int across2)
        {
            var a = rows ? new CellRangeAddress(from, to, across1, across2) : new CellRangeAddress(across1, across2, from, to);
            foreach (ICell cell in new List<ICell>(Existing(a))) cell.Row.RemoveCell(cell);
        }

        /// <summary>Moves one row (column) of the block to another; whole rows (columns) take their height (width) along.</summary>
        void MoveLine(bool rows, int from, int to, int across1, int across2, bool whole)
        {
            var a = rows ? new CellRangeAddress(from, from, across1, across2) : new CellRangeAddress(across1, across2, from, from);
            foreach (ICell cell in new List<ICell>(Existing(a))) {
                object[] snap = Snap(cell);
                cell.Row.RemoveCell(cell);
                if (rows) PasteInto(to, cell.ColumnIndex, snap, 0, 0, PasteType.All, PasteOperation.None);
                else PasteInto(cell.RowIndex, to, snap, 0, 0, PasteType.All, PasteOperation.None);
            }
            if (!whole) return;
            if (rows) {
                IRow src = Sheet.GetRow(from);
                if (src == null) {
                    IRow dst = Sheet.GetRow(to);
                    if (dst != null && dst.FirstCellNum < 0) Sheet.RemoveRow(dst);
                    return;
                }
                IRow target = Sheet.GetRow(to) ?? Sheet.CreateRow(to);
                target.Height = src.Height;
                target.ZeroHeight = src.ZeroHeight;
                if (src.IsFormatted) target.RowStyle = src.RowStyle;
                if (src.FirstCellNum < 0) Sheet.RemoveRow(src);
            } else {
                Sheet.SetColumnWidth(to, Sheet.GetColumnWidth(from));
                Sheet.SetColumnHidden(to, Sheet.IsColumnHidden(from));
                ICellStyle style = Sheet.GetColumnStyle(from);
                if (style != null) Sheet.SetDefaultColumnStyle(to, style);
                Sheet.SetColumnWidth(from, Sheet.DefaultColumnWidth * 256);
                Sheet.SetColumnHidden(from, false);
            }
        }

        /// <summary>What PasteInto needs of a cell: type, formula, value, style.</summary>
        static object[] Snap(ICell c)
        {
            return new object[] { c.CellType, c.CellType == CellType.Formula ? c.CellFormula : null, CellValue(c), c.CellStyle };
        }

        // ---- copy ----

        public void Copy(IRange destination)
        {
            Copy(destination, PasteType.All, PasteOperation.None, false, false);
        }

        /// <summary>
        /// Copies the first area to the destination's top-left cell (repeated over the destination when it is a multiple of
        /// the source's size). Formulas move their relative references; an operation combines numbers with the destination's.
        /// </summary>
        public void Copy(IRange destination, PasteType pasteType, PasteOperation pasteOperation, bool skipBlanks, bool transpose)
        {
            var dest = (Range)destination;
            Wb.EnsureCalculated();
            CellRangeAddress src = First;
            if (Big(src)) {
                int lastRow = Math.Min(src.LastRow, Math.Max(Sheet.LastRowNum, src.FirstRow)), lastCol = Math.Min(src.LastColumn, Math.Max(LastColumnUsed(), src.FirstColumn));
                src = new CellRangeAddress(src.FirstRow, lastRow, src.FirstColumn, lastCol);
            }
            int rows = src.LastRow - src.FirstRow + 1, cols = src.LastColumn - src.FirstColumn + 1;
            int outRows = transpose ? cols : rows, outCols = transpose ? rows : cols;
            CellRangeAddress d = dest.First;
            int dRows = d.LastRow - d.FirstRow + 1, dCols = d.LastColumn - d.FirstColumn + 1;
            int tilesDown = dRows > outRows && dRows % outRows == 0 ? dRows / outRows : 1;
            int tilesRight = dCols > outCols && dCols % outCols == 0 ? dCols / outCols : 1;

            // The source is read before anything is written (source and destination may overlap).
            var snapshot = new Dictionary<int, object[]>();
            foreach (ICell cell in Existing(src))
                snapshot[(cell.RowIndex - src.FirstRow) * cols + cell.ColumnIndex - src.FirstColumn] = Snap(cell);
            double[] widths = new double[cols];
            for (int c = 0; c < cols; c++) widths[c] = Sheet.GetColumnWidth(src.FirstColumn + c);

            for (int ty = 0; ty < tilesDown; ty++)
                for (int tx = 0; tx < tilesRight; tx++)
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++) {
                            int orow = d.FirstRow + ty * outRows + (transpose ? c : r), ocol = d.FirstColumn + tx * outCols + (transpose ? r : c);
                            if (orow > Ws.MaxRow || ocol > dest.Ws.MaxColumn) continue;
                            if (pasteType == PasteType.ColumnWidths) {
                                dest.Sheet.SetColumnWidth(ocol, widths[transpose ? r : c]);
                                continue;
                            }
                            object[] snap;
                            snapshot.TryGetValue(r * cols + c, out snap);
                            bool blank = snap == null || snap[2] == null && (CellType)snap[0] != CellType.Formula;
                            if (blank && skipBlanks) continue;
                            dest.PasteInto(orow, ocol, snap, orow - (src.FirstRow + r), ocol - (src.FirstColumn + c), pasteType, pasteOperation);
                        }
            dest.Wb.MarkChanged(dest);
            Wb.MarkChanged();
        }

        /// <summary>Writes one copied cell (see Snap; null for an empty cell); formulas move their relative references by (dr, dc).</summary>
        void PasteInto(int row, int column, object[] snap, int dr, int dc, PasteType pasteType, PasteOperation op)
        {
            bool content = pasteType != PasteType.Formats && pasteType != PasteType.Comments && pasteType != PasteType.Validation;
            bool style = pasteType == PasteType.All || pasteType == PasteType.AllExceptBorders || pasteType == PasteType.Formats;
            bool numberFormat = pasteType == PasteType.FormulasAndNumberFormats || pasteType == PasteType.ValuesAndNumberFormats;
            bool values = pasteType == PasteType.Values || pasteType == PasteType.ValuesAndNumberFormats;
            ICell dst = snap == null ? GetCell(row, column) : MakeCell(row, column);
            if (snap == null) {
                if (dst == null) return;
                if (style) dst.CellStyle = Wb.Book.GetCellStyleAt(0);
                if (content && op == PasteOperation.None) Empty(dst);
                return;
            }
            var srcStyle = (ICellStyle)snap[3];
            bool sameBook = srcStyle.Index < Wb.Book.NumCellStyles && ReferenceEquals(Wb.Book.GetCellStyleAt(srcStyle.Index), srcStyle);
            if (style) {
                ICellStyle s = sameBook ? srcStyle : CopyStyle(srcStyle);
                if (pasteType == PasteType.AllExceptBorders)
                    s = Wb.Derive(s, "noborders", st => { st.BorderTop = st.BorderBottom = st.BorderLeft = st.BorderRight = BorderStyle.None; });
                dst.CellStyle = s;
            } else if (numberFormat) {
                string format = srcStyle.GetDataFormatString();
                SetFormat(dst, format);
            }
            if (!content) return;
            object value = snap[2];
            string formula = (string)snap[1];
            if (op != PasteOperation.None && value is double) {
                object current = CellValue(dst);
                double a = current is double ? (double)current : 0, b = (double)value;
                double result = op == PasteOperation.Add ? a + b : op == PasteOperation.Subtract ? a - b : op == PasteOperation.Multiply ? a * b : b == 0 ? double.NaN : a / b;
                if (dst.CellType == CellType.Formula) dst.RemoveFormula();
                if (double.IsNaN(result)) dst.SetCellErrorValue(FormulaError.DIV0.Code); else dst.SetCellValue(result);
                return;
            }
            if (formula != null && !values) {
                string f = formula;
                try { f = Formulas.Offset(Wb, Ws.Index, f, dr, dc); } catch (FormulaParseException) { }
                dst.SetCellFormula(f);
                return;
            }
            if (dst.CellType == CellType.Formula) dst.RemoveFormula();
            if (value == null) dst.SetBlank();
            else if (value is double) dst.SetCellValue((double)value);
            else if (value is bool) dst.SetCellValue((bool)value);
            else if (value is ValueError) dst.SetCellErrorValue(FromValueError((ValueError)value));
            else dst.SetCellValue((string)value);
        }

        /// <summary>A style of this workbook like a style of another workbook.</summary>
        ICellStyle CopyStyle(ICellStyle other)
        {
            ICellStyle s = Wb.Book.CreateCellStyle();
            s.CloneStyleFrom(other);
            return s;
        }

        // ---- fill ----

        public void FillDown() { Fill(true, false); }
        public void FillUp() { Fill(true, true); }
        public void FillRight() { Fill(false, false); }
        public void FillLeft() { Fill(false, true); }

        /// <summary>Copies the first (last) row or column of each area over the rest of it.</summary>
        void Fill(bool down, bool backwards)
        {
            foreach (CellRangeAddress area in AreaList) {
                CellRangeAddress a = area;
                if (Big(a)) {
                    int lastRow = Math.Min(a.LastRow, Math.Max(Sheet.LastRowNum, a.FirstRow)), lastCol = Math.Min(a.LastColumn, Math.Max(LastColumnUsed(), a.FirstColumn));
                    a = new CellRangeAddress(a.FirstRow, lastRow, a.FirstColumn, lastCol);
                }
                CellRangeAddress source = down
                    ? new CellRangeAddress(backwards ? a.LastRow : a.FirstRow, backwards ? a.LastRow : a.FirstRow, a.FirstColumn, a.LastColumn)
                    : new CellRangeAddress(a.FirstRow, a.LastRow, backwards ? a.LastColumn : a.FirstColumn, backwards ? a.LastColumn : a.FirstColumn);
                CellRangeAddress target = down
                    ? new CellRangeAddress(backwards ? a.FirstRow : a.FirstRow + 1, backwards ? a.LastRow - 1 : a.LastRow, a.FirstColumn, a.LastColumn)
                    : new CellRangeAddress(a.FirstRow, a.LastRow, backwards ? a.FirstColumn : a.FirstColumn + 1, backwards ? a.LastColumn - 1 : a.LastColumn);
                if (target.LastRow < target.FirstRow || target.LastColumn < target.FirstColumn) continue;
                new Range(Ws, source).Copy(new Range(Ws, target));
            }
        }

        // ---- sort ----

        /// <summary>Sorts the rows (or columns) of the first area by the keys; blanks go last, numbers before text before logicals.</summary>
        public void Sort(SortOrientation orientation, bool matchCase, params SortKey[] keys)
        {
            Wb.EnsureCalculated();
            CellRangeAddress a = First;
            if (Big(a)) {
                int lastRow = Math.Min(a.LastRow, Math.Max(Sheet.LastRowNum, a.FirstRow)), lastCol = Math.Min(a.LastColumn, Math.Max(LastColumnUsed(), a.FirstColumn));
                a = new CellRangeAddress(a.FirstRow, lastRow, a.FirstColumn, lastCol);
            }
            bool rows = orientation == SortOrientation.Rows;
            int count = rows ? a.LastRow - a.FirstRow + 1 : a.LastColumn - a.FirstColumn + 1;
            var order = new List<int>();
            for (int i = 0; i < count; i++) order.Add(i);
            CompareInfo compare = CultureInfo.CurrentCulture.CompareInfo;
            Comparison<int> byKeys = (x, y) => {
                foreach (SortKey k in keys) {
                    object vx = KeyValue(a, rows, x, k.Key), vy = KeyValue(a, rows, y, k.Key);
                    if (vx == null || vy == null) {
                        if (vx == null && vy == null) continue;
                        return vx == null ? 1 : -1;
                    }
                    int rx = Rank(vx), ry = Rank(vy), c;
                    if (rx != ry) c = rx.CompareTo(ry);
                    else if (vx is double) c = ((double)vx).CompareTo((double)vy);
                    else if (vx is string) c = compare.Compare((string)vx, (string)vy, matchCase ? CompareOptions.None : CompareOptions.IgnoreCase);
                    else if (vx is bool) c = ((bool)vx).CompareTo((bool)vy);
                    else c = 0;
                    if (c != 0) return k.Order == SortOrder.Descending ? -c : c;
                }
                return x.CompareTo(y);
            };
            order.Sort(byKeys);
            bool same = true;
            for (int i = 0; i < count; i++) same &= order[i] == i;
            if (same) return;
            // Each line is read, then written in its new place; relative references move with it, as in Excel's sort.
            int width = rows ? a.LastColumn - a.FirstColumn + 1 : a.LastRow - a.FirstRow + 1;
            var lines = new Dictionary<int, object[]>[count];
            for (int i = 0; i < count; i++) {
                lines[i] = new Dictionary<int, object[]>();
                CellRangeAddress line = rows ? new CellRangeAddress(a.FirstRow + i, a.FirstRow + i, a.FirstColumn, a.LastColumn) : new CellRangeAddress(a.FirstRow, a.LastRow, a.FirstColumn + i, a.FirstColumn + i);
                foreach (ICell cell in Existing(line)) lines[i][rows ? cell.ColumnIndex - a.FirstColumn : cell.RowIndex - a.FirstRow] = Snap(cell);
            }
            for (int i = 0; i < count; i++) {
                int from = order[i];
                for (int k = 0; k < width; k++) {
                    object[] snap;
                    lines[from].TryGetValue(k, out snap);
                    if (rows) PasteInto(a.FirstRow + i, a.FirstColumn + k, snap, i - from, 0, PasteType.All, PasteOperation.None);
                    else PasteInto(a.FirstRow + k, a.FirstColumn + i, snap, 0, i - from, PasteType.All, PasteOperation.None);
                }
            }
            Wb.MarkChanged(this);
        }

        object KeyValue(CellRangeAddress a, bool rows, int line, int key)
        {
            ICell cell = rows ? GetCell(a.FirstRow + line, a.FirstColumn + key) : GetCell(a.FirstRow + key, a.FirstColumn + line);
            object v = CellValue(cell);
            return v is string && ((string)v).Length == 0 ? null : v;
        }

        static int Rank(object v)
        {
            return v is double ? 0 : v is string ? 1 : v is bool ? 2 : 3;
        }

        // ---- find and replace ----

        static Regex Pattern(string what, LookAt lookAt, bool matchCase)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < what.Length; i++) {
                char ch = what[i];
                if (ch == '~' && i + 1 < what.Length && (what[i + 1] == '*' || what[i + 1] == '?' || what[i + 1] == '~')) sb.Append(Regex.Escape(what[++i].ToString()));
                else if (ch == '*') sb.Append(".*");
                else if (ch == '?') sb.Append('.');
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            string p = lookAt == LookAt.Whole ? "^(?:" + sb + ")$" : sb.ToString();
            return new Regex(p, (matchCase ? RegexOptions.None : RegexOptions.IgnoreCase | RegexOptions.CultureInvariant) | RegexOptions.Singleline);
        }

        string SearchText(ICell cell, FindLookIn lookIn)
        {
            return lookIn == FindLookIn.Values ? CellText.Format(cell) : new Range(Ws, new CellRangeAddress(cell.RowIndex, cell.RowIndex, cell.ColumnIndex, cell.ColumnIndex)).Formula;
        }

        /// <summary>The non-empty cells of the range in search order.</summary>
        List<ICell> SearchCells(SearchOrder order)
        {
            var list = new List<ICell>();
            var seen = new HashSet<long>();
            foreach (CellRangeAddress a in AreaList)
                foreach (ICell cell in Existing(a))
                    if (cell.CellType != CellType.Blank && seen.Add(Key(cell.RowIndex, cell.ColumnIndex))) list.Add(cell);
            if (order == SearchOrder.ByRows) list.Sort((x, y) => x.RowIndex != y.RowIndex ? x.RowIndex.CompareTo(y.RowIndex) : x.ColumnIndex.CompareTo(y.ColumnIndex));
            else list.Sort((x, y) => x.ColumnIndex != y.ColumnIndex ? x.ColumnIndex.CompareTo(y.ColumnIndex) : x.RowIndex.CompareTo(y.RowIndex));
            return list;
        }

        /// <summary>
        /// The next (previous) cell after 'after' (null: the range's first cell, which is then searched last) whose text
        /// (LookIn.Values: as shown; Formulas: the entry) matches 'what' (* and ? wildcards); the search wraps. Null when none.
        /// </summary>
        public IRange Find(string what, IRange after, FindLookIn lookIn, LookAt lookAt, SearchOrder searchOrder, SearchDirection searchDirection, bool matchCase)
        {
            Wb.EnsureCalculated();
            Regex re = Pattern(what ?? "", lookAt, matchCase);
            List<ICell> cells = SearchCells(searchOrder);
            if (cells.Count == 0) return null;
            int ar = after != null ? after.Row : First.FirstRow, ac = after != null ? after.Column : First.FirstColumn;
            Func<ICell, int> position = cell => searchOrder == SearchOrder.ByRows
                ? (cell.RowIndex != ar ? cell.RowIndex.CompareTo(ar) : cell.ColumnIndex.CompareTo(ac))
                : (cell.ColumnIndex != ac ? cell.ColumnIndex.CompareTo(ac) : cell.RowIndex.CompareTo(ar));
            int start;
            if (searchDirection == SearchDirection.Next) {
                start = cells.FindIndex(cell => position(cell) > 0);
                if (start < 0) start = 0;
            } else {
                start = cells.FindLastIndex(cell => position(cell) < 0);
                if (start < 0) start = cells.Count - 1;
            }
            for (int n = 0; n < cells.Count; n++) {
                int i = searchDirection == SearchDirection.Next ? (start + n) % cells.Count : (start - n + cells.Count) % cells.Count;
                ICell cell = cells[i];
                if (re.IsMatch(SearchText(cell, lookIn))) return new Range(Ws, new CellRangeAddress(cell.RowIndex, cell.RowIndex, cell.ColumnIndex, cell.ColumnIndex));
            }
            return null;
        }

        /// <summary>Replaces 'what' (wildcards allowed) in the entries of the cells; the number of cells changed.</summary>
        public int Replace(string what, string replacement, LookAt lookAt, SearchOrder searchOrder, bool matchCase)
        {
            Regex re = Pattern(what ?? "", lookAt, matchCase);
            int changed = 0;
            foreach (ICell cell in SearchCells(searchOrder)) {
                string text = SearchText(cell, FindLookIn.Formulas);
                if (!re.IsMatch(text)) continue;
                string replaced = re.Replace(text, (replacement ?? "").Replace("$", "$$"));
                if (replaced == text) continue;
                string prefix = PrefixFor(cell);
                Enter(cell.RowIndex, cell.ColumnIndex, prefix + replaced);
                changed++;
            }
            if (changed > 0) Wb.MarkChanged(this);
            return changed;
        }

        static string PrefixFor(ICell cell)
        {
            return cell.CellType == CellType.String && cell.CellStyle.IsQuotePrefixed ? "'" : "";
        }
    }
}
