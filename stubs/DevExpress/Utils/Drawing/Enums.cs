// Stand-in for DevExpress.Utils.Drawing.ImageLayoutMode: how a background image is placed.
namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, TopLeft, Stretch }
}
