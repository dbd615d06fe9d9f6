// Stand-in for DevExpress.XtraEditors.BaseCheckEdit: the base of the check editors.
namespace DevExpress.XtraEditors
{
    public class BaseCheckEdit : BaseEdit
    {
    }
}
