/*
 * Reports whether a font family maps a character to a glyph, checking its typefaces in turn and
 * returning true at the first match.
 */
using System;
using System.CodeDom;

namespace Wizard2004
{
    public class FontChecker
    {
        public static bool IsCharSupported(string fontFamily, char character)
        {
            var fontTest = new System.Windows.Media.FontFamily(fontFamily);
            ushort glyph;
            // The char becomes its UTF-16 code unit, so a surrogate half is looked up on its own.
            int charValue = Convert.ToUInt16(character);
            System.Windows.Media.GlyphTypeface glyphTypeFace;
            foreach (var typeface in fontTest.GetTypefaces())
            {
                typeface.TryGetGlyphTypeface(out glyphTypeFace);
                // A typeface without glyph data yields null and is skipped.
                if (glyphTypeFace != null)
                    if (glyphTypeFace.CharacterToGlyphMap.TryGetValue(charValue, out glyph))
                        return true;
            }

            return false;
        }
    }
}
