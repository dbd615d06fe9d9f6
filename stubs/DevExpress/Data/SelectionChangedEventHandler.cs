// Stand-in for DevExpress.Data.SelectionChangedEventHandler: handler of a view's selection change.
namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
