// Stand-in for DevExpress.Skins.CommonSkins: gives the skin of a look and feel.
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    public class CommonSkins
    {
        static readonly Skin skin = new Skin();

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) { return skin; }
    }
}
