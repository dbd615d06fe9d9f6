/*
 * Ties an object to a cell position by row index and column index, along with its text.
 */
namespace Wizard2004
{
    public interface ICellData
    {
        int RowIndex { get; set; }
        int ColumnIndex { get; set; }
        string Text { get; set; }
    }
}
