// Stand-in helper for DevExpress.Spreadsheet copy, paste, fill and sort: a snapshot of cells (values, formulas, styles) that can be written elsewhere with relative references moved.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    sealed class Clip
    {
        internal enum What { All, AllExceptBorders, Values, Formulas, Formats }

        sealed class Item
        {
            internal int Row, Col;
            internal string Formula;
            internal CellValue Value;
            internal ICellStyle Style;
        }

        readonly List<Item> items = new List<Item>();
        internal SheetModel Source;
        internal Area Area;
        internal int Rows { get { return Area.Bottom - Area.Top + 1; } }
        internal int Columns { get { return Area.Right - Area.Left + 1; } }
        /// <summary>The shown text, tab separated, for the system clipboard.</summary>
        internal string Text;

        internal static Clip Take(CellRange range) { return Take(range, range.List[0]); }

        internal static Clip Take(CellRange range, Area area)
        {
            SheetModel m = range.Model;
            var clip = new Clip { Source = m, Area = area };
            var text = new StringBuilder();
            for (int r = area.Top; r <= area.Bottom; r++) {
                for (int c = area.Left; c <= area.Right; c++) {
                    ICell cell = m.Cell(r, c, false);
                    if (c > area.Left) text.Append('\t');
                    if (cell == null) continue;
                    text.Append(m.Display(cell));
                    clip.items.Add(new Item {
                        Row = r - area.Top, Col = c - area.Left,
                        Formula = cell.CellType == CellType.Formula ? cell.CellFormula : null,
                        Value = m.Book.Read(cell), Style = cell.CellStyle
                    });
                }
                text.Append("\r\n");
            }
            clip.Text = text.ToString();
            return clip;
        }

        internal void PasteTo(SheetModel target, int row, int col, What what)
        {
            Book book = target.Book;
            if (what != What.Formats)
                for (int r = row; r < row + Rows && r <= A1.MaxRow; r++)
                    for (int c = col; c < col + Columns && c <= A1.MaxColumn; c++)
                        target.Write(r, c, CellValue.Empty);
            foreach (Item it in items) {
                int r = row + it.Row, c = col + it.Col;
                if (r > A1.MaxRow || c > A1.MaxColumn) continue;
                if (what != What.Formats) {
                    if (it.Formula != null && what != What.Values) {
                        ICell cell = target.Cell(r, c, true);
                        cell.SetCellFormula(Shift.Relative(book, it.Formula, book.Sheets.IndexOf(Source), book.Sheets.IndexOf(target), r - Area.Top - it.Row, c - Area.Left - it.Col));
                        book.Evaluator.NotifySetFormula(cell);
                    } else {
                        target.Write(r, c, it.Value);
                    }
                }
                if (what == What.All || what == What.AllExceptBorders || what == What.Formats) {
                    ICell cell = target.Cell(r, c, true);
                    ICellStyle style = it.Style;
                    if (book != Source.Book) continue;
                    if (what == What.AllExceptBorders)
                        style = book.Restyle(style, "noborder", s => s.BorderTop = s.BorderBottom = s.BorderLeft = s.BorderRight = BorderStyle.None);
                    cell.CellStyle = style;
                }
            }
        }
    }
}
