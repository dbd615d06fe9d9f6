/*
 * Configures and draws a cascade (waterfall) bar chart on top of the stacked bar policy, where
 * each bar floats on the running total of the bars before it. GetSeriesForDisplay collects the
 * drawable series and the net line series, RecalcChartTotals offsets each bar's segments by its
 * predecessor's stacked totals, and CalculateBarsAndSeries records the accumulated totals behind
 * every bar. Net lines are drawn and hit tested next to the bars, automatic segment links are
 * rebuilt while keeping user edits, and orientation changes swap which axis is categorical.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Linq;


namespace Wizard2004
{
	[Serializable()]
	public partial class CascadeBarChartPolicy : StackedBarChartPolicy, IBarComparisonLines, ISegmentComparisonLines, IGrowthLines, ICascadeBars, IOtherSeries, ISupportAutomaticAnnotation, ISeriesAsNetLine, IFitTestParameters
	{
		public override GeneralizedType GeneralizedType
		{ get { return GeneralizedType.Cascade; } }

		public override ChartSubTypeEnum ChartType
		{
			get
			{
				// A horizontal cascade reports the stacked cascade subtype; every other
				// orientation reports the plain cascade subtype.
				if (ChartOrientation == ChartOrientation.Horizontal)
					return ChartSubTypeEnum.StackedCascadeBarChart;
				else
					return ChartSubTypeEnum.CascadeBarChart;
			}
		}

		private double grandTotal = 0.0;

		public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowAll;
		public const OtherSeries DefaultOtherSeries = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CascadeBarChartPolicy() : base()
		{ }

		#region ISerializable copier
		/// <summary>
		///  Copies the BarChartPolicy data to the SerailizationInfo structure. 
		///  Used like ISerializable Component
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);	
				info.AddValue("ItemsValuesReference", 0);
				info.AddValue("ShowComparisonLines", showComparisonLines);
				info.AddValue("includeNetLineValues", includeNetLineValues);
			}
			catch(SerializationException e)
			{ throw e; }
		}
		#endregion

		#region IEquatable Members
		
		public override bool EqualsTo(object obj)
		{
			CascadeBarChartPolicy tbcp =  obj as CascadeBarChartPolicy;
			if (tbcp == null)
				return false;
			// The base comparison and each field comparison are logged inside the block, and the
			// verdict is read from LastResult after the logger is disposed.
			using (EqLogger EqualCheck = new EqLogger(typeof(CascadeBarChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				EqLogger.Log("showComparisonLines", showComparisonLines, tbcp.showComparisonLines);
				EqLogger.Log("includeNetLineValues", includeNetLineValues, tbcp.includeNetLineValues);
			}
			return EqLogger.LastResult;
		}

		#endregion

		#region ISupportAutomaticAnnotation
		public bool SupportAutomaticAnnotation() { return true; }

		#endregion

		#region Charting Methods
		protected override void DrawChartObjects(Graphics g)
		{
			base.DrawChartObjects(g);
			// Net lines are drawn after the base chart objects, so they paint over the bars.
			DrawNetLineSeries(g);
		}

		/// <summary>
		/// Each label stage has its own try block, so a failure in one stage is reported and the
		/// later stages still draw.
		/// </summary>
		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			try
			{
				base.DrawLabels(g, labelsToDraw);
			}
			catch(Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);			
			}

			try
			{
				DrawNetLineLabels(g, labelsToDraw);			
			}
			catch(Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);			
			}

			try
			{
				DrawDataTable(g, labelsToDraw);
			}
			catch(Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);			
			}
		}
		#endregion

		public override object Clone()
		{
			return new CascadeBarChartPolicy(this);
		}
		#region BarChartPolicy Members

		public override void GetSeriesForDisplay()
		{
			// The display lists are rebuilt from scratch on every call.
			seriesDisplayOrder = new ArrayList();
			netLineSeries = new ArrayList();
			other = null;
			foreach (ISeries iSeries in series.Values)
			{
				iSeries.RefreshSeriesData();
				// Only series with drawable data are displayed, and net line series are also kept
				// in their own list for drawing and hit testing.
				if ( iSeries.HasDrawableData() )
				{
					seriesDisplayOrder.Add(iSeries);
					if ( iSeries is NetLineSeries )
						netLineSeries.Add(iSeries);
				}
				// The other series is captured even when it has no drawable data; if there are
				// several, the last one enumerated is kept.
				if ( iSeries is OtherSeries )
					other = (OtherSeries)iSeries;
			}
			UpdateOtherSeries(other);

			seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
			chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists(this);
		}

		public override IBar CreateBar(string name, int columnIndex)
		{
			// Each new bar takes its ordering settings from the policy.
			return new CascadeBar(name, columnIndex, chartIsHorizontal)
				{
					PositiveNumbersReversedOrder = PositiveNumbersReversedOrder,
					SegmentSort = this.SeriesSortOrder
				};
		}

		protected override void CalculateBarLocation(StackedBar b)
		{
			if (!chartIsHorizontal)
				base.CalculateBarLocation(b);
			else
			{
				// When horizontal, the bar starts at the value axis zero point, and its top comes
				// from its index in the display order.
				int barIndex = barsDisplayOrder.IndexOf(b);
				float top = xAxis.GetBarLeftOrTopLocation(barIndex, b.Size);
				((DataPointBar)b).Location = new PointF(yAxis.ZeroZeroPoint.X,top);
				b.BarTickMarkLocation = xAxis.GetBarLocation(barIndex);
			}
		}

		public override void RecalcChartTotals()
		{
			base.RecalcChartTotals();

			// Stale previous-bar references must be repaired before the offsets below read them.
			UpdatePreviousBars();

			double tempTotal;	 
			
			for (int i = 0; i < barsDisplayOrder.Count; i++)
			{
				CascadeBar thisBar = (CascadeBar)barsDisplayOrder[i];
				// The first bar, total bars and bars marked RemovePreviousBar start from zero. Any
				// other bar floats on its explicit previous bar, or else on the bar before it in
				// display order. For example, a predecessor with positive segments of 30 and
				// negative segments of -10 gives an offset of 20.
				if (i > 0 && !thisBar.IsTotalCascadeBar && !thisBar.RemovePreviousBar)
				{
					CascadeBar prevBar = thisBar.PreviousBar != null ? (CascadeBar)thisBar.PreviousBar : (CascadeBar)barsDisplayOrder[i - 1];
					tempTotal = prevBar.StackedBarSegmentsTotal + prevBar.NegativeBarSegmentsTotal;
				}
				else
					tempTotal = 0;

				thisBar.OffsetSegmentStackedValues(tempTotal);
			}
		}

		private void UpdatePreviousBars()
		{
			// A previous bar missing from the display order is replaced by searching downward from
			// its own column index for a bar with drawable data. The search ends before it fetches
			// column zero.
			foreach (CascadeBar bar in BarsDisplayOrder)
			{
				if (bar.PreviousBar != null && barsDisplayOrder.IndexOf(bar.PreviousBar) == -1)
				{
					int index = bar.PreviousBar.ColumnIndex;
					Bar specifiedBar = null;
					while ((specifiedBar == null || !specifiedBar.HasDrawableData()) && index != 0)
					{
						specifiedBar = (Bar)GetBar(index--);
					}

					// If no replacement is found, the bar is flagged to ignore its predecessor, so
					// RecalcChartTotals starts it from zero.
					if (specifiedBar == null || !specifiedBar.HasDrawableData())
						bar.RemovePreviousBar = true;
					else
						bar.PreviousBar = specifiedBar;
				}
			}
		}

		public override void CalculateAxes()
		{
			// When the value axis has breaks, bars and series are recomputed before the base axis
			// calculation runs.
			if (this.yAxis.AxisBreaks.Count > 0)
				CalculateBarsAndSeries();

			base.CalculateAxes();
		}
	
		public override void CalculateBarsAndSeries()
		{
			double tempTotal = 0.0;

			base.CalculateBarsAndSeries();
			CalculateNetLines();

			// The running total restarts at each total bar. With bar totals of 10, 5, a total bar
			// of 15 and then 4, the PrevBarsTotals come out as 0, 10, 0 and 15.
			for (int i = 0; i < barsDisplayOrder.Count; i++)
			{
				CascadeBar thisBar = (CascadeBar)barsDisplayOrder[i];

				// An explicit previous bar overrides the running total with that bar's own total
				// plus its accumulated totals.
				if (thisBar.PreviousBar != null)
				{
					Bar prevBar = thisBar.PreviousBar;
					thisBar.PrevBarsTotals = prevBar.Total + prevBar.PrevBarsTotals;
				}
				else
				{
					if (thisBar.IsTotalCascadeBar)
					{
						thisBar.PrevBarsTotals = 0;
						tempTotal = 0;
					}
					else
						thisBar.PrevBarsTotals = tempTotal;
				}

				tempTotal += thisBar.Total;
			}
		}

		public override void CreateAutomaticSegmentLinks()
		{
			ArrayList savedManualLinks = new ArrayList();
			ArrayList manualLinks = new ArrayList();
			// Manual links stay in the collection. All others are removed, but any that were
			// removed, restyled or selected are remembered so their state can be carried over.
			foreach ( SegmentLink link in SegmentLinks )
			{
				if ( link.ManualLink )
					continue;
				savedManualLinks.Add(link);
				if ( (!link.RemovedAutomaticLink ) && ( link.SegmentLinkStyle.IsDefault) && (!link.Selected ) )
					continue;
				manualLinks.Add(link);
			}

			foreach ( SegmentLink l in savedManualLinks )
				SegmentLinks.Remove(l);


			ArrayList autoLinks = BarChartUtilities.CreateCascadeSegmentLinks(this, xAxis, barsDisplayOrder, ShowComparisonLines, SegmentLinksLineStyle, CategoricalIsReverse);
      
			// A regenerated link that matches a remembered one takes over its removed flag, style
			// and selection.
			foreach (SegmentLink link in autoLinks)
			{
				foreach (SegmentLink manLink in manualLinks)
				{
					if (link.IsEqual(manLink))
					{
						link.RemovedAutomaticLink = manLink.RemovedAutomaticLink;
						link.SegmentLinkStyle = manLink.SegmentLinkStyle;
						link.Selected = manLink.Selected;
					}
				} // End foreach (SegmentLink manLink in manualLinks)
			} // End foreach (SegmentLink link in autoLinks)
		
			// Now need to remove left over Auto links and leave the manuals.
			foreach ( SegmentLink link in SegmentLinks )
			{
				if ( link.ManualLink )
				{
					foreach ( SegmentLink autoLink in autoLinks )
					{
						if ( !link.IsEqual(autoLink) )
							continue;
						autoLink.RemovedAutomaticLink = true;
					}
				}
			}
			SegmentLinks.AddRange(autoLinks);
		}

		protected override void SetDefaultLabelDisplay()
		{
			seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
		}

		public void SetIsTotalBar(int cascadeBarIndex, bool isTotal)
		{
			// The bar is looked up by key in the bars collection, and a missing entry leaves
			// everything unchanged.
			CascadeBar bar = (CascadeBar)this.bars[cascadeBarIndex];
			if (bar != null)
				bar.IsTotalCascadeBar = isTotal;
		}


		/// <summary>
		/// Check what segments are in mouse location
		/// </summary>
		public override ISelectable HitTestSegments(PointF pt)
		{
			bool hasALinex = false;
			if (selectedSegments.Count > 0)
			{
				if (selectedSegments[0] is LineSeries)
					hasALinex = true;
			}
			// Net lines are tested first when nothing is selected or when the first selection is a
			// line series.
			if (selectedSegments.Count == 0 | hasALinex)
			{
				ISelectable selectable = WizDrawingUtilities.HitTestObjects(pt, netLineSeries);
				if (selectable != null)
					return selectable;
			}

			// While a line is selected, a miss on the net lines returns null instead of falling
			// through to the bar segments.
			if (hasALinex)
				return null;
			else
				return base.HitTestSegments(pt);
		} // End public override ISelectable HitTestSegments(PointF pt)

		protected override void SetChartOrientation(ChartOrientation orientation)
		{
			if (orientation == this.ChartOrientation)
				return;

			// Switching to vertical restores the default axis title orientation and clears the
			// side swap and category reversal. Horizontal mode swaps the dimensions of the two
			// axes.
			if (orientation == ChartOrientation.Vertical)
			{
				xAxis.Dimension = DimensionEnum.X;
				yAxis.Dimension = DimensionEnum.Y;
				VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
				YaxisSidesSwap = false;
				CategoricalIsReverse = false;
			}
			else
			{
				xAxis.Dimension = DimensionEnum.Y;
				yAxis.Dimension = DimensionEnum.X;
				VerticalAxisTitleOrientation = OrientationEnum.Horizontal;
			}
			
			// Every bar is told its new orientation, and data point bars also rebuild their data
			// tables.
			bool horizontalBars = orientation == ChartOrientation.Horizontal;
			IEnumerator enu = Bars.Values.GetEnumerator();
			for (; enu.MoveNext();)
			{
				IBar b = (IBar)enu.Current;
				b.Horizontal = horizontalBars;
				if (b is DataPointBar)
					((DataPointBar)b).ResetDataTableForBar();
			}
		}

		#region ISupportChartLayout Members

		public ChartOrientation SupportedOrientations { get { return ChartOrientation.Horizontal | ChartOrientation.Vertical; } }

		public bool SupportXaxisSidesSwap { get { return false; } }
		private bool xaxisSidesSwap;

		public bool XaxisSidesSwap
		{
			get { return xaxisSidesSwap; }
			set { xaxisSidesSwap = value; }
		}

		/// <summary>
		/// Swapping the value axis side is offered only in horizontal orientation.
		/// </summary>
		public bool SupportYaxisSidesSwap { get { return ChartOrientation == ChartOrientation.Horizontal; } }

		public bool YaxisSidesSwap
		{
			get { return yAxis.SwapSide; }
			set { yAxis.SwapSide = value; }
		}

		#endregion

		public override bool SupportCategoricalReverse { get { return true; } }

		public override bool CategoricalIsReverse
		{
			get { return xAxis != null && xAxis.IsReversed; }
			set 
			{
				// The prior reversed state is recorded before the change, and it counts as false
				// when no categorical axis exists.
				PreviousCategoricalIsReversed = xAxis==null ? false: xAxis.IsReversed;
				if (xAxis != null)
					xAxis.IsReversed = value; 
			}
		}
		#endregion

	}
}
