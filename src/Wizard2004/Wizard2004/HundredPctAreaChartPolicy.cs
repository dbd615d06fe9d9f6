using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// HundredPctAreaChartPolicy
	/// </summary>
	[Serializable]
	public class HundredPctAreaChartPolicy : AreaChartPolicy, ISupportAutomaticAnnotation
	{
		/// <summary>
		/// A new chart with its 100% Y axis.
		/// </summary>
		public HundredPctAreaChartPolicy()
		{
			yAxis = DefaultYAxis();
		}

		/// <summary>
		/// Generalized Type
		/// </summary>
		public override GeneralizedType GeneralizedType
		{
		    get { return GeneralizedType.HundredPercentArea; }
		}

		/// <summary>
		/// Chart Type
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
		    get { return ChartSubTypeEnum.HundredPctArea; }
		}

		public static LinearAxis DefaultYAxis()
		{
			// The Y axis is the percentage scale every series is stacked against, so it is fixed
			// to the 0-100% range rather than scaled to the data.
			LinearAxis yAxis = new LinearAxis(DimensionEnum.Y, true, AxisType.YAxis){HasSeriesAssigned = true};

			yAxis.SetAxis100Percent();

			return yAxis;
		}
		
		/// <summary>
		/// copy constructor
		/// </summary>
		/// <param name="cp">hundred-pct-area chart policy</param>
		public HundredPctAreaChartPolicy(HundredPctAreaChartPolicy cp) : base(cp) {}

		/// <summary>
		/// Deserializes the HundredPctAreaChartPolicy
		/// </summary>
		/// <param name="info"></param>
		/// <param name="content"></param>
		public HundredPctAreaChartPolicy(SerializationInfo info, StreamingContext content) : base(info, content) {}

		/// <summary>
		/// Implementation of ISerializable, serializes HundredPctAreaChartPolicy
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);
				// A zero is written under this key so a stream produced here carries the same
				// entry the deserializing constructor chain can read.
				info.AddValue(Resources.ky_ChartPolicy_0, 0);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Checks if the HundredPctAreaChartPolicy is equal to another HundredPctAreaChartPolicy
		/// </summary>
		/// <param name="obj">object to check equality with</param>
		/// <returns>true if objects are euqal, false otherwise</returns>
		public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(HundredPctAreaChartPolicy)))
			{
				// This type adds no fields, so equality is decided entirely by the base
				// comparison; the logger scope records it under this type's name.
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}
		
		/// <summary>
		/// Clones the HundredPctAreaChartPolicy
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// Goes through the copy constructor so the clone keeps this concrete type rather than
			// the base area policy.
			return new HundredPctAreaChartPolicy(this);
		}
		#region ISupportAutomaticAnnotation Members

		/// <summary>
		/// Check, if the chart supports Automatic Annotations
		/// </summary>
		/// <returns ></returns>
		public bool SupportAutomaticAnnotation()
		{
			// Automatic annotations are not offered for the 100% area chart, unlike the 100%
			// stacked bar chart.
			return false;
		}

		#endregion

		public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
		{
			// Line charts are left alone here; any other source chart has its Y-axis lines turned
			// into bars before the base conversion runs.
			if (!(originalChart is LineChartPolicy))
			{
				// Convert all lines to bars
				ConvertAllLinesOnYtoBars();
			}

			return base.PostConversion(originalChart, prm);
		}
		
        /// <summary>
        /// Does axis break calculations.
        /// For 100% stacked charts, the axis break should be draw every time if they are defined.
        /// </summary>
		public override void CalculateAxisBreaksShapes()
        {
            // Each break gets one interval spanning the full X axis, so it is drawn whenever it is
            // defined and not only where data crosses it.
            foreach (var axisBreak in yAxis.AxisBreaks)
            {
                // Add one interval that corresponds to the X axis start and end points.
                axisBreak.AddInterval(xAxis.StartPoint.X, xAxis.EndPoint.X);

                axisBreak.CreateItemsFromIntervals();
            }
            // And nothing else.
        }
    }
}
