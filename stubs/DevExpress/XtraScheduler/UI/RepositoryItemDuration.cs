// Stand-in for DevExpress.XtraScheduler.UI.RepositoryItemDuration: a combo box of durations (settings only).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI
{
    public class RepositoryItemDuration : RepositoryItemComboBox
    {
        /// <summary>The text shown while the editor is disabled.</summary>
        public string DisabledStateText { get; set; }

        /// <summary>True: the list starts with an empty entry.</summary>
        public bool ShowEmptyItem { get; set; }
    }
}
