/*
 * LinearAxis keeps the state of a numeric chart axis and draws the axis with its breaks, average
 * lines, grid lines and a dashed zero line. That state includes the scale limits, the major and
 * minor intervals, the number format and the display flags. Every drawing and labelling entry
 * point except DrawGridLines, DrawBreaksOnAxes and DrawBreaksOnSegments does nothing unless
 * hasSeriesAssigned is set. Average lines are drawn and labelled only when their value lies within
 * ScaleMinValue..ScaleMaxValue inclusive. GlobalDataScalePow rescales stored break bounds and
 * user-modified average line values when the power-of-ten data scale changes. GetObjectData writes
 * a fixed subset of fields under named keys, and EqualsTo compares a similar subset through
 * EqLogger.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows;

namespace Wizard2004
{	
	/// <summary>
	/// Linear axis.
	/// </summary>
	[Serializable]
	public partial class LinearAxis : Axis
	{
		#region Instance fields

		/// <summary>
		/// Break bounds are stored in the current power-of-ten data scale and are divided again
		/// whenever GlobalDataScalePow changes.
		/// </summary>
		AxisBreaksCollection axisBreaks;
		double scaleFactor;
		int globalDataScalePow;
		protected double scaleMinValue;
		protected double scaleMaxValue;
		protected double majorScaleInterval;
		protected double minorScaleInterval;
		/// <summary>
		/// When true, EqualsTo skips the scale limits and intervals.
		/// </summary>
		protected bool isScaleComputed;
		protected NumberFormat numberFormat;
		protected bool isScaleReversed;
		protected ScaleNumberDisplayEnum scaleNumberDisplay;
		/// <summary>
		/// Gate for Draw, Draw(g, includeAutoLabels), DrawLabels and DrawZeroLine: without it they
		/// draw nothing.
		/// </summary>
		protected bool hasSeriesAssigned;
		protected LineStyleEnum zeroLineStyle;
		protected bool isZeroLineVisible;
		protected bool isHundredPercent;
		/// <summary>
		/// Holds AverageLine items, cast on each access.
		/// </summary>
		protected ArrayList averageLines;
		protected ArrayList gridLines;
		protected bool isGridLinesVisible;
		protected bool convertable;
		protected bool enableTickLabels;
		protected bool secondLinearXAxis;
        protected WizLineStyle gridLinesStyle;
		protected WizLineStyle axisBreakStyle;
		protected bool dataPlotted;
		protected double minValue;
		protected double maxValue;
		int plusDivision;
		int minusDivision;
		int plusminusDivision;
		/// <summary>
		/// Its start point is compared with the crossing axis location in DrawZeroLine.
		/// </summary>
		protected WizLine	zeroLine;
		TickMark[]			clonedTickMarks;
		double				clonedScaleMinValue;
		double				clonedScaleMaxValue;
		int calculationPass;

		#endregion

		#region Public methods and properties

		public const double DefaultScaleMin = 0.0;
		public const double DefaultScaleMax = 1.0;
		public const double DefaultTickInterval = 2.0;
		double offset;
		bool isDragging;
		string dragText;
		bool hasLineSeries;
		TickMark tmResize;
		PointF dragStartPos;
		AxisDragMode dragMode;

		public AxisBreaksCollection AxisBreaks
		{
			get{return(axisBreaks);}
		}

		/// <summary>
		/// The setter converts stored values from the old exponent to the new one before recording
		/// it. For example, going from 0 to 3 gives scale = 10^3 = 1000, so a break with Min 5000
		/// becomes 5.
		/// </summary>
		public int GlobalDataScalePow
		{
			get{return(globalDataScalePow);}
            set
            {
                // This is the ratio between the new and old exponents, so the setter must read
                // globalDataScalePow before it is overwritten below.
                float scale = (float)Math.Pow(10, value - globalDataScalePow);

                foreach (AxisBreak axBrk in axisBreaks)
                {												   
                    axBrk.Min /= scale;                       
                    axBrk.Max /= scale;                       
                }

                // In hundred-percent mode average line values are left unchanged. Otherwise only
                // lines whose status is Modified are rescaled.
                if (!isHundredPercent)
                {
                    foreach (AverageLine avgLine in averageLines)
                    {
                        if (avgLine.LineStatus == AdornmentLineStatus.Modified)
                            avgLine.Value /= scale;
                    }                    
                }

                // This is assigned last because the ratio above depends on the previous exponent.
                globalDataScalePow = value;
            }
		}

        public WizLineStyle GridLinesStyle
        {
            get
            {
                return gridLinesStyle;
            }

            set
            {
                gridLinesStyle = value;
            }
        }
		
		public WizLineStyle AxisBreakLinesStyle
		{
			get{return(axisBreakStyle);}
			set{axisBreakStyle = value;}
		}

		/// <summary>
		/// Builds a format constructed with false, which shows values as percentages when
		/// isHundredPct is true.
		/// </summary>
		public static NumberFormat DefaultNumberFormat(bool isHundredPct)
		{
			return new NumberFormat(false){ShowAsPercentage = isHundredPct};
		}

		/// <summary>
		/// The key names and the Version value of 1 define the stored form. Axis breaks, grid lines
		/// and styles are not written here.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext content) 
		{			
			base.GetObjectData(info, content);
			info.AddValue("Version", 1);
			info.AddValue("ScaleMinValue", scaleMinValue);
            info.AddValue("ScaleMaxValue", scaleMaxValue);            
			info.AddValue("MajorInterval", majorScaleInterval);
			info.AddValue("MinorInterval", minorScaleInterval);
			info.AddValue("isScaleComputed", isScaleComputed);
			info.AddValue("NumberFormat", (object) numberFormat);
			info.AddValue("isScaleReversed", isScaleReversed);
			info.AddValue("ScaleNumberDisplay", (object) scaleNumberDisplay);
			info.AddValue("hasSeriesAssigned", hasSeriesAssigned);		
			info.AddValue("isZeroLineVisible", isZeroLineVisible);
			info.AddValue("ZeroLineStyle", (object) zeroLineStyle);
			info.AddValue("IsHundredPercent", isHundredPercent);
			info.AddValue("AverageLines", (object) averageLines);
			info.AddValue("EnableTickLabels", enableTickLabels);
		}

		/// <summary>
		/// The base comparison result and each field comparison are recorded through EqLogger, and
		/// the answer is read back from EqLogger.LastResult. The finally block disposes the logger
		/// even if a comparison throws.
		/// </summary>
		public override bool EqualsTo(Object obj)
		{
			EqLogger log = new EqLogger(typeof(LinearAxis));
			try
			{
				LinearAxis rhs = obj as LinearAxis;

				EqLogger.BaseResult = base.EqualsTo(obj);				
				EqLogger.Log("isScaleComputed", isScaleComputed, rhs.isScaleComputed);

				// Limits and intervals are compared only when the user fixed the scale, because
				// computed values are derived from the data.
				if (!isScaleComputed)
				{
					EqLogger.Log("ScaleMinValue", scaleMinValue, rhs.scaleMinValue);
					EqLogger.Log("ScaleMaxValue", scaleMaxValue, rhs.scaleMaxValue);
					EqLogger.Log("MajorInterval", majorScaleInterval, rhs.majorScaleInterval);
					EqLogger.Log("MinorInterval", minorScaleInterval, rhs.minorScaleInterval);
				}				

				EqLogger.Log("NumberFormat", numberFormat, rhs.numberFormat);
				EqLogger.Log("isScaleReversed", isScaleReversed, rhs.isScaleReversed);
				EqLogger.Log("ScaleNumberDisplay", scaleNumberDisplay, rhs.scaleNumberDisplay);
				EqLogger.Log("hasSeriesAssigned", hasSeriesAssigned, rhs.hasSeriesAssigned);
				EqLogger.Log("isZeroLineVisible", isZeroLineVisible, rhs.isZeroLineVisible);
				EqLogger.Log("ZeroLineStyle", zeroLineStyle, rhs.zeroLineStyle);
				EqLogger.Log("IsHundredPercent", isHundredPercent, rhs.isHundredPercent);
				EqLogger.Log("AverageLines", averageLines, rhs.averageLines);
				EqLogger.Log("enableTickLabels", enableTickLabels, rhs.enableTickLabels);				
			}
			finally
			{
				if (log != null) log.Dispose();
			}
			return EqLogger.LastResult;
		}
		
		/// <summary>
		/// A linear axis is never reported as default.
		/// </summary>
		public override bool IsDefault(Axis ax)
		{
			return false;
		}

		public override object Clone()
		{
			return (new LinearAxis(this));
		}
        
		/// <summary>
		/// Paint order is the base axis, then average lines in range, then break marks on the axis
		/// line if it is visible and not hidden.
		/// </summary>
		public override void Draw(Graphics g)
		{
			if (hasSeriesAssigned)
			{
				base.Draw(g);
				DrawAverageLines(g);
				if (Visible && !IsLineHidden)
				{
					AxisBreaks.DrawBreaksOnAxes(g, AxisBreakLinesStyle);
				}
			}
		}

		/// <summary>
		/// When the axis is selected, break marks are drawn before the axis so the axis and average
		/// lines paint over them. Otherwise they are drawn after. Selection markers always come
		/// last. Any exception is passed to DrawingError instead of escaping.
		/// </summary>
		public void Draw(Graphics g, bool includeAutoLabels)
		{
			try
			{
				if (hasSeriesAssigned)
				{
					if (Selected)
					{
						if (Visible && !IsLineHidden)
							AxisBreaks.DrawBreaksOnAxes(g, AxisBreakLinesStyle);

						AxisBreaks.DrawBreaksOnSegments(g, AxisBreakLinesStyle);
					}

					DrawAxis(g, includeAutoLabels);

					DrawAverageLines(g);

					if (Visible && !IsLineHidden && !Selected)
						AxisBreaks.DrawBreaksOnAxes(g, AxisBreakLinesStyle);

					if (!Selected)
						AxisBreaks.DrawBreaksOnSegments(g, AxisBreakLinesStyle);

					AxisBreaks.DrawSelectionMarkers(g);
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		public void DrawBreaksOnAxes(Graphics g)
		{
			AxisBreaks.DrawBreaksOnAxes(g, AxisBreakLinesStyle);
		}

		public void DrawBreaksOnSegments(Graphics g)
		{
			AxisBreaks.DrawBreaksOnSegments(g, AxisBreakLinesStyle);
		}
				
		/// <summary>
		/// Nothing is drawn if the axis is invisible, has no series, or has the zero line switched
		/// off.
		/// </summary>
		public void DrawZeroLine(Graphics g, PointF xAxisLocation)
		{
            if (!visible || !hasSeriesAssigned)
                return;

            if (!isZeroLineVisible)
                return;

			Pen zeroPen = new Pen(WizColor.FieldColor.Color, AxisLineStyle.Width.Value);
			try
			{
				// GDI+ treats dash pattern entries as multiples of the pen width, so dashes scale
				// with AxisLineStyle.Width.
				float[] p = new float[]{4, 6, 4, 6};
				zeroPen.DashPattern = p;
				zeroPen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);

				if (dimension == DimensionEnum.X || dimension == DimensionEnum.X2)
				{
					// If the crossing axis already lies on the zero position, the dashed line is
					// skipped so it does not overdraw that axis.
					if (xAxisLocation.X == zeroLine.StartPoint.X)
						return;

					zeroLine.Draw(g, zeroPen);				
				}				
				else
				{
					if (xAxisLocation.Y == zeroLine.StartPoint.Y)
						return;

					zeroLine.Draw(g, zeroPen);
				}
			}
			finally
			{
				// The returns inside try still run this finally, so the pen is released on every
				// path.
				if (zeroPen != null)
					((IDisposable)zeroPen).Dispose();
			}
		}

        /// <summary>
        /// Each line has its own catch, so one failing line is reported and the remaining lines are
        /// still drawn.
        /// </summary>
        private void DrawAverageLines(Graphics g)
        {
            try
            {
                for (int i = 0; i < GetAverageLines().Count; i++)
                {
                    try
                    {
                        AverageLine avgLine = (AverageLine)averageLines[i];

                        // The range check is inclusive, so a line exactly at ScaleMaxValue is
                        // drawn.
                        if (avgLine.Value <= ScaleMaxValue && avgLine.Value >= ScaleMinValue)
                            avgLine.Draw(g);
                    }
                    catch (Exception ex)
                    {
                        WizDrawingUtilities.DrawingError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }
		
		/// <summary>
		/// Average line labels use the same inclusive range filter as DrawAverageLines.
		/// </summary>
		public override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			if (hasSeriesAssigned)
			{
				base.DrawLabels(g, labelsToDraw);

				foreach (AverageLine avgLine in averageLines)
				{
					if (avgLine.Value <= ScaleMaxValue && avgLine.Value >= ScaleMinValue)
						avgLine.DrawLabel(g, labelsToDraw);
				}
			}
		}

        public void DrawGridLines(Graphics g)
        {
            if (!IsGridLinesVisible)
                return;

            try
            {
                // One pen built from GridLinesStyle is shared by all grid lines and disposed after
                // the loop.
                using (Pen drawPen = WizDrawingExtensions.GetPen(GridLinesStyle))
                {
                    for (int i = 0; i < gridLines.Count; i++)
                    {
                        ((WizLine)gridLines[i]).Draw(g, drawPen);
                    }
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

		/// <summary>
		/// Tests whether the line y = slope*x + intercept falls within the scale at x, with both
		/// bounds inclusive. For example, slope 2, intercept 1 and x 3 give y = 7, which is true
		/// for a 0..10 scale.
		/// </summary>
		public virtual bool Intersects(double slope, double intercept, double x)
		{
			double y = (slope*x) + intercept;
			return (y <= scaleMaxValue) && (y >= scaleMinValue);
        }

		public bool HasDataPlotted
		{
			get{return(dataPlotted);}
		}

		public bool Convertable
		{
			get{return(convertable);}
			set{convertable = value;}
		}

		/// <summary>
		/// The pixel position of value 0 is clamped to the axis segment. If the scale is 10..20,
		/// zero would map outside the segment, so the result is pinned to the nearer end.
		/// </summary>
		public virtual PointF ZeroZeroPoint
		{
			get
			{ 
				if (dimension == DimensionEnum.X || dimension == DimensionEnum.X2)
				{
					float t = GetXLocationOfValue(0);
					if (t > endPoint.X)
						t = endPoint.X;
					if (t < startPoint.X)
						t = startPoint.X;
					return  new PointF(t, startPoint.Y);
				}
				else
				{
					// The Y clamp assumes startPoint.Y is not greater than endPoint.Y.
					float t = GetYLocationOfValue(0, false);
					if (t > endPoint.Y)
						t = endPoint.Y;
					if (t < startPoint.Y)
						t = startPoint.Y;
					return  new PointF(startPoint.X, t);
				}
			}
		}

        public override bool Selected
        {
            get
            {
                return selected;
            }
            
            set
            {
                selected = value;

                // Deselecting the axis also deselects every average line. Selecting it leaves them
                // unchanged.
                if (value == false)
                {
                    for (int i = 0; i < GetAverageLines().Count; i++)
                    {
                        ((AverageLine)averageLines[i]).Selected = false;
                    }
                }
            }
        }
		#endregion Public methods and properties

		public bool IsHundredPercent
		{
			get
			{
				return isHundredPercent;
			}

			set
			{
				isHundredPercent = value;
			}
		}

		/// <summary>
		/// The scale limit setters store values without checking that min stays below max, and they
		/// do not change isScaleComputed.
		/// </summary>
		public double ScaleMinValue
		{
			get
			{
				return scaleMinValue;
			}

			set
			{
				scaleMinValue = value;
			}
		}

		public double ScaleMaxValue
		{
			get
			{
				return scaleMaxValue;
			}

			set
			{
				scaleMaxValue = value;
			}
		}
    }
}
