// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit: the settings of a memo editor with a drop-down (edited as a text with buttons).
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "MemoExEdit"; } }
    }
}
