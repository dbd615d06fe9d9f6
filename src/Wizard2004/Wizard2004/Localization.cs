using System.Drawing;
using System.Runtime.InteropServices;

namespace Wizard2004
{
    /// <summary>
    /// Helpers that turn a font family name into its localized form or its plain form.
    /// </summary>
    public partial class Localization
    {
        [DllImport("kernel32.dll")] internal static extern int GetSystemDefaultLangID();
        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID(); 


        /// <summary>
        /// Gets the localized representation of the font name.
        /// </summary>
        /// <param name="font">The font of which the name is localized.</param>
        /// <returns>The localized representation of the font name.</returns>
        public static string GetLocalizedFontName(Font font)
        {
            // ToLogFont fills this object in place, so a new instance is needed for each call.
            LogFont logFont = new LogFont();
            font.ToLogFont(logFont);
            return logFont.lfFaceName;
        }

        /// <summary>
        /// Gets the localized representation of the font name.
        /// </summary>
        /// <param name="fontName">The font name of which the name is localized.</param>
        /// <returns>The localized representation of the font name.</returns>
        public static string GetLocalizedFontName(string fontName)
        {
            string localizedFontName;

            // Any exception from the lookup is swallowed, so the caller always gets a name back.
            try
            {
                // Fonts that are not installed are not looked up and come back unchanged.
                if (FontFamilySubstitution.IsFontFamilyInstalled(fontName))
                {
                    // A 10-point regular font is only a probe for the face name; size and style do
                    // not matter here.
                    if (string.IsNullOrEmpty(localizedFontName = GetLocalizedFontName(FontCache.GetFontWithStyleReplacement(fontName, 10.0f, FontStyle.Regular))) == false)
                    {
                        return localizedFontName;
                    }
                }
            }
            // ignored
            catch
            {
            }
            // Used when the font is not installed, the lookup fails, or the localized name is null
            // or empty.
            return fontName;
        }

        /// <summary>
        /// Returns FontFamily.Name for the given name, or the given name unchanged if the family
        /// cannot be created.
        /// </summary>
        public static string GetAnsiFontName(string fontName)
        {
            string ansiFontName;
            FontFamily font;
            try
            {
                font = new FontFamily(fontName);
                ansiFontName = font.Name;
                // The family is only needed for its name, so it is released at once.
                font.Dispose();
            }
            catch
            {
                ansiFontName = fontName;
            }
            return ansiFontName;
        }
    }
}
