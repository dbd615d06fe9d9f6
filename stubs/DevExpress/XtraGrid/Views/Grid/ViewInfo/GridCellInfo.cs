// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo: a grid cell and the view info of the editor open in it (null when none is).
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        internal GridCellInfo(BaseEditViewInfo viewInfo) { ViewInfo = viewInfo; }

        public BaseEditViewInfo ViewInfo { get; }
    }
}
