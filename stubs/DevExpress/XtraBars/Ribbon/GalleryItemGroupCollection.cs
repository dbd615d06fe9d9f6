// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItemGroupCollection: the groups of a gallery.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroupCollection : IEnumerable
    {
        readonly List<GalleryItemGroup> groups = new List<GalleryItemGroup>();

        public GalleryItemGroup this[int index] { get { return groups[index]; } }

        public void AddRange(GalleryItemGroup[] items) { groups.AddRange(items); }

        public IEnumerator GetEnumerator() { return groups.GetEnumerator(); }
    }
}
