// Stand-in for DevExpress.XtraEditors.Controls.CloseUpEventArgs: a drop-down about to close, and how.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }

        public PopupCloseMode CloseMode { get; }
    }
}
