using System.Xml.Serialization;

namespace Wizard2004
{
	public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
	{
		/// <summary>
		/// Sets the axis scale minimum
		/// </summary>
		/// <param name="aType">The axis to change.</param>
		/// <param name="value">The new min value.</param>
		public void SetAxisMinValue(AxisType aType, double value)
		{
			// GetYAxis returns null when this policy has no axis of the requested kind.
			Axis axis = GetYAxis(aType);

            // The is test is false for null, so a missing or non-linear axis is silently left
            // unchanged.
            if (axis is LinearAxis)
            {
			    (axis as LinearAxis).IsScaleComputed = false;
			    (axis as LinearAxis).ScaleMinValue = value;
            }
		}

		/// <summary>
		/// Sets the axis scale maximum
		/// </summary>
		/// <param name="aType">The axis to change.</param>
		/// <param name="value">The new max value.</param>
		public void SetAxisMaxValue(AxisType aType, double value)
		{
			Axis axis = GetYAxis(aType);

            if (axis is LinearAxis)
			{			
                (axis as LinearAxis).IsScaleComputed = false;
			    (axis as LinearAxis).ScaleMaxValue = value;
			}	
		}
		
		/// <summary>
		/// Sets the axis auto scale is off and set the axis scale major interval.
		/// </summary>
		/// <param name="aType">The axis to change.</param>
		/// <param name="value">The new interval.</param>
		public void SetAxisMajorScaleInterval(AxisType aType, double value)
		{
			Axis axis = GetYAxis(aType);
			// Turning off automatic scaling lets the fixed interval take effect in place of a
			// computed one.
			if (axis != null && axis is LinearAxis)
			{
				(axis as LinearAxis).IsScaleComputed = false;
				(axis as LinearAxis).MajorScaleInterval = value;
			}				
		}

		public void SetAxisScaleLinearLog(bool isLogarithmicScale)
		{
			Axis axis = this.GetYAxis(AxisType.YAxis);
			if (axis != null && (axis is LinearAxis) && ((axis as LinearAxis).Convertable))
			{
				if (isLogarithmicScale)
				{
					axis = new LogAxis(axis as LinearAxis, ((axis as LinearAxis).NumberFormat));
				}
				else
				{
					axis = new LinearAxis(axis as LinearAxis, ((axis as LinearAxis).NumberFormat).Clone() as NumberFormat);
				}
				(this as ILinearYAxis).YAxis = (LinearAxis)axis;
			}
		}

		/// <summary>
		/// Despite the name, this also returns the X axis. It returns null when the policy does not
		/// implement the matching axis interface.
		/// </summary>
		private Axis GetYAxis(AxisType axisType)
		{
			Axis yaxis = null;
			switch (axisType)
			{
				case AxisType.XAxis:
					// A linear X axis is preferred. The categorical X axis is used only when the
					// policy has no non-null linear X axis.
					if (this is ILinearXAxis && (this as ILinearXAxis).XAxis != null)
					{
						yaxis = (this as ILinearXAxis).XAxis;
					}
					else if (this is ICategoricalXAxis)
					{
						if ((this as ICategoricalXAxis).XAxis != null)
						{
							yaxis = (this as ICategoricalXAxis).XAxis;
						}
					}
					break;
				case AxisType.YAxis:
					if (this is ILinearYAxis)
					{
						yaxis = (this as ILinearYAxis).YAxis;
					}
					break;
				case AxisType.Y2Axis:
					if (this is ILinearY2Axis)
					{
						yaxis = (this as ILinearY2Axis).Y2Axis;
					}
					break;
				default:
					yaxis = null;
					break;
			}
			return yaxis;
		}
	}
}
