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
    }
}
