// Stand-in for DevExpress.XtraLayout.LayoutControl: places each item's control in the rectangle its layout item gives (captions drawn before).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : ContainerControl, IStyleController, ISupportInitialize
    {
        LayoutControlGroup root;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public LayoutControlGroup Root { get { return root; } set { root = value; PerformLayout(); Invalidate(); } }

        public void BeginInit() { }

        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root != null)
                Arrange(root, Point.Empty, null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null)
                Arrange(root, Point.Empty, e.Graphics);
        }

        /// <summary>Places the group's controls (or, with a Graphics, draws the visible captions).</summary>
        void Arrange(LayoutControlGroup group, Point origin, Graphics g)
        {
            Point o = new Point(origin.X + group.Location.X + group.Padding.Left, origin.Y + group.Location.Y + group.Padding.Top);
            foreach (BaseLayoutItem item in group.Items) {
                LayoutControlGroup sub = item as LayoutControlGroup;
                if (sub != null) {
                    Arrange(sub, o, g);
                    continue;
                }
                LayoutControlItem ci = item as LayoutControlItem;
                if (ci == null)
                    continue;
                Rectangle r = new Rectangle(o.X + ci.Location.X + ci.Padding.Left, o.Y + ci.Location.Y + ci.Padding.Top,
                    Math.Max(0, ci.Size.Width - ci.Padding.Left - ci.Padding.Right), Math.Max(0, ci.Size.Height - ci.Padding.Top - ci.Padding.Bottom));
                if (ci.TextVisible && ci.TextSize.Width > 0) {
                    int w = ci.TextSize.Width + group.OptionsItemText.TextToControlDistance;
                    if (g != null && !string.IsNullOrEmpty(ci.Text))
                        TextRenderer.DrawText(g, ci.Text, Font, new Rectangle(r.X, r.Y, ci.TextSize.Width, r.Height), ForeColor, TextFormatFlags.VerticalCenter);
                    r = new Rectangle(r.X + w, r.Y, Math.Max(0, r.Width - w), r.Height);
                }
                if (g == null && ci.Control != null) {
                    if (!ci.FillControlToClientArea) {
                        int h = Math.Min(r.Height, ci.Control.GetPreferredSize(Size.Empty).Height);
                        r = new Rectangle(r.X, r.Y + (r.Height - h) / 2, r.Width, h);
                    }
                    ci.Control.Bounds = r;
                }
            }
        }
    }
}
