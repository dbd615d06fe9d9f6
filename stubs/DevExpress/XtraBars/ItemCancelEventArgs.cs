// Stand-in for DevExpress.XtraBars.ItemCancelEventArgs (and its handler): a bar item event that can be cancelled.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class ItemCancelEventArgs : CancelEventArgs
    {
    }
}
