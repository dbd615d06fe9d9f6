/*
 * Extends a two-Y-axis clustered bar chart policy so line series are drawn, labelled, hit-tested
 * and styled alongside the bars. GetSeriesForDisplay refreshes every series and sorts the drawable
 * ones into a display-order list, a net-line list and a line list. CalculateChartPicture then
 * rebuilds the line list from the drawable LineSeries, runs the base layout, and computes each
 * line's shape afterwards. The drawing, label and hit-test overrides run the base bar behaviour
 * and then work on lineSeriesForDisplay, so that list must be filled before any of them is called.
 * Two flags, useLineStyles and useMarkersOnly, are serialized, compared and exposed as properties.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for TwoYClusterBarLineChartPolicy.
	/// </summary>
	[Serializable]
	public partial class TwoYClusterBarLineChartPolicy : TwoYClusterBarChartPolicy	
		, ILineChart,
		IHideShowBars,
		ISegmentValues,
		ISupportAutomaticAnnotation,
		ISeriesDisplay,
		IChartAxesLayout

	{

		#region Constructors
		#endregion Constructors

		public override GeneralizedType GeneralizedType 
		{
			get
			{
				return GeneralizedType.Twoy;

			}
		}

		/// <summary>
		/// The checks run in order. With series on Y2, the type is Cluster2YSegment if there are no
		/// lines and Cluster2YSegmentLine otherwise. Without Y2, any line series still gives
		/// Cluster2YSegmentLine. Only a chart with no Y2 series and no lines falls back to a
		/// horizontal or plain cluster, depending on orientation.
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
			get
			{
				if (Y2Axis.HasSeriesAssigned)
				{
					if (LineSeries.Count == 0)
					{
						return ChartSubTypeEnum.Cluster2YSegment;
					}
					else
					{
						return ChartSubTypeEnum.Cluster2YSegmentLine;
					}
				}
				// LineSeries builds a new sorted list on each read, so every ChartType call walks
				// and sorts the line series.
				if (LineSeries.Count != 0)
				{
					return ChartSubTypeEnum.Cluster2YSegmentLine;
				}
				if (ChartOrientation == ChartOrientation.Horizontal)
				{
					return ChartSubTypeEnum.HorizontalCluster;
				}
				return ChartSubTypeEnum.Cluster;

			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);
				// A fixed value of 0 is written under the LinePolicyVersion2 key ahead of the two
				// line flags.
				info.AddValue(Prefixes.Serialization + "LinePolicyVersion2", 0);
				info.AddValue(Prefixes.Serialization + "useLineStyles", useLineStyles);
				info.AddValue(Prefixes.Serialization + "UseMarkersOnly", UseMarkersOnly);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EqualsTo(Object obj)
		{
			TwoYClusterBarLineChartPolicy p = obj as TwoYClusterBarLineChartPolicy;
			using (EqLogger log = new EqLogger(typeof(TwoYClusterBarLineChartPolicy)))
			{
				// The base comparison result is recorded first and each line flag is then logged.
				// The outcome is read from EqLogger.LastResult after the using block has disposed
				// the logger.
				EqLogger.BaseResult = base.EqualsTo(obj);
				EqLogger.Log("useLineStyles", useLineStyles, p.useLineStyles);
				EqLogger.Log("UseMarkersOnly", UseMarkersOnly, p.UseMarkersOnly);
			}
			return EqLogger.LastResult;
		}

		#region in-context	

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ISelectable HitTestSegments(PointF pt)
		{
			// When the selection is empty or starts with a line, lines are tested first and a hit
			// returns at once. If the selection starts with a line and no line is hit, null is
			// returned without testing bars, which keeps selection among lines. If the selection
			// starts with a bar, only the base test runs.
			bool lineSeriesPass = false;

			if (selectedSegments.Count > 0 && selectedSegments[0] is LineSeries)
			{
				lineSeriesPass = true;
			}

			if (selectedSegments.Count == 0 || lineSeriesPass)
			{
				ISelectable lineSeriesSeg = WizDrawingUtilities.HitTestObjects(pt, lineSeriesForDisplay);
				if (lineSeriesSeg != null)
				{
					return lineSeriesSeg;
				}
			}

			if (!lineSeriesPass)
			{
				return base.HitTestSegments(pt);
			}
			return null;
		}
		#endregion

		#region Extra Support Stuff
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SupportAutomaticAnnotation()
		{
			return false;
		}
		#endregion

		#region Draw Stuff
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawChartObjects(Graphics g)
		{
			// Y2 grid lines are painted before the base bars so the bars cover them. Lines are
			// painted after the bars so they sit on top.
			if (y2Axis.HasSeriesAssigned) 
			{
				y2Axis.DrawGridLines(g);
			}
			base.DrawChartObjects(g);
			try 
			{
				foreach (LineSeries line in lineSeriesForDisplay) 
				{
					line.Draw(g);
				}
			}
			catch (Exception ex) 
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawSelectedChartObjects(Graphics g)
		{
			LineSeries aLine;
			base.DrawSelectedChartObjects(g);
			try 
			{
				// Only lines whose Selected flag is set are repainted, after the base has drawn
				// its selected objects.
				foreach (LineSeries line in lineSeriesForDisplay) 
				{
					aLine = (LineSeries)line;
					if (aLine.Selected) 
					{
						aLine.Draw(g);
					}
				}
			}
			catch (Exception ex) 
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			base.DrawLabels(g, labelsToDraw);
			try 
			{
				foreach (LineSeries series in lineSeriesForDisplay) 
				{
					series.DrawLabels(g, labelsToDraw);
				}
			}
			catch (Exception ex) 
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		#endregion

		#region ICloneable Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new TwoYClusterBarLineChartPolicy(this);
		}

		#endregion

		#region ILineChart Members
		public const bool DefaultUseLineStyles = false;
		private bool useLineStyles;

		public bool UseLineStyles 
		{
			get
			{
				return useLineStyles;
			}
			set
			{
				useLineStyles = value;
			}
		}

		/// <summary>
		/// Unlike the UseLineStyles setter, which only stores the flag, this also recalculates the
		/// chart colours and invalidates the display.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateUseLineStyles(bool useLineStyles)
		{
			this.useLineStyles = useLineStyles;
			UpdateChartColorDisplay();
			Invalidate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HitTestLineSeries(PointF pt)
		{
			return (base.HitTestISegments(pt, lineSeriesForDisplay));
		}

		#endregion

		#region ISegmentValues Members

		public void HideShowLineSegmentLabels(bool show)
		{
			// Walks seriesDisplayOrder, so it reaches each drawable series that is a LineSeries in
			// display order.
			for (int i=0;i<seriesDisplayOrder.Count; i++) 
			{
				if (seriesDisplayOrder[i] is LineSeries) 
				{
					((LineSeries)seriesDisplayOrder[i]).HideShowSegmentLabels(show);
				}
			}
		}

		public void HideShowLineLabels(bool show, bool refresh)
		{
			HideShowLineLabels(lineSeriesForDisplay, show, refresh);
		}
	
		public void SetCustomSeriesLineStyle(int rowIndex, 
			int lineStyleIndex, 
			double lineWidth)
		{
			ISeries	aSeries = null;
			// A style index of 0 or less leaves the series unchanged. rowIndex is the key into
			// series. Only series implementing ISeriesLineStyle are changed, with the UI display
			// index mapped to a dash style and the width narrowed to float.
			if (lineStyleIndex > 0) 
			{
				aSeries = (ISeries)series[rowIndex];
				if (aSeries is ISeriesLineStyle) 
				{
					DashStyle ds = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;
					((ISeriesLineStyle)aSeries).SetLine(ds, (float)lineWidth, true);
				}
			}
		}

		public void SetCustomSeriesMarkerStyle(int rowIndex, 
			int markerStyleIndex, 
			double markerSize)
		{
			ISeries	aSeries = null;
			// Same pattern as the line style: an index of 0 or less is ignored, and the index is
			// mapped through the wizard marker list to a marker type.
			if (markerStyleIndex > 0) 
			{ 
				aSeries = (ISeries)series[rowIndex];
				if (aSeries is ISeriesLineStyle) 
				{
					MarkerStyleEnum markerType = MarkerStyle.WizardMarkers.GetByDisplayOrderUI(markerStyleIndex).Type;
					((ISeriesLineStyle)aSeries).SetMarker(markerType, (float)markerSize, true);
				}
			}
		}
		#endregion

		#region ILine Members
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList OrderSeriesForDisplay()
		{
			// Takes the last visible segment of each line in display order and sorts those
			// segments by value, descending. It returns the series that own them, so lines ending
			// at 30, 50 and 10 come back ordered 50, 30, 10.
			ArrayList lastSegments = new ArrayList();
			ArrayList tempList = null;

			foreach (object o in seriesDisplayOrder) 
			{
				if (o is LineSeries) 
				{
					LineSeries ls = o as LineSeries;
					lastSegments.Add(ls.LastVisibleSegment());
				}
			}
			lastSegments.Sort(new Segment.ValueComparer(MGSortOrder.Descending));

			tempList = new ArrayList();
			foreach (ISegment aSegment in lastSegments) 
			{
				tempList.Add(aSegment.Series);
			}
			return tempList;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyStyleToSelectedSeries(
			SeriesLineStyleMultiselect style, 
			ApplyStyleOptions options)
		{
			base.ApplyStyleToSelectedSeries(style, options);
		}

		public bool UseMarkersOnly
		{
			get
			{
				return useMarkersOnly;
			}
			// Only lines in lineSeriesForDisplay at the time of the set have ShowLine switched. It
			// is set to false when markers only are wanted.
			set
			{
				useMarkersOnly = value;
				foreach (LineSeries series in lineSeriesForDisplay) 
				{
					((LineSeries) series).SeriesStyle.ShowLine = !useMarkersOnly;
				}
			
			}
		}
		private bool useMarkersOnly;

		#endregion

		#region Calculate Chart Picture
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateChartPicture()
		{
			// The line list is rebuilt before the base calculation, and line shapes are computed
			// only after the base calculation has run.
			lineSeriesForDisplay = GetLineSeriesForDisplay();
			base.CalculateChartPicture();
			CalculateSeriesShapes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateSeriesShapes()
		{
			foreach (LineSeries line in lineSeriesForDisplay) 
			{
				line.CalculateSeriesShape();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList GetLineSeriesForDisplay()
		{
			ArrayList a = new ArrayList();
			// Equivalent to a foreach loop. It keeps only LineSeries with drawable data and
			// disposes the enumerator when it supports IDisposable.
			IEnumerator enumerator = series.Values.GetEnumerator();
			try 
			{
				ISeries aCol;
				while (enumerator.MoveNext()) 
				{
					aCol = (ISeries)enumerator.Current;
					if (aCol is LineSeries && aCol.HasDrawableData()) 
					{
						a.Add(aCol);
					}
				}
			}
			finally 
			{
				IDisposable disp = enumerator as IDisposable;
				if (disp != null) 
				{
					disp.Dispose();
				}
			}
			return a;
		}

		#endregion

		#region Get Series for Display
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetSeriesForDisplay()
		{
			// All display lists are reset on each call. If no OtherSeries exists,
			// UpdateOtherSeries receives null.
			seriesDisplayOrder = new ArrayList();
			netLineSeries = new ArrayList();
			other = null;
			lineSeriesForDisplay = new ArrayList();
			foreach (ISeries aSeries in series.Values) 
			{
				aSeries.RefreshSeriesData();

				// Series without drawable data are left out of every list. An OtherSeries is still
				// captured for UpdateOtherSeries even when it has no drawable data.
				if (aSeries.HasDrawableData()) 
				{
					seriesDisplayOrder.Add(aSeries);
					// NetLineSeries is tested first, so such a series goes to netLineSeries and
					// never to the line list here.
					if (aSeries is NetLineSeries) 
					{
						netLineSeries.Add(aSeries);
					}
					else if (aSeries is LineSeries) 
					{
						lineSeriesForDisplay.Add(aSeries);
					}
				}
				if (aSeries is OtherSeries) 
				{
					other = (OtherSeries)aSeries;
				}
			}
			//else just ignore the blanks

			UpdateOtherSeries(other);
			// Display order is sorted by row, descending, after all series are collected.
			seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
			chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists(this);
		}
		#endregion

		#region SetChartOrientation
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetChartOrientation(ChartOrientation orientation)
		{
			bool horizontal = orientation == ChartOrientation.Horizontal;
			// Nothing changes when the requested orientation already applies. Horizontal swaps the
			// X and Y dimensions and sends Y2 to X2. Only switching to vertical clears the Y-axis
			// side swap.
			if (orientation != ChartOrientation) 
			{
				if (orientation == ChartOrientation.Vertical) 
				{
					xAxis.Dimension = DimensionEnum.X;
					yAxis.Dimension = DimensionEnum.Y;
					VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
					y2Axis.Dimension = DimensionEnum.Y2;
					YaxisSidesSwap = false;
				}
				else
				{
					xAxis.Dimension = DimensionEnum.Y;
					yAxis.Dimension = DimensionEnum.X;
					VerticalAxisTitleOrientation = OrientationEnum.Horizontal;
					y2Axis.Dimension = DimensionEnum.X2;
				}
				// Every bar takes the new orientation, and data point bars rebuild their data
				// table to match.
				foreach (IBar aBar in Bars.Values) 
				{
					aBar.Horizontal = horizontal;
					if (aBar is DataPointBar) 
					{
						(aBar as DataPointBar).ResetDataTableForBar();
					}
				}
			}
		}
		#endregion

		public ChartOrientation SupportedOrientations
		{
			get
			{
				// Both orientations are supported, combined as flags.
				return ChartOrientation.Vertical | ChartOrientation.Horizontal;
			}
		}

		public bool SupportXaxisSidesSwap
		{
			get
			{
				// Swapping the X axis side is reported as unsupported, but XaxisSidesSwap still
				// stores whatever is assigned.
				return false;
			}
		}
		private bool xaxisSidesSwap;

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

		public bool SupportYaxisSidesSwap
		{
			get
			{
				// Swapping Y axis sides is offered only in horizontal orientation.
				return (ChartOrientation == ChartOrientation.Horizontal);
			}
		}

		public bool YaxisSidesSwap
		{
			get
			{
				return yAxis.SwapSide;
			}
			set
			{
				// The Y and Y2 axes always swap sides together. The getter reports only the Y
				// axis.
				yAxis.SwapSide = value;
				y2Axis.SwapSide = value;
			}
		}

		private ArrayList lineSeriesForDisplay;
		public IList LineSeries
		{
			get
			{
				return OrderSeriesForDisplay();
			}
		}
		#region Bar Comparer
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override IComparer GetBarComparer(SortTypeEnum sortOrder)
		{
			// Bars are ordered by their total values in the requested direction.
			return new BarTotalComparer(sortOrder, false);
		}
		#endregion
	}
}
