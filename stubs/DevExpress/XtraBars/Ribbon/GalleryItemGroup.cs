// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItemGroup: a group of gallery items.
namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroup
    {
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }
}
