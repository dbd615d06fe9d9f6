// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn: a grid column placed in a row of a band.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        public int RowIndex { get; set; }
    }
}
