// Stand-in for DevExpress.XtraGrid.Views.Base.RowAllowEventArgs (and its handler): a row operation a handler may forbid.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
    }
}
