// Stand-in for DevExpress.XtraBars.BarLinkContainerItem: a set of links shown in place of the item in bars and menus.
namespace DevExpress.XtraBars
{
    public class BarLinkContainerItem : BarCustomContainerItem
    {
    }
}
