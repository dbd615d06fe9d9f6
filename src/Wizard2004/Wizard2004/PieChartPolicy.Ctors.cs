using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class PieChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields), but with its own label
        /// manager, pointed at the copy, as a chart's copy has (ChartPolicy's copy constructor):
        /// a pie chart releases its label manager when it is finalized, so a shared one would
        /// lose its chart once a discarded copy is collected.
        /// </summary>
        public PieChartPolicy(PieChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(PieChartPolicy));
            labelManager = (ILabelManager)other.labelManager.Clone();
            labelManager.ChartPolicy = this;
        }

        /// <summary>
        /// A new chart, with the label manager of pie charts and its legend in reversed data order.
        /// </summary>
        public PieChartPolicy()
        {
            labelManager = new PieChartLabelManager(this);
            legend.LegendItemOrder = DefaultLegendItemOrder;
        }

        /// <summary>
        /// A chart read back, with the label manager of pie charts: its start angle (the diameter
        /// follows the layout).
        /// </summary>
        protected PieChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            labelManager = new PieChartLabelManager(this);
            startAngle = info.GetSingle("startAngle");
        }
    }
}
