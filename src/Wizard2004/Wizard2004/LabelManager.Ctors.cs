using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class LabelManager
    {
        /// <summary>
        /// The label manager of the given chart.
        /// </summary>
        public LabelManager(IChartPolicy chartPolicy)
        {
            this.chart = chartPolicy;
        }
    }
}
