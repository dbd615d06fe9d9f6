// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsMenu: the grid's built-in menus switches (kept; the grid has no built-in menus).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }
}
