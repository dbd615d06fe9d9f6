using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class RadarChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public RadarChartPolicy(RadarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(RadarChartPolicy));
        }

        /// <summary>
        /// A new chart with room for its spokes (made as the bars need them) and its legend in
        /// reversed data order.
        /// </summary>
        public RadarChartPolicy()
        {
            axes = new LinearAxis[AxisMaxCount];
            legend.LegendItemOrder = DefaultLegendItemOrder;
        }

        /// <summary>
        /// A chart read back: its axes.
        /// </summary>
        protected RadarChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            axes = (LinearAxis[])info.GetValue("axes", typeof(LinearAxis[]));
        }
    }
}
