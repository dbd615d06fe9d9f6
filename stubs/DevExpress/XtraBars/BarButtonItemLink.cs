// Stand-in for DevExpress.XtraBars.BarButtonItemLink: the link of a bar button item.
namespace DevExpress.XtraBars
{
    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item, BarItemLinkCollection owner) : base(item, owner) { }

        public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } }
    }
}
