// Stand-in for the DevExpress.Spreadsheet document model interfaces (workbook, worksheet, range, cell, formatting), implemented on NPOI in this folder.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Spreadsheet.Functions;

namespace DevExpress.Spreadsheet
{
    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        CustomFunctionCollection CustomFunctions { get; }
        DefinedNameCollection DefinedNames { get; }
        StyleCollection Styles { get; }
        /// <summary>Recalculates every formula.</summary>
        void Calculate();
        /// <summary>Replaces the document with an empty one (one sheet); custom functions stay registered.</summary>
        void CreateNewDocument();
    }

    public interface WorksheetCollection
    {
        Worksheet ActiveWorksheet { get; }
        Worksheet Add();
        void RemoveAt(int index);
    }

    public interface CustomFunctionCollection
    {
        void Add(ICustomFunction function);
    }

    public interface DefinedNameCollection
    {
        int Count { get; }
        DefinedName this[int index] { get; }
        DefinedName Add(string name, string refersTo);
    }

    public interface DefinedName
    {
        string Name { get; }
        Range Range { get; }
    }

    public interface StyleCollection
    {
        int Count { get; }
        Style this[int index] { get; }
        Style DefaultStyle { get; }
    }

    public interface Style
    {
        SpreadsheetFont Font { get; }
        Fill Fill { get; }
    }

    public interface SpreadsheetFont
    {
        string Name { get; set; }
        double Size { get; set; }
    }

    public interface Fill
    {
        Color BackgroundColor { get; set; }
        PatternType PatternType { get; set; }
    }

    public interface Borders
    {
        void SetAllBorders(Color color, BorderLineStyle style);
    }

    public interface Alignment
    {
        SpreadsheetHorizontalAlignment Horizontal { get; set; }
    }

    public interface Formatting
    {
        Fill Fill { get; }
        Borders Borders { get; }
        Alignment Alignment { get; }
        SpreadsheetFont Font { get; }
    }

    public interface ISupportsFormatting
    {
        Formatting Formatting { get; }
    }

    /// <summary>Cells of a sheet: one or more rectangular areas.</summary>
    public interface Range : Formatting
    {
        Worksheet Worksheet { get; }
        int TopRowIndex { get; }
        int BottomRowIndex { get; }
        int LeftColumnIndex { get; }
        int RightColumnIndex { get; }
        int RowCount { get; }
        int ColumnCount { get; }
        IList<Range> Areas { get; }
        /// <summary>The cell at (row, column) counted from the range's top-left cell; it may lie outside the range.</summary>
        Cell this[int rowOffset, int columnOffset] { get; }

        CellValue Value { get; set; }
        void SetValue(object value);
        string Formula { get; set; }
        string FormulaInvariant { get; }
        string DisplayText { get; }
        string NumberFormat { get; set; }
        bool HasQuotePrefix { get; }
        Style Style { get; set; }
        Color FillColor { get; set; }
        double ColumnWidth { get; set; }
        double ColumnWidthInCharacters { get; set; }
        double RowHeight { get; set; }

        string GetReferenceA1();
        void Select();
        void Clear();
        void ClearFormats();
        void AutoFitColumns();
        Formatting BeginUpdateFormatting();
        void EndUpdateFormatting(Formatting formatting);
        bool IsIntersecting(Range other);
        Range Intersect(Range other);
        Range Union(Range other);
        Range Exclude(Range other);
        IEnumerable<Cell> Search(string text, SearchOptions options);
    }

    public interface Cell : Range
    {
        int RowIndex { get; }
        int ColumnIndex { get; }
        bool HasFormula { get; }
    }

    public interface CellCollection : Range
    {
        Range this[string reference] { get; }
        void CopyFrom(Range source, PasteSpecial what);
        /// <summary>Transposed, the source cell at (row, column) goes to (column, row) counted from the top-left.</summary>
        void CopyFrom(Range source, PasteSpecial what, bool transposed);
    }

    public interface Column : Range
    {
        bool Visible { get; set; }
    }

    public interface Row : Range
    {
    }

    public interface ColumnCollection
    {
        Column this[int index] { get; }
        /// <summary>The columns of the cells a reference names, e.g. "A1:XFD1".</summary>
        Column this[string reference] { get; }
        void Hide(int first, int last);
    }

    public interface RowCollection
    {
        Row this[int index] { get; }
    }

    public interface RangeProvider
    {
        Range this[string reference] { get; }
        Range FromLTRB(int leftColumn, int topRow, int rightColumn, int bottomRow);
    }

    public interface WorksheetComparers
    {
        IComparer<CellValue> Ascending { get; }
        IComparer<CellValue> Descending { get; }
    }

    public interface Worksheet
    {
        string Name { get; }
        IWorkbook Workbook { get; }
        CellCollection Cells { get; }
        RangeProvider Range { get; }
        Range this[string reference] { get; }
        ColumnCollection Columns { get; }
        RowCollection Rows { get; }
        Range Selection { get; set; }
        Range SelectedCell { get; set; }
        ConditionalFormattingCollection ConditionalFormattings { get; }
        WorksheetComparers Comparers { get; }
        bool IsProtected { get; }
        int SplitTopPosition { get; }
        int SplitLeftPosition { get; }

        Range GetUsedRange();
        void InsertCells(Range range, InsertCellsMode mode);
        void DeleteCells(Range range, DeleteMode mode);
        void FreezePanes(int rowOffset, int columnOffset);
        void ScrollTo(Range range);
        void Protect(string password, WorksheetProtectionPermissions permissions);
        bool Unprotect(string password);
        void Sort(Range range, IEnumerable<SortField> sortFields);
    }

    public class SortField
    {
        public int ColumnOffset { get; set; }
        public IComparer<CellValue> Comparer { get; set; }
    }

    public class SearchOptions
    {
        public SearchBy SearchBy { get; set; }
        public SearchIn SearchIn { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchEntireCellContents { get; set; }
    }
}
