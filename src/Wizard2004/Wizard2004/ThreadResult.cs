/*
 * Carries a wait event and the chart policy a thread produced.
 */
using System.Threading;
using Wizard2004;

namespace Wizard2004
{
    public class ThreadResult
    {
        public AutoResetEvent evt;
        public IChartPolicy chartPolicy;
        public NewGantt.AbsoluteGantChartPolicy_New ganttChartPolicy;

        public IChartPolicyBase Chart
        {
            // The Gantt policy wins when both are set.
            get { return ganttChartPolicy != null ? ganttChartPolicy : (IChartPolicyBase)chartPolicy; }
        }
    }
}
