/*
 * Declares three internal enums without explicit values, so each member's number is its position
 * counting from zero.
 */
namespace Wizard2004
{
    /// <summary>
    /// Category.
    /// </summary>
    enum Category
    {
        /// <summary>
        /// General is zero, the default value of an uninitialised Category.
        /// </summary>
        General,
        Number,
        Currency,
        Accounting,
        Date,
        Time,
        Percentage,
        Fraction,
        Scientific,
        Text,
        Custom
    }

    /// <summary>
    /// InsertOption.
    /// </summary>
    enum InsertOption
    {
        /// <summary>
        /// None is zero, so an unset InsertOption reads as None.
        /// </summary>
        None,
        ShiftCellsRight,
        ShiftCellsDown,
        EntireRow,
        EntireColumn
    }

    /// <summary>
    /// DeleteOption.
    /// </summary>
    enum DeleteOption
    {
        None,
        ShiftCellsLeft,
        ShiftCellsUp,
        EntireRow,
        EntireColumn
    }
}
