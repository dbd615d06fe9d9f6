// Stand-in for DevExpress.XtraGrid.GridColumnSummaryItem: a summary shown under a grid column.
namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItem : GridSummaryItem
    {
    }
}
