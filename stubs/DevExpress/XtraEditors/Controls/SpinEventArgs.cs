// Stand-in for DevExpress.XtraEditors.Controls.SpinEventArgs: one spin of a spin editor, up or down.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }

        internal bool IsSpinUp { get; }

        internal bool Handled { get; set; }
    }
}
