// Stand-in for DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler: handler of ProcessNewValue.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}
