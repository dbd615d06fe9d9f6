// Stand-in for DevExpress.XtraGrid.GridSummaryItem: a summary (total) of a grid column.
namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
    }
}
