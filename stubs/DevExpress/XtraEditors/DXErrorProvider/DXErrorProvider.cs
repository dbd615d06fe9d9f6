// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider: shows an error sign with a message next to a control (over a WinForms ErrorProvider).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider();

        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }

        /// <summary>Shows the message for the control; an empty message removes the sign.</summary>
        public void SetError(Control control, string errorText) { provider.SetError(control, errorText ?? string.Empty); }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
