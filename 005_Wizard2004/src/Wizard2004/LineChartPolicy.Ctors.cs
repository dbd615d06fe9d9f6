using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class LineChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public LineChartPolicy(LineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(LineChartPolicy));
        }

        public LineChartPolicy()
        {
        }
    }
}
