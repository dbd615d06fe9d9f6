using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// 100% stacked bar chart policy
	/// This is different than stacked bar chart policy in that the core chart data points are stacked to their own percentages as
	/// opposed to generic stack, which just stacks the series.
	/// </summary>
	[Serializable]
	public class HundredPctStackedBarChartPolicy : StackedBarChartPolicy, ISupportAutomaticAnnotation, ISegmentComparisonLines, IChartAxesLayout, IHideShowBars, IOtherSeries, IBarSorting
	{
		/// <summary>
		/// A new chart with its 100% Y axis.
		/// </summary>
		public HundredPctStackedBarChartPolicy()
		{
			yAxis = DefaultYAxis();
		}

		/// <summary>
		/// Top-N bar sort oder
		/// </summary>
		public const SortTypeEnum DefaultBarSortOrder = SortTypeEnum.NoSort;

		/// <summary>
		/// A const of a class type can only be null, so by default there is no "other" series.
		/// </summary>
		public const OtherSeries DefaultOtherSeries = null;

		/// <summary>
		/// Generalized Type
		/// </summary>
		public override GeneralizedType GeneralizedType
		{
		    get { return GeneralizedType.HundredPercentStackedBar; }
		}

		/// <summary>
		/// Chart Type
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
		    get { return ChartSubTypeEnum.HundredPctStacked; }
		}

        /// <summary>
        /// Gets Top 100% stacked bar charts X axis layout orientation support My Chart Settings
        /// </summary>
        public ChartOrientation SupportedOrientations
        {
            get { return ChartOrientation.Horizontal | ChartOrientation.Vertical; }
        }

        /// <summary>
        /// Do we support Xaxis side swap settings
        /// </summary>
        public bool SupportXaxisSidesSwap
        {
            get { return false; }
        }

        private bool xaxisSidesSwap;
        /// <summary>
        /// Gets or sets whether Xaxis sides have been switched 
        /// </summary>
        public bool XaxisSidesSwap
        {
            get
            {
                return xaxisSidesSwap;
            }
            set
            {
                xaxisSidesSwap = value;
            }
        }

        /// <summary>
        /// Do we support Yaxis side swap settings
        /// </summary>
        public bool SupportYaxisSidesSwap
        {
            // Y-axis side swapping is only offered while the bars run horizontally; switching to
            // vertical also clears any swap.
            get { return ChartOrientation == ChartOrientation.Horizontal; }
        }

        /// <summary>
        /// Gets or sets whether Yaxis sides have been switched 
        /// </summary>
        public bool YaxisSidesSwap
        {
            get
            {
                return yAxis.SwapSide;
            }
            set
            {
                yAxis.SwapSide = value;
            }
        }

        public static LinearAxis DefaultYAxis()
        {
            LinearAxis yAxis = new LinearAxis(DimensionEnum.Y, true, AxisType.YAxis){HasSeriesAssigned = true};
            yAxis.SetAxis100Percent();
            return yAxis;
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="cp">100% stacked bar chart policy</param>
        protected HundredPctStackedBarChartPolicy(HundredPctStackedBarChartPolicy cp) : base(cp){}

        /// <summary>
        /// Deserializes the 100% stacked bar chart policy: its bar sort order and comparison lines
        /// </summary>
        /// <param name="info"></param>
        /// <param name="content"></param>
        protected HundredPctStackedBarChartPolicy(SerializationInfo info, StreamingContext content) : base(info, content)
        {
            BarSortOrder = (SortTypeEnum)info.GetValue(Resources.ky_ChartPolicy_1, typeof(SortTypeEnum));
            showComparisonLines = info.GetBoolean(Resources.ky_ChartPolicy_7);
        }

		/// <summary>
		/// Implementation of ISerializable, serializes 100% stacked bar chart policy
		/// </summary>
		/// <param name="info"></param>
		/// <param name="content"></param>
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);
				// Sort order and the comparison-lines flag are stored alongside the base data, so
				// both survive a save and reload.
				info.AddValue(Resources.ky_ChartPolicy_0, 0);
                info.AddValue(Resources.ky_ChartPolicy_1, BarSortOrder);
                info.AddValue(Resources.ky_ChartPolicy_7, showComparisonLines);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Checks if the 100% stacked bar chart policy is equal to another 100% stacked bar chart policy
		/// </summary>
		/// <param name="obj">object to check equality with</param>
		/// <returns>true if objects are euqal, false otherwise</returns>
		public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(HundredPctStackedBarChartPolicy)))
			{
				// A null or different-type argument leaves cmp null, and is never equal.
				HundredPctStackedBarChartPolicy cmp = obj as HundredPctStackedBarChartPolicy;
				if (cmp == null)
					return false;
				EqLogger.BaseResult = base.EqualsTo(obj);
				// Sort order and comparison lines count toward equality as well as the base
				// settings.
				EqLogger.Log(Resources.ky_ChartPolicy_3, BarSortOrder, cmp.BarSortOrder);
				EqLogger.Log(Resources.ky_ChartPolicy_8, showComparisonLines, cmp.showComparisonLines);
			}
			return EqLogger.LastResult;
		}
		#region ISupportAutomaticAnnotation Members

		/// <summary>
		/// Check, if the chart supports Automatic Annotations
		/// </summary>
		/// <returns ></returns>
		public bool SupportAutomaticAnnotation()
		{
			return true;
		}

		#endregion

		/// <summary>
		/// Clones the 100% stacked bar chart policy
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new HundredPctStackedBarChartPolicy(this);
		}

        /// <summary>
		/// Gets the Series from the Data Table
		/// </summary>
		public override void GetSeriesForDisplay()
		{
			// Both the display list and the "other" reference are rebuilt on every call, so series
			// removed since the last call do not linger.
			seriesDisplayOrder = new ArrayList();
			other = null;

			foreach (ISeries s in series.Values)
			{
				// Data is refreshed before the drawable check so the check sees current values.
				s.RefreshSeriesData();

				if (s is OtherSeries)
				{
					other = s as OtherSeries;
					// The "other" series is updated before its drawable check, because its
					// contents depend on this update; if several exist, the last one wins.
					UpdateOtherSeries(other);
				}
						
				if (s.HasDrawableData())
					seriesDisplayOrder.Add(s);
			}
			// Series are shown in descending row order; those without drawable data were never
			// added.
			seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));

			chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists((IDataTable)this);
		}
		/// <summary>
		/// Sets the Orientation of the chart
		/// As the 100% stack supports multiple orientations, handle the axes flip here
		/// </summary>
		/// <param name="orientation">Wizard2004.ChartOrientation</param>
		protected override void SetChartOrientation(ChartOrientation orientation)
		{
			// An unchanged orientation returns early, so the axis swap and bar resets below run
			// only on a real change.
			if (orientation == ChartOrientation) // Only need to refresh if the orientation has changed.
				return;

			bool horz = orientation == ChartOrientation.Horizontal;

			if (orientation == ChartOrientation.Vertical)
			{
				xAxis.Dimension = DimensionEnum.X;
				yAxis.Dimension = DimensionEnum.Y;
                VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
				// Y-axis side swapping is only supported while horizontal, so any swap is cleared
				// on switching to vertical.
				YaxisSidesSwap = false;
			}
			else
			{
				// Horizontal layout swaps the axis dimensions: categories run along Y and the
				// percentage scale along X.
				xAxis.Dimension = DimensionEnum.Y; 
				yAxis.Dimension = DimensionEnum.X;
                // A horizontal chart always uses horizontal vertical-axis titles, ignoring the
                // user setting applied in the vertical branch.
                VerticalAxisTitleOrientation = OrientationEnum.Horizontal;
			}

			foreach (IBar b in Bars.Values)
			{
				b.Horizontal = horz;
				
				// Data-point bars also reset their data table, because its layout depends on the
				// bar direction.
				if (b is DataPointBar)
					((DataPointBar)b).ResetDataTableForBar();
			}
			
        }
    }
}
