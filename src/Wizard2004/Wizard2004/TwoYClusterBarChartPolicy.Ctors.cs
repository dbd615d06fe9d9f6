using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TwoYClusterBarChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public TwoYClusterBarChartPolicy(TwoYClusterBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(TwoYClusterBarChartPolicy));
        }

        /// <summary>
        /// A new chart with its default second Y axis.
        /// </summary>
        public TwoYClusterBarChartPolicy()
        {
            y2Axis = DefaultY2Axis();
        }

        /// <summary>
        /// A chart read back: its second Y axis.
        /// </summary>
        protected TwoYClusterBarChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            y2Axis = (LinearAxis)info.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(273558), typeof(LinearAxis));
        }
    }
}
