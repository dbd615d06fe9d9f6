// Stand-in for DevExpress.XtraEditors.IStyleController: an object (e.g. a LayoutControl) that styles the editors given to it.
namespace DevExpress.XtraEditors
{
    public interface IStyleController
    {
    }
}
