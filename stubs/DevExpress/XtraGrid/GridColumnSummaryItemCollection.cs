// Stand-in for DevExpress.XtraGrid.GridColumnSummaryItemCollection: the summaries of a grid column.
using System.Collections.Generic;

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItemCollection
    {
        readonly List<GridSummaryItem> items = new List<GridSummaryItem>();

        public void AddRange(GridSummaryItem[] summaries) { items.AddRange(summaries); }
    }
}
