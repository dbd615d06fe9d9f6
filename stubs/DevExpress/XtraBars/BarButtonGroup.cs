// Stand-in for DevExpress.XtraBars.BarButtonGroup: a group of buttons shown side by side in place of the item.
namespace DevExpress.XtraBars
{
    public class BarButtonGroup : BarItem
    {
        public BarButtonGroup()
        {
            ItemLinks = new BarItemLinkCollection(this, () => Manager);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public ButtonGroupsLayout ButtonGroupsLayout { get; set; }
        public MultiColumnOptions OptionsMultiColumn { get; } = new MultiColumnOptions();

        /// <summary>How many columns the group's buttons are laid out in.</summary>
        public class MultiColumnOptions
        {
            public int ColumnCount { get; set; }
        }
    }
}
