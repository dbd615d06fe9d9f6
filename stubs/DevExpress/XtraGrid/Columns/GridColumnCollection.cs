// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection: the columns of a grid view.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : IEnumerable
    {
        readonly List<GridColumn> columns = new List<GridColumn>();
        readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count { get { return columns.Count; } }

        public GridColumn this[int index] { get { return columns[index]; } }

        public void AddRange(GridColumn[] items)
        {
            foreach (GridColumn column in items) {
                column.View = view;
                columns.Add(column);
            }
            view.OnColumnsChanged();
        }

        internal int IndexOf(GridColumn column) { return columns.IndexOf(column); }

        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }
}
