// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit: the settings of a multi-line text editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;

        public override string EditorTypeName { get { return "MemoEdit"; } }

        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
    }
}
