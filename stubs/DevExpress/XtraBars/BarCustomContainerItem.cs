// Stand-in for DevExpress.XtraBars.BarCustomContainerItem: a bar item that holds links of other items.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCustomContainerItem : BarItem
    {
        public BarCustomContainerItem()
        {
            ItemLinks = new BarItemLinkCollection(this, () => Manager);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();

        /// <summary>A drop-down (sub-menu) whose items are made afresh from the links each time it opens.</summary>
        internal ToolStripItem CreateDropDownView(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem v = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            ItemLinks.FillViews(v.DropDownItems, true);
            v.DropDownOpening += (s, e) => ItemLinks.FillViews(v.DropDownItems, true);
            return Register(v, link);
        }
    }
}
