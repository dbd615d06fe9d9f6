// Stand-in for DevExpress.XtraBars.Ribbon.DockingHelper: finds the dock manager working on a control's form.
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars.Ribbon
{
    public static class DockingHelper
    {
        public static DockManager GetDockManager(Control control) { return DockManager.FindFor(control); }
    }
}
