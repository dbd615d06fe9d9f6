// Stand-in for DevExpress.XtraBars.Bar: a tool bar (or the main menu) of a bar manager, shown as a WinForms tool strip.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar : Component
    {
        ToolStrip strip;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this, () => Manager);
            LinksPersistInfo = new LinksInfo(ItemLinks);
            ItemLinks.Changed += (s, e) => Refill();
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();

        internal BarManager Manager { get; set; }

        /// <summary>The tool strip showing the bar (a menu strip for the manager's main menu), made on first use.</summary>
        internal ToolStrip GetStrip()
        {
            if (strip == null) {
                strip = Manager != null && Manager.MainMenu == this ? new MenuStrip() : new ToolStrip();
                strip.Name = BarName;
                strip.Text = BarName;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
                Refill();
            }
            return strip;
        }

        void Refill()
        {
            if (strip == null)
                return;
            bool menu = strip is MenuStrip;
            ItemLinks.FillViews(strip.Items, menu);
            // Right-aligned links go to the far end of the strip.
            foreach (ToolStripItem v in strip.Items)
                if (v.Tag is BarItemLink link && link.Item.Alignment == BarItemLinkAlignment.Right)
                    v.Alignment = ToolStripItemAlignment.Right;
        }
    }
}
