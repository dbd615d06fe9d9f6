// Stand-in for DevExpress.Utils.TextOptions: text alignment and wrapping of an appearance.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class TextOptions
    {
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        WordWrap wordWrap;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; OnChanged(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The layout these options describe, for drawing text.</summary>
        internal StringFormat GetStringFormat(HorzAlignment defaultH = HorzAlignment.Near)
        {
            StringFormat sf = new StringFormat();
            HorzAlignment h = hAlignment == HorzAlignment.Default ? defaultH : hAlignment;
            sf.Alignment = h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = vAlignment == VertAlignment.Top ? StringAlignment.Near : vAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (wordWrap != WordWrap.Wrap)
                sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }

        internal ContentAlignment ToContentAlignment(HorzAlignment defaultH = HorzAlignment.Near)
        {
            HorzAlignment h = hAlignment == HorzAlignment.Default ? defaultH : hAlignment;
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }
}
