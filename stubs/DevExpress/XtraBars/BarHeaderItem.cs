// Stand-in for DevExpress.XtraBars.BarHeaderItem: a bold heading between the items of a menu.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarHeaderItem : BarStaticItem
    {
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            v.Font = new Font(v.Font, FontStyle.Bold);
        }
    }
}
