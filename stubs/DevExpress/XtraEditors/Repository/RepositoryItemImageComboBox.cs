// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox: the settings of a combo box whose items carry a value and an image.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() : base(new ImageComboBoxItemCollection()) { }

        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }

        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)ItemsCore; } }

        public object LargeImages { get; set; }
    }
}
