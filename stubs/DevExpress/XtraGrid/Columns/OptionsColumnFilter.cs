// Stand-in for DevExpress.XtraGrid.Columns.OptionsColumnFilter: the filter switches of a grid column (kept; the grid has no filter row).
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }
}
