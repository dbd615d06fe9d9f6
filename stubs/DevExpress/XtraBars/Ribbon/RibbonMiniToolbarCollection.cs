// Stand-in for DevExpress.XtraBars.Ribbon.RibbonMiniToolbarCollection: the mini toolbars of a ribbon.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonMiniToolbarCollection : IEnumerable
    {
        readonly List<RibbonMiniToolbar> toolbars = new List<RibbonMiniToolbar>();
        readonly RibbonControl ribbon;

        internal RibbonMiniToolbarCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public void Add(RibbonMiniToolbar toolbar)
        {
            toolbar.Ribbon = ribbon;
            toolbars.Add(toolbar);
        }

        public IEnumerator GetEnumerator() { return toolbars.GetEnumerator(); }
    }
}
