// Stand-in for DevExpress.XtraBars.BarStaticItem: a text (and image) label in a bar or menu.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        BarStaticItemSize autoSize = BarStaticItemSize.Content;
        StringAlignment textAlignment = StringAlignment.Near;

        public BorderStyles Border { get; set; }
        public BarStaticItemSize AutoSize { get { return autoSize; } set { autoSize = value; Changed(); } }
        public StringAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Changed(); } }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var label = new ToolStripLabel();
            label.Click += (s, e) => OnClick(link);
            return Register(label, link);
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            v.AutoSize = autoSize != BarStaticItemSize.None || Width <= 0;
            if (!v.AutoSize)
                v.Width = Width;
            v.TextAlign = textAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }
}
