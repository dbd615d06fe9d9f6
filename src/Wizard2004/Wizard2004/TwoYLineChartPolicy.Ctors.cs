using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class TwoYLineChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public TwoYLineChartPolicy(TwoYLineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(TwoYLineChartPolicy));
        }

        /// <summary>
        /// A new chart with its default second Y axis.
        /// </summary>
        public TwoYLineChartPolicy()
        {
            y2Axis = DefaultY2Axis();
        }

        /// <summary>
        /// A chart read back: its second Y axis.
        /// </summary>
        protected TwoYLineChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            y2Axis = (LinearAxis)info.GetValue("1UbTkn8nsxR6EAMk2q", typeof(LinearAxis));
        }
    }
}
