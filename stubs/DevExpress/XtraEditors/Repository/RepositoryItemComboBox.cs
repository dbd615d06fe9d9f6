// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox: the settings and item list of a combo box editor.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        int dropDownRows = 7, dropDownItemHeight;
        bool sorted;
        object smallImages;
        HorzAlignment glyphAlignment;

        public RepositoryItemComboBox() : this(new ComboBoxItemCollection()) { }

        internal RepositoryItemComboBox(ComboBoxItemCollection items)
        {
            ItemsCore = items;
            items.Changed += (s, e) => OnPropertiesChanged();
        }

        internal ComboBoxItemCollection ItemsCore { get; }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public ComboBoxItemCollection Items { get { return ItemsCore; } }

        /// <summary>The number of rows the drop-down list shows.</summary>
        public int DropDownRows { get { return dropDownRows; } set { dropDownRows = value; OnPropertiesChanged(); } }

        public int DropDownItemHeight { get { return dropDownItemHeight; } set { dropDownItemHeight = value; OnPropertiesChanged(); } }

        public bool Sorted { get { return sorted; } set { sorted = value; OnPropertiesChanged(); } }

        /// <summary>The images (an ImageList or ImageCollection) image items pick by ImageIndex.</summary>
        public object SmallImages { get { return smallImages; } set { smallImages = value; OnPropertiesChanged(); } }

        /// <summary>Where an item's image sits: Near (before the text), Far (after it) or Center (image only).</summary>
        public HorzAlignment GlyphAlignment { get { return glyphAlignment; } set { glyphAlignment = value; OnPropertiesChanged(); } }

        /// <summary>Raised when an editor of this item gets another item chosen.</summary>
        public event System.EventHandler SelectedValueChanged;

        internal void RaiseSelectedValueChanged(object sender, System.EventArgs e) { SelectedValueChanged?.Invoke(sender, e); }
    }
}
