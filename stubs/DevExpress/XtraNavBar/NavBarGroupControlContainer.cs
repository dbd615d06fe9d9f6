// Stand-in for DevExpress.XtraNavBar.NavBarGroupControlContainer: the controls a nav bar group shows when it is the active group.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroupControlContainer : Panel
    {
    }
}
