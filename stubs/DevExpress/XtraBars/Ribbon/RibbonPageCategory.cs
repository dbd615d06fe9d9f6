// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageCategory: a contextual category of ribbon pages.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCategory : Component
    {
    }
}
