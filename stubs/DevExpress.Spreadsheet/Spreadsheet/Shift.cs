// Stand-in helper for DevExpress.Spreadsheet insert/delete and relative copies: moves cells of an NPOI sheet and rewrites the references of every formula, name and conditional format as Excel does.
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    static class Shift
    {
        /// <summary>
        /// Along rows (rows == true): the cells at rows >= start whose column is in [lo, hi] move down by n (n > 0, insert),
        /// or rows start .. start-n-1 are removed and the cells below move up (n &lt; 0, delete). Along columns the same with rows and columns swapped.
        /// </summary>
        internal static void Run(SheetModel m, bool rows, int start, int n, int lo, int hi)
        {
            Book book = m.Book;
            var map = new Mover(rows, start, n, lo, hi);
            string sheetName = m.Name;
            // 1. References in every formula of the workbook.
            for (int si = 0; si < book.Sheets.Count; si++) {
                SheetModel s = book.Sheets[si];
                foreach (IRow row in s.Sheet)
                    foreach (ICell cell in row.Cells)
                        if (cell.CellType == CellType.Formula) {
                            Ptg[] ptgs = FormulaParser.Parse(cell.CellFormula, book.EvalWb, FormulaType.Cell, si, -1);
                            if (Adjust(ptgs, s == m, sheetName, map)) cell.SetCellFormula(FormulaRenderer.ToFormulaString(book.EvalWb, ptgs));
                        }
            }
            foreach (IName name in book.Wb.GetAllNames()) {
                if (string.IsNullOrEmpty(name.RefersToFormula)) continue;
                Ptg[] ptgs = FormulaParser.Parse(name.RefersToFormula, book.EvalWb, FormulaType.NamedRange, name.SheetIndex, -1);
                if (Adjust(ptgs, false, sheetName, map)) name.RefersToFormula = FormulaRenderer.ToFormulaString(book.EvalWb, ptgs);
            }
            // 2. Conditional formats of the sheet.
            foreach (Rule rule in m.Rules.Cast<Rule>().ToList()) {
                var areas = new List<Area>();
                foreach (Area a in rule.range.List) {
                    Area b;
                    if (map.Area(a, out b)) areas.Add(b);
                }
                if (areas.Count == 0) m.Rules.Remove(rule); else rule.range = new CellRange(m, areas);
            }
            // 3. The cells themselves.
            var cells = new List<ICell>();
            foreach (IRow row in m.Sheet)
                foreach (ICell cell in row.Cells)
                    if (map.Moves(cell.RowIndex, cell.ColumnIndex) || map.Deleted(cell.RowIndex, cell.ColumnIndex)) cells.Add(cell);
            var moves = new List<KeyValuePair<ICell, int[]>>();
            foreach (ICell cell in cells) {
                int r = cell.RowIndex, c = cell.ColumnIndex;
                bool keep = map.Point(ref r, ref c) && r <= A1.MaxRow && c <= A1.MaxColumn;
                if (keep) moves.Add(new KeyValuePair<ICell, int[]>(cell, new[] { r, c }));
            }
            var saved = moves.Select(p => new { To = p.Value, Type = p.Key.CellType, Formula = p.Key.CellType == CellType.Formula ? p.Key.CellFormula : null, Value = book.Read(p.Key), Style = p.Key.CellStyle }).ToList();
            foreach (ICell cell in cells) {
                book.Evaluator.NotifyDeleteCell(cell);
                cell.Row.RemoveCell(cell);
            }
            foreach (var s in saved) {
                ICell cell = m.Cell(s.To[0], s.To[1], true);
                cell.CellStyle = s.Style;
                if (s.Formula != null) cell.SetCellFormula(s.Formula);
                else m.Write(s.To[0], s.To[1], s.Value);
            }
            // 4. Row heights or column widths move with entire rows or columns.
            if (rows && lo == 0 && hi == A1.MaxColumn) MoveRowHeights(m, start, n);
            if (!rows && lo == 0 && hi == A1.MaxRow) MoveColumnWidths(m, start, n);
            book.Evaluator.ClearAllCachedResultValues();
        }

        static void MoveRowHeights(SheetModel m, int start, int n)
        {
            ISheet sheet = m.Sheet;
            int last = sheet.LastRowNum;
            var heights = new Dictionary<int, short>();
            for (int r = start; r <= last; r++) {
                IRow row = sheet.GetRow(r);
                if (row != null && row.Height != sheet.DefaultRowHeight) heights[r] = row.Height;
                if (row != null) row.Height = -1;
            }
            foreach (var h in heights) {
                int to = n > 0 ? h.Key + n : h.Key < start - n ? -1 : h.Key + n;
                if (to < 0 || to > A1.MaxRow) continue;
                (sheet.GetRow(to) ?? sheet.CreateRow(to)).Height = h.Value;
            }
        }

        static void MoveColumnWidths(SheetModel m, int start, int n)
        {
            ISheet sheet = m.Sheet;
            int last = Math.Max(start, m.UsedArea().Right) + Math.Abs(n);
            var widths = new Dictionary<int, int>();
            for (int c = start; c <= last; c++) widths[c] = (int)sheet.GetColumnWidth(c);
            foreach (var w in widths) {
                int to = n > 0 ? w.Key + n : w.Key < start - n ? -1 : w.Key + n;
                if (to >= 0 && to <= A1.MaxColumn) sheet.SetColumnWidth(to, w.Value);
            }
            if (n > 0) for (int c = start; c < start + n; c++) sheet.SetColumnWidth(c, sheet.DefaultColumnWidth * 256);
        }

        /// <summary>Rewrites the references of parsed formula tokens; true when any changed.</summary>
        static bool Adjust(Ptg[] ptgs, bool onSheet, string sheetName, Mover map)
        {
            bool changed = false;
            for (int i = 0; i < ptgs.Length; i++) {
                Ptg p = ptgs[i];
                bool mine = p is Ref3DPxg r3 ? string.Equals(r3.SheetName, sheetName, StringComparison.OrdinalIgnoreCase)
                    : p is Area3DPxg a3 ? string.Equals(a3.SheetName, sheetName, StringComparison.OrdinalIgnoreCase)
                    : onSheet;
                if (!mine) continue;
                if (p is RefPtgBase rp) {
                    int r = rp.Row, c = rp.Column;
                    if (!map.Moves(r, c) && !map.Deleted(r, c)) continue;
                    changed = true;
                    if (map.Point(ref r, ref c) && r <= A1.MaxRow && c <= A1.MaxColumn) { rp.Row = r; rp.Column = c; } else ptgs[i] = new RefErrorPtg();
                } else if (p is AreaPtgBase ap) {
                    var a = new Area(ap.FirstRow, ap.FirstColumn, ap.LastRow, ap.LastColumn);
                    Area b;
                    if (!map.Area(a, out b)) { ptgs[i] = new AreaErrPtg(); changed = true; continue; }
                    if (b.Top == a.Top && b.Bottom == a.Bottom && b.Left == a.Left && b.Right == a.Right) continue;
                    changed = true;
                    ap.FirstRow = b.Top; ap.LastRow = b.Bottom; ap.FirstColumn = b.Left; ap.LastColumn = b.Right;
                }
            }
            return changed;
        }

        /// <summary>A formula written dRows rows and dCols columns away: relative references move by as much.</summary>
        internal static string Relative(Book book, string formula, int fromSheet, int toSheet, int dRows, int dCols)
        {
            if (dRows == 0 && dCols == 0 && fromSheet == toSheet) return formula;
            Ptg[] ptgs = FormulaParser.Parse(formula, book.EvalWb, FormulaType.Cell, Math.Max(0, fromSheet), -1);
            for (int i = 0; i < ptgs.Length; i++) {
                if (ptgs[i] is RefPtgBase rp) {
                    int r = rp.Row + (rp.IsRowRelative ? dRows : 0), c = rp.Column + (rp.IsColRelative ? dCols : 0);
                    if (r < 0 || c < 0 || r > A1.MaxRow || c > A1.MaxColumn) ptgs[i] = new RefErrorPtg();
                    else { rp.Row = r; rp.Column = c; }
                } else if (ptgs[i] is AreaPtgBase ap) {
                    bool wholeCols = ap.FirstRow == 0 && ap.LastRow == A1.MaxRow, wholeRows = ap.FirstColumn == 0 && ap.LastColumn == A1.MaxColumn;
                    int r1 = ap.FirstRow + (ap.IsFirstRowRelative && !wholeCols ? dRows : 0), r2 = ap.LastRow + (ap.IsLastRowRelative && !wholeCols ? dRows : 0);
                    int c1 = ap.FirstColumn + (ap.IsFirstColRelative && !wholeRows ? dCols : 0), c2 = ap.LastColumn + (ap.IsLastColRelative && !wholeRows ? dCols : 0);
                    if (r1 < 0 || c1 < 0 || r2 > A1.MaxRow || c2 > A1.MaxColumn) ptgs[i] = new AreaErrPtg();
                    else { ap.FirstRow = r1; ap.LastRow = r2; ap.FirstColumn = c1; ap.LastColumn = c2; }
                }
            }
            return FormulaRenderer.ToFormulaString(book.EvalWb, ptgs);
        }

        /// <summary>Where a position or an area goes in one insert or delete.</summary>
        sealed class Mover
        {
            readonly bool rows;
            readonly int start, n, lo, hi;
            internal Mover(bool rows, int start, int n, int lo, int hi) { this.rows = rows; this.start = start; this.n = n; this.lo = lo; this.hi = hi; }

            bool InBand(int r, int c) { int other = rows ? c : r; return other >= lo && other <= hi; }
            internal bool Moves(int r, int c) { return InBand(r, c) && (rows ? r : c) >= start && !Deleted(r, c); }
            internal bool Deleted(int r, int c) { int x = rows ? r : c; return n < 0 && InBand(r, c) && x >= start && x < start - n; }

            /// <summary>Moves a position; false when it is deleted.</summary>
            internal bool Point(ref int r, ref int c)
            {
                if (Deleted(r, c)) return false;
                if (!Moves(r, c)) return true;
                if (rows) r += n; else c += n;
                return true;
            }

            /// <summary>Moves an area's edges; false when all of it is deleted. Areas crossing the band's edge stay.</summary>
            internal bool Area(Area a, out Area b)
            {
                b = a;
                int o1 = rows ? a.Left : a.Top, o2 = rows ? a.Right : a.Bottom;
                if (o1 < lo || o2 > hi) return true;
                int e1 = rows ? a.Top : a.Left, e2 = rows ? a.Bottom : a.Right;
                int max = rows ? A1.MaxRow : A1.MaxColumn;
                if (e1 == 0 && e2 == max) return true;
                if (n > 0) {
                    if (e1 >= start) e1 += n;
                    if (e2 >= start) e2 += n;
                    e1 = Math.Min(e1, max);
                    e2 = Math.Min(e2, max);
                } else {
                    int end = start - n;
                    if (e1 >= start && e2 < end) return false;
                    e1 = e1 < start ? e1 : e1 >= end ? e1 + n : start;
                    e2 = e2 < start ? e2 : e2 >= end ? e2 + n : start - 1;
                }
                b = rows ? new Area(e1, a.Left, e2, a.Right) : new Area(a.Top, e1, a.Bottom, e2);
                return true;
            }
        }
    }
}
