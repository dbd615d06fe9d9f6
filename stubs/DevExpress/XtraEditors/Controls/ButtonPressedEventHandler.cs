// Stand-in for DevExpress.XtraEditors.Controls.ButtonPressedEventHandler: handler of ButtonClick.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
