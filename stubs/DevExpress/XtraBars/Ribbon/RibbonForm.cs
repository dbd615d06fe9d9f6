// Stand-in for DevExpress.XtraBars.Ribbon.RibbonForm: the form a ribbon sits on.
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : XtraForm
    {
    }
}
