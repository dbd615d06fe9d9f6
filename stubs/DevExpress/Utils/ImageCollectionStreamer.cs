// Stand-in for DevExpress.Utils.ImageCollectionStreamer: the images a designer stores for an ImageCollection.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollectionStreamer
    {
        internal List<Image> Images { get; } = new List<Image>();
    }
}
