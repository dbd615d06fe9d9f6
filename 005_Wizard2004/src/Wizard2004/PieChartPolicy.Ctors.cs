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
