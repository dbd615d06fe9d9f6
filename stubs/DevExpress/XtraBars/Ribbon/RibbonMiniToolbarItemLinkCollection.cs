// Stand-in for DevExpress.XtraBars.Ribbon.RibbonMiniToolbarItemLinkCollection: the links of a ribbon mini toolbar.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonMiniToolbarItemLinkCollection : BarItemLinkCollection
    {
        internal RibbonMiniToolbarItemLinkCollection(RibbonMiniToolbar toolbar, Func<BarManager> manager) : base(null, manager) { Toolbar = toolbar; }

        public RibbonMiniToolbar Toolbar { get; }
    }
}
