// Stand-in for DevExpress.XtraScheduler.UI.RepositoryItemDuration: a combo box of durations (settings only).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI
{
    public class RepositoryItemDuration : RepositoryItemComboBox
    {
    }
}
