// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit: the settings of a combo box listing the most recently entered texts.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public RepositoryItemMRUEdit() : base(new MRUEditItemCollection()) { }

        public override string EditorTypeName { get { return "MRUEdit"; } }

        public new MRUEditItemCollection Items { get { return (MRUEditItemCollection)ItemsCore; } }

        /// <summary>The most texts the list keeps.</summary>
        public int MaxItemCount { get; set; } = 7;
    }
}
