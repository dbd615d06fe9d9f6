// Stand-in for DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection: the items of an image combo box.
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public int Add(ImageComboBoxItem item) { return base.Add(item); }

        public void AddRange(ImageComboBoxItem[] range) { base.AddRange(range); }

        /// <summary>The first item whose value equals the given one; null when none does.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (object o in this) {
                ImageComboBoxItem item = o as ImageComboBoxItem;
                if (item != null && Equals(item.Value, value))
                    return item;
            }
            return null;
        }
    }
}
