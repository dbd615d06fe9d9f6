// Stand-in for DevExpress.XtraEditors.Controls.ClosedEventArgs: a drop-down has closed.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }

        internal PopupCloseMode CloseMode { get; }
    }
}
