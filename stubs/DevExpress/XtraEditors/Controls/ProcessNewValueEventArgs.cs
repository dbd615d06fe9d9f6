// Stand-in for DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs: text typed into a lookup editor that is not in its list.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }

        public object DisplayValue { get; set; }

        /// <summary>True when the handler has taken the value (e.g. added it to the data source).</summary>
        public bool Handled { get; set; }
    }
}
