// Stand-in for the DevExpress.XtraBars.Ribbon.Gallery enums (check drawing, check mode, scroll bar).
namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum CheckDrawMode { Default, Always, OnlyImage }

    public enum ItemCheckMode { None, Multiple, SingleCheck, SingleRadio }

    public enum ShowScrollBar { Auto, Show, Hide }
}
