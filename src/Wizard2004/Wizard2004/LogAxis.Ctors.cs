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
            // The log axis's own number format and default scale (1 to 2).
            this.numberFormat = DefaultNumberFormat();
            this.scaleMinValue = DefaultScaleMin;
            this.scaleMaxValue = DefaultScaleMax;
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
