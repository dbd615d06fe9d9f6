// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsDetail: master-detail settings of a grid view (kept; no details are shown).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }
}
