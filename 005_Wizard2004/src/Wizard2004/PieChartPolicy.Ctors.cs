using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class PieChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public PieChartPolicy(PieChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(PieChartPolicy));
        }

        /// <summary>
        /// A new chart, with the label manager of pie charts.
        /// </summary>
        public PieChartPolicy()
        {
            labelManager = new PieChartLabelManager(this);
        }
    }
}
