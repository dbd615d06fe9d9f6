using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// Represents a standard linear axis with grid lines.
	/// </summary>
	public partial class LinearAxis : Axis
	{
        /// <summary>
        /// Gets or sets the increment between major scale marks and grid lines.
        /// </summary>
        public double MajorScaleInterval
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.majorScaleInterval;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.majorScaleInterval = Math.Abs(value);}
		}

		/// <summary>
		/// Gets or sets the increment between minor scale marks and grid lines.
		/// </summary>
		public double MinorScaleInterval
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.minorScaleInterval;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.minorScaleInterval = value;}
		}

		/// <summary>
		/// Gets or sets whether or not the scale has been reversed.
		/// </summary>
		public bool IsScaleReversed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.isScaleReversed;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.isScaleReversed = value;}
		}

		/// <summary>
		/// Gets or sets how the scale numbers are displayed.
		/// </summary>
		public ScaleNumberDisplayEnum ScaleNumberDisplay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.scaleNumberDisplay;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.scaleNumberDisplay = value;}
		}

		/// <summary>
		/// Determines if series has been assigned to the axis (ie. symbol & values available or not).
		/// </summary>
		public bool HasSeriesAssigned
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.hasSeriesAssigned;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.hasSeriesAssigned = value;}
		}

		/// <summary>
		/// Gets or sets the style of the zero line.
		/// </summary>
		public LineStyleEnum ZeroLineStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.zeroLineStyle;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.zeroLineStyle = value;}
		}

		/// <summary>
		/// Gets or sets whether or not the zero line is shown.
		/// </summary>
		public bool IsZeroLineVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.isZeroLineVisible;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.isZeroLineVisible = value;}
		}

		/// <summary>
		/// Gets or sets the minimum value for the axis. You only need to explicitly set the min value if you want fine-grained control over the 
		/// axis sizing.
		/// </summary>
		public double MinValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.minValue;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.minValue = value;}
		}

		/// <summary>
		/// Gets or sets the maximum value for the axis. You only need to explicitly set the max value if you want fine-grained control over the 
		/// axis sizing.
		/// </summary>
		public double MaxValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.maxValue;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.maxValue = value;}
		}

		/// <summary>
		/// Gets or sets whether or not the scale has been computed.
		/// </summary>
		public bool IsScaleComputed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.isScaleComputed;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.isScaleComputed = value;}
		}

        public NumberFormat NumberFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.numberFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.numberFormat = value;
                // In 100% mode the assigned format object itself is changed to show percentages
                // without currency or unit, whatever the caller set.
                if (this.isHundredPercent)
                {
                    this.numberFormat.ShowAsPercentage = true;
                    this.numberFormat.CurrencyInfo = null;
                    this.numberFormat.UnitInfo = null;
                }
            }
        }
		
		/// <summary>
		/// Gets or sets whether or not tick labels are to be displayed.
		/// </summary>
		public bool EnableTickLabels
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.enableTickLabels;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.enableTickLabels = value;}
		}

		/// <summary>
		/// Gets or sets whether or not this is a second X axis.
		/// </summary>
		public bool SecondLinearXAxis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.secondLinearXAxis;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.secondLinearXAxis = value;}
		}

		/// <summary>
		/// Gets or sets whether or not grid lines are to be displayed.
		/// </summary>
		public bool IsGridLinesVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.isGridLinesVisible;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {this.isGridLinesVisible = value;}
		}

		#region public functions
		/// <summary>
		/// Indicates whether or not grid lines are available for rendering. This is used by other internal chart objects
		/// like bars.
		/// </summary>
		/// <returns>True if grid lines are available, false if not.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AreGridLinesAvailable()
		{
			// Grid lines are available only once the gridLines object exists.
			return this.gridLines != null ? true : false;
		}

		/// <summary>
		/// Gets an array of labels in the axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ArrayList GetAllLabels()
		{
			ArrayList labels = new ArrayList();
			labels.AddRange(base.GetAllLabels());
			// Labels from this axis only exist once a series is assigned. Average-line texts are
			// added even when the axis is hidden or tick labels are off.
			if(this.hasSeriesAssigned)
			{
				if(this.visible && this.enableTickLabels)
				{
					for(int i = 0; i < this.tickMarks.Length; i++)
					{
						labels.Add(this.tickMarks[i].Label);
					}
                }
			
				for(int i = 0; i < this.averageLines.Count; i++)
				{
					labels.Add(((AverageLine)this.averageLines[i]).Label);
				}
            }
            return labels;
		}
		#endregion
		#region protected functions

		/// <summary>
		/// Gets the location along the axis for the specified scale factor.
		/// </summary>
		/// <param name="factor">The factor used for calculation.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PointF GetLocation(double factor)
        {
            if (this.dimension == DimensionEnum.X || dimension == DimensionEnum.X2)
            {
                if (this.isScaleReversed)
                    factor = 1 - factor;
                // On X axes the point moves right from startPoint, angle 0, by the fraction of
                // Length. Reversing swaps the ends, so factor 0.25 on a 200-pixel reversed axis
                // lands 150 pixels from the start.
                float f = this.Length * (float)factor;
                return WizDrawingUtilities.GetPointOnCircle(this.startPoint, 0, f);
            }
            else
            {
                if (!this.isScaleReversed)
                    factor = 1 - factor;
                // Y axes step along angle 90 from startPoint, so a normal scale inverts the factor
                // and the maximum value sits at startPoint. With Length 200 and factor 0.25 the
                // point is 150 pixels from the start.
                float f = this.Length * (float)factor;
                return WizDrawingUtilities.GetPointOnCircle(this.startPoint, 90, f);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AdjustValue(double val)
        {
            // This clamps val to the computed scale range; values inside the range are returned
            // unchanged.
            if (val < this.scaleMinValue)
                return this.scaleMinValue;
            else if (val > this.scaleMaxValue)
                return this.scaleMaxValue;
            else
                return val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AdjustValue(double val, out double ret)
        {
            this.AdjustValue(val);
            ret = val;
            return !ret.Equals(val);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateBreaksLayout()
        {
            foreach (AxisBreak item in axisBreaks)
            {
                // GetValueAt reads MaxLocation and MinLocation, so these must be recomputed
                // whenever the scale or Length changes. They use edge snapping, not break centres.
                item.MaxLocation = GetPositionOfValue(item.Max, false);
                item.MinLocation = GetPositionOfValue(item.Min, false);
                item.MaxHeight = GetMaxBreakHeigh(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMaxBreakHeigh(AxisBreak br)
        {
            double d = this.Length - this.AxisBreaks.GetHeight() + br.Height;
            double s = this.AxisBreaks.GetSum() - br.Size;

            // f is the pixels per value unit. It leaves out the value span and pixel height of
            // every other break but keeps this break's own. Example: Length 300, total break
            // height 20, this height 10, so d = 290. Break sizes sum to 50 and this size is 30, so
            // s = 20. On a 0..120 scale, f = 290 / 100 = 2.9.
            double f = d / (this.scaleMaxValue - this.scaleMinValue - s);

            double s1 = 0.0d;
            double h = 0.0d;
            double v = br.Max;
            foreach (AxisBreak i in this.AxisBreaks)
            {
                // Only breaks whose Max lies at or below this break's Max shift its start. The
                // break itself is excluded so its own span is measured at full scale.
                if (i != br && v >= i.Max)
                {
                    s1 += i.Size;

                    h += i.Height;
                }
            }

            double start = (br.Min - this.scaleMinValue - s1) * f + h;
            // This is the pixel extent the break would cover if it were not collapsed, i.e. (Max -
            // Min) * f.
            double result = (br.Max - this.scaleMinValue - s1) * f + h - start;
            return (float)result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetRelativePositionOfValue(double val)
        {
            double s = 0.0d;
            double h = 0.0d;
            if (AxisBreaks.Count != 0)
            {
                foreach (AxisBreak item in this.AxisBreaks)
                {
                    // A break collapses the scale once val reaches its Max. Its Size is removed
                    // from the value offset and its Height is added back as pixels. Values
                    // strictly inside a break are not handled here; GetPositionOfValue snaps them
                    // first.
                    if (val >= item.Max)
                    {
                        s += item.Size;

                        h += item.Height;
                    }
                }
            }

            // Example: scaleMinValue 0, scaleFactor 2, one break with Max 50, Size 30 and Height
            // 10. For val 60 the result is (60 - 0 - 30) * 2 + 10 = 70.
            return (float)((val - this.scaleMinValue - s) * this.scaleFactor + h);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetPositionOfValue(double val, bool alignToCenterOfBreak = false)
        {
            double pos = double.NaN;
            if (AxisBreaks.Count != 0)
            {
                foreach (AxisBreak item in AxisBreaks)
                {
                    // The bounds are strict, so values exactly on a break edge use the normal
                    // mapping. A value inside is drawn at the nearer edge, and an exact tie goes
                    // to Max.
                    if (val > item.Min && val < item.Max)
                    {
                        if (alignToCenterOfBreak)
                            pos = GetRelativePositionOfValue(item.Max) + item.Height / 2;
                        else if (Math.Abs(val - item.Min) < Math.Abs(item.Max - val))
                            pos = GetRelativePositionOfValue(item.Min);
                        else
                            pos = GetRelativePositionOfValue(item.Max);
                    }
                }
            }

            // double.Equals treats NaN as equal to NaN, unlike ==, so this detects that no break
            // matched.
            if (double.NaN.Equals(pos))
                pos = GetRelativePositionOfValue(val);

            if (Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2)
            {
                // A reversed scale measures from MinScalePosition in the opposite direction, so
                // the offset changes sign.
                if (isScaleReversed) pos = -pos;
                return (float)(MinScalePosition.X + pos);
            }
            else
            {
                if (isScaleReversed) pos = -pos;
                // Screen Y grows downward, so larger values are placed higher by subtracting.
                return (float)(MinScalePosition.Y - pos);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetLocationOfValue(double val)
        {
            double factor;

            if (AxisBreaks.Count <= 0)
                factor = (val - scaleMinValue) / (scaleMaxValue - scaleMinValue);
            else
                return GetPositionOfValue(val);

            if (dimension == DimensionEnum.Y)
                return startPoint.Y + (float)(Length * (1 - factor));
            else
                return startPoint.X + (float)(Length * factor);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual float GetYLocationOfValue(double val, bool alignToCenterOfBreak = false)
        {
            double factor = (AxisBreaks.Count <= 0) ? (val - scaleMinValue) / (scaleMaxValue - scaleMinValue) : val;
            
            if (AxisBreaks.Count > 0)
                return GetPositionOfValue(val, alignToCenterOfBreak);
            
            PointF pt = this.GetLocation(factor);
            return pt.Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual float GetXLocationOfValue(double val)
        {
            double factor = (AxisBreaks.Count <= 0) ? (val - scaleMinValue) / (scaleMaxValue - scaleMinValue) : val;
            
            if (AxisBreaks.Count > 0)
                return GetPositionOfValue(val);

            PointF pt = this.GetLocation(factor);
            return pt.X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double GetValueAt(PointF pt)
        {
            float x;
            double pos1;
            if (this.Dimension == DimensionEnum.X || this.Dimension == DimensionEnum.X2)
                x = pt.X;
            else
                x = pt.Y;

            double pos = x;
            AxisBreak ab = null;
            foreach (AxisBreak item in axisBreaks)
            {
                if (Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2)
                {
                    // On X axes this picks the closest break whose Max lies at or left of the
                    // point. On Y axes, where pixels grow downward, it picks the closest one at or
                    // below the point.
                    if (item.MaxLocation <= pos && (ab == null || item.MaxLocation > ab.MaxLocation))
                        ab = item;
                }
                else if (item.MaxLocation >= pos && (ab == null || item.MaxLocation < ab.MaxLocation))
                    ab = item;
            }
            
            if (ab != null)
            {
                if (Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2)
                    return (pos - ab.MaxLocation) / scaleFactor + ab.Max;
                else
                    return (ab.MaxLocation - pos) / scaleFactor + ab.Max;
            }
            else
            {
                if (this.Dimension == DimensionEnum.X || this.Dimension == DimensionEnum.X2)
                {
                    if (!this.isScaleReversed)
                        pos1 = pos - this.MinScalePosition.X;
                    else
                        pos1 = this.MinScalePosition.X - pos;
                }
                else
                {
                    if (!this.isScaleReversed)
                        pos1 = this.MinScalePosition.Y - pos;
                    else
                        pos1 = pos - this.MinScalePosition.Y;
                }
            }

            // Without a break the pixel offset from MinScalePosition is divided by pixels per
            // unit. Example: offset 100, scaleFactor 2, ScaleMinValue 10 gives 60.
            return pos1 / this.scaleFactor + this.ScaleMinValue;
        }
        
		[MethodImpl(MethodImplOptions.NoInlining)]
        public double GetValueForVerticalLocation(double y)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public double GetValueForHorizontalLocation(double x)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetHeightOrWidthForValue(double val)
        {
            double adjusted;
            double factor;

            // If the value is out of range, use the adjusted value instead
            if (!this.AdjustValue(val, out adjusted))
                factor = Math.Abs(val) / (scaleMaxValue - scaleMinValue);
            else
                factor = Math.Abs(val - adjusted) / (scaleMaxValue - scaleMinValue);

            return (float)(Length * factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public float GetHeightOrWidthForPct(float percent)
		{
			// percent is a fraction of the axis length: 0.5 on a 300-pixel axis gives 150.
			return this.Length * percent;
		}

		/// <summary>
		/// Gets the number of pixels per scale unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float GetUnitsPerTickMark()
		{
			// Example: Length 400 over a 0..200 range gives 2 pixels per unit.
			return (float)(this.Length / (this.scaleMaxValue - this.scaleMinValue));
		}

		/// <summary>
		/// Force the axis to be 100%.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAxis100Percent()
		{
			// This fixes the scale at 0..1 with 0.2 steps, so five major divisions above zero and
			// none below. It marks the scale as already computed.
			this.isHundredPercent = true;
			this.numberFormat.ShowAsPercentage = true;
			
			// Currency and unit would conflict with the percentage display, so both are cleared.
			this.numberFormat.CurrencyInfo = null;
			this.numberFormat.UnitInfo = null;

			this.isScaleComputed = true;
			this.scaleMinValue = 0;
			this.scaleMaxValue = 1;
			this.majorScaleInterval = 0.2;
			this.minorScaleInterval = 0.2;
			this.maxValue = 1;
			this.minValue = 0;
			this.plusDivision = 5;
			this.minusDivision = 0;
		}
		#endregion
	}
}
