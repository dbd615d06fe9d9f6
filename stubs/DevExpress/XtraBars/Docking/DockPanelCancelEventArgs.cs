// Stand-in for DevExpress.XtraBars.Docking.DockPanelCancelEventArgs (and its handler): a dock panel about to close.
using System.ComponentModel;

namespace DevExpress.XtraBars.Docking
{
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    public class DockPanelCancelEventArgs : CancelEventArgs
    {
    }
}
