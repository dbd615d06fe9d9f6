using Wizard2004;

namespace NewGantt
{
    public partial class AbsoluteGantChartPolicy_New
    {
        // Chart-level settings of IChartPolicyBase. The Gantt chart lays itself out with its own
        // GanttChartLayout (Layout), so it has no ChartLayout; the other values are kept as set.
        public bool LockVerginState { get; set; }
        public PatternAlgorithmEnum PatternAlgorithm { get; set; }
        public WizBorder ChartBorder { get; set; }
        public bool UseBackgroundColor { get; set; }
        public WizColor ChartBackgroundColor { get; private set; }
        public WizColor SegmentBorderColor { get; set; }

        public ChartLayout ChartLayout
        {
            get { return null; }
        }

        public bool FitTestUserFontIsLarger
        {
            get { return MaximumFontPoint > FitTestMaximumFontSize; }
        }
    }
}
