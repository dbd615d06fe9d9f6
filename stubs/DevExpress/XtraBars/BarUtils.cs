// Helpers of the DevExpress.XtraBars stand-in (not a DevExpress type): deferred actions and menu clean-up.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    internal static class BarUtils
    {
        /// <summary>Runs the action once the message loop is idle (after a menu has closed).</summary>
        internal static void Later(Action action)
        {
            EventHandler handler = null;
            handler = (s, e) => {
                Application.Idle -= handler;
                action();
            };
            Application.Idle += handler;
        }

        /// <summary>Removes and disposes the WinForms items, so their bar items stop updating them.</summary>
        internal static void Clear(ToolStripItemCollection items)
        {
            var old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem item in old)
                item.Dispose();
        }
    }
}
