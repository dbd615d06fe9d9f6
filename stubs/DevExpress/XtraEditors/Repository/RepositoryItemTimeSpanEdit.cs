// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit: a spin editor's settings for a time span.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeSpanEdit : RepositoryItemSpinEdit
    {
    }
}
