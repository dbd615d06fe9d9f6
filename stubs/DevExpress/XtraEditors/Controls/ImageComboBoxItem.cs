// Stand-in for DevExpress.XtraEditors.Controls.ImageComboBoxItem: a list item with a shown description, a value and an image index.
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem : ComboBoxItem
    {
        string description;

        public ImageComboBoxItem() : this(string.Empty, null, -1) { }

        /// <summary>An item whose description is the value's text.</summary>
        public ImageComboBoxItem(object value) : this(value == null ? string.Empty : value.ToString(), value, -1) { }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            this.description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get { return description; } set { description = value; } }

        public int ImageIndex { get; set; }

        public override string ToString() { return description ?? string.Empty; }
    }
}
