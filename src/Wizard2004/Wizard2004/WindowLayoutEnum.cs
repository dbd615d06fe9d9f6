/*
 * Lists three window layout choices, numbered 0 to 2 in declaration order.
 */
namespace Wizard2004
{
    public enum WindowLayoutEnum
    {
        OutlookStyle,
        DockingWindowsStyle,
        TabbedWindowsStyle		//tab documents interface
    }
}
