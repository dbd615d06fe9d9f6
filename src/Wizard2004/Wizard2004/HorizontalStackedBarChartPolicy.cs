namespace Wizard2004
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;

	
	/// <summary>
	/// Horizontal stacked bar chart policy class.
	/// </summary>
	[Serializable]
	public partial class HorizontalStackedBarChartPolicy : VerticalStackedBarChartPolicy, IHorizontalDataTable, ISupportAutomaticAnnotation
	{
		/// <summary>
		/// Chart subtype.
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
			get
			{
				return ChartSubTypeEnum.StackedBarHorizontal;
			}
		}

		/// <summary>
		/// Create default Y axis
		/// </summary>
		public static LinearAxis DefaultYAxis()
		{
			// The value axis lies along screen X for sideways stacked bars.
			LinearAxis yAxis = new LinearAxis(DimensionEnum.X, false, AxisType.YAxis);
			yAxis.HasSeriesAssigned = true;
			return yAxis;
		}

		/// <summary>
		/// Create default x axis
		/// </summary>
		public static CategoricalAxis DefaultXAxis()
		{
			// Categories run down screen Y.
			return new CategoricalAxis(DimensionEnum.Y, true, false); 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HorizontalStackedBarChartPolicy"/> class.
		/// </summary>
		/// <param name="info">Serialized information.</param>
		/// <param name="content">Serialized content.</param>
		public HorizontalStackedBarChartPolicy(SerializationInfo info, StreamingContext content) : base(info, content)
		{
		}

		/// <summary>
		/// Serialization interface
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);
				// Records which horizontal subtype wrote the data, after the base fields.
				info.AddValue("HorizontalStackedBarChartPolicy", 0);
			}
			catch( SerializationException se )
			{
				throw se;
			}
		}

		/// <summary>
		/// Compare this object to another
		/// </summary>
		/// <param name="obj">Object to compare to.</param>
		/// <returns><c>true</c> if the parameter is equal otherwise <c>false</c>.</returns>
		public override bool EqualsTo(object obj)
		{
			// The comparison result is read from EqLogger only after the logger scope has closed.
			using (EqLogger logger = new EqLogger(typeof(HorizontalStackedBarChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}
		
		/// <summary>
		/// Clone this chart policy
		/// </summary>
		public override object Clone()
		{
			return new HorizontalStackedBarChartPolicy(this);
		}
		
		/// <summary>
		/// Support automatic annotation
		/// </summary>
		public bool SupportAutomaticAnnotation()
		{
			return false;
		}
		
		/// <summary>
		/// Set bar's dimension
		/// </summary>
		protected override void SetBarDimension()
		{
			foreach (IBar b in this.bars.Values)
			{
				b.Horizontal = true;
			}
		}
        /// <summary>
        /// Create a bar.
        /// </summary>
        /// <param name="name">Name of the bar.</param>
        /// <param name="columnIndex">Column index of the bar.</param>
        /// <returns>An instance of <see cref="StackedBar"/> that is created.</returns>
		public override IBar CreateBar(string name, int columnIndex)
		{
			// The bar receives the policy's other value along with the sort settings as it is
			// created; existing bars do not pick up changes made afterwards.
			return (new StackedBar(name, columnIndex, this.other, true){PositiveNumbersReversedOrder = this.PositiveNumbersReversedOrder, SegmentSort = this.SeriesSortOrder});
		}

        /// <summary>
        /// Calculate bar locations.
        /// </summary>
        /// <param name="b">The bar to place.</param>
		protected override void CalculateBarLocation(StackedBar b)
		{
			int barIndex = 0;
			// The slot comes from the display order; a bar missing from that list gets index -1.
			barIndex = barsDisplayOrder.IndexOf(b);
			float topY = this.xAxis.GetBarLeftOrTopLocation(barIndex, b.Size);
			// The bar starts at the value axis origin, so stacked segments grow from zero towards
			// the right.
			b.Location = new PointF(this.yAxis.ZeroZeroPoint.X, topY);
			
			b.BarTickMarkLocation = xAxis.GetBarLocation(barIndex);
		}
	}
}
