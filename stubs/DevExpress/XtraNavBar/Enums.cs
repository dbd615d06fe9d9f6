// Stand-in for the small DevExpress.XtraNavBar enums (drag-and-drop, group style, view kind).
namespace DevExpress.XtraNavBar
{
    public enum NavBarDragDrop { Default, None }

    public enum NavBarGroupStyle { Default, ControlContainer }

    public enum NavBarViewKind { Default, NavigationPane }
}
