// Stand-in for DevExpress.Utils.ToolTipItem: a text entry of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; } = string.Empty;

        public int LeftIndent { get; set; }

        internal override string GetText() { return Text ?? string.Empty; }
    }
}
