using System;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// This class is used when multiple objects get selected.
    /// 
    /// Here since we don't know all the settings for tabs (for Static text field), we cannot have all the attributes as
    /// Nullable&lt;bool&gt;
    /// 
    /// Bold, Italic, Underline and Color are normal and go in both the Label and the Field. Fonts must go through
    /// family, size, font attributes, and languages enum..
    /// 
    /// </summary>
    public class FontMultiselect
    {
        public bool? Bold { get; set; }         // Both Label and Field
        public bool? Italic { get; set; }       // Both Label and Field
        public bool? Underline { get; set; }    // Both Label and Field
        public WizColor Color { get; set; }     // Both Label and Field         Optional, may be automatic
        public bool? ColorIsAuto { get; set; }  // Both Label and Field         In almost all cases: true/false (need a false value set)
        public string WesternFontName { get; set; }         // Field only        Optional, may be automatic
        public bool? WesternFontIsAuto { get; set; }        // Field only (no such axis for Labels)     also true/false (need a false value)
        public string AsianFontName { get; set; }           // Field only        Optional, must use family name
        public bool? AsianFontIsAuto { get; set; }          // Field only (no such axis for Labels)         also true/false (need a false value)

        public string DefaultAsianFontName { get; set; }        // Field only
        public string DefaultWesternFontName { get; set; }        // Field only
        public bool EnableAsianFont { get; set; }           // Field only

        /// <summary>
        /// The font of a selection of labels, started from the first label.
        /// </summary>
        public FontMultiselect(IWizLabel label, string defaultWesternFontName, string defaultAsianFontName, bool enableAsianFont)
        {
            DefaultWesternFontName = defaultWesternFontName;
            DefaultAsianFontName = defaultAsianFontName;
            EnableAsianFont = enableAsianFont;
            Bold = label.Bold;
            Italic = label.Italic;
            Underline = label.Underline;
            Color = label.Color;
            ColorIsAuto = !label.IsColorChanged;
            WesternFontName = label.FontFamily;
            WesternFontIsAuto = string.Equals(defaultWesternFontName, label.FontFamily);
            AsianFontName = label.CJKVFontFamily;
            AsianFontIsAuto = string.Equals(defaultAsianFontName, label.CJKVFontFamily);
        }

        /// <summary>
        /// The font of a selection of fields (series, data sets), started from the first one.
        /// </summary>
        public FontMultiselect(DefaultFontWithAttributes font, string defaultWesternFontName, string defaultAsianFontName, bool enableAsianFont)
        {
            DefaultWesternFontName = defaultWesternFontName;
            DefaultAsianFontName = defaultAsianFontName;
            EnableAsianFont = enableAsianFont;
            Bold = (font.FontStyle & FontStyle.Bold) == FontStyle.Bold;
            Italic = (font.FontStyle & FontStyle.Italic) == FontStyle.Italic;
            Underline = (font.FontStyle & FontStyle.Underline) == FontStyle.Underline;
            Color = font.FontColor;
            ColorIsAuto = font.FontColor == null;
            WesternFontName = font.WesternFontName;
            WesternFontIsAuto = font.WesternFontName == null;
            AsianFontName = font.AsianFontName;
            AsianFontIsAuto = font.AsianFontName == null;
        }

        /// <summary>
        /// Folds one more selected field's font into the summary. A setting that disagrees with
        /// what was gathered so far is cleared, and once cleared it stays cleared for the rest of
        /// the selection.
        /// </summary>
        public void Merge(DefaultFontWithAttributes font)
        {
            bool newB = (font.FontStyle & FontStyle.Bold) == FontStyle.Bold;
            // Equals on a bool against a bool? is true only when Bold holds the same value, so a
            // Bold already cleared to null stays null.
            if (!newB.Equals(Bold))
            {
                Bold = null;
            }
            bool newI = (font.FontStyle & FontStyle.Italic) == FontStyle.Italic;
            if (!newI.Equals(Italic))
            {
                Italic = null;
            }
            bool newU = (font.FontStyle & FontStyle.Underline) == FontStyle.Underline;
            if (!newU.Equals(Underline))
            {
                Underline = null;
            }

            // Check for the color, since we need it
            if (font.FontColor != null)
            {
                // Need to see if they are the same. If not, then no color
                if (Color != null && !Color.Equals(font.FontColor))
                {
                    Color = null;
                }
            }
            // If no font color, no color
            else
            {
                Color = null;
            }

            // A differing name becomes an empty string rather than null, and since the test only
            // skips null, an empty name is compared again against the next item and stays empty
            // unless the item's name is also empty.
            if (WesternFontName != null && !WesternFontName.Equals(font.WesternFontName))
            {
                WesternFontName = String.Empty;
            }
            // A field counts as automatic when it has no western font name. A setting that is null
            // never comes back, so a null start opts out of this check.
            if (WesternFontIsAuto != null && !WesternFontIsAuto.Equals(font.WesternFontName == null))
            {
                WesternFontIsAuto = null;
            }

            if (AsianFontName != null && !AsianFontName.Equals(font.AsianFontName))
            {
                AsianFontName = String.Empty;
            }
            if (AsianFontIsAuto != null && !AsianFontIsAuto.Equals(font.AsianFontName == null))
            {
                AsianFontIsAuto = null;
            }

            // Color counts as automatic when the field has no font color, matching the rule used
            // for Color just above.
            if (ColorIsAuto != null && !ColorIsAuto.Equals(font.FontColor == null))
            {
                ColorIsAuto = null;
            }
        }

        /// <summary>
        /// Folds a selected label into the summary with the same clear-on-difference rules as for
        /// fields.
        /// </summary>
        public void Merge(IWizLabel label)
        {
            bool newB = label.Bold;
            if (!newB.Equals(Bold))
            {
                Bold = null;
            }
            bool newI = label.Italic;
            if (!newI.Equals(Italic))
            {
                Italic = null;
            }
            bool newU = label.Underline;
            if (!newU.Equals(Underline))
            {
                Underline = null;
            }

            // Unlike the field overload, a label with no color leaves Color as it is.
            if (label.Color != null && Color != null && !Color.Equals(label.Color))
            {
                Color = null;
            }

            if (WesternFontName != null && !WesternFontName.Equals(label.FontFamily))
            {
                WesternFontName = string.Empty;
            }
            if (WesternFontIsAuto != null)
            {
                // A label has no automatic flag, so matching the default family counts as
                // automatic. DefaultWesternFontName must be set before this runs whenever
                // WesternFontIsAuto is not null.
                if (!WesternFontIsAuto.Equals((DefaultWesternFontName.Equals(label.FontFamily))))
                {
                    WesternFontIsAuto = null;
                }
            }
            if (AsianFontName != null && !AsianFontName.Equals(label.CJKVFontFamily))
            {
                AsianFontName = string.Empty;
            }
            if (AsianFontIsAuto != null)
            {
                // DefaultAsianFontName must be set here in the same way, whenever AsianFontIsAuto
                // is not null.
                if (!AsianFontIsAuto.Equals((DefaultAsianFontName.Equals(label.CJKVFontFamily))))
                {
                    AsianFontIsAuto = null;
                }
            }
            if (ColorIsAuto != null)
            {
                // An unchanged label color is treated as automatic.
                if (!ColorIsAuto.Equals((!label.IsColorChanged)))
                {
                    ColorIsAuto = null;
                }
            }
        }
    }
}
