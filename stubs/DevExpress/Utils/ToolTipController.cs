// Stand-in for DevExpress.Utils.ToolTipController: shows tool tips for controls (over a WinForms ToolTip).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        readonly ToolTip toolTip = new ToolTip();

        public ToolTipController() { }

        public ToolTipController(IContainer container) { container?.Add(this); }

        public void SetToolTip(Control control, string toolTipText) { toolTip.SetToolTip(control, toolTipText); }

        /// <summary>The WinForms tool tip the editors and bars show their texts with.</summary>
        internal static ToolTip Shared { get; } = new ToolTip();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
