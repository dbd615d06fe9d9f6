using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
    public partial class Localization
    {
        /// <summary>
        /// A regular font of the family at the size of the controls' default font.
        /// </summary>
        public static Font GetControlFont(string fontName)
        {
            return FontCache.GetFontWithStyleReplacement(fontName, Control.DefaultFont.SizeInPoints, FontStyle.Regular);
        }
    }
}
