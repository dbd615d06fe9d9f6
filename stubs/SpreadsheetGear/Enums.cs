// Stand-in for the SpreadsheetGear enumerations the code uses.
namespace SpreadsheetGear
{
    public enum FileFormat { XLS97, CurrentVersion }
    public enum Calculation { Automatic, Manual }
    public enum ValueType { Empty, Number, Text, Logical, Error }
    public enum ValueError { Null = 1, Div0 = 2, Value = 3, Ref = 4, Name = 5, Num = 6, NA = 7 }
    public enum NumberFormatType { None, General, Number, Currency, Date, Time, DateTime, Percent, Scientific, Fraction, Text }
    public enum InsertShiftDirection { Down, Right }
    public enum DeleteShiftDirection { Up, Left }
    public enum PasteType { All, AllExceptBorders, ColumnWidths, Comments, Formats, Formulas, FormulasAndNumberFormats, Validation, Values, ValuesAndNumberFormats }
    public enum PasteOperation { None, Add, Subtract, Multiply, Divide }
    public enum FindLookIn { Formulas, Values }
    public enum LookAt { Part, Whole }
    public enum SearchOrder { ByRows, ByColumns }
    public enum SearchDirection { Next, Previous }
    public enum SortOrder { Ascending, Descending }
    public enum SortOrientation { Rows, Columns }
    public enum HAlign { General, Left, Center, Right }
    public enum BorderWeight { Hairline, Thin, Medium, Thick }
    public enum FormatConditionType { CellValue }
    public enum FormatConditionOperator
    {
        None, Between, NotBetween, Equal, NotEqual, Greater, Less, GreaterEqual, LessEqual,
        EqualTo = Equal, GreaterThan = Greater, GreaterThanOrEqual = GreaterEqual, LessThan = Less, LessThanOrEqual = LessEqual
    }

    /// <summary>Function library names: Library.Calculation names the calculation functions.</summary>
    public static class Functions
    {
        public enum Library { Calculation }
    }
}
