// Stand-in for DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs: an editor button as a hit-test object.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    public class EditorButtonObjectInfoArgs
    {
        internal EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }
}
