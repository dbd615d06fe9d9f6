// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection: the groups of a ribbon page.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupCollection : IEnumerable
    {
        readonly List<RibbonPageGroup> groups = new List<RibbonPageGroup>();
        readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }

        public void AddRange(RibbonPageGroup[] items)
        {
            foreach (RibbonPageGroup group in items) {
                group.Page = page;
                groups.Add(group);
            }
            page.Ribbon?.Rebuild();
        }

        public IEnumerator GetEnumerator() { return groups.GetEnumerator(); }
    }
}
