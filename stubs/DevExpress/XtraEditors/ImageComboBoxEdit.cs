// Stand-in for DevExpress.XtraEditors.ImageComboBoxEdit: a combo box of ImageComboBoxItems; EditValue is the chosen item's Value.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }

        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        internal override object ValueOfItem(object item)
        {
            ComboBoxItem ci = item as ComboBoxItem;
            return ci != null ? ci.Value : item;
        }

        internal override int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Equals(ValueOfItem(Properties.Items[i]), value))
                    return i;
            return -1;
        }
    }
}
