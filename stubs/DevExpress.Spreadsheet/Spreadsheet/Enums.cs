// Stand-in for the DevExpress.Spreadsheet enumerations the data sheet uses (insert/delete modes, search, sort, formats, protection).
namespace DevExpress.Spreadsheet
{
    public enum DeleteMode { ShiftCellsUp, ShiftCellsLeft, EntireRow, EntireColumn }

    public enum InsertCellsMode { ShiftCellsDown, ShiftCellsRight, EntireRow, EntireColumn }

    /// <summary>What CellCollection.CopyFrom copies.</summary>
    public enum PasteSpecial { All, AllExceptBorders }

    public enum PatternType { None, Solid }

    public enum SearchBy { Rows, Columns }

    public enum SearchIn { Formulas, Values }

    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right }

    public enum BorderLineStyle { None, Thin, Medium, Thick }

    public enum SpreadsheetSortOrder { Ascending, Descending }

    [System.Flags]
    public enum WorksheetProtectionPermissions { Default = 0, Objects = 1, Scenarios = 2 }

    public enum ConditionalFormattingExpressionCondition
    {
        EqualTo, NotEqualTo, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual,
        InequalTo = NotEqualTo
    }

    public enum ConditionalFormattingRangeCondition
    {
        Between, NotBetween,
        Inside = Between,
        Outside = NotBetween
    }
}
