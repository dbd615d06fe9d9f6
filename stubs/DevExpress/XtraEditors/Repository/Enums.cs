// Stand-in for the DevExpress.XtraEditors.Repository calendar enums.
namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarSelectionMode { Single, Multiple }

    public enum CalendarView { Default, Classic, Vista }
}
