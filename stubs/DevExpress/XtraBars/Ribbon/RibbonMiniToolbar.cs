// Stand-in for DevExpress.XtraBars.Ribbon.RibbonMiniToolbar: a small toolbar shown with a context menu; its items head the menu, separated from the menu's own.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonMiniToolbar : Component
    {
        // The WinForms items showing the toolbar in the menu currently open.
        readonly List<ToolStripItem> shown = new List<ToolStripItem>();

        public RibbonMiniToolbar() { ItemLinks = new RibbonMiniToolbarItemLinkCollection(this, () => Ribbon?.Manager ?? PopupMenu?.ActiveManager); }

        public RibbonMiniToolbar(IContainer container) : this() { container?.Add(this); }

        public RibbonMiniToolbarItemLinkCollection ItemLinks { get; }
        public ContentAlignment Alignment { get; set; }
        public bool AllowShowingWhenPopupIsOpen { get; set; }
        public Control ParentControl { get; set; }
        public PopupMenu PopupMenu { get; set; }

        internal RibbonControl Ribbon { get; set; }

        /// <summary>Hides the toolbar's items in the open menu.</summary>
        public void Hide()
        {
            foreach (ToolStripItem item in shown)
                if (!item.IsDisposed)
                    item.Available = false;
            shown.Clear();
        }

        /// <summary>Adds the toolbar's items to a menu about to show, followed by a separator.</summary>
        internal void AddViews(ToolStripItemCollection items)
        {
            shown.Clear();
            int start = items.Count;
            ItemLinks.AddViews(items, true);
            if (items.Count > start)
                items.Add(new ToolStripSeparator());
            for (int i = start; i < items.Count; i++)
                shown.Add(items[i]);
        }
    }
}
