/*
 * Computes the numeric scale of a linear chart axis: the data range, a rounded tick interval, the
 * division counts on each side of zero, the scale limits and the pixels-per-unit factor, all of
 * which account for axis breaks. The CalculateAxis overloads gather the minimum and maximum from
 * series or bars and drop the last break when the breaks would use up the whole range. They then
 * repeat the data scale and layout work until ValidateBreakSizes accepts the result. Calculate
 * runs two passes of scale and tick work around the layout, with calculationPass set to 1, then 2,
 * then reset to 0. CalculateAxisScale uses ComputeScale for automatic scales, which sets the
 * divisions and limits, or SetManualScale, which derives the divisions from limits already set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Wizard2004
{
	public partial class LinearAxis: Axis
	{
		#region IAxis implementation		

		
		public void CalculateAxis(ISeriesPlotData[] series,RectangleF chartRect,ISeriesPlotData[] seriesForBreakCalculation)
		{
			double maxValue;
			double minValue;

			CalculateDataScale(series);
			RecalculateAxisBreaks(seriesForBreakCalculation);
			// For an automatic scale only the bottom is pulled down to zero here. If the remaining
			// range is no larger than the sum of the break intervals, the last break is removed
			// and the breaks are recomputed once, without checking again.
			if(axisBreaks.Count>0 && series.Length>0)
			{
				if(IsScaleComputed )
				{
					maxValue = this.maxValue ;
					minValue = this.minValue>0?0:this.minValue;
				}
				else
				{
					maxValue = this.scaleMaxValue ;
					minValue = this.scaleMinValue ;
				}

				if(maxValue-minValue<=this.axisBreaks.GetSum())
				{
					this.axisBreaks.RemoveAt(this.axisBreaks.Count-1);
					RecalculateAxisBreaks(seriesForBreakCalculation);
				}
			}
			
			// The loop ends once ValidateBreakSizes returns true, or after a single pass when no
			// series are given.
			do
			{
				CalculateDataScale(series);
					
				Calculate (chartRect);
			}while(!ValidateBreakSizes() && series.Length>0);

		}

		/// <summary>
		/// Only refreshes maxValue and minValue from the bars; no scale, break or layout work is
		/// done.
		/// </summary>
		public void CalculateAxis(IBarPlotData[] bars)
		{
			CalculateDataScale(bars);
		}
		public void CalculateAxis(IBarPlotData[] bars,RectangleF chartRect)
		{					
			CalculateDataScale(bars);

			RecalculateAxisBreaks(bars);
			if(axisBreaks.Count>0 && bars.Length>0)
			{
		
				double max,min;
					
				if(this.IsScaleComputed )
				{
					// Both ends are clamped so that the range contains zero, matching the way
					// ComputeScale forces min <= 0 <= max.
					max = this.maxValue<0? 0:this.maxValue ;
					min = this.minValue>0? 0:this.minValue ;
				}
				else
				{
					max = this.scaleMaxValue;
					min = this.scaleMinValue ;
				}

				if(max-min<=this.axisBreaks.GetSum())
				{
					this.axisBreaks.RemoveAt(this.axisBreaks.Count-1);
					RecalculateAxisBreaks(bars);
				}

			}

			do
			{
				CalculateDataScale(bars);

				Calculate(chartRect);
			}while(!ValidateBreakSizes() && bars.Length>0);
		}
		
		/// <summary>
		/// scaleFactor is pixels per data unit over the axis length minus the break heights,
		/// against the scale span minus the break intervals. For example, a 400 px axis with 20 px
		/// of breaks and a 0..100 scale with a break sum of 20 gives 380/80 = 4.75.
		/// </summary>
		public void CalculateAxisScale()
		{
			double axisSize;
			if(isScaleComputed)
				ComputeScale(minValue,maxValue);
			else
				SetManualScale();
			if(this.Dimension == DimensionEnum .X || this.Dimension == DimensionEnum .X2 )
				axisSize = this.endPoint.X-this.startPoint.X;
			else
				axisSize = this.endPoint.Y-this.startPoint.Y;

			axisSize -= this.axisBreaks.GetHeight();

			double sumOfBreakIntervals = axisBreaks.GetSum();	
			this.scaleFactor = axisSize/(scaleMaxValue-scaleMinValue-sumOfBreakIntervals);
		}
		
		/// <summary>
		/// Copies the scale settings from another axis and clones its number format, so that a
		/// later SetNumberFormat here leaves the source untouched. Labels are hidden, and the scale
		/// factor is recomputed from this axis's own start and end points and breaks.
		/// </summary>
		public void CopyAxisScale(LinearAxis axis)
		{
			this.isScaleComputed = axis.isScaleComputed;

			this.isScaleReversed = axis.isScaleReversed;

			this.majorScaleInterval = axis.majorScaleInterval ;
			this.maxValue = axis.maxValue ;
			this.minorScaleInterval = axis.minorScaleInterval ;
			this.minValue = axis.minValue ;
			this.minusDivision = axis.minusDivision ;

			this.numberFormat = axis.numberFormat!=null?(NumberFormat)axis.numberFormat.Clone () : null;
			this.plusDivision = axis.plusDivision ;
			this.scaleMaxValue = axis.scaleMaxValue ;
			this.scaleMinValue = axis.scaleMinValue ;

			this.scaleNumberDisplay = axis.scaleNumberDisplay ;
			this.isHundredPercent = axis.isHundredPercent ;
			this.dataPlotted = axis.dataPlotted ;		
			areLabelsHidden = true;

			this.CalculateAxisScale ();				
		}

		public double Offset
		{
			get
			{
				return this.offset;
			}
		}

		/// <summary>
		/// The offset is added to maxValue and recorded only for automatic scales. Calculate runs
		/// in either case.
		/// </summary>
		public void RecalculateScaleForOffset(double offSet,RectangleF chartRect)
		{			
			if(this.isScaleComputed)
			{
				this.maxValue+=offSet;	
				this.offset = offSet;
			}
		
			Calculate(chartRect);			
		}
		#endregion		

		#region Calculations

		/// <summary>
		/// Pass 1 sizes the tickmarks from the chart height, builds the axis lines, the scale and
		/// the layout. Pass 2 recomputes the scale and ticks after the layout and then places the
		/// tick marks. Grid lines span the chart height for X and the width for Y or Y2; other
		/// dimensions get none here. The finally block always returns calculationPass to 0.
		/// </summary>
		protected void Calculate(RectangleF chartRect)
		{
			DimensionEnum tmpDim;
			try
			{
				this.calculationPass = 1;

				this.calculateTickmarkSpaceAndLength (chartRect.Height );
			
				CalculateAxisLines (chartRect);
				this.CalculateScaleAndTicks ();
				CalculateAxisLayout(chartRect);

				this.calculationPass = 2;
				
				this.CalculateScaleAndTicks ();
				this.CalculateTickMarkLocations ();
				
				tmpDim = this.dimension;

				if(tmpDim == DimensionEnum .X)
					CreateGridLines(chartRect.Height);
				else if(tmpDim == DimensionEnum .Y ||  tmpDim == DimensionEnum .Y2)
					CreateGridLines(chartRect.Width);
			}
			finally
			{
				this.calculationPass = 0;
			}
		}

		private void CalculateScaleAndTicks()
		{
			this.CalculateAxisScale ();			

			SetNumberFormat ();
			CreateTickMarks ();
		}

		/// <summary>
		/// Lays the axis out from the chart centre at the given angle, using half the chart width
		/// as its length.
		/// </summary>
		public void CalculateLayout(RectangleF chartRect,int angle)
		{			
			this.CalculateScaleAndTicks ();

			PointF center = WizDrawingUtilities.CenterOfRectangle(chartRect);
			CalculateAxisLayout(center,angle,chartRect.Width/2);
		}

		/// <summary>
		/// Normalises absX to a mantissa by a power of ten, picks an interval for that mantissa
		/// band and scales it back. For example, 350 gives power 2 and mantissa 3.5, which falls in
		/// the 3–4 band: 4 divisions of 1, scaled to 100. Since 4*100 &gt;= 350, no extra division
		/// is added.
		/// </summary>
		private void Compute(double absX,ref int divisionCount,ref double majorScaleInterval)
		{
			double tmp=0;
			int power =0;		
			double pow = 1 ;

			// Rounding log10 to 14 digits before Floor keeps values at exact powers of ten from
			// flooring one power too low.
			power = System.Convert.ToInt32(System.Math.Floor(System.Math.Round(System.Math.Log10(absX),14)));
				
			// pow is 10^|power|, built by multiplication; for a negative power the mantissa is
			// multiplied by it instead of divided.
			for(int i=1;i<=System.Math.Abs(power) ;i++)
			{
				pow = pow * 10;
			}
				
			if(power>=0)
			{
				tmp = absX/pow;
			}
			else
			{
				tmp = absX * pow;
			}
				
			bool hasAxisBreaks = this.AxisBreaks.Count>0;
			tmp = tmp.Round(5);//this is required for proper grid division calculation for breaks
			// When breaks exist only the interval is chosen in this chain; divisionCount is set
			// afterwards as the truncated mantissa divided by the interval.
			if(hasAxisBreaks && tmp <= 1)
			{
				majorScaleInterval = 0.2;										
			}
			else if(hasAxisBreaks && tmp <= 1.1)//for values between 1 and 1.1
			{
				majorScaleInterval = 0.1;
			}
			else if(hasAxisBreaks && tmp <= 1.4 )//for values between 1.1 and 1.4
			{
				majorScaleInterval = 0.2;					
			}
			else if(hasAxisBreaks && tmp <= 1.5)
			{//for values between 1.4 and 1.5
				majorScaleInterval = 0.5;					
			}
			else if(hasAxisBreaks && tmp <= 1.8)
			{
				majorScaleInterval = 0.2;					
			}
			else if(hasAxisBreaks && tmp <= 2)
			{
				majorScaleInterval = 0.5;					
			}
			else if(hasAxisBreaks && tmp <= 2.2)
			{
				majorScaleInterval = 0.2;					
			}
			else if(hasAxisBreaks)
			{
				if(tmp <= 5.5)
				{
					majorScaleInterval = 0.5;
				}
				else 
				{
					majorScaleInterval = 1;						
				}
			}
			else if(tmp <=1)//for values between 0.0 and 1				
			{					
				divisionCount = 5;
				majorScaleInterval = 0.2;
			}				
			else if(tmp >=1 && tmp<=1.2)
			{//for values between 1.0 and 1.2
				divisionCount=5;
				majorScaleInterval = 0.25;
			}
			else if(tmp >1.2 && tmp <=1.5)
			{//for values between 1.2 and 1.5
				divisionCount=3;
				majorScaleInterval=0.5;
			}
			else if(tmp>=1.5 && tmp<=2)
			{//for values between 1.5 and 2
				divisionCount=4;
				majorScaleInterval=0.5;
			}
			else if(tmp >=2 && tmp <= 3 )
			{//for values between 2 and 3
				divisionCount=3;
				majorScaleInterval =1;
			}
			else if(tmp>=3 && tmp<=4)
			{//for values between 3 and 4
				divisionCount = 4;
				majorScaleInterval = 1;
			}
			else if(tmp >=4 && tmp <= 5)
			{	//for values between 4 and 5
				divisionCount = 5;
				majorScaleInterval = 	1;
			}
			else if(tmp >=5 && tmp <=6)
			{//for values between 5 and 6
				divisionCount = 3;
				majorScaleInterval = 2  ;												
			}
			else if(tmp >=6 && tmp <=7.5)
			{//for values between 6 and 7.5
				divisionCount = 4;
				majorScaleInterval = 2;
			}
			else if(tmp>=7.5)
			{//for values between 7.5 and 10
				divisionCount=5;
				majorScaleInterval = 2;

			}

			if(hasAxisBreaks)
				divisionCount = (int)(tmp/majorScaleInterval);

			if(System.Math.Abs(tmp - 10)<1.0E-38)
			{
				power++;
			}
				
				
			if(power>=0)
				majorScaleInterval = majorScaleInterval * pow;
			else
				majorScaleInterval = majorScaleInterval/pow;

				
			// Adds one division when the divisions fall short of the range, so the ticks always
			// cover absX.
			if(divisionCount*majorScaleInterval <absX)
			{
				divisionCount++;
			}
		}
		#endregion

		#region Date Formatting
		public bool UseDates
		{
			get
			{
				return this.useDates;
			}
			set
			{
				this.useDates = value;
			}
		}		

		public String DateFormat
		{
			get
			{
				return this.dateFormat;
			}
			set
			{
				this.dateFormat = value;
			}
		}
		#endregion

		#region protected methods
		/// <summary>
		/// The range is forced to include zero and to be at least 1 wide. Hundred-percent charts
		/// become 0..1 or -1..0, and with no plotted data the range is 0..1.
		/// </summary>
		protected virtual void ComputeScale(double dataScaleMin,double dataScaleMax)
		{
			
			double max;
			double min;
			int intialDivCount;
			double ScaleRange;
			int numberofPlusTicks;
			int maxDisplacement = 0;
			double multiplier = 0.01;//for dates, this is set to 1%

			min = dataScaleMin;
			max = dataScaleMax;
			this.plusminusDivision = 0;

			if(!dataPlotted)
			{
				max = 1;
				min = 0;
			}
			if(min>0)
				min = 0;
			if(max<0)
				max = 0;
			if(min==max)
				max = min+1;

			if(this.isHundredPercent)
			{
				if(min==0)
				{
					max=1;
				}
				else if(max==0)
				{
					min = -1;
				}
			}
			
			if(this.UseDates)
			{
				// Pads the raw data range by 1% of its width, at least 1 (500 gives 5). This
				// replaces the zero-anchored limits set above.
				maxDisplacement = (int)System.Math.Max((dataScaleMax - dataScaleMin)*multiplier,1);//this is for proper plotting of dates, to centralize and prevent clash with the left and right borders of the chart. 
				max = dataScaleMax + maxDisplacement;
				min = dataScaleMin - maxDisplacement;
			}

			intialDivCount=0;
			ScaleRange = System.Math.Abs (max - min);
			
			// The break sum is removed from the range before the interval is chosen. The interval
			// is stored in axisBreaks.ScaleInterval and mirrored into majorScaleInterval, and each
			// end is rounded outward to a multiple of it.
			if(dataPlotted && this.axisBreaks.Count >0)
			{
				double sum = this.axisBreaks.GetSum ();

				if(ScaleRange>= sum)//first time we need to substract
					ScaleRange -= sum;
			
				Compute(ScaleRange,ref intialDivCount,ref this.axisBreaks.ScaleInterval);
								
				this.majorScaleInterval = this.axisBreaks.ScaleInterval;
				this.scaleMaxValue = GetAxisMax(max,this.axisBreaks.ScaleInterval,out this.plusDivision);
				this.scaleMinValue = -1*GetAxisMax(min,this.axisBreaks.ScaleInterval,out this.minusDivision);				
			}
			else
			{
				Compute(ScaleRange,ref intialDivCount,ref this.majorScaleInterval);

				if(this.UseDates)
					this.majorScaleInterval = System.Math.Round(this.majorScaleInterval , 0);//if this is not done then we might have serious time lapse issues

				// For example, min -30 and max 250 give a range of 280 and an interval of 100.
				// ToInt32(0.3) = 0 is bumped to 1 minus division, and ToInt32(2.5) = 2 (rounding
				// half to even) is bumped to 3 plus divisions, so the scale is -100..300.
				if(min<0)
				{
					if(max > 0)
					{
						this.minusDivision = System.Convert.ToInt32(System.Math.Abs (min)/this.majorScaleInterval);
						if((this.minusDivision* this.majorScaleInterval)<System.Math.Abs(min))
							this.minusDivision++;	
					
						this.plusDivision = System.Convert.ToInt32(max/this.majorScaleInterval);
				
						if((this.plusDivision * this.majorScaleInterval) < max)
							this.plusDivision++;	
					}
					else
					{
						this.minusDivision = intialDivCount;
						this.plusDivision = 0;
					}
				}				
				else
				{
					this.minusDivision=0;
					this.plusDivision = intialDivCount;
				}

				if(this.UseDates)
				{
					// Half the slack between the tick span and the padded data range, truncated,
					// is shifted below min so the dates sit near the centre.
					numberofPlusTicks =(int)(System.Math.Abs(min+  (this.minusDivision + this.plusDivision) * this.majorScaleInterval - max)/2);

					this.scaleMinValue = min - numberofPlusTicks;
					this.scaleMaxValue = this.scaleMinValue + 	 (this.minusDivision + this.plusDivision) * this.majorScaleInterval;
				}
				else
				{
					this.scaleMaxValue = this.plusDivision * this.majorScaleInterval;
					this.scaleMinValue = -1 * this.minusDivision * this.majorScaleInterval;
				}
			}

			minorScaleInterval = this.majorScaleInterval;
		}

		/// <summary>
		/// Returns |max| rounded up to a multiple of the interval, along with the division count;
		/// for example, -30 with an interval of 20 gives 2 and 40. The caller negates the result
		/// for the minimum.
		/// </summary>
		private double GetAxisMax(double max,double interval, out int scaleDiv)
		{
			max = System.Math.Abs(max);
			
			int tmp = (int)(max/interval);
			if(tmp*interval < max)
			{
				tmp++;
			}
			scaleDiv = tmp;

			return scaleDiv * interval;
		}
	
		/// <summary>
		/// Uses the user's scale limits. A zero interval yields no divisions at all. An
		/// all-negative range puts every division into minusDivision, and a range spanning zero
		/// rounds each side up separately. Otherwise ToInt32 rounds the count to the nearest whole
		/// number, without the round-up check.
		/// </summary>
		protected virtual void SetManualScale()
		{
			this.plusminusDivision = 0;
			if(this.majorScaleInterval!=0)
			{
				this.plusminusDivision = System.Convert.ToInt32((this.scaleMaxValue-this.scaleMinValue)/this.majorScaleInterval);
				if(this.plusminusDivision * majorScaleInterval < this.scaleMaxValue - this.scaleMinValue)
					this.plusminusDivision++;
			}

			if(this.majorScaleInterval==0)
			{
				this.plusDivision = 0;
				this.minusDivision = 0;
				return;
			}
			this.plusDivision = 1;
			this.minusDivision = 1;
			if(scaleMinValue<0)
			{
				if(scaleMaxValue<=0)
				{
					this.plusDivision = 0;
					this.minusDivision = System.Convert.ToInt32((scaleMaxValue-scaleMinValue)/this.majorScaleInterval);
					if(minusDivision*this.majorScaleInterval < (scaleMaxValue-scaleMinValue))
						this.minusDivision++;
				}
				else
				{

					plusDivision = System.Convert.ToInt32(scaleMaxValue/majorScaleInterval);
					if(plusDivision*majorScaleInterval<scaleMaxValue)
						plusDivision++;
					minusDivision = System.Convert.ToInt32(System.Math.Abs(scaleMinValue)/majorScaleInterval);

					if(minusDivision * majorScaleInterval < System.Math.Abs(scaleMinValue))
						minusDivision++;
				}			

				return;
			}

			this.plusDivision = System.Convert.ToInt32((this.scaleMaxValue-this.scaleMinValue)/this.majorScaleInterval);
			this.minusDivision =0;
		}

		/// <summary>
		/// Decimal places follow the interval, multiplied by 100 when values are shown as
		/// percentages. Hundred-percent axes always get 0 decimal places.
		/// </summary>
		protected virtual void SetNumberFormat()
		{
			if(isHundredPercent)
			{
				numberFormat.CalculatedDecimalPlaces = 0;
				return;
			}
			numberFormat.CalculatedDecimalPlaces = NumberFormat.ComputeDecimalPlaces(numberFormat.ShowAsPercentage ? majorScaleInterval*100 : majorScaleInterval);
		}
		#endregion

		#region internal methods
		/// <summary>
		/// Takes the min and max over the bars that report a value for this dimension. If none
		/// report one, dataPlotted stays false and the extremes stay at double.MinValue and
		/// double.MaxValue, which ComputeScale replaces with 0..1. Both values are rounded to 14
		/// decimals.
		/// </summary>
		protected void CalculateDataScale(IBarPlotData[] bars)
		{
					

			#region separate calculation for data scale for secondary axis
			if(secondLinearXAxis)
			{
				CalculateDataScaleForSecondLinearAxis (bars);
				return;
			}
			#endregion
			double max,min;
			max = double.MinValue;
			min = double.MaxValue;
			
			dataPlotted = false;
			this.hasLineSeries = false;

			for(int i=0;i<bars.Length;i++)
			{
				IBarPlotData bar = bars[i];
				double tmpMin = double.MaxValue;
				double tmpMax = double.MinValue;
				bool isBarSeries ;
				if(bar.GetMinMaxPlotValue (this.dimension ,out tmpMin, out tmpMax , out isBarSeries))
				{
					dataPlotted = true;
				
					max = System.Math.Max (tmpMax , max);
					min = System.Math.Min (tmpMin , min);
				}
				if(isBarSeries)
					this.hasLineSeries = true;

			}
			
			this.maxValue = System.Math.Round(max , 14);
			this.minValue = System.Math.Round(min , 14);
		}

		/// <summary>
		/// Each bar is cast to IStackedBar. The maximum is the sum of all totals and the minimum is
		/// the smallest total, and dataPlotted is set to true even when the array is empty.
		/// </summary>
		protected void CalculateDataScaleForSecondLinearAxis(IBarPlotData[] bars)
		{
			double max = double.MinValue;
			double min = double.MaxValue;
			double sum = 0;
			for(int j=0;j<bars.Length;j++)
			{
				IStackedBar stackedBar = (IStackedBar)bars[j];
				sum += stackedBar.Total ;
				if(stackedBar.Total <= min)
					min = stackedBar.Total ;				
			}
			this.dataPlotted = true;
			if(sum > max)
				max = sum;
			
			this.maxValue = max.Round(14);
			this.minValue = System.Math.Round(min, 14);
		}

		#endregion

	}
}
