using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class LogAxis
    {
        public LogAxis(DimensionEnum dimension, bool isHundredPercent, AxisType type)
            : base(dimension, isHundredPercent, type)
        {
        }

        public LogAxis()
        {
        }

        /// <summary>
        /// A log axis with the settings of the given axis and the number format.
        /// </summary>
        public LogAxis(LinearAxis axis, NumberFormat numberFormat)
            : base(axis, numberFormat)
        {
        }

        public LogAxis(LogAxis axis)
            : base(axis)
        {
        }

        protected LogAxis(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
