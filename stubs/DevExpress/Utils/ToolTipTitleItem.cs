// Stand-in for DevExpress.Utils.ToolTipTitleItem: the title entry of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipTitleItem : ToolTipItem
    {
    }
}
