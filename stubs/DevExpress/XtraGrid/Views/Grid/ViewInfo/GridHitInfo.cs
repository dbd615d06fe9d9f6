// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo: what lies at a point of a grid (row, column, cell).
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(Point hitPoint, int rowHandle, GridColumn column, bool inRowCell)
        {
            HitPoint = hitPoint;
            RowHandle = rowHandle;
            Column = column;
            InRowCell = inRowCell;
        }

        public Point HitPoint { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public bool InRow { get { return RowHandle != GridControl.InvalidRowHandle; } }
        public bool InRowCell { get; }
    }
}
