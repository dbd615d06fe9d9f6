// Stand-in for DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs: a value an in-place editor is about to store; the handler may refuse it.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }

        public object Value { get; set; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; } = string.Empty;
    }
}
