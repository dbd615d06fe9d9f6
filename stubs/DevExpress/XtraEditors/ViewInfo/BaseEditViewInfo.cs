// Stand-in for DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo: the state an editor is painted from.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }

        internal RepositoryItem Item { get; }

        public string DisplayText { get; internal set; } = string.Empty;

        public EditHitInfo HotInfo { get; } = new EditHitInfo();
    }
}
