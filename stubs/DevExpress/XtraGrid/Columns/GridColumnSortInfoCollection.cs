// Stand-in for DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection: the sort columns of a grid view; the rows are sorted by them.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection
    {
        readonly List<GridColumnSortInfo> infos = new List<GridColumnSortInfo>();
        readonly Action changed;

        internal GridColumnSortInfoCollection(Action changed) { this.changed = changed; }

        internal IList<GridColumnSortInfo> Items { get { return infos; } }

        public void AddRange(GridColumnSortInfo[] items)
        {
            infos.AddRange(items);
            changed();
        }
    }
}
