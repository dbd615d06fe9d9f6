// Stand-in for DevExpress.XtraBars.PopupMenu: a context menu of bar items; its ribbon mini toolbar's items show above its own.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }

        public PopupMenu(IContainer container) : base(container) { }

        public RibbonMiniToolbar RibbonToolbar { get; set; }

        internal override void FillMenu(ToolStripItemCollection items)
        {
            RibbonToolbar?.AddViews(items);
            base.FillMenu(items);
        }
    }
}
