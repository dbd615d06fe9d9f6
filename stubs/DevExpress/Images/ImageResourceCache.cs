// Stand-in for DevExpress.Images.ImageResourceCache: the library's stock images by path; the stand-in has none, so each is a blank 16x16 image.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Images
{
    public class ImageResourceCache
    {
        readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public static ImageResourceCache Default { get; } = new ImageResourceCache();

        public Image GetImage(string path)
        {
            Image img;
            if (!images.TryGetValue(path ?? string.Empty, out img))
                images[path ?? string.Empty] = img = new Bitmap(16, 16);
            return img;
        }
    }
}
