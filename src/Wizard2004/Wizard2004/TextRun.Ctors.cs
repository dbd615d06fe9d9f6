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

        /// <summary>
        /// A run read back: its text and colour, in a font of its family, size and style, and its
        /// measured size.
        /// </summary>
        protected TextRun(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this(info.GetString("str"), (WizColor)info.GetValue("color", typeof(WizColor)), info.GetString("fontFamily"),
                   info.GetSingle("fontSize"), (FontStyle)info.GetValue("fontStyle", typeof(FontStyle)))
        {
            this.size = (SizeF)info.GetValue("size", typeof(SizeF));
        }
    }
}
