// Stand-in for DevExpress.XtraEditors.GroupControl: a panel with a caption bar showing its Text; the children sit below the caption.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        Font CaptionFont { get { return AppearanceCaption.HasFont ? AppearanceCaption.Font : Font; } }

        int CaptionHeight { get { return CaptionFont.Height + 6; } }

        /// <summary>The client area less the caption bar.</summary>
        public override Rectangle DisplayRectangle
        {
            get {
                Rectangle r = base.DisplayRectangle;
                int h = Math.Min(CaptionHeight, r.Height);
                return new Rectangle(r.X, r.Y + h, r.Width, r.Height - h);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            Color back = AppearanceCaption.BackColor.IsEmpty ? SystemColors.ControlLight : AppearanceCaption.BackColor;
            using (Brush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, caption);
            Color fore = AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, Rectangle.Inflate(caption, -4, 0), fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }
    }
}
