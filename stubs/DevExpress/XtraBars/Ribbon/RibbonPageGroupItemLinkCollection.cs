// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroupItemLinkCollection: the links of a ribbon group.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection
    {
        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group, Func<BarManager> manager) : base(group, manager) { }
    }
}
