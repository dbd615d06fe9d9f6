// Stand-in for DevExpress.XtraEditors.SplitContainerControl: two panels side by side with a movable splitter; the fixed panel keeps its width.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : ContainerControl, ISupportInitialize
    {
        readonly Splitter splitter = new Splitter { Width = 4 };
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        int splitterPosition = 100;

        public SplitContainerControl()
        {
            Panel1.MinSizeChanged += (s, e) => UpdateLayout();
            Panel2.MinSizeChanged += (s, e) => UpdateLayout();
            splitter.SplitterMoved += (s, e) => {
                splitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? Panel2.Width : Panel1.Width;
            };
            UpdateLayout();
        }

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();

        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();

        /// <summary>The panel that keeps its width when the control is resized (Panel2: the right one).</summary>
        public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; UpdateLayout(); } }

        /// <summary>The width of the fixed panel (of Panel1 when none is fixed).</summary>
        public int SplitterPosition { get { return splitterPosition; } set { splitterPosition = value; UpdateLayout(); } }

        void UpdateLayout()
        {
            SuspendLayout();
            Controls.Clear();
            bool right = fixedPanel == SplitFixedPanel.Panel2;
            SplitGroupPanel sized = right ? Panel2 : Panel1, filled = right ? Panel1 : Panel2;
            sized.Dock = right ? DockStyle.Right : DockStyle.Left;
            sized.Width = splitterPosition;
            splitter.Dock = sized.Dock;
            splitter.MinSize = sized.MinSize;
            splitter.MinExtra = filled.MinSize;
            filled.Dock = DockStyle.Fill;
            Controls.Add(filled);
            Controls.Add(splitter);
            Controls.Add(sized);
            ResumeLayout();
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
