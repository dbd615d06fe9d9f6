// Stand-in for DevExpress.XtraBars.Ribbon.GalleryItem: a picture with a caption in a gallery; it can be checked.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        public string Caption { get; set; }
        public bool Checked { get; set; }
        public Image Image { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
    }
}
