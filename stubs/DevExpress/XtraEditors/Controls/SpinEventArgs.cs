// Stand-in for DevExpress.XtraEditors.Controls.SpinEventArgs: one spin of a spin editor, up or down.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }

        public bool IsSpinUp { get; }

        public bool Handled { get; set; }
    }
}
