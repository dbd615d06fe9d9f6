// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItemCollection: the items of a gallery group.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemCollection : IEnumerable
    {
        readonly List<GalleryItem> items = new List<GalleryItem>();

        public void Add(GalleryItem item) { items.Add(item); }

        public void Clear() { items.Clear(); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
