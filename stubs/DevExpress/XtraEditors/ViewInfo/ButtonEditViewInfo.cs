// Stand-in for DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo: the state a button editor's text area is painted from.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>The control being painted.</summary>
        public Control OwnerControl { get; internal set; }

        public ButtonEdit OwnerEdit { get { return OwnerControl as ButtonEdit; } }

        /// <summary>The text area (the editor without its buttons).</summary>
        public Rectangle MaskBoxRect { get; internal set; }

        /// <summary>True when the editor has the focus and its frame is drawn.</summary>
        public bool DrawFocusRect { get; internal set; }
    }
}
