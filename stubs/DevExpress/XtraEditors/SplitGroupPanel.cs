// Stand-in for DevExpress.XtraEditors.SplitGroupPanel: one of the two panels of a SplitContainerControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitGroupPanel : Panel
    {
        int minSize = 10;

        internal event System.EventHandler MinSizeChanged;

        /// <summary>The smallest width the splitter leaves this panel.</summary>
        public int MinSize { get { return minSize; } set { minSize = value; MinSizeChanged?.Invoke(this, System.EventArgs.Empty); } }
    }
}
