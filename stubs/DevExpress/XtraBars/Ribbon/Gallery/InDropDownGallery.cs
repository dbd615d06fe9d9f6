// Stand-in for DevExpress.XtraBars.Ribbon.Gallery.InDropDownGallery: the gallery of a gallery drop-down; its items show as menu items and a click raises ItemClick.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class InDropDownGallery : BaseGallery
    {
        public bool AutoHideGallery { get; set; }
        public CheckDrawMode CheckDrawMode { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public object Images { get; set; }
        public Size ImageSize { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public SkinPaddingEdges ItemImagePadding { get; set; }
        public SkinPaddingEdges ItemTextPadding { get; set; }
        public bool ShowGroupCaption { get; set; }
        public bool ShowItemText { get; set; } = true;
        public ShowScrollBar ShowScrollBar { get; set; }
        public GallerySizeMode SizeMode { get; set; }

        public event GalleryItemClickEventHandler ItemClick;

        public void BeginUpdate() { }

        public void EndUpdate() { }

        /// <summary>One menu item per gallery item (picture, caption, check mark), then a separator.</summary>
        internal void AddViews(ToolStripItemCollection items)
        {
            int start = items.Count;
            foreach (GalleryItemGroup group in Groups)
                foreach (GalleryItem item in group.Items) {
                    var v = new ToolStripMenuItem(ShowItemText ? item.Caption : null, item.Image) { Checked = item.Checked, ToolTipText = item.SuperTip?.ToText() };
                    v.Click += (s, e) => OnItemClick(item);
                    items.Add(v);
                }
            if (items.Count > start)
                items.Add(new ToolStripSeparator());
        }

        void OnItemClick(GalleryItem item)
        {
            if (ItemCheckMode == ItemCheckMode.SingleRadio || ItemCheckMode == ItemCheckMode.SingleCheck) {
                foreach (GalleryItemGroup group in Groups)
                    foreach (GalleryItem other in group.Items)
                        if (other != item)
                            other.Checked = false;
                item.Checked = ItemCheckMode == ItemCheckMode.SingleRadio || !item.Checked;
            }
            else if (ItemCheckMode == ItemCheckMode.Multiple)
                item.Checked = !item.Checked;
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
        }
    }
}
