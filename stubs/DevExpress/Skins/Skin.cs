// Stand-in for DevExpress.Skins.Skin: a skin's colour table; the stand-in paints with the system colours unchanged.
using System.Drawing;

namespace DevExpress.Skins
{
    public class Skin
    {
        public Color TranslateColor(Color color) { return color; }
    }
}
