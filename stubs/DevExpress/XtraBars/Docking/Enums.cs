// Stand-in for the DevExpress.XtraBars.Docking enums (panel visibility, docking side).
namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}
