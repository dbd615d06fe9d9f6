using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DefaultFontWithAttributes
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DefaultFontWithAttributes(DefaultFontWithAttributes other)
        {
            FieldCopy.CopyAll(this, other, typeof(DefaultFontWithAttributes));
        }

        /// <summary>
        /// A font of the given western and asian names, style and colour; null names and colour
        /// are automatic.
        /// </summary>
        public DefaultFontWithAttributes(string westernFontName, string asianFontName, FontStyle fontStyle, WizColor fontColor)
        {
            this.westernFontName = westernFontName;
            this.asianFontName = asianFontName;
            this.fontStyle = fontStyle;
            this.fontColor = fontColor;
        }
    }
}
