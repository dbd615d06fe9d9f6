// Stand-in for DevExpress.XtraBars.Docking.VisibilityChangedEventArgs (and its handler): a dock panel's new visibility.
using System;

namespace DevExpress.XtraBars.Docking
{
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class VisibilityChangedEventArgs : EventArgs
    {
        internal VisibilityChangedEventArgs(DockVisibility visibility) { Visibility = visibility; }

        public DockVisibility Visibility { get; }
    }
}
