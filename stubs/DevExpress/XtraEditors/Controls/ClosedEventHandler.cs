// Stand-in for DevExpress.XtraEditors.Controls.ClosedEventHandler: handler of a drop-down's Closed event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
