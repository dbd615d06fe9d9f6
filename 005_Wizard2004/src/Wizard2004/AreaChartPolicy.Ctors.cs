using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public AreaChartPolicy(AreaChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaChartPolicy));
        }

        /// <summary>
        /// A chart read back: its axes.
        /// </summary>
        protected AreaChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            xAxis = (CategoricalAxis)info.GetValue("xAxis", typeof(CategoricalAxis));
            yAxis = (LinearAxis)info.GetValue("yAxis", typeof(LinearAxis));
        }

        public AreaChartPolicy()
        {
        }
    }
}
