// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroup: a group of item links on a ribbon page.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        string text;
        bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(this, () => Page?.Ribbon?.Manager);
            ItemLinks.Changed += (s, e) => Page?.Ribbon?.Rebuild();
        }

        public string Name { get; set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        public string Text { get { return text; } set { text = value; Page?.Ribbon?.Rebuild(); } }
        public bool Visible { get { return visible; } set { visible = value; Page?.Ribbon?.Rebuild(); } }

        internal RibbonPage Page { get; set; }
    }
}
