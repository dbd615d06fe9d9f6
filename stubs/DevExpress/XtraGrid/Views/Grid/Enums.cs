// Stand-in for the small DevExpress.XtraGrid.Views.Grid enums (focus frame style).
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
}
