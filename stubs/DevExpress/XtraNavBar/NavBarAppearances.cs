// Stand-in for DevExpress.XtraNavBar.NavBarAppearances: the appearances of a nav bar.
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public class NavBarAppearances
    {
        public AppearanceObject NavigationPaneHeader { get; } = new AppearanceObject();
    }
}
