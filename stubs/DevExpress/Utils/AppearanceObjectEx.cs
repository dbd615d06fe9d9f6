// Stand-in for DevExpress.Utils.AppearanceObjectEx: an appearance kept by grid and bar elements.
namespace DevExpress.Utils
{
    public class AppearanceObjectEx : AppearanceObject
    {
    }
}
