/*
 * Declares an enum with no access modifier, so it is internal to this assembly.
 */
namespace Wizard2004
{
    enum rangeTypeEnum
    {
        RowRange,
        ColumnRange,
        CellsRange
    }
}
