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
        /// no grid lines until its scale is calculated, no axis breaks or average lines, default
        /// grid and axis-break line styles and its default title label.
        /// </summary>
        public LinearAxis(DimensionEnum dimension, bool isHundredPercent, AxisType type)
        {
            this.gridLines = new ArrayList();
            this.axisBreaks = new AxisBreaksCollection();
            this.averageLines = new ArrayList();
            this.gridLinesStyle = new WizLineStyle();
            this.axisBreakStyle = new WizLineStyle();
            this.dimension = dimension;
            this.isHundredPercent = isHundredPercent;
            this.type = type;
            this.visible = true;
            this.isScaleComputed = true;
            this.numberFormat = new NumberFormat(isHundredPercent);
            this.label = DefaultAxisLabel();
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
