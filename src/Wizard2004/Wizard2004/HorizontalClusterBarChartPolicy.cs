namespace Wizard2004
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;


	/// <summary>
	/// Horizontal cluster bar chart policy class.
	/// </summary>
	[Serializable]
	public partial class HorizontalClusterBarChartPolicy : VerticalClusterBarChartPolicy, IHorizontalDataTable, ISupportAutomaticAnnotation, IVerticalLines
	{
		/// <summary>
		/// Chart subtype.
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
			get
			{
				return ChartSubTypeEnum.ClusterBarHorizontal;
			}
		}

		/// <summary>
		/// Create default Y axis
		/// </summary>
		public static LinearAxis DefaultYAxis()
		{
			// The value axis is put on screen X to match the sideways bars.
			LinearAxis yAxis = new LinearAxis(DimensionEnum.X, false, AxisType.YAxis);
			yAxis.HasSeriesAssigned = true;
			return yAxis;
		}

		/// <summary>
		/// Create default x axis
		/// </summary>
		public static CategoricalAxis DefaultXAxis()
		{
			// Categories are laid out along screen Y.
			return new CategoricalAxis(DimensionEnum.Y, true, false); 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HorizontalClusterBarChartPolicy"/> class.
		/// </summary>
		/// <param name="info">Serialized information.</param>
		/// <param name="content">Serialized content.</param>
		public HorizontalClusterBarChartPolicy(SerializationInfo info, StreamingContext content) : base(info, content)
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
				info.AddValue("HorizontalClusterBarChartPolicy", 0);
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
			using (EqLogger logger = new EqLogger(typeof(HorizontalClusterBarChartPolicy)))
			{
                EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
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
			IClusterBarSegment b;
			foreach (IBar bar in this.bars.Values)
			{
				// Both the bar and each cluster segment have to be flagged as horizontal; segments
				// of other kinds, such as line-series data points, keep their flag as it is.
				bar.Horizontal = true;
				foreach (ISegment s in bar.SegmentList.Values)
				{
					b = s as IClusterBarSegment;
					if (b != null)
					{
						b.Horizontal = true;
					}
				}
			}
		}

		/// <summary>
		/// Create a new bar
		/// </summary>
		public override IBar CreateBar(string name, int columnIndex)
		{
			return (new ClusterBar(name, columnIndex, true));
		}

		/// <summary>
		/// Create a new segment
		/// </summary>
		public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
		{
			// Rows that belong to a line series become data points, not bars, so a combined chart
			// can draw a line over the clusters.
			if (series[rowIndex] is LineSeries)
			{
				return new DataPointSegment(rowIndex, columnIndex, text, val);
			}
			else
			{
				return new ClusterBarSegment(rowIndex, columnIndex, text, val, true);
			}
		}

		
		/// <summary>
		///  Calculate bar location and bar size
		/// </summary>
		protected override void CalculateBarLocationAndSize()
		{
			// With no bars there is nothing to place, and skipping the loop also avoids working
			// out a segment width.
			if (this.barsDisplayOrder.Count <= 0)
			{
				return;
			}
			float segmentWidth = SegmentHeightOrWidth();
			for (int i = 0; i < this.barsDisplayOrder.Count; ++i)
			{
				ClusterBar b = (ClusterBar) this.barsDisplayOrder[i];
				// The height is the visible segment count times the segment width, so a cluster of
				// 3 visible segments at 10 units each is 30 units tall.
				b.Size = new SizeF(this.yAxis.Length, b.VisibleBarSegmentsCount * segmentWidth);
				// The top is computed from the bar's own height, so clusters with fewer visible
				// segments still sit centred on their category slot.
				float topY = this.xAxis.GetBarTopLocation(i, b.Size.Height);
				b.Location = new PointF(this.yAxis.ZeroZeroPoint.X, topY);
				b.BarTickMarkLocation = this.xAxis.GetBarLocation(i);
				for (int j = 0; j < b.VisibleBarSegments.Count; ++j)
				{
					ClusterBarSegment segment = b.VisibleBarSegments[j] as ClusterBarSegment;
					if (segment != null)
					{
						// Only the thickness is fixed at this point; the width (the value length)
						// is kept and set later by the horizontal segment layout.
						segment.Size = new SizeF(segment.Size.Width, segmentWidth);
					}
				}
				// This must run after Size and Location are set, because segments are positioned
				// relative to the bar.
				b.CalculateHorizontalSegmentDisplay();
			}
		}

		/// <summary>
		/// Get tick mark label location
		/// </summary>
		private PointF GetTickMarkLabelLocation(TickMark tickMark, SizeF tickMarkLabelSize)
		{
			float startX = this.LeftOuterMarginChartValue;
			// Moving up by half the label height centres the label vertically on the tick; a label
			// 12 units tall starts 6 units above the tick.
			float startY = tickMark.Location.Y - tickMarkLabelSize.Height / 2;
			return new PointF(startX, startY);
		}

		/// <summary>
		/// Clone this chart policy
		/// </summary>
		public override object Clone()
		{
			return new HorizontalClusterBarChartPolicy(this);
		}
	}
}
