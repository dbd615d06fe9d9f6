// Stand-in for DevExpress.XtraBars.Ribbon.Gallery.BaseGallery: groups of gallery items with their layout settings.
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class BaseGallery
    {
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public GallerySizeMode AutoSize { get; set; }
        public bool DrawImageBackground { get; set; } = true;
        public bool UseMaxImageSize { get; set; }

        /// <summary>The appearances of a gallery.</summary>
        public class GalleryAppearances
        {
            public ItemAppearances ItemCaptionAppearance { get; } = new ItemAppearances();
        }

        /// <summary>The appearances of gallery items per state.</summary>
        public class ItemAppearances
        {
            public AppearanceObject Normal { get; } = new AppearanceObject();
            public AppearanceObject Hovered { get; } = new AppearanceObject();
        }
    }
}
