// Stand-in for the SpreadsheetGear interfaces the code uses (workbook set, workbooks, sheets, ranges, formats, names, window info).
using System;
using System.Collections;

namespace SpreadsheetGear
{
    public interface IWorkbookSet
    {
        IWorkbooks Workbooks { get; }
        Calculation Calculation { get; set; }
        bool CalculateBeforeSave { get; set; }
        void Calculate();
        void Add(CustomFunctions.Function function);
    }

    public interface IWorkbooks
    {
        IWorkbook OpenFromMemory(byte[] data);
    }

    public interface IWorkbook
    {
        IWorkbookSet WorkbookSet { get; }
        IWorksheets Worksheets { get; }
        IWorksheet ActiveWorksheet { get; }
        INames Names { get; }
        IStyles Styles { get; }
        IColors Colors { get; }
        DateTime NumberToDateTime(double serialDate);
        byte[] SaveToMemory(FileFormat fileFormat);
        void Close();
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
        IWorksheet Add();
    }

    public interface ISheet
    {
        string Name { get; set; }
        IWorkbook Workbook { get; }
        void Delete();
    }

    public interface IWorksheet : ISheet
    {
        IRange Cells { get; }
        IRange Range { get; }
        IRange UsedRange { get; }
        bool ProtectContents { get; set; }
    }

    public interface IRange
    {
        IRange this[int row, int column] { get; }
        IRange this[int row1, int column1, int row2, int column2] { get; }
        IRange this[string address] { get; }
        IRange Cells { get; }
        IRange Range { get; }
        IRange Rows { get; }
        IRange EntireRow { get; }
        IRange EntireColumn { get; }
        IAreas Areas { get; }
        int AreaCount { get; }
        int Row { get; }
        int Column { get; }
        int RowCount { get; }
        int ColumnCount { get; }
        long CellCount { get; }
        bool IsEntireRows { get; }
        bool IsEntireColumns { get; }
        string Address { get; }
        IRange Union(IRange range);

        object Value { get; set; }
        string Formula { get; set; }
        string Text { get; }
        ValueType ValueType { get; }
        char PrefixCharacter { get; }
        string NumberFormat { get; set; }
        NumberFormatType NumberFormatType { get; }

        IFont Font { get; }
        IInterior Interior { get; }
        IBorders Borders { get; }
        HAlign HorizontalAlignment { set; }
        double ColumnWidth { get; set; }
        double RowHeight { get; set; }
        bool Hidden { set; }
        void AutoFit();
        IFormatConditions FormatConditions { get; }
        bool FormatConditionsDefined { get; }

        void Select();
        void Activate();
        void Clear();
        void ClearFormats();
        void Insert();
        void Insert(InsertShiftDirection shiftDirection);
        void Delete();
        void Delete(DeleteShiftDirection shiftDirection);
        void Copy(IRange destination);
        void Copy(IRange destination, PasteType pasteType, PasteOperation pasteOperation, bool skipBlanks, bool transpose);
        void FillDown();
        void FillUp();
        void FillLeft();
        void FillRight();
        void Sort(SortOrientation orientation, bool matchCase, params SortKey[] keys);
        IRange Find(string what, IRange after, FindLookIn lookIn, LookAt lookAt, SearchOrder searchOrder, SearchDirection searchDirection, bool matchCase);
        int Replace(string what, string replacement, LookAt lookAt, SearchOrder searchOrder, bool matchCase);
    }

    public interface IAreas : IEnumerable
    {
        int Count { get; }
        IRange this[int index] { get; }
    }

    /// <summary>A sort key: Key is the column (sorting rows) or row (sorting columns) to sort by, counted from the range's
    /// first column (row); Order its order.</summary>
    public class SortKey
    {
        public SortKey(int key, SortOrder order)
        {
            Key = key;
            Order = order;
        }

        public int Key { get; }
        public SortOrder Order { get; }
    }

    public interface IFont
    {
        string Name { get; set; }
        double Size { get; set; }
    }

    public interface IInterior
    {
        SpreadsheetGear.Drawing.Color Color { get; set; }
        bool ColorDefined { get; }
    }

    public interface IBorders
    {
        SpreadsheetGear.Drawing.Color Color { set; }
        BorderWeight Weight { set; }
    }

    public interface IStyle
    {
        IFont Font { get; }
    }

    public interface IStyles : IEnumerable
    {
        int Count { get; }
        IStyle this[int index] { get; }
    }

    public interface IColors
    {
        int Count { get; }
        SpreadsheetGear.Drawing.Color this[int index] { get; set; }
    }

    public interface IName
    {
        string Name { get; }
        IRange RefersToRange { get; }
    }

    public interface INames
    {
        int Count { get; }
        IName this[int index] { get; }
        IName Add(string name, string refersTo);
    }

    public interface IFormatCondition
    {
        FormatConditionOperator Operator { get; }
        string Formula1 { get; }
        string Formula2 { get; }
        IInterior Interior { get; }
    }

    public interface IFormatConditions
    {
        int Count { get; }
        IFormatCondition this[int index] { get; }
        IFormatCondition Add(FormatConditionType type, FormatConditionOperator formatOperator, string formula1, string formula2);
        void Delete();
    }

    public interface IWorksheetWindowInfo
    {
        bool FreezePanes { get; set; }
        int SplitRows { get; set; }
        int SplitColumns { get; set; }
        bool DisplayFormulas { get; set; }
        IPanes Panes { get; }
        IRange RangeSelection { get; }
    }

    public interface IWorkbookWindowInfo
    {
        bool DisplayWorkbookTabs { get; set; }
    }

    public interface IPanes
    {
        int Count { get; }
        IPane this[int index] { get; }
    }

    public interface IPane
    {
        int Index { get; }
        int ScrollRow { get; set; }
        int ScrollColumn { get; set; }
    }
}
