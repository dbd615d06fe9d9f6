// Stand-in for DevExpress.XtraEditors.PopupBaseAutoSearchEdit: the base of the list editors (combo boxes).
namespace DevExpress.XtraEditors
{
    public class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
    }
}
