// Stand-in for DevExpress.XtraBars.PopupControl: what a drop-down button opens (a popup menu or a popup control container).
namespace DevExpress.XtraBars
{
    public interface PopupControl
    {
        void HidePopup();
    }
}
