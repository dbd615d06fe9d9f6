// Stand-in for DevExpress.XtraBars.BarItemImageOptions: the image indexes of a bar item.
namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        readonly BarItem owner;
        int imageIndex = -1, largeImageIndex = -1;

        internal BarItemImageOptions(BarItem owner) { this.owner = owner; }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; owner.Changed(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; owner.Changed(); } }
    }
}
