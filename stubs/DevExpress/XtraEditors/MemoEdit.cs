// Stand-in for DevExpress.XtraEditors.MemoEdit: a multi-line text editor.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        /// <summary>The menu manager (e.g. a ribbon) whose menus the editor uses.</summary>
        public object MenuManager { get; set; }

        internal override Control CreateInnerEditor()
        {
            return new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true };
        }

        internal override void OnPropertiesChanged()
        {
            if (MaskBox != null)
                MaskBox.ScrollBars = Properties.ScrollBars;
            base.OnPropertiesChanged();
        }
    }
}
