// Stand-in for DevExpress.XtraEditors.ListBoxDrawItemEventHandler: handler of a list's DrawItem event.
namespace DevExpress.XtraEditors
{
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
