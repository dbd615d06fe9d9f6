// Stand-in for DevExpress.XtraTab.TabPageChangedEventHandler: handler of SelectedPageChanged.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
