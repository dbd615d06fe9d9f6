// Stand-in for DevExpress.XtraBars.MenuAppearance: the appearances of a drop-down menu.
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class MenuAppearance
    {
        public MenuStateAppearances AppearanceMenu { get; } = new MenuStateAppearances();
        public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject();
    }

    /// <summary>The appearances of a menu in its states; the code sets the normal one.</summary>
    public class MenuStateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }
}
