// Stand-in for DevExpress.Spreadsheet.IWorkbook and its collections (worksheets, custom functions, defined names, styles) over the NPOI engine.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet.Functions;
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    /// <summary>The document of a SpreadsheetControl (also usable on its own).</summary>
    sealed class Workbook : IWorkbook, WorksheetCollection, CustomFunctionCollection, DefinedNameCollection, StyleCollection
    {
        internal readonly Book Book;

        public Workbook() { Book = new Book(this); }

        public WorksheetCollection Worksheets { get { return this; } }
        public CustomFunctionCollection CustomFunctions { get { return this; } }
        public DefinedNameCollection DefinedNames { get { return this; } }
        public StyleCollection Styles { get { return this; } }

        public void Calculate() { Book.Recalculate(true); Book.OnChanged(); }

        public void CreateNewDocument()
        {
            Book.Reset();
            Book.OnSelectionChanged();
            Book.OnChanged();
        }

        // ---- worksheets ----

        Worksheet WorksheetCollection.ActiveWorksheet { get { return Book.Active; } }

        Worksheet WorksheetCollection.Add() { SheetModel m = Book.AddSheet(); Book.OnChanged(); return m; }
        void WorksheetCollection.RemoveAt(int index) { Book.RemoveSheet(index); }

        // ---- custom functions ----

        void CustomFunctionCollection.Add(ICustomFunction function)
        {
            Book.Functions[function.Name] = function;
            Book.OnChanged();
        }

        // ---- defined names ----

        int DefinedNameCollection.Count { get { return Book.Wb.NumberOfNames; } }
        DefinedName DefinedNameCollection.this[int index] { get { return new Name(Book, Book.Wb.GetNameAt(index)); } }

        DefinedName DefinedNameCollection.Add(string name, string refersTo)
        {
            IName n = Book.Wb.CreateName();
            n.NameName = name;
            n.RefersToFormula = refersTo.TrimStart('=');
            Book.OnChanged();
            return new Name(Book, n);
        }

        sealed class Name : DefinedName
        {
            readonly Book book;
            readonly IName name;
            internal Name(Book book, IName name) { this.book = book; this.name = name; }
            string DefinedName.Name { get { return name.NameName; } }

            public Range Range
            {
                get {
                    string sheet;
                    List<Area> areas = A1.Parse(name.RefersToFormula, out sheet);
                    SheetModel model = sheet == null ? book.Active : book.Sheets.First(s => string.Equals(s.Name, sheet, StringComparison.OrdinalIgnoreCase));
                    return model.Make(areas);
                }
            }
        }

        // ---- styles ----

        int StyleCollection.Count { get { return Book.Wb.NumCellStyles; } }
        Style StyleCollection.this[int index] { get { return new CellStyle(Book, Book.Wb.GetCellStyleAt(index)); } }
        Style StyleCollection.DefaultStyle { get { return new CellStyle(Book, Book.Wb.GetCellStyleAt(0)); } }
    }
}
