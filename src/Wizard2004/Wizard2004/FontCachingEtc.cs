/*
 * Builds GDI+ fonts through a process-wide cache and reports fonts that cannot be created.
 * GetFontWithStyleReplacement checks which styles a family offers and asks GetFont for the wanted
 * style or for the first of Regular, Bold and Italic that exists. GetFont returns the cached Font
 * for the same name, size and style text, or constructs one and stores it. When the Font
 * constructor rejects its arguments, GetFont throws WizardIllegalLabelStyleException carrying the
 * family and style.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace Wizard2004
{
    /// <summary>
    /// Carries the western family, the Asian family and the style of a font that could not be
    /// built; GetFont fills only the western family and leaves the Asian one null.
    /// </summary>
    [Serializable]
    public class WizardIllegalLabelStyleException : WizardRollbackableException
    {
        string westernFontFamily;
        string asianFontFamily;
        FontStyle fontStyle;

        public string WesternFontFamily
        {
            get { return westernFontFamily; }
        }

        public string AsianFontFamily
        {
            get { return asianFontFamily; }
        }

        public FontStyle FontStyle
        {
            get { return fontStyle; }
        }

        public WizardIllegalLabelStyleException(string westernFontFamily, string asianFontFamily, FontStyle fontStyle)
        {
            this.westernFontFamily = westernFontFamily;
            this.asianFontFamily = asianFontFamily;
            this.fontStyle = fontStyle;
        }
    }

    public class FontCache
    {
        /// <summary>
        /// Shared by all callers for the life of the process; entries are added and never removed,
        /// so each key keeps the first Font built for it.
        /// </summary>
        static Hashtable fontsHash = new Hashtable(101, 1.0f);

        public static Font GetFontWithStyleReplacement(string fontFamily, float sizeInPoints, FontStyle fontStyle)
        {
            Font returnFont;

            string familyName = fontFamily;
            // A leading '@' marks the vertical variant of a family on Windows; it is stripped for
            // the style check, while GetFont receives the unstripped name.
            if (fontFamily[0] == '@')
            {
                familyName = new StringBuilder(fontFamily, 1, fontFamily.Length - 1, 100).ToString();
            }
            // The FontFamily constructor throws ArgumentException if the family is not installed,
            // and that exception reaches the caller.
            FontFamily fFamily = new FontFamily(familyName);
            if (fFamily.IsStyleAvailable(fontStyle)) // Desired style available?
                returnFont = FontCache.GetFont(fontFamily, sizeInPoints, fontStyle);
            else if (fFamily.IsStyleAvailable(FontStyle.Regular))   // Regular style available?
            {
                returnFont = FontCache.GetFont(fontFamily, sizeInPoints, FontStyle.Regular);
            }
            else if (fFamily.IsStyleAvailable(FontStyle.Bold))   // Bold style available?
                returnFont = FontCache.GetFont(fontFamily, sizeInPoints, FontStyle.Bold);
            else if (fFamily.IsStyleAvailable(FontStyle.Italic))   // Italic style available?
                returnFont = FontCache.GetFont(fontFamily, sizeInPoints, FontStyle.Italic);
            else    // Nothing else is available
                returnFont = null;
            // Null when the family offers none of the four styles tried.
            return returnFont;
        }

        public static Font GetFont(string fontFamilyName, float sizeInPoints, FontStyle fontStyle)
        {
            if ( fontFamilyName == null || fontFamilyName == "" ) // member does not have an assigned font
                return null;

            // The key is the name, size text and style text run together, e.g. "Arial", 9.5 and
            // Bold give "Arial9.5Bold"; the size text follows the current culture.
            StringBuilder sb = new StringBuilder(fontFamilyName);
            sb.Append(sizeInPoints.ToString());
            sb.Append(fontStyle.ToString());
            string key = sb.ToString();
            Font theFont = null;
            if (fontsHash.Contains(key) == true)
            {
                theFont = (Font)fontsHash[key];
            }
            else
            {
                try
                {
                    // For the listed names the requested style is replaced before the Font is
                    // built, while the key already built still holds the requested style.
                    switch (fontFamilyName)
                    {
                        case "MSGothic":
                            fontStyle = FontStyle.Italic;
                            break;
                        case "Courier New":
                            fontStyle = FontStyle.Bold;
                            break;
                        case "Microsoft Sans Serif Italic":
                            fontStyle = FontStyle.Italic;
                            break;
                        case "Times New Roman":
                            fontStyle = FontStyle.Italic;
                            break;
                        case "Arial Bold":
                            fontStyle = FontStyle.Bold;
                            break;
                        case "Courier New Bold":
                            fontStyle = FontStyle.Bold;
                            break;
                        case "Consolas Italic":
                            fontStyle = FontStyle.Italic;
                            break;
                    }
                    theFont = new Font(fontFamilyName, sizeInPoints, fontStyle);
                    fontsHash[key] = theFont;
                }
                catch (ArgumentException)
                {
                    // Wrapping the ArgumentException lets callers handle a bad label style and
                    // still see which family and style it was.
                    throw new WizardIllegalLabelStyleException(fontFamilyName, null, fontStyle);
                }
            }
            return theFont;
        }
    }
}
