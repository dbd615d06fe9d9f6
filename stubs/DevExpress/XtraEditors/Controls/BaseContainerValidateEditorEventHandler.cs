// Stand-in for DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler: handler of a container's ValidatingEditor event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
