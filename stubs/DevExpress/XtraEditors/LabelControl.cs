// Stand-in for DevExpress.XtraEditors.LabelControl: a label drawing its Text (and image) with its Appearance; it sizes itself to the text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode autoSizeMode;
        BorderStyles borderStyle = BorderStyles.NoBorder;

        public LabelControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            TabStop = false;
            AutoSize = true;
        }

        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        /// <summary>Default/Horizontal: the width follows the text; Vertical: the text wraps and the height follows; None: fixed size.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        bool Wraps
        {
            get {
                return autoSizeMode == LabelAutoSizeMode.Vertical
                    || (Appearance.Options.UseTextOptions && Appearance.TextOptions.WordWrap == WordWrap.Wrap);
            }
        }

        TextFormatFlags Flags
        {
            get {
                TextFormatFlags f = TextFormatFlags.NoPrefix | (Wraps ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                if (Appearance.Options.UseTextOptions) {
                    TextOptions t = Appearance.TextOptions;
                    f |= t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                    f |= t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
                }
                return f;
            }
        }

        Image Image { get { return Appearance.Options.UseImage ? Appearance.Image : null; } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size constraint = autoSizeMode == LabelAutoSizeMode.Vertical ? new Size(Width, int.MaxValue) : new Size(int.MaxValue, int.MaxValue);
            Size s = TextRenderer.MeasureText(Text ?? string.Empty, Font, constraint, Flags);
            if (Image != null)
                s = new Size(s.Width + Image.Width + 2, Math.Max(s.Height, Image.Height));
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                s.Width = Width;
            return s + Padding.Size;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoSize)
                Size = GetPreferredSize(Size.Empty);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (AutoSize)
                Size = GetPreferredSize(Size.Empty);
        }

        protected override void ApplyAppearance()
        {
            base.ApplyAppearance();
            if (AutoSize)
                Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            if (Image != null) {
                e.Graphics.DrawImage(Image, r.X, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height);
                r = new Rectangle(r.X + Image.Width + 2, r.Y, Math.Max(0, r.Width - Image.Width - 2), r.Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, Flags);
            if (borderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
