// Stand-in for DevExpress.XtraTab.XtraTabPage: a TabPage that can be hidden (PageVisible) and has its own header appearance.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
            Appearance.Header.Changed += (s, e) => Owner?.Invalidate();
        }

        public PageAppearance Appearance { get; } = new PageAppearance();

        /// <summary>False hides the page's tab (the page stays in the control's TabPages).</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set {
                pageVisible = value;
                Owner?.SyncPages();
            }
        }

        internal XtraTabControl Owner { get; set; }
    }
}
