// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup: the items and layout of a radio group.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        RadioGroupItemsLayout itemsLayout;
        RadioItemHorzAlignment itemHorzAlignment;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        /// <summary>The number of columns the items are laid out in (0: all in one row).</summary>
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }

        /// <summary>Flow: items follow each other at their own widths; otherwise they share equal cells.</summary>
        public RadioGroupItemsLayout ItemsLayout { get { return itemsLayout; } set { itemsLayout = value; OnPropertiesChanged(); } }

        public RadioItemHorzAlignment ItemHorzAlignment { get { return itemHorzAlignment; } set { itemHorzAlignment = value; OnPropertiesChanged(); } }

        public bool AllowMouseWheel { get; set; } = true;
    }
}
