/*
 * Lets bar widths come from a chosen row: set the width type, pick or read the row index, and
 * update widths. It also exposes settable series and bar lists.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IBarUserWidths
    {
        BarWidthTypeEnum BarWidthType { get; set; }
        void SetUserBarWidthRow(int rowIndex);
        void UpdateUserBarWidth();
        int BarWidthRowIndex { get; }
        SortedList Series { get; set; }
        SortedList Bars { get; set; }
    }
}
