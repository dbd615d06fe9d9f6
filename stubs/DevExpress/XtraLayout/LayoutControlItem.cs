// Stand-in for DevExpress.XtraLayout.LayoutControlItem: a layout rectangle holding one control (after an optional caption).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public bool AllowHide { get; set; } = true;

        /// <summary>False: the control keeps its own height, centred in the item.</summary>
        public bool FillControlToClientArea { get; set; } = true;

        /// <summary>The size of the caption area before the control.</summary>
        public Size TextSize { get; set; }
    }
}
