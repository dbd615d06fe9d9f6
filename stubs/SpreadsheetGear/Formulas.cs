// Stand-in helper for SpreadsheetGear's formula references: references move as Excel moves them when cells are inserted, deleted, copied or filled (NPOI parses and renders the formulas).
using System;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.SS.Util;

namespace SpreadsheetGear
{
    /// <summary>
    /// A block of cells that moves along one axis: along rows (Rows) or columns. Cells from Start on, between
    /// AcrossFirst and AcrossLast on the other axis, move by Delta; when Delta is negative the -Delta cells before
    /// Start are deleted.
    /// </summary>
    sealed class Move
    {
        internal string SheetName;
        internal bool Rows;
        internal int Start, Delta, AcrossFirst, AcrossLast, Max, AcrossMax;

        /// <summary>Moves the span [a1, a2] (a single index when equal); false when it is deleted.</summary>
        internal bool Span(ref int a1, ref int a2)
        {
            if (Delta < 0) {
                int d1 = Start + Delta, d2 = Start - 1;
                if (a1 >= d1 && a2 <= d2) return false;
                a1 = a1 > d2 ? a1 + Delta : (a1 >= d1 ? d1 : a1);
                a2 = a2 > d2 ? a2 + Delta : (a2 >= d1 ? d1 - 1 : a2);
            } else {
                if (a1 >= Start) a1 += Delta;
                if (a2 >= Start) a2 = Math.Min(a2 + Delta, Max);
                if (a1 > Max) return false;
            }
            return true;
        }

        /// <summary>True when the span across the moving axis lies within the moving block.</summary>
        internal bool Covers(int across1, int across2)
        {
            return across1 >= AcrossFirst && across2 <= AcrossLast;
        }
    }

    static class Formulas
    {
        /// <summary>Parses a formula (without '='), lets map rewrite its references and renders it again.</summary>
        static string Transform(Workbook wb, int sheetIndex, string formula, FormulaType type, Func<Ptg, string, Ptg> map)
        {
            Ptg[] ptgs = FormulaParser.Parse(formula, wb.ParsingBook, type, sheetIndex);
            string ownSheet = sheetIndex >= 0 ? wb.Book.GetSheetName(sheetIndex) : null;
            bool changed = false;
            for (int i = 0; i < ptgs.Length; i++) {
                if (!(ptgs[i] is RefPtgBase) && !(ptgs[i] is AreaPtgBase)) continue;
                string sheet = (ptgs[i] as Ref3DPxg)?.SheetName ?? (ptgs[i] as Area3DPxg)?.SheetName ?? ownSheet;
                string before = ptgs[i].ToFormulaString();
                ptgs[i] = map(ptgs[i], sheet);
                changed |= ptgs[i].ToFormulaString() != before;
            }
            return changed ? FormulaRenderer.ToFormulaString(wb.ParsingBook, ptgs) : formula;
        }

        /// <summary>The formula as it reads when its cell is copied (dr, dc) away: relative references follow.</summary>
        internal static string Offset(Workbook wb, int sheetIndex, string formula, int dr, int dc)
        {
            if (dr == 0 && dc == 0) return formula;
            int maxRow = wb.Book.SpreadsheetVersion.LastRowIndex, maxCol = wb.Book.SpreadsheetVersion.LastColumnIndex;
            return Transform(wb, sheetIndex, formula, FormulaType.Cell, (ptg, sheet) => {
                var r = ptg as RefPtgBase;
                if (r != null) {
                    int row = r.IsRowRelative ? r.Row + dr : r.Row, col = r.IsColRelative ? r.Column + dc : r.Column;
                    if (row < 0 || col < 0 || row > maxRow || col > maxCol) return Error(ptg);
                    r.Row = row;
                    r.Column = col;
                    return r;
                }
                var a = (AreaPtgBase)ptg;
                bool wholeColumns = a.FirstRow == 0 && a.LastRow == maxRow, wholeRows = a.FirstColumn == 0 && a.LastColumn == maxCol;
                int r1 = a.FirstRow, r2 = a.LastRow, c1 = a.FirstColumn, c2 = a.LastColumn;
                if (!wholeColumns) {
                    if (a.IsFirstRowRelative) r1 += dr;
                    if (a.IsLastRowRelative) r2 += dr;
                }
                if (!wholeRows) {
                    if (a.IsFirstColRelative) c1 += dc;
                    if (a.IsLastColRelative) c2 += dc;
                }
                if (r1 < 0 || c1 < 0 || r2 > maxRow || c2 > maxCol || r2 < 0 || c2 < 0) return Error(ptg);
                a.FirstRow = r1; a.LastRow = r2; a.FirstColumn = c1; a.LastColumn = c2;
                return a;
            });
        }

        /// <summary>The formula (of a cell or a name) after the cells of a block moved.</summary>
        internal static string AfterMove(Workbook wb, int sheetIndex, string formula, FormulaType type, Move m)
        {
            return Transform(wb, sheetIndex, formula, type, (ptg, sheet) => {
                if (!string.Equals(sheet, m.SheetName, StringComparison.OrdinalIgnoreCase)) return ptg;
                var r = ptg as RefPtgBase;
                if (r != null) {
                    int along = m.Rows ? r.Row : r.Column, across = m.Rows ? r.Column : r.Row, end = along;
                    if (!m.Covers(across, across)) return ptg;
                    if (!m.Span(ref along, ref end)) return Error(ptg);
                    if (m.Rows) r.Row = along; else r.Column = along;
                    return r;
                }
                var a = (AreaPtgBase)ptg;
                int a1 = m.Rows ? a.FirstRow : a.FirstColumn, a2 = m.Rows ? a.LastRow : a.LastColumn;
                int x1 = m.Rows ? a.FirstColumn : a.FirstRow, x2 = m.Rows ? a.LastColumn : a.LastRow;
                if (!m.Covers(x1, x2) || (a1 == 0 && a2 == m.Max)) return ptg;
                int n1 = a1, n2 = a2;
                if (!m.Span(ref n1, ref n2)) return Error(ptg);
                if (m.Rows) { a.FirstRow = n1; a.LastRow = n2; } else { a.FirstColumn = n1; a.LastColumn = n2; }
                return a;
            });
        }

        /// <summary>The region after the block moved, or null when it is deleted.</summary>
        internal static CellRangeAddress AfterMove(CellRangeAddress region, Move m)
        {
            int a1 = m.Rows ? region.FirstRow : region.FirstColumn, a2 = m.Rows ? region.LastRow : region.LastColumn;
            int x1 = m.Rows ? region.FirstColumn : region.FirstRow, x2 = m.Rows ? region.LastColumn : region.LastRow;
            if (!m.Covers(x1, x2)) return region;
            if (!m.Span(ref a1, ref a2)) return null;
            return m.Rows ? new CellRangeAddress(a1, a2, x1, x2) : new CellRangeAddress(x1, x2, a1, a2);
        }

        static Ptg Error(Ptg ptg)
        {
            string sheet = (ptg as Ref3DPxg)?.SheetName ?? (ptg as Area3DPxg)?.SheetName;
            if (sheet != null) return new Deleted3DPxg(sheet);
            return ptg is AreaPtgBase ? (Ptg)new AreaErrPtg() : new RefErrorPtg();
        }
    }
}
