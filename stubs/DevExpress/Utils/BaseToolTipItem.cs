// Stand-in for DevExpress.Utils.BaseToolTipItem: one entry of a SuperToolTip.
namespace DevExpress.Utils
{
    public class BaseToolTipItem
    {
        /// <summary>The words this entry shows.</summary>
        internal virtual string GetText() { return string.Empty; }
    }
}
