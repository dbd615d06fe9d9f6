// Stand-in for DevExpress.Data.ColumnSortOrder: a grid column's sort direction.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
