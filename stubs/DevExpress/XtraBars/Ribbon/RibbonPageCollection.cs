// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageCollection: the pages of a ribbon.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : IEnumerable
    {
        readonly List<RibbonPage> pages = new List<RibbonPage>();
        readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        public int Count { get { return pages.Count; } }

        public void AddRange(RibbonPage[] items)
        {
            foreach (RibbonPage page in items) {
                page.Ribbon = ribbon;
                pages.Add(page);
            }
            ribbon.Rebuild();
        }

        public IEnumerator GetEnumerator() { return pages.GetEnumerator(); }
    }
}
