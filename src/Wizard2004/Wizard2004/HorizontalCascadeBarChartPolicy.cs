namespace Wizard2004
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;

	/// <summary>
	/// Horizontal cascade bar chart policy
	/// </summary>
	[Serializable]
	public partial class HorizontalCascadeBarChartPolicy : CascadeBarChartPolicy, IHorizontalDataTable, ISupportAutomaticAnnotation
	{
		/// <summary>
		/// Chart subtype.
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
			get
			{
				return ChartSubTypeEnum.CascadeBarHorizontal;
			}
		}

		/// <summary>
		/// Create default Y axis
		/// </summary>
		public static LinearAxis DefaultYAxis()
		{
			// The value axis runs along screen X, so a horizontal chart builds its linear axis on
			// the X dimension.
			LinearAxis yAxis = new LinearAxis(DimensionEnum.X, false, AxisType.YAxis);
			yAxis.HasSeriesAssigned = true;
			return yAxis;
		}

		/// <summary>
		/// Create default x axis
		/// </summary>
		public static CategoricalAxis DefaultXAxis()
		{
			// The category axis runs along screen Y, so bars are stacked down the chart one
			// category at a time.
			return new CategoricalAxis(DimensionEnum.Y, true, false); 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HorizontalCascadeBarChartPolicy"/> class.
		/// </summary>
		/// <param name="info">Serialized information.</param>
		/// <param name="content">Serialized content.</param>
		public HorizontalCascadeBarChartPolicy(SerializationInfo info, StreamingContext content) : base(info, content)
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
				// A marker entry naming this subtype is written after the base data, so the stored
				// stream records which horizontal policy produced it.
				info.AddValue("HorizontalCascadeBarChartPolicy", 0);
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
			// The logger scope has to close before LastResult is read; the result is taken from
			// EqLogger rather than returned directly from the base call.
			using (EqLogger logger = new EqLogger(typeof(HorizontalCascadeBarChartPolicy)))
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
			return new HorizontalCascadeBarChartPolicy(this);
		}

		/// <summary>
		/// Support automatic annotation
		/// </summary>
		public bool SupportAutomaticAnnotation()
		{
			return false;
		}

		/// <summary>
		/// Set bar dimension
		/// </summary>
		protected override void SetBarDimension()
		{
			foreach (IBar b in this.bars.Values)
			{
				b.Horizontal = true;
			}
		}

		/// <summary>
		/// Create a new bar
		/// </summary>
		public override IBar CreateBar(string name, int columnIndex)
		{
			// The bar copies the reversed-order flag and the series sort order when it is created,
			// so later changes to the policy do not reach bars that already exist.
			return (new CascadeBar(name, columnIndex, true){PositiveNumbersReversedOrder = this.PositiveNumbersReversedOrder, SegmentSort = this.SeriesSortOrder});
		}

		/// <summary>
		/// Calculate bar location
		/// </summary>
		protected override void CalculateBarLocation(StackedBar b)
		{
			int barIndex = 0;
			// The bar's index in the display order, not its key, decides its slot on the category
			// axis; a bar that is not in the list gives -1.
			barIndex = barsDisplayOrder.IndexOf(b);
			float topY = this.xAxis.GetBarLeftOrTopLocation(barIndex, b.Size);
			// Every bar begins at the value axis origin's X and extends to the right from there.
			b.Location = new PointF(this.yAxis.ZeroZeroPoint.X, topY);
			
			b.BarTickMarkLocation = xAxis.GetBarLocation(barIndex);
		}
	}
}
