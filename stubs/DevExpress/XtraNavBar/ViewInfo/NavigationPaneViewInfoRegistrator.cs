// Stand-in for DevExpress.XtraNavBar.ViewInfo.NavigationPaneViewInfoRegistrator: selects the navigation pane view (the only view shown here).
namespace DevExpress.XtraNavBar.ViewInfo
{
    public class NavigationPaneViewInfoRegistrator
    {
    }
}
