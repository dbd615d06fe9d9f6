// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo: the layout state of a grid view, from which a cell's info is found.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo
    {
        readonly GridView view;

        internal GridViewInfo(GridView view) { this.view = view; }

        /// <summary>The info of the cell at the hit, or null when the hit is not on a cell.</summary>
        public GridCellInfo GetGridCellInfo(GridHitInfo hit)
        {
            if (hit == null || !hit.InRowCell || hit.Column == null)
                return null;
            return new GridCellInfo(view.GetEditorViewInfo(hit.RowHandle, hit.Column, hit.HitPoint));
        }
    }
}
