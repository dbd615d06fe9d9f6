// Stand-in for DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs (and its handler): a row part (e.g. a group row) about to be drawn.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(int rowHandle, object info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; }
        public object Info { get; }
    }
}
