// Stand-in for DevExpress.LookAndFeel.LookAndFeelStyle: the paint style a control asks for.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
}
