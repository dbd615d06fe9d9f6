// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroupEventArgs: the arguments of a ribbon group event.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupEventArgs : EventArgs
    {
    }
}
