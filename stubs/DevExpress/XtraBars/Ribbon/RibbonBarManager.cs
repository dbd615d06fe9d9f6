// Stand-in for DevExpress.XtraBars.Ribbon.RibbonBarManager: the bar manager inside a ribbon; its item clicks are the ribbon's.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; }

        internal RibbonControl Ribbon { get; }

        public bool ShowScreenTipsInToolbars { get; set; } = true;

        internal override BarItems CreateItems() { return new RibbonBarItems(this); }

        internal override Control OwnerControl { get { return Ribbon; } }
    }
}
