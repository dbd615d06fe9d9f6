// Stand-in for DevExpress.XtraBars.Ribbon.RibbonStatusBar: the status bar under a ribbon form.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : StatusStrip
    {
    }
}
