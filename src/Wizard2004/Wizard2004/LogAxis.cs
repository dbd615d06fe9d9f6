/*
 * Maps values onto a base-10 logarithmic chart axis, building on LinearAxis. ComputeScale and
 * SetManualScale both go through GetScaleMaxMin, which widens the data range to whole powers of
 * ten and stores the lowest and highest decade exponents in two fields. CreateTickMarks and
 * SetNumberFormat read those exponents, so the scale has to be computed before either runs. Values
 * are placed at the fraction log10(val/min) / log10(max/min) along the axis, and GetValueAt
 * reverses that mapping. Values of zero or below have no position and give NaN.
 */
using System.Drawing;
using System;
using System.Runtime.Serialization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    [Serializable]
    public partial class LogAxis : LinearAxis
    {
        /// <summary>
        /// Decade exponents written by GetScaleMaxMin and read by CreateTickMarks and
        /// SetNumberFormat; they stay 0 until a scale has been computed.
        /// </summary>
        private int minLogExponent = 0;
        private int maxLogExponent = 0;

        /// <summary>
        /// These match the 1 and 2 that GetScaleMaxMin uses as its range when no data is plotted.
        /// </summary>
        public const float DefaultScaleMin = 1;
        public const float DefaultScaleMax = 2;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static NumberFormat DefaultNumberFormat()
        {
            // Uses the false-argument NumberFormat with trailing zeros trimmed, so tick labels
            // such as 2.000 print as 2.
            NumberFormat format = new NumberFormat(false);
            format.TrimTrailingZeros = true;
            return format;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
        {
            base.GetObjectData(info, content);
            // Writes one extra entry with value 0 after everything the base class serializes.
            info.AddValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(236948), 0);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            // The base comparison runs inside an EqLogger scope. The result returned is
            // EqLogger.LastResult, read after that scope is disposed, not the base result itself.
            using (new EqLogger(typeof(Wizard2004.LogAxis)))
            {
                Wizard2004.EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return Wizard2004.EqLogger.LastResult;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new Wizard2004.LogAxis(this);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool Intersects(double slope, double intercept, double x)
        {
            // The line is straight in log space, log10(y) = slope*x + intercept, so Exp10 turns it
            // back into a data value. That value is then tested against the scale range with both
            // ends included.
            double y = WizardMath.Exp10(slope * x + intercept);
            return y <= this.scaleMaxValue && y >= this.scaleMinValue;
        }

        public override PointF ZeroZeroPoint
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                float x = 0, y = 0;

                DimensionEnum dim = this.dimension;

                // With this class's overrides, a value of 0 always maps to NaN. So the X case
                // falls back to startPoint.X and the Y case to endPoint.Y; the clamping only
                // applies if a subclass returns a real position.
                if (dim == DimensionEnum.X)
                {
                    x = GetXLocationOfValue(0);
                    if (float.IsNaN(x))
                    {
                        x = startPoint.X;
                    }
                    else
                    {
                        if (x > endPoint.X)
                        {
                            x = endPoint.X;
                        }
                        if (x < startPoint.X)
                        {
                            x = startPoint.X;
                        }
                    }
                    return new PointF(x, startPoint.Y);
                }

                y = GetYLocationOfValue(0);
                if (float.IsNaN(y))
                {
                    y = endPoint.Y;
                }
                else
                {
                    if (y > endPoint.Y)
                    {
                        y = endPoint.Y;
                    }
                    if (y < startPoint.Y)
                    {
                        y = startPoint.Y;
                    }
                }

                return new PointF(startPoint.X, y);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override float GetUnitsPerTickMark()
        {
            // Gives the length of one decade in axis units: Length divided by the number of
            // decades. For example, Length 300 over 1 to 1000 gives 100.
            return (float)(Length / Math.Log10(scaleMaxValue / scaleMinValue));
        }

        /// <summary>
        /// Get the Y coordinate of value passed in the argument
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override float GetYLocationOfValue(double val, bool alignToCenterOfBreak = false)
        {
            // A logarithm is undefined for zero and negative values, so these have no position.
            if (val <= 0)
            {
                return float.NaN;
            }
            // Worked example: min 1, max 1000, val 10 gives log10(10)/log10(1000) = 1/3 of the way
            // along, which GetLocation turns into a point.
            PointF location = GetLocation(Math.Log10(Math.Abs(val) / this.scaleMinValue) / Math.Log10(this.scaleMaxValue / this.scaleMinValue));
            return location.Y;
        }

        /// <summary>
        /// Get the X coordinate of value passed in the argument
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override float GetXLocationOfValue(double val)
        {
            if (val <= 0)
            {
                return float.NaN;
            }
            // Same fraction as the Y version, but each logarithm is cast to float before dividing.
            PointF location = GetLocation((float)Math.Log10(Math.Abs(val) / scaleMinValue) / (float)Math.Log10(scaleMaxValue / scaleMinValue));
            return location.X;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override double GetValueAt(PointF pt)
        {
            double delta;

            // Finds how far pt lies from the minimum end. On X, a reversed scale measures
            // leftward. On Y, a normal scale measures toward smaller Y and a reversed one toward
            // larger Y.
            if (Dimension == DimensionEnum.X)
            {
                delta = pt.X;
                if (isScaleReversed)
                {
                    delta = MinScalePosition.X - delta;
                }
                else
                {
                    delta -= MinScalePosition.X;
                }
            }
            else
            {
                delta = pt.Y;
                if (isScaleReversed)
                {
                    delta -= MinScalePosition.Y;
                }
                else
                {
                    delta = MinScalePosition.Y - delta;
                }
            }

            delta /= Length;
            // Reverses the location formula. For example, min 1, max 1000 and a point halfway
            // along give 10^(0 + 0.5*3), about 31.6.
            double val = Math.Log10(scaleMinValue) + delta * Math.Log10(scaleMaxValue / scaleMinValue);
            return Math.Pow(10, val);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override double GetMovingStep(double val)
        {
            double step;
            // The step is one tenth of the value's decade, and one hundredth while Ctrl is held.
            // For example, 350 is in decade 10^2, so the step is 10 (1 with Ctrl). By Math rules,
            // 0 gives a step of 0 and a negative value gives NaN.
            step = Math.Log10(val);
            step = Math.Floor(step);
            step = Math.Pow(10, step);
            step /= 10;
            if (Session.ModifierKeys == Key.Ctrl)
            {
                step /= 10;
            }
            return step;
        }

        /// <summary>
        /// rounding function.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override double GetRoundedValue(double val)
        {
            double stp = GetMovingStep(val);
            // Rounds half up to the nearest multiple of the step. The long cast cuts off the
            // fraction, and the sign is put back afterwards. For example, 347 with step 10 gives
            // (347+5)/10 = 35.2, then 35, then 350.
            double result = (long)((Math.Abs(val) + stp / 2) / stp) * stp;
            if (val >= 0)
            {
                return result;
            }
            return -result;
        }

        /// <summary>
        /// Create tick marks
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void CreateTickMarks()
        {
            double minValue = scaleMinValue;
            double maxValue = scaleMaxValue;
            long minOffset, maxOffset;
            long multiplier;

            // The mantissa sets where the 1-2-5 cycle starts. Below 2 it starts at 1, below 5 at
            // 2, and otherwise at 5; the negative offset drops the steps skipped below.
            double minMantissa = minValue / Math.Pow(10, minLogExponent);
            if (minMantissa < 2)
            {
                minOffset = 0;
                multiplier = 1;
            }
            else if (minMantissa < 5)
            {
                minOffset = -1;
                multiplier = 2;
            }
            else
            {
                minOffset = -2;
                multiplier = 5;
            }

            double maxMantissa = maxValue / Math.Pow(10, maxLogExponent);
            // Likewise removes the last one or two cycle steps when the max sits well below its
            // upper power of ten.
            if (maxMantissa > .5)
                maxOffset = 0;
            else if (maxMantissa > .2)
                maxOffset = -1;
            else
                maxOffset = -2;

            long decades = maxLogExponent - minLogExponent;
            // There are three ticks per decade plus the end tick. For example, 1 to 1000 gives
            // 3*3+1 = 10: 1, 2, 5, 10 … 1000. For 300 to 4500 it gives 6-1-1+1 = 5: 200 clamped to
            // 300, then 500, 1000, 2000, and 5000 clamped to 4500.
            long count = 3 * decades + minOffset + maxOffset + 1;

            int exponent = minLogExponent;
            TickMark[] marks = new TickMark[count];
            for (int index = 0; index < count; index++)
            {
                double value = multiplier * Math.Pow(10, exponent);

                // Clamping pulls the first and last ticks back onto the scale when the cycle
                // overshoots a manual limit.
                if (value < scaleMinValue)
                    value = scaleMinValue;

                if (value > scaleMaxValue)
                    value = scaleMaxValue;

                marks[index] = CreateTickMark(index, (float)value);

                if (multiplier == 1)
                {
                    multiplier = 2;
                }
                else if (multiplier == 2)
                {
                    multiplier = 5;
                }
                else if (multiplier == 5)
                {
                    multiplier = 1;
                    exponent++;
                }
            }

            tickMarks = marks;
            FormatTickMarks();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void SetManualScale()
        {
            double scaleMin = 0.0;
            double scaleMax = 0.0;
            // Recomputes the exponent fields and majorScaleInterval from the current limits. The
            // out results are thrown away unless the minimum is 0. In that case the minimum
            // becomes 0.1 and the call is repeated so the exponents match it. The maximum is never
            // replaced here.
            GetScaleMaxMin(scaleMinValue, scaleMaxValue, out scaleMax, out scaleMin);

            if (scaleMinValue == 0)
            {
                scaleMinValue = scaleMin;
                GetScaleMaxMin(scaleMinValue, scaleMaxValue, out scaleMax, out scaleMin);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void SetNumberFormat()
        {
            // For example, an exponent of -2 gives 3 decimal places, and any exponent of 0 or
            // above gives 1.
            if (minLogExponent < 0)
                numberFormat.CalculatedDecimalPlaces = Math.Abs(minLogExponent) + 1;
            else
                numberFormat.CalculatedDecimalPlaces = 1;
        }

        /// <summary>
        /// Get the maximum and minimum values on this log scale
        /// <param name="dataScaleMin">The minimum data value plotted</param>
        /// <param name="dataScaleMax">The maximum data value plotted</param>
        /// <param name="scaleMax">The maximum value of the scale</param>
        /// <param name="scaleMin">The minimum value of the scale</param>
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void GetScaleMaxMin(double dataScaleMin, double dataScaleMax,
            out double scaleMax, out double scaleMin)
        {
            double scaleMax1 = dataScaleMin;
            double scaleMax2 = dataScaleMax;
            // With no data plotted, the range 1 to 2 is used. A minimum of zero or below is
            // replaced by 0.1. Equal ends are spread to min and 2*min.
            if (!dataPlotted)
            {
                scaleMax2 = 2.0;
                scaleMax1 = 1.0;
            }
            if (dataScaleMin <= 0)
                scaleMax1 = 0.1;
            if (scaleMax1 == scaleMax2)
                scaleMax2 = 2.0 * scaleMax1;

            // The Abs and later negation turn floor(log10) into a signed exponent. For example,
            // 0.03 gives floor(-1.52) = -2, so the minimum is 0.01; 350 gives 2, so the minimum is
            // 100.
            minLogExponent = (int)Math.Abs(Math.Floor(Math.Log10(scaleMax1)));
            if (Math.Abs(scaleMax1) < 1)
                minLogExponent = -minLogExponent;
            scaleMin = Math.Pow(10, minLogExponent);

            // The ceiling rounds the max up to a power of ten. For example, 4500 gives 10^4 and
            // 0.3 gives 10^0 = 1.
            maxLogExponent = (int)Math.Abs(Math.Ceiling(Math.Log10(scaleMax2)));

            if (Math.Abs(scaleMax2) < 1)
                maxLogExponent = -maxLogExponent;
            scaleMax = Math.Pow(10, maxLogExponent);
            majorScaleInterval = Math.Pow(10, minLogExponent);
        }

        /// <summary>
        /// getting min and max log axis values
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void ComputeScale(double dataScaleMin, double dataScaleMax)
        {
            GetScaleMaxMin(dataScaleMin, dataScaleMax, out scaleMaxValue, out scaleMinValue);
        }
    }
}
