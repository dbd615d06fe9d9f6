// Stand-in for DevExpress.XtraTab.XtraTabControl: a TabControl of XtraTabPages; hidden pages keep their place, headers are drawn with the page appearances.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage lastPage;
        int syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            DrawMode = TabDrawMode.OwnerDrawFixed;
            AppearancePage.Header.Changed += (s, e) => Invalidate();
            AppearancePage.HeaderActive.Changed += (s, e) => Invalidate();
        }

        public new XtraTabPageCollection TabPages { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public PageAppearance AppearancePage { get; } = new PageAppearance();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public string PaintStyleName { get; set; }

        public ImageList Images { get { return ImageList; } set { ImageList = value; } }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set {
                if (value != null && value.PageVisible && base.TabPages.Contains(value))
                    SelectedTab = value;
            }
        }

        /// <summary>The selected page's index in TabPages (hidden pages counted).</summary>
        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        }

        /// <summary>Shows the tabs of the visible pages, in TabPages order.</summary>
        internal void SyncPages()
        {
            XtraTabPage[] visible = TabPages.Cast<XtraTabPage>().Where(p => p.PageVisible).ToArray();
            if (visible.SequenceEqual(base.TabPages.Cast<TabPage>().OfType<XtraTabPage>()) && visible.Length == base.TabPages.Count)
                return;
            XtraTabPage selected = SelectedTabPage;
            syncing++;
            try {
                base.TabPages.Clear();
                base.TabPages.AddRange(visible);
                if (selected != null && visible.Contains(selected))
                    SelectedTab = selected;
            }
            finally { syncing--; }
            RaiseIfPageChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing == 0)
                RaiseIfPageChanged();
        }

        void RaiseIfPageChanged()
        {
            XtraTabPage page = SelectedTabPage;
            if (page == lastPage)
                return;
            XtraTabPage prev = lastPage;
            lastPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= base.TabPages.Count)
                return;
            XtraTabPage page = base.TabPages[e.Index] as XtraTabPage;
            bool active = e.Index == SelectedIndex;
            AppearanceObject own = page?.Appearance.Header;
            AppearanceObject common = active ? AppearancePage.HeaderActive : AppearancePage.Header;
            Color back = own != null && !own.BackColor.IsEmpty ? own.BackColor : !common.BackColor.IsEmpty ? common.BackColor : SystemColors.Control;
            Color fore = own != null && !own.ForeColor.IsEmpty ? own.ForeColor : !common.ForeColor.IsEmpty ? common.ForeColor : SystemColors.ControlText;
            Font font = own != null && own.HasFont ? own.Font : common.HasFont ? common.Font : Font;
            using (Brush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, e.Bounds);
            Rectangle r = e.Bounds;
            if (ImageList != null && page != null && page.ImageIndex >= 0 && page.ImageIndex < ImageList.Images.Count) {
                Image img = ImageList.Images[page.ImageIndex];
                e.Graphics.DrawImage(img, r.X + 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                r = new Rectangle(r.X + img.Width + 4, r.Y, r.Width - img.Width - 4, r.Height);
            }
            TextRenderer.DrawText(e.Graphics, page?.Text ?? base.TabPages[e.Index].Text, font, r, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
