// Stand-in for DevExpress.XtraEditors.BaseControl: the base of the editors and labels: look and feel, tool tip, style controller.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        string toolTip;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The text shown in a tool tip over the control.</summary>
        public string ToolTip
        {
            get { return toolTip; }
            set {
                toolTip = value;
                SetToolTip(this);
                foreach (Control c in Controls)
                    SetToolTip(c);
            }
        }

        public IStyleController StyleController { get; set; }

        internal void SetToolTip(Control c) { ToolTipController.Shared.SetToolTip(c, toolTip); }
    }
}
