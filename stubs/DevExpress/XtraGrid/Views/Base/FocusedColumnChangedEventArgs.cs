// Stand-in for DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs (and its handler): the newly focused column.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn) { FocusedColumn = focusedColumn; }

        public GridColumn FocusedColumn { get; }
    }
}
