// Stand-in for DevExpress.XtraTab.XtraTabPageCollection: all pages of an XtraTabControl, hidden ones included.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : IEnumerable
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count { get { return pages.Count; } }

        public XtraTabPage this[int index] { get { return pages[index]; } }

        /// <summary>Adds the page at the end; a page the collection holds already stays where it is.</summary>
        public XtraTabPage Add(XtraTabPage page)
        {
            if (!pages.Contains(page))
                Insert(pages.Count, page);
            return page;
        }

        public void AddRange(XtraTabPage[] range)
        {
            foreach (XtraTabPage p in range)
                Attach(p);
            pages.AddRange(range);
            owner.SyncPages();
        }

        public void Insert(int index, XtraTabPage page)
        {
            Attach(page);
            pages.Insert(index, page);
            owner.SyncPages();
        }

        public void Remove(XtraTabPage page)
        {
            if (pages.Remove(page)) {
                page.Owner = null;
                owner.SyncPages();
            }
        }

        public void Clear()
        {
            foreach (XtraTabPage p in pages)
                p.Owner = null;
            pages.Clear();
            owner.SyncPages();
        }

        public bool Contains(XtraTabPage page) { return pages.Contains(page); }

        internal int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }

        void Attach(XtraTabPage page)
        {
            if (page.Owner != null && page.Owner != owner)
                page.Owner.TabPages.Remove(page);
            pages.Remove(page);
            page.Owner = owner;
        }

        public IEnumerator GetEnumerator() { return pages.ToArray().GetEnumerator(); }
    }
}
