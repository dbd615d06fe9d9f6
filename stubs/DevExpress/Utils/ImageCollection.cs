// Stand-in for DevExpress.Utils.ImageCollection: a component holding the images bar items and editors pick by index.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly Images images = new Images();
        ImageCollectionStreamer imageStream;

        public ImageCollection() { }

        public ImageCollection(IContainer container) { container?.Add(this); }

        public Images Images { get { return images; } }

        public Size ImageSize { get; set; } = new Size(16, 16);

        /// <summary>The designer's stored images; setting it replaces the collection's content.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set {
                imageStream = value;
                if (value != null) {
                    images.Clear();
                    foreach (Image img in value.Images)
                        images.Add(img);
                }
            }
        }

        public void AddImage(Image image) { images.Add(image); }

        /// <summary>Puts a stock image at the index (at the end when the index is past it), under the given key name.</summary>
        public void InsertGalleryImage(string name, string galleryPath, Image image, int index) { images.Insert(index, image, name); }

        /// <summary>
        /// Appends every image of the embedded .resources file <paramref name="resourceName"/> of <paramref name="assembly"/>
        /// (in key order, each key kept as the image's key name); without such a file, the images of the resource manager's set.
        /// </summary>
        public void AddImages(ResourceManager resourceManager, string resourceName, Assembly assembly)
        {
            var found = new System.Collections.Generic.List<DictionaryEntry>();
            var stream = assembly?.GetManifestResourceStream(resourceName);
            if (stream != null) {
                using (var reader = new ResourceReader(stream))
                    foreach (DictionaryEntry e in reader)
                        found.Add(e);
            }
            else if (resourceManager != null) {
                ResourceSet set = resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
                if (set != null)
                    foreach (DictionaryEntry e in set)
                        found.Add(e);
            }
            foreach (DictionaryEntry e in found.OrderBy(x => (string)x.Key, System.StringComparer.Ordinal))
                if (e.Value is Image)
                    images.Add((Image)e.Value, (string)e.Key);
        }

        public void Clear() { images.Clear(); }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
