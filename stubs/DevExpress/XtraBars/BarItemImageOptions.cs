// Stand-in for DevExpress.XtraBars.BarItemImageOptions: the image indexes (and large image) of a bar item.
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        readonly BarItem owner;
        int imageIndex = -1, largeImageIndex = -1;
        Image largeImage;

        internal BarItemImageOptions(BarItem owner) { this.owner = owner; }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; owner.Changed(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; owner.Changed(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; owner.Changed(); } }
    }
}
