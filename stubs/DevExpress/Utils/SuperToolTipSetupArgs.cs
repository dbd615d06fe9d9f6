// Stand-in for DevExpress.Utils.SuperToolTipSetupArgs: the title SuperToolTip.Setup builds its entry from.
namespace DevExpress.Utils
{
    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
    }
}
