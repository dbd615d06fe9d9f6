// Stand-in for DevExpress.XtraBars.PopupMenuBase: a menu of bar item links shown as a WinForms context menu.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class PopupMenuBase : Component, ISupportInitialize, PopupControl
    {
        BarManager manager;
        ContextMenuStrip strip;

        public PopupMenuBase()
        {
            ItemLinks = new BarItemLinkCollection(this, () => ActiveManager);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public PopupMenuBase(IContainer container) : this() { container?.Add(this); }

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public RibbonControl Ribbon { get; set; }
        public BarManager Manager { get { return manager; } set { manager = value; } }
        public string MenuCaption { get; set; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public MenuDrawMode MenuDrawMode { get; set; }
        public int MinWidth { get; set; }
        public bool AllowRibbonQATMenu { get; set; } = true;

        internal BarManager ActiveManager { get { return manager ?? Ribbon?.Manager; } }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Shows the menu at the screen point.</summary>
        public void ShowPopup(Point p)
        {
            if (strip == null) {
                strip = new ContextMenuStrip();
                if (MinWidth > 0)
                    strip.MinimumSize = new Size(MinWidth, 0);
            }
            HidePopup();
            BarUtils.Clear(strip.Items);
            FillMenu(strip.Items);
            if (strip.Items.Count > 0)
                strip.Show(p);
        }

        public void HidePopup()
        {
            if (strip != null && strip.Visible)
                strip.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        /// <summary>Replaces the items of a drop-down (of a button whose drop-down control is this menu) with the menu's.</summary>
        internal void FillDropDown(ToolStripItemCollection items)
        {
            BarUtils.Clear(items);
            FillMenu(items);
        }

        /// <summary>The menu's WinForms items, made from the links each time the menu shows.</summary>
        internal virtual void FillMenu(ToolStripItemCollection items) { ItemLinks.AddViews(items, true); }
    }
}
