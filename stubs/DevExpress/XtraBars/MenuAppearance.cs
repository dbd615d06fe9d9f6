// Stand-in for DevExpress.XtraBars.MenuAppearance: the appearances of a drop-down menu.
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class MenuAppearance
    {
        public AppearanceObject AppearanceMenu { get; } = new AppearanceObject();
        public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject();
    }
}
