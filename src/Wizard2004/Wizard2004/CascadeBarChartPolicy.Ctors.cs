using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class CascadeBarChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public CascadeBarChartPolicy(CascadeBarChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(CascadeBarChartPolicy));
        }

        /// <summary>
        /// A chart read back: its comparison lines and net line values.
        /// </summary>
        protected CascadeBarChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            showComparisonLines = info.GetBoolean("ShowComparisonLines");
            includeNetLineValues = info.GetBoolean("includeNetLineValues");
        }
    }
}
