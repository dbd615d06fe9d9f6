// Stand-in for DevExpress.Utils.AppearanceObject: colours, font, image and text options that a control paints with.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, borderColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        int fontSizeDelta;
        FontStyle fontStyleDelta;
        LinearGradientMode gradientMode;
        Image image;
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();

        /// <summary>Raised whenever a value or switch changes, so the owning control repaints.</summary>
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            options.Changed += (s, e) => OnChanged();
            textOptions.Changed += (s, e) => OnChanged();
        }

        // Setting a value switches its "Use" option on, as the designer expects.
        public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = true; } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = true; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = true; } }

        /// <summary>The font set here, grown by FontSizeDelta and FontStyleDelta; the default font when none was set.</summary>
        public Font Font
        {
            get
            {
                Font f = font ?? System.Windows.Forms.Control.DefaultFont;
                if (fontSizeDelta == 0 && fontStyleDelta == FontStyle.Regular)
                    return f;
                return new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style | fontStyleDelta);
            }
            set { font = value; options.UseFont = true; }
        }
        public int FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; options.UseImage = true; } }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        /// <summary>True when the font was set or changed here.</summary>
        internal bool HasFont { get { return (font != null && options.UseFont) || fontSizeDelta != 0 || fontStyleDelta != FontStyle.Regular; } }

        public Color GetBackColor() { return backColor.IsEmpty ? SystemColors.Window : backColor; }

        internal Color GetForeColor() { return foreColor.IsEmpty ? SystemColors.ControlText : foreColor; }

        public Brush GetForeBrush(GraphicsCache cache) { return cache.GetSolidBrush(GetForeColor()); }

        /// <summary>Fills the rectangle with BackColor, or with the BackColor/BackColor2 gradient when both are set.</summary>
        public void DrawBackground(GraphicsCache cache, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            if (!backColor2.IsEmpty && !backColor.IsEmpty)
                using (Brush b = new LinearGradientBrush(bounds, backColor, backColor2, gradientMode))
                    cache.Graphics.FillRectangle(b, bounds);
            else
                cache.Graphics.FillRectangle(cache.GetSolidBrush(GetBackColor()), bounds);
        }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
