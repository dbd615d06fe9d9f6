// Stand-in for the DevExpress.XtraBars.Navigation enums of the accordion control.
namespace DevExpress.XtraBars.Navigation
{
    public enum AnimationType { Default, None, Office2016 }

    public enum ElementStyle { Group, Item }

    public enum ExpandElementMode { Default, Single, Multiple }

    public enum ScrollBarMode { Default, Auto, Touch }
}
