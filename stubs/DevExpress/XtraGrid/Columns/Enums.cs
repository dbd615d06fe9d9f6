// Stand-in for the small DevExpress.XtraGrid.Columns enums (column fixing).
namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None }
}
