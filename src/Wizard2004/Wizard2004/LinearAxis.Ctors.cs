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
        /// no grid lines until its scale is calculated, no axis breaks and no average lines,
        /// default grid and axis-break line styles and its default title label; its tick labels
        /// are shown, its scale (computed from the data) starts at the class's default scale, and
        /// its zero line is placed (and shown where the scale crosses zero) when it is laid out.
        /// </summary>
        public LinearAxis(DimensionEnum dimension, bool isHundredPercent, AxisType type)
        {
            this.gridLines = new ArrayList();
            this.axisBreaks = new AxisBreaksCollection();
            this.gridLinesStyle = new WizLineStyle();
            this.axisBreakStyle = new WizLineStyle();
            this.dimension = dimension;
            this.isHundredPercent = isHundredPercent;
            this.type = type;
            this.visible = true;
            this.isScaleComputed = true;
            this.numberFormat = new NumberFormat(isHundredPercent);
            this.label = DefaultAxisLabel();
            this.averageLines = new ArrayList();
            this.zeroLine = new WizLine(false);
            this.enableTickLabels = true;
            this.scaleMinValue = DefaultScaleMin;
            this.scaleMaxValue = DefaultScaleMax;
            this.majorScaleInterval = DefaultTickInterval;
        }

        /// <summary>
        /// An axis read back: its scale, number format and display, zero line, 100% setting,
        /// average lines and tick labels; no grid lines until its scale is calculated, no axis
        /// breaks, default grid and axis-break line styles.
        /// </summary>
        protected LinearAxis(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.gridLines = new ArrayList();
            this.axisBreaks = new AxisBreaksCollection();
            this.gridLinesStyle = new WizLineStyle();
            this.axisBreakStyle = new WizLineStyle();
            this.scaleMinValue = info.GetDouble("ScaleMinValue");
            this.scaleMaxValue = info.GetDouble("ScaleMaxValue");
            this.majorScaleInterval = info.GetDouble("MajorInterval");
            this.minorScaleInterval = info.GetDouble("MinorInterval");
            this.isScaleComputed = info.GetBoolean("isScaleComputed");
            this.numberFormat = (NumberFormat)info.GetValue("NumberFormat", typeof(NumberFormat));
            this.isScaleReversed = info.GetBoolean("isScaleReversed");
            this.scaleNumberDisplay = (ScaleNumberDisplayEnum)info.GetValue("ScaleNumberDisplay", typeof(ScaleNumberDisplayEnum));
            this.hasSeriesAssigned = info.GetBoolean("hasSeriesAssigned");
            this.isZeroLineVisible = info.GetBoolean("isZeroLineVisible");
            this.zeroLineStyle = (LineStyleEnum)info.GetValue("ZeroLineStyle", typeof(LineStyleEnum));
            this.isHundredPercent = info.GetBoolean("IsHundredPercent");
            this.averageLines = (ArrayList)info.GetValue("AverageLines", typeof(ArrayList));
            this.enableTickLabels = info.GetBoolean("EnableTickLabels");
        }

        /// <summary>
        /// A copy of the axis (its settings and parts).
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
