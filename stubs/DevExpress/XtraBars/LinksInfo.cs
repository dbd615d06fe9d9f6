// Stand-in for DevExpress.XtraBars.LinksInfo: the designer's list of links; each entry becomes a link of the owner.
namespace DevExpress.XtraBars
{
    public class LinksInfo
    {
        readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public void AddRange(LinkPersistInfo[] items)
        {
            foreach (LinkPersistInfo info in items) {
                if (info?.Item == null)
                    continue;
                BarItemLink link = links.Add(info.Item, info.BeginGroup, info.KeyTip, null, info.Visible);
                if ((info.UserDefine & BarLinkUserDefines.Caption) != 0)
                    link.Caption = info.Caption;
            }
        }
    }
}
