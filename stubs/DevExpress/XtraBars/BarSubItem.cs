// Stand-in for DevExpress.XtraBars.BarSubItem: a sub-menu of bar items.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarCustomContainerItem
    {
        public bool ShowMenuCaption { get; set; }

        public void AddItem(BarItem item) { ItemLinks.Add(item); }

        /// <summary>Shows every link of the sub-menu again.</summary>
        public void Reset()
        {
            foreach (BarItemLink link in ItemLinks)
                link.Visible = true;
        }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu) { return CreateDropDownView(link, inMenu); }
    }
}
