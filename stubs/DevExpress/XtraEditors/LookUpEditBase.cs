// Stand-in for DevExpress.XtraEditors.LookUpEditBase: the base of the data-bound drop-down editors.
namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
    }
}
