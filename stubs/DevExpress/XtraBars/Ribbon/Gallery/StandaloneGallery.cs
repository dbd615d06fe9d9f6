// Stand-in for DevExpress.XtraBars.Ribbon.Gallery.StandaloneGallery: a gallery outside a ribbon.
namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class StandaloneGallery : BaseGallery
    {
    }
}
