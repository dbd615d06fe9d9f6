// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel: the paint style and skin a control asks for (kept, nothing repainted).
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        string skinName = string.Empty;

        public string SkinName
        {
            get { return skinName; }
            set { skinName = value ?? string.Empty; SkinManager.Default.Register(skinName); }
        }

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public bool UseWindowsXPTheme { get; set; }
    }
}
