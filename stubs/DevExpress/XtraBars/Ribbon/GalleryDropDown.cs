// Stand-in for DevExpress.XtraBars.Ribbon.GalleryDropDown: a drop-down menu showing a gallery's items (caption and picture); a click raises the gallery's ItemClick.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryDropDown : PopupMenu
    {
        public GalleryDropDown() { }

        public GalleryDropDown(IContainer container) : base(container) { }

        public InDropDownGallery Gallery { get; } = new InDropDownGallery();

        internal override void FillMenu(ToolStripItemCollection items)
        {
            Gallery.AddViews(items);
            base.FillMenu(items);
        }
    }
}
