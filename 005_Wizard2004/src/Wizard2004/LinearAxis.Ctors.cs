using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class LinearAxis
    {
        public LinearAxis()
        {
        }

        /// <summary>
        /// A visible value axis of the dimension, a 100% axis or a plain one, of the axis type;
        /// no tick marks until its scale is calculated, and no axis breaks.
        /// </summary>
        public LinearAxis(DimensionEnum dimension, bool isHundredPercent, AxisType type)
        {
            this.tickMarks = new TickMark[0];
            this.axisBreaks = new AxisBreaksCollection();
            this.dimension = dimension;
            this.isHundredPercent = isHundredPercent;
            this.type = type;
            this.visible = true;
            this.isScaleComputed = true;
            this.numberFormat = new NumberFormat(isHundredPercent);
        }

        /// <summary>
        /// A copy of the axis (its settings, sharing its parts).
        /// </summary>
        public LinearAxis(LinearAxis axis)
        {
            FieldCopy.CopyAll(this, axis, typeof(LinearAxis));
        }

        /// <summary>
        /// A copy of the axis with another number format.
        /// </summary>
        public LinearAxis(LinearAxis axis, NumberFormat numberFormat)
            : this(axis)
        {
            this.numberFormat = numberFormat;
        }

        public override PointF ZeroPosition
        {
            get { return ZeroZeroPoint; }
        }
    }
}
