// Stand-in for DevExpress.XtraNavBar.NavBarGroupEventArgs (and its handler): a nav bar group event.
using System;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarGroupEventArgs : EventArgs
    {
    }
}
