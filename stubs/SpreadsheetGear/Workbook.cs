// Stand-in for SpreadsheetGear's workbook (IWorkbook, IWorksheets, IStyles, IColors) over an NPOI XSSFWorkbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SpreadsheetGear
{
    sealed class Workbook : IWorkbook, IWorksheets, IColors
    {
        internal readonly WorkbookSet Set;
        internal readonly XSSFWorkbook Book;
        internal readonly List<Worksheet> Sheets = new List<Worksheet>();
        readonly Dictionary<string, short> derivedStyles = new Dictionary<string, short>();
        readonly Drawing.Color[] palette = new Drawing.Color[56];
        XSSFFormulaEvaluator evaluator;
        XSSFEvaluationWorkbook parsing;
        ConditionalFormattingEvaluator conditions;
        Names names;
        bool dirty = true;

        /// <summary>Raised when cells or the sheet layout change (the view repaints).</summary>
        internal event EventHandler Changed;

        internal Workbook(WorkbookSet set, XSSFWorkbook book)
        {
            Set = set;
            Book = book;
            book.AddToolPack(set.Finder);
            for (int i = 0; i < book.NumberOfSheets; i++) Sheets.Add(new Worksheet(this, book.GetSheetAt(i)));
            var colors = NPOI.HSSF.Util.HSSFColor.GetIndexHash();
            for (int i = 0; i < palette.Length; i++) {
                NPOI.HSSF.Util.HSSFColor c;
                byte[] rgb = colors.TryGetValue(i + 8, out c) ? c.GetTriplet() : new byte[3];
                palette[i] = System.Drawing.Color.FromArgb(rgb[0], rgb[1], rgb[2]);
            }
        }

        public IWorkbookSet WorkbookSet { get { return Set; } }
        public IWorksheets Worksheets { get { return this; } }
        public IWorksheet ActiveWorksheet { get { return Sheets[Book.ActiveSheetIndex]; } }
        public INames Names { get { return names ?? (names = new Names(this)); } }
        public IStyles Styles { get { return new Styles(this); } }
        public IColors Colors { get { return this; } }

        internal XSSFFormulaEvaluator Evaluator
        {
            get { return evaluator ?? (evaluator = XSSFFormulaEvaluator.Create(Book, null, Set.Finder)); }
        }

        internal XSSFEvaluationWorkbook ParsingBook
        {
            get { return parsing ?? (parsing = XSSFEvaluationWorkbook.Create(Book)); }
        }

        internal ConditionalFormattingEvaluator Conditions
        {
            get { return conditions ?? (conditions = new ConditionalFormattingEvaluator(Book, Evaluator)); }
        }

        public DateTime NumberToDateTime(double serialDate)
        {
            return DateUtil.GetJavaDate(serialDate, false);
        }

        /// <summary>The workbook as .xlsx bytes (any file format asked for).</summary>
        public byte[] SaveToMemory(FileFormat fileFormat)
        {
            EnsureCalculated();
            using (var ms = new MemoryStream()) {
                Book.Write(ms, true);
                return ms.ToArray();
            }
        }

        public void Close()
        {
            Set.Books.Remove(this);
        }

        // ---- changes and calculation ----

        /// <summary>The cells of the last change (null when it was not to cells).</summary>
        internal Range ChangedRange;

        /// <summary>Cells changed: formulas are recalculated when next read (in automatic mode) and views repaint.</summary>
        internal void MarkChanged(Range changed = null)
        {
            ChangedRange = changed;
            dirty = true;
            parsing = null;
            evaluator = null;
            conditions = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void EnsureCalculated()
        {
            if (dirty && Set.Calculation != Calculation.Manual) Recalculate(true);
        }

        /// <summary>Evaluates every formula cell and stores its result in the cell.</summary>
        internal void Recalculate(bool raiseEvent)
        {
            dirty = false;
            XSSFFormulaEvaluator ev = Evaluator;
            ev.ClearAllCachedResultValues();
            conditions = null;
            foreach (Worksheet ws in Sheets)
                foreach (IRow row in ws.Sheet)
                    foreach (ICell cell in row) {
                        if (cell.CellType != CellType.Formula) continue;
                        try {
                            ev.EvaluateFormulaCell(cell);
                        } catch (Exception e) {
                            cell.SetCellErrorValue((e is NotImplementedException || e.InnerException is NotImplementedException ? FormulaError.NAME : FormulaError.VALUE).Code);
                        }
                    }
            if (raiseEvent) Set.OnCalculated();
        }

        // ---- styles made from other styles ----

        /// <summary>
        /// The style of 'style' with one property changed: made once per (style, change) and kept.
        /// key names the change (e.g. "fmt:0.00"); change applies it to a fresh copy.
        /// </summary>
        internal ICellStyle Derive(ICellStyle style, string key, Action<ICellStyle> change)
        {
            string k = style.Index + "\u0001" + key;
            short index;
            if (derivedStyles.TryGetValue(k, out index)) return Book.GetCellStyleAt(index);
            ICellStyle copy = Book.CreateCellStyle();
            copy.CloneStyleFrom(style);
            change(copy);
            derivedStyles[k] = copy.Index;
            return copy;
        }

        /// <summary>A font like 'font' with one property changed.</summary>
        internal NPOI.SS.UserModel.IFont DeriveFont(NPOI.SS.UserModel.IFont font, Action<NPOI.SS.UserModel.IFont> change)
        {
            NPOI.SS.UserModel.IFont copy = Book.CreateFont();
            copy.FontName = font.FontName;
            copy.FontHeight = font.FontHeight;
            copy.IsBold = font.IsBold;
            copy.IsItalic = font.IsItalic;
            copy.Underline = font.Underline;
            copy.IsStrikeout = font.IsStrikeout;
            copy.Color = font.Color;
            var xf = font as XSSFFont;
            if (xf != null && xf.GetXSSFColor() != null) ((XSSFFont)copy).SetColor(xf.GetXSSFColor());
            change(copy);
            return copy;
        }

        internal void StylesChanged()
        {
            derivedStyles.Clear();
            MarkChanged();
        }

        // ---- IWorksheets ----

        public IWorksheet this[int index] { get { return Sheets[index]; } }

        internal Worksheet Find(string sheetName)
        {
            {
                foreach (Worksheet ws in Sheets)
                    if (string.Equals(ws.Name, sheetName, StringComparison.OrdinalIgnoreCase)) return ws;
                return null;
            }
        }

        /// <summary>Adds a new empty sheet after the last one.</summary>
        public IWorksheet Add()
        {
            int n = Sheets.Count + 1;
            while (Book.GetSheet("Sheet" + n) != null) n++;
            var ws = new Worksheet(this, Book.CreateSheet("Sheet" + n));
            Sheets.Add(ws);
            MarkChanged();
            return ws;
        }

        internal void Remove(Worksheet ws)
        {
            int index = Sheets.IndexOf(ws);
            if (index < 0) return;
            Book.RemoveSheetAt(index);
            Sheets.RemoveAt(index);
            if (Sheets.Count > 0) Book.SetActiveSheet(Math.Min(Book.ActiveSheetIndex, Sheets.Count - 1));
            MarkChanged();
        }

        // ---- IColors: the 56-colour palette ----

        int IColors.Count { get { return palette.Length; } }

        Drawing.Color IColors.this[int index]
        {
            get { return palette[index]; }
            set { palette[index] = value; }
        }
    }

    /// <summary>The workbook's cell styles.</summary>
    sealed class Styles : IStyles
    {
        readonly Workbook wb;

        internal Styles(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count { get { return wb.Book.NumCellStyles; } }
        public IStyle this[int index] { get { return new Style(wb, wb.Book.GetCellStyleAt(index)); } }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < wb.Book.NumCellStyles; i++) yield return this[i];
        }
    }
}
