using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TextRun
    {
        /// <summary>
        /// A run of text in the colour and font; fontFamily is the family asked for (the font may be
        /// a substitute).
        /// </summary>
        public TextRun(WizColor color, Font font, string str, string fontFamily)
        {
            this.color = color;
            this.font = font;
            this.str = str;
            this.fontFamily = fontFamily;
        }

        /// <summary>
        /// A run of text in the colour, in a font of the family, size and style.
        /// </summary>
        public TextRun(string str, WizColor color, string fontFamily, float emSize, FontStyle fontStyle)
            : this(color, new Font(fontFamily, emSize, fontStyle), str, fontFamily)
        {
        }
    }
}
