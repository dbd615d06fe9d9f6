// Stand-in for DevExpress.XtraBars.QueryShowPopupMenuEventArgs (and its handler): the context menu about to show; a handler may swap or cancel it.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public delegate void QueryShowPopupMenuEventHandler(object sender, QueryShowPopupMenuEventArgs e);

    public class QueryShowPopupMenuEventArgs : CancelEventArgs
    {
        internal QueryShowPopupMenuEventArgs(PopupMenu menu) { Menu = menu; }

        public PopupMenu Menu { get; set; }
    }
}
