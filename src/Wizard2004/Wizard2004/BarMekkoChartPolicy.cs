/*
 * Lays out and draws a Mekko-style stacked bar chart, where each bar's width is a share of the
 * plot width taken either from the bars' absolute totals or from a user-chosen width row.
 * CalculateChartPicture drives the layout in a fixed order: assign series to axes, refresh bar
 * totals and the grand total, work out decimal places for the number formats, calculate the axes,
 * then bar widths, bar positions and segment rectangles, and finally the legend, border draw
 * order, comparison lines and line-series shapes. The drawing and hit-testing methods then read
 * those stored positions and lists. The X axis is either categorical or a linear percentage axis,
 * chosen by UseLinearXAxix, and that choice also controls bar labels, hit testing and X axis
 * breaks. Line series share the plot area and can be bound to the second Y axis.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NewGantt;

namespace Wizard2004
{
	/// <summary>
	/// BarMekkoChartPolicy is the class that implements the members of 
	/// IChartPolicy that are responsible for rendering/interacting 
	/// with the Bar/Mekko type of charts.
	/// </summary>
	[System.Serializable]
	public partial class BarMekkoChartPolicy : BarChartPolicy , IBarUserWidths, IPlaceHolderBars, IBarTotals,
	                                           ILinearYAxis , ICategoricalXAxis , ILinearXAxis , IFormatAxes , 
		                                         IStackedBars , ISeriesSorting , IOtherSeries , 
	                                           IGrandTotal , IBarSorting , ISegmentValues , IHideShowBars , IBarChartPolicy , 
	                                           IFormatBars , ISegmentComparisonLines, IBarComparisonLines , IAverageLines, 
		                                         IVerticalLines , ILinearY2Axis , ILineChart , ISeriesDisplay , IAxisBreak , ISeriesChart,
                                               ICustomSeriesStyle , ICustomSeriesPattern , ICustomSeriesBorder , ISupportAutomaticAnnotation , 
		                                         IDataTable , ICustomSegmentStyle
	{
		#region Data Members
		/// <summary>
		/// Picks how bar widths are found: Computed uses each bar's absolute total, and
		/// UserSpecified uses the values of a chosen data row. UserSpecified also changes how
		/// CalculateGrandTotal works and which fields EqualsTo compares.
		/// </summary>
		protected BarWidthTypeEnum barWidthType;
		/// <summary>
		/// Row index of the width series. The BarWidthRowIndex getter refreshes it from
		/// barWidthRowSeries, and UpdateUserBarWidth and SetUserBarWidthRow treat 0 as "no width
		/// row".
		/// </summary>
		protected int barWidthRowIndex;
		/// <summary>
		/// Series whose values become bar widths in UserSpecified mode. The BarWidthSeries setter
		/// restores the previous series before replacing it.
		/// </summary>
		protected ISeries barWidthRowSeries;
		
		/// <summary>
		/// Format of the grand total label. CalculateChartPicture either copies the bar totals'
		/// decimal places into it or computes its own.
		/// </summary>
		protected NumberFormat grandTotalNumberFormat;
		
		/// <summary>
		/// When false, DrawLabels skips bar total labels, and the IncludeBarTotals setter hides
		/// them on every bar.
		/// </summary>
		protected bool includeBarTotals;
		/// <summary>
		/// Used only when bars are sorted by total, as the absolute-value flag passed to
		/// BarTotalComparer.
		/// </summary>
		protected bool sortByAbsValue;
		/// <summary>
		/// When set, and the bar sort order is one of the BiggestOn types, SortBarsForDisplay
		/// orders bars by width instead of total.
		/// </summary>
		protected bool sortByWidth;
		protected NumberFormat barTotalsNumberFormat;
		private NumberFormat barTotalsY2NumberFormat;
        protected IWizLabel labelGrandTotal;
		protected bool includeGrandTotal;
		/// <summary>
		/// Consulted only in UserSpecified width mode and picks how CalculateGrandTotal adds up the
		/// bars.
		/// </summary>
		protected GrandTotalCalcEnum grandTotalCalc;

		protected SortTypeEnum seriesSortOrder;
		/// <summary>
		/// Primary value axis. Segment heights, the zero point where the bars start, and the
		/// default axis of every series all come from it.
		/// </summary>
		protected LinearAxis yAxis;
        /// <summary>
        /// Holds either a CategoricalAxis or a LinearAxis. The two explicit XAxis properties use
        /// "as" casts, so the one that does not match returns null.
        /// </summary>
        protected Axis xAxis;
        protected bool useLinearXAxis;
		/// <summary>
		/// Cached result of CalculateGrandTotal, read by the grand total label text.
		/// </summary>
		protected double grandTotal;
		public const BarWidthTypeEnum DefaultBarWidthType = BarWidthTypeEnum.Computed;
		public const bool DefaultIncludeBarTotals = true;
		
		public const bool DefaultIncludeGrandTotal = true;
		
		public const SortTypeEnum DefaultSeriesSortOrder = SortTypeEnum.NoSort;
		public const SortTypeEnum DefaultBarSortOrder = SortTypeEnum.NoSort;


		public const OtherSeries DefaultOtherSeries = null;
		/// <summary>
		/// Border line pieces gathered from segment styles by CalculateDrawOrder. DrawChartObjects
		/// draws them after the bars so the borders sit on top of the fills.
		/// </summary>
		protected System.Collections.ArrayList barsDrawOrder;

		/// <summary>
		/// Line series that have drawable data. It is assigned only in GetSeriesForDisplay, so that
		/// method must run before drawing, width calculation, hit testing or the ILineChart members
		/// use the list.
		/// </summary>
		private System.Collections.ArrayList lineSeriesForDisplay;
		private bool useLineStyles = false;
		private bool useMarkersOnly = false;
		/// <summary>
		/// Second value axis, used only by series that UpdateSeriesAxis or SetSeriesAxis bind to
		/// it.
		/// </summary>
		private LinearAxis y2Axis;


		#endregion

		#region Properties
         public override GeneralizedType GeneralizedType
        {
            // Groups this policy with the Mekko chart family, whatever the concrete class.
            get { return GeneralizedType.Mekko; }
        }


        public override ChartSubTypeEnum ChartType
        {
            get { return ChartSubTypeEnum.Normal; }
        }
		
		/// <summary>
		/// Returns/Sets the Format for how the Bar totals will display.
		/// In BarMekko charts Total Y1 corresponds to the first Y axis
		/// and Total Y2 corresponds to the second Y axis.
		/// </summary>
		public NumberFormat BarTotalsY2NumberFormat
		{
			get{return barTotalsY2NumberFormat;}
			set{barTotalsY2NumberFormat = value;}
		}

        /// <summary>
        /// The setter does nothing when the value does not change. Otherwise it replaces the X axis
        /// with a new default axis, so settings on the old axis are not carried over, and then
        /// rebuilds the axes list and reapplies the default axis style.
        /// </summary>
        public bool UseLinearXAxix
        {
            get
            {
                return useLinearXAxis;
            }
            set
            {
                if (useLinearXAxis != value)
                {
                    useLinearXAxis = value;
                    ChangeXAxis(useLinearXAxis);
                    RefreshAxesList();
                    UpdateAxesDefaultStyle(true);
                }
            }
        }

        #endregion

        #region IChartPolicy Members

        public static new LinearAxis DefaultYAxis()
        {
            // The Y axis starts out flagged as having series, since every bar series is created
            // bound to it.
            return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true, };
        }

        /// <summary>
        /// The linear variant is set up as a 100 percent axis. CalculateBarSize maps the running
        /// sum of bar width fractions (adding up to 1) onto it. The categorical variant has one
        /// slot per bar.
        /// </summary>
        public static Axis DefaultXAxis(bool useLinearAxis)
        {
            if (useLinearAxis)
            {
                LinearAxis linearXAxis = new LinearAxis(DimensionEnum.X, true, AxisType.XAxis);
                linearXAxis.SetAxis100Percent();
                linearXAxis.HasSeriesAssigned = true;
                linearXAxis.SecondLinearXAxis = true;
                return linearXAxis;
            }
            return new CategoricalAxis(DimensionEnum.X, false, false);
        }

        /// <summary>
        /// Builds a new default X axis of the requested kind, gives a linear axis the chart's break
        /// line style, and shows bar labels only with the categorical axis. DrawChartObjects
        /// applies the same label rule again on every draw.
        /// </summary>
        protected void ChangeXAxis(bool useLinearAxis)
        {
            xAxis = DefaultXAxis(useLinearAxis);
            if (xAxis is LinearAxis)
            {
                (xAxis as LinearAxis).AxisBreakLinesStyle = ChartAppearance.ChartLines.AxisBreakLines.GetDarkColorSubstituteWizLineStyle();
            }
            for (int i = 0; i < barsDisplayOrder.Count; ++i)
            {
                ((StackedBar)barsDisplayOrder[i]).IncludeBarLabel = !useLinearAxis;
            }
        }

        /// <summary>
        /// Resets the net line list and forces vertical orientation before the base conversion
        /// runs, so that the base logic sees the Mekko layout. Chart objects and adornment lines
        /// are then adapted from the source chart, and partial borders are allowed.
        /// </summary>
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {            
            netLineSeries = new System.Collections.ArrayList();
			ChartOrientation = ChartOrientation.Vertical;
			VerticalAxisTitleOrientation = Wizard2004.Settings.Current.VerticalAxisTitleOrientation;
			
			base.PostConversion(originalChart, prm);

			UpdateChartObjects();
			UpdateAdornmentLines(originalChart);
			AllowParialBorders(true);

			return true;			
		}

		/// <summary>
		/// Writes this level's fields under named keys, tagged as version 3, after the base class
		/// has written its own. Serialization errors are rethrown unchanged.
		/// </summary>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content) 
		{
            try
            {
                base.GetObjectData(info, content);

                info.AddValue("Version", 3);
				info.AddValue("includeGrandTotal",includeGrandTotal);
                info.AddValue("BarWidthType", barWidthType);
				info.AddValue("BarWidthRowIndex",this.barWidthRowIndex);
				info.AddValue("includeBarTotals",includeBarTotals);
				info.AddValue("barTotalsNumberFormat", barTotalsNumberFormat);
				info.AddValue("grandTotalNumberFormat", grandTotalNumberFormat);
                info.AddValue("SeriesSortOrder", seriesSortOrder);
                info.AddValue("BarSortOrder", BarSortOrder);
                info.AddValue("xAxis", xAxis);
                info.AddValue("yAxis", yAxis);
                info.AddValue("labelGrandTotal", labelGrandTotal);
                info.AddValue("barWidthRowSeries", this.barWidthRowSeries);
                info.AddValue("grandTotalCalc", grandTotalCalc);
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                throw;
            }
		}


		/// <summary>
		/// Logs each field comparison through EqLogger, and the combined result is read back from
		/// EqLogger.LastResult. The width row is compared only in UserSpecified mode and the grand
		/// total label and method only when the grand total is shown, so differences in those
		/// fields are otherwise ignored.
		/// </summary>
		public override bool EqualsTo(object obj)
		{
			using (EqLogger x = new EqLogger(typeof(BarMekkoChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				BarMekkoChartPolicy r = obj as BarMekkoChartPolicy;
				EqLogger.Log(@"includeGrandTotal",	includeGrandTotal, r.includeGrandTotal);
				EqLogger.Log(@"BarWidthType",		barWidthType, r.barWidthType);
				if (barWidthType == BarWidthTypeEnum.UserSpecified)
				{
					EqLogger.Log(@"BarWidthRowIndex",	barWidthRowIndex, r.barWidthRowIndex);
					EqLogger.Log(@"BarWidthRowSeries",	barWidthRowSeries, r.barWidthRowSeries);
				}
				EqLogger.Log(@"includeBarTotals",	includeBarTotals, r.includeBarTotals);
				EqLogger.Log(@"barTotalsNumberFormat", barTotalsNumberFormat, r.barTotalsNumberFormat);
				EqLogger.Log(@"grandTotalNumberFormat", grandTotalNumberFormat, r.grandTotalNumberFormat);
				EqLogger.Log(@"seriesSortOrder",		seriesSortOrder, r.seriesSortOrder);
				EqLogger.Log(@"BarSortOrder",			BarSortOrder, r.BarSortOrder);
				EqLogger.Log(@"xAxis",					xAxis, r.xAxis);
				EqLogger.Log(@"yAxis",					yAxis, r.yAxis);
				if (includeGrandTotal)
				{
					EqLogger.Log(@"labelGrandTotal",	labelGrandTotal, r.labelGrandTotal);
					EqLogger.Log(@"grandTotalCalc",		grandTotalCalc, r.grandTotalCalc);
				}
			}
			return EqLogger.LastResult;
		}

		/// <summary>
		/// Copies the chart through the copy constructor.
		/// </summary>
		public override object Clone()
		{
			// Serialization/DeSerialization is started in Constructor
			return new BarMekkoChartPolicy(this);	
		}


        #region ISupportAutomaticAnnotation Members

        public bool SupportAutomaticAnnotation()
        {
            return true;
        }
        #endregion
        #region IChartPolicy Members

		/// <summary>
		/// Every new bar takes the chart's current segment sort and positive-order settings.
		/// RecalcChartTotals pushes these again before each layout.
		/// </summary>
		public override IBar CreateBar(string name, int columnIndex)
		{
			return new StackedBar(name, columnIndex, other, false)
                {
                    PositiveNumbersReversedOrder = PositiveNumbersReversedOrder,
                    SegmentSort = SeriesSortOrder
                };
		}

		/// <summary>
		/// Create Series
		/// </summary>
		/// <param name="name"></param>
		/// <param name="rowIndex"></param>
		/// <returns>ISeries</returns>
		public override ISeries CreateSeries(string name, int rowIndex)
		{
			// New series start on the primary Y axis. UpdateSeriesAxis may move them to Y2 later.
			// Partial borders are turned on so adjoining Mekko segments can omit shared edges.
			var series = new StackedBarSeries(name, rowIndex, yAxis);
			series.Style.Border.AllowPartialBorder = true;
			return series;
		}

		public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
		{
            // The row's series must already exist. Rows that hold a line series get point segments
            // and all other rows get bar segments, which CalculateDrawOrder and
            // CalculateSegmentLocationAndSize then filter by type.
            if ((ISeries)series[rowIndex] is LineSeries)
            {
                return new DataPointSegment(rowIndex, columnIndex, text, val);
            }
            else
            {
                return new BarSegment(rowIndex, columnIndex, text, val);
            }
		}

		/// <summary>
		/// Recalculate may be called by:
		/// 1) Conversion from a different Chart Type
		/// 2) Adding/deleting data from the table. (add/delete rows/cols)
		/// 3) Adding/deleting text or a character
		/// 4) Changing formatting
		/// In general, anything necessary to properly calculate/display the chart
		/// after a change has occurred.
		/// </summary>
		public override void RecalculateChart()
		{
		    // The width row is checked first, so CalculateGrandTotal never reads a row that has
		    // been deleted. Both steps run before the base recalculation.
		    UpdateUserBarWidth();
		    CalculateGrandTotal();
		    base.RecalculateChart();
		}

		protected override void SetDefaultLabelDisplay()
		{
			// Mekko charts start with every series label shown.
			seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
		}

        public override void DeselectAllChartObjects()
        {
            ClearAllSelectedAxisBreaks();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();
            // Clears the axis flags as well, since the base class does not own these two axes.
            xAxis.Selected = false;
            yAxis.Selected = false;
            base.DeselectAllChartObjects();
        }

        public override bool NonLabelChartObjectsSelected
        {
            get
            {
                // Counts as selected when either axis or a Y axis break is selected, in addition
                // to whatever the base class reports.
                if (xAxis.Selected || yAxis.Selected || base.NonLabelChartObjectsSelected || yAxis.AxisBreaks.Selected!=null) return true;
                return false;
            }
        }
        public override bool NonLabelAndLegendChartObjectsSelected
        {
            get
            {
                if (yAxis.Selected || base.NonLabelAndLegendChartObjectsSelected || xAxis.Selected || yAxis.AxisBreaks.Selected != null) return true;
                return false;
            }
        }


		public override void SortBarsForDisplay()
		{
            // Widths must be current before sorting, because BarWidthComparer reads bar.Width.
            // Width sorting is used only with sortByWidth and a BiggestOn order. Any other case
            // sorts by bar total, optionally by absolute value.
            CalculateBarWidths();
            if (sortByWidth && ((BarSortOrder == SortTypeEnum.BiggestOnRightTop) || (BarSortOrder == SortTypeEnum.BiggestOnLeftBottom)))
            {
                SortBarsForDisplay(BarSortOrder, new BarWidthComparer(BarSortOrder));
            }
            else
            {
                SortBarsForDisplay(BarSortOrder, new BarTotalComparer(BarSortOrder, sortByAbsValue));
            }
		}

		public override bool ValidateChartConversion(out string msg)
		{
			msg = string.Empty;
			// The base call overwrites msg. Afterwards the Y axis is forced to plain values, a
			// linear X axis is forced to 100 percent, series are rebound to axes, and the axes are
			// recalculated from the current bars.
			bool retVal = base.ValidateChartConversion(out msg);

			//after conversion make sure axes is not 100%
			yAxis.IsHundredPercent = false;            
			yAxis.NumberFormat.ShowAsPercentage = false;
            
            if (useLinearXAxis)
            {
                ((ILinearXAxis)this).XAxis.IsHundredPercent = true;
            }

            UpdateSeriesAxis();
		    CalculateYAxis(yAxis);
		    if (useLinearXAxis)
		    {
		        CalculateYAxis(((ILinearXAxis)this).XAxis);
            }
			
			return retVal;
		}


		#endregion

		#endregion

		protected void DrawChartBorders(System.Drawing.Graphics g)
		{
			// With no border object there is nothing to draw, and neither path is built.
			if (chartBorder == null) return;

			System.Drawing.Drawing2D.GraphicsPath topPath = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Drawing2D.GraphicsPath bottomPath = new System.Drawing.Drawing2D.GraphicsPath();
			bool hasPositiveValues = false;
			bool hasNegativeValues = false;

			// Each real bar adds its top edge to topPath and its bottom edge to bottomPath, and
			// each new edge is joined to the previous bar's end. For bar A spanning x 10..50 with
			// top y 20 and bar B spanning 50..80 with top y 40, topPath runs 10,20 to 50,20, then
			// 50,40 to 80,40, a stepped outline.
			foreach (IBar bar in BarsDisplayOrder)
			{
				// Only non-placeholder ClusterBars take part. Bars of other types are skipped.
				if (!(bar is ClusterBar) || ((ClusterBar) bar).IsPlaceholderBar) continue;
				System.Drawing.PointF topLeft = new System.Drawing.PointF(0, 0);
				System.Drawing.PointF bottomRight = new System.Drawing.PointF(0, 0);
				System.Drawing.PointF topRight = new System.Drawing.PointF(0, 0);
				System.Drawing.PointF bottomLeft = new System.Drawing.PointF(0, 0);

				if (((ClusterBar) bar).VisibleBarSegments.Count > 0 && ((ClusterBar) bar).Width > 0)
				{
					foreach (BarSegment s in ((ClusterBar) bar).VisibleBarSegments)
					{
						if (s.Value < 0)
							hasNegativeValues = true;
						else
							hasPositiveValues = true;

						// The corners start at 0, and 0 is read as "not set yet". The first
						// segment always sets each corner, and later segments widen the box to the
						// bar's outer bounds.
						if (s.Location.X < topLeft.X || topLeft.X == 0)
							topLeft.X = s.Location.X;
						if (s.Location.Y < topLeft.Y || topLeft.Y == 0)
							topLeft.Y = s.Location.Y;

						if (s.Location.X + s.Size.Width > topRight.X || topRight.X == 0)
							topRight.X = s.Location.X + s.Size.Width;
						if (s.Location.Y < topRight.Y || topRight.Y == 0)
							topRight.Y = s.Location.Y;

						if (s.Location.X < bottomLeft.X || bottomLeft.X == 0)
							bottomLeft.X = s.Location.X;
						if (s.Location.Y + s.Size.Height > bottomLeft.Y || bottomLeft.Y == 0)
							bottomLeft.Y = s.Location.Y + s.Size.Height;

						if (s.Location.X + s.Size.Width > bottomRight.X || bottomRight.X == 0)
							bottomRight.X = s.Location.X + s.Size.Width;
						if (s.Location.Y + s.Size.Height > bottomRight.Y || bottomRight.Y == 0)
							bottomRight.Y = s.Location.Y + s.Size.Height;
					}
					if (topPath.PointCount > 0)
						topPath.AddLine(topPath.PathPoints[topPath.PathPoints.Length - 1], topLeft);
					topPath.AddLine(topLeft, topRight);

					if (bottomPath.PointCount > 0)
						bottomPath.AddLine(bottomPath.PathPoints[bottomPath.PathPoints.Length - 1], bottomLeft);
					bottomPath.AddLine(bottomLeft, bottomRight);
				}
			}
			System.Drawing.Drawing2D.GraphicsPath paths = new System.Drawing.Drawing2D.GraphicsPath();

			// The top edge is drawn only if some visible segment is zero or positive, and the
			// bottom edge only if some segment is negative.
			if (chartBorder.Top.Visible && topPath.PointCount > 0 && hasPositiveValues)
				paths.AddPath(topPath, false);
			// The right side uses the last point of each path and the left side the first point.
			if (chartBorder.Right.Visible && topPath.PointCount > 0 && bottomPath.PointCount > 0)
				paths.AddLine(topPath.PathPoints[topPath.PathPoints.Length - 1],
				              bottomPath.PathPoints[bottomPath.PathPoints.Length - 1]);
			if (chartBorder.Left.Visible && topPath.PointCount > 0 && bottomPath.PointCount > 0)
			{
				// A figure of its own, or AddLine would join it to the right side's end point.
				paths.StartFigure();
				paths.AddLine(topPath.PathPoints[0],
				              bottomPath.PathPoints[0]);
			}
			if (chartBorder.Bottom.Visible && bottomPath.PointCount > 0 && hasNegativeValues)
				paths.AddPath(bottomPath, false);

			// The border draws nothing unless at least one side added points.
			if (paths.PointCount > 0)
				chartBorder.Draw(g, paths, false);
		}

		protected override void DrawChartObjects(System.Drawing.Graphics g)
		{
			try
			{
				// Drawn in layers: grid lines, bar fills, border lines, axes, free-space markings,
				// chart outline, line series, Y2 axis, break marks on segments, then comparison
				// lines. Each layer covers the ones before it.
				yAxis.DrawGridLines(g);
				if (useLinearXAxis)
				{
					((ILinearXAxis)this).XAxis.DrawGridLines(g);
				}

				if (Y2Axis.HasSeriesAssigned) Y2Axis.DrawGridLines(g);

				for (int i = 0; i < barsDisplayOrder.Count; ++i)
				{
					IStackedBar stackedBar = (IStackedBar) barsDisplayOrder[i];
					// Re-applied on every draw so that bar labels follow the current X axis kind,
					// even for bars created after the axis was switched.
					stackedBar.IncludeBarLabel = !useLinearXAxis;
					stackedBar.Draw(g);
				}

				// Filled by CalculateDrawOrder and sorted by style.
				for (int i = 0; i < barsDrawOrder.Count; i++)
				{
					((BorderLine) barsDrawOrder[i]).Draw(g, false);
				}

				if (useLinearXAxis)
				{
					((ILinearXAxis)this).XAxis.Draw(g, !inPreview);
				}
				else
				{
					((ICategoricalXAxis)this).XAxis.Draw(g);
				}
				
				yAxis.Draw(g, !inPreview);
				var bcManager = labelManager as BarChartLabelManager;
				bcManager?.DrawFreeSpaces(g);
				DrawChartBorders(g);
                // Net line series are left out of this pass, and only plain line series are drawn
                // here.
                lineSeriesForDisplay.OfType<LineSeries>().Where(s => !(s is NetLineSeries)).ForEach(series => series.Draw(g));

				if (Y2Axis.HasSeriesAssigned)
					Y2Axis.Draw(g, !inPreview);
				yAxis.DrawBreaksOnSegments(g);

				//
				// Draw ComparisonLines
				//
                foreach (BarComparisonLine barComparisonLine in BarComparisonLines)
                {
                    barComparisonLine.Draw(g);
                }

				foreach (SegmentComparisonLine segmentComparisonLine in SegmentComparisonLines)
				{
					segmentComparisonLine.Draw(g);
				}
			}
			catch (Exception e)
			{
				// Any exception stops the rest of this drawing pass and is handed to the shared
				// error handler.
				WizDrawingUtilities.DrawingError(e);
			}
		}

		protected override void DrawSelectedChartObjects(System.Drawing.Graphics g)
		{
			try
			{
				// Every display bar must implement IStackedBar, or the cast throws and the error
				// handler takes over.
				for (int i = 0; i < barsDisplayOrder.Count; i++)
				{
					((IStackedBar) barsDisplayOrder[i]).DrawSelectedSegments(g);
				}
			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
		}
		
		protected override void DrawLabels( System.Drawing.Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			
			// Axis labels are drawn outside any try block. The later groups each have their own
			// try block, so a failure in one group does not stop the next.
			if (useLinearXAxis)
			{
				((ILinearXAxis)this).XAxis.DrawLabels(g, labelsToDraw);
			}
			else
			{
				((ICategoricalXAxis)this).XAxis.DrawLabels(g, labelsToDraw);
			}
            if (Y2Axis.HasSeriesAssigned)
            Y2Axis.DrawLabels(g,labelsToDraw);
			yAxis.DrawLabels(g, labelsToDraw);


			try
			{
                for (int i = 0; i < barsDisplayOrder.Count; i++)
			    {
				    StackedBar bar = (StackedBar) barsDisplayOrder[i];
				    bar.DrawLabels(g, labelsToDraw);

				    // Total labels are drawn only when bar totals are switched on.
				    if (includeBarTotals)
					    bar.DrawTotalLabels(g, labelsToDraw);
			    }
			    DrawDataTable(g, labelsToDraw);

                foreach (BarComparisonLine barComparisonLine in BarComparisonLines)
                {
                    barComparisonLine.DrawLabel(g, labelsToDraw);
                }

			
                foreach (SegmentComparisonLine segmentComparisonLine in SegmentComparisonLines)
			    {
                    segmentComparisonLine.DrawLabel(g, labelsToDraw);
			    }
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }

		    try
			{
				if (includeGrandTotal)
				{
					// DrawAllLabels always draws the grand total. DrawOnlyLabels draws it only if
					// it is automatic, and DrawManualLabelsOnly only if it is manual. Any other
					// request draws nothing.
					if (labelsToDraw == DrawLabelTypeEnum.DrawAllLabels)
						labelGrandTotal.Draw(g);
					else if (labelsToDraw == DrawLabelTypeEnum.DrawOnlyLabels)
					{
						if (!labelGrandTotal.IsManualLabel) labelGrandTotal.Draw(g);
					}
					else if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
					{
						if (labelGrandTotal.IsManualLabel)
							labelGrandTotal.Draw(g);
					}
				}
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
            try
            {
                // Every entry is a LineSeries, since GetSeriesForDisplay adds only those.
                foreach (LineSeries series in lineSeriesForDisplay)
                {
                    series.DrawLabels(g, labelsToDraw);
                }
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
		}

		public override void GetSeriesForDisplay()
		{
			// Rebuilds both display lists from scratch. Only series with drawable data are shown,
			// and line series are also listed separately for line drawing and hit testing.
			seriesDisplayOrder = new System.Collections.ArrayList();
			lineSeriesForDisplay = new System.Collections.ArrayList();
			other = null;

			foreach (ISeries series in this.series.Values)
			{
				series.RefreshSeriesData();
				if (series.HasDrawableData())
				{
					seriesDisplayOrder.Add(series);

					if (series is LineSeries)
					{
						lineSeriesForDisplay.Add(series);
					}
				}
				// The Other series is recorded even when it has nothing to draw. If several exist,
				// the last one found is kept.
				if (series is OtherSeries)
				{
					other = (OtherSeries) series;
				}
			}
			UpdateOtherSeries(other);
			// Ordered with RowComparer in descending mode. The horizontal data table is shown only
			// when BarChartUtilities finds a data row.
			seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
			chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists(this);
		}


		#region properties
        /// <summary>
        /// Each explicit XAxis view returns null when the stored axis is the other kind. The
        /// setters store either kind.
        /// </summary>
        CategoricalAxis ICategoricalXAxis.XAxis
        {
            get { return xAxis as CategoricalAxis; }
            set { xAxis = value; }
        }
        LinearAxis ILinearXAxis.XAxis
        {
            get { return xAxis as LinearAxis; }
            set { xAxis = value; }
        }
		public LinearAxis YAxis
		{
			get{return yAxis;}
			set{yAxis = value;}
		}

	    /// <summary>
	    /// Series with no axis, or with an axis in the Y dimension, are bound to the current yAxis
	    /// instance. Every other series goes to Y2Axis. A series already on an older Y2 axis is
	    /// therefore moved to the current Y2 object.
	    /// </summary>
	    private void UpdateSeriesAxis()
	    {
            series.Values.OfType<ISeriesAxis>().ForEach(series =>
	                {
                        series.Axis = series.Axis == null || series.Axis.Dimension == yAxis.Dimension ? yAxis : Y2Axis;
	                });
	    }

        /// <summary>
        /// Returns/Sets sorting by the absolute value of the bar.  This is only used when
        /// the number values are sorted for the bar labels.
        /// </summary>
        public override bool SortByAbsValue
        {
            get
            {
                return sortByAbsValue;
            }
            set
            {
                sortByAbsValue = value;
            }
        }

		/// <summary>
		/// Returns/Sets whether or not the bars are sorted in order of their widths.
		/// </summary>
		public override bool SortByWidth
		{
			get
			{
				return sortByWidth;
			}
			set
			{
				sortByWidth = value;
			}
		}

		/// <summary>
		/// Recalculates the different total values of the BarChart without actually calling CalculateChart.  
		/// This routine might be used in the case where the chart has yet to be added to the display list.
		/// </summary>
		public void RecalcChartTotals()
		{
            // Pushes the chart's sort settings into each bar and reorders its segments, converting
            // stacked values to percentages of the absolute total when the Y axis is 100 percent.
            // The grand total is refreshed last so it reflects these totals.
            for (int i = 0; i < barsDisplayOrder.Count; i++)
            {
                StackedBar bar = (StackedBar)barsDisplayOrder[i];
                bar.SegmentSort = SeriesSortOrder;
                bar.PositiveNumbersReversedOrder = PositiveNumbersReversedOrder;
                bar.SetBarSegmentsOrder(DisplayOtherSeriesFirst);
                if (yAxis.IsHundredPercent)
                    bar.SetSegmentStackedValuesAsPercentOfAbsTotal();
            }

            CalculateGrandTotal();
		}


		public virtual void CalculateGrandTotal()
		{
		    // Example with bar totals 10 and 20 and width values 2 and 3. SumWidths gives 5,
		    // SumTotalsXWidths gives 10×2 + 20×3 = 80, and any other method gives 30. In Computed
		    // mode, or when the chosen sum is 0, the plain sum of totals is used as the fallback.
		    grandTotal = 0d;
		    if (barWidthType == BarWidthTypeEnum.UserSpecified)
		    {
		        GrandTotalCalcEnum thisGrandTotalCalc = grandTotalCalc;
		        if (thisGrandTotalCalc == GrandTotalCalcEnum.SumWidths)
		        {
		            grandTotal = GetTotalBarWidth();
		        }
		        else if (thisGrandTotalCalc == GrandTotalCalcEnum.SumTotalsXWidths)
		        {
		            grandTotal = CalcBarTotalXWidth();
		        }
		        else
		        {
		            foreach (StackedBar bar in barsDisplayOrder)
		            {
		                grandTotal += bar.Total;
		            }
		        }
		    }

		    if (grandTotal == 0)
		    {
		        foreach (StackedBar bar in barsDisplayOrder)
		        {
		            grandTotal += bar.Total;
		        }
		    }
		}

		protected double CalcBarTotalXWidth()
		{
			// Multiplies each bar's total by its signed width value. GetTotalBarWidth uses
			// absolute values instead.
			double total = 0;

			foreach (StackedBar bar in barsDisplayOrder)
			{
				// if the width segment is missing the bar is ignored
                ISegment widthSegment = (ISegment)bar.SegmentList[BarWidthRowIndex + "_" + bar.ColumnIndex];

                if (widthSegment != null)
                {
                    double thisTotal = bar.Total * widthSegment.Value;
                    total += thisTotal;
                }
			}

            return total;
		}


		/// <summary>
		/// Recalculates a bunch of intermediate values and axes that are affected by changes to the chart.
		/// </summary>
		public void CalculateAxes()
		{
            // Scale values are cloned before the axes are recalculated and cleaned up at the end.
            // Y2 is marked as having series only if it actually plots data.
            YAxis.CloneScaleValues();
			Y2Axis.CloneScaleValues();
			CalculateYAxis(yAxis);
			CalculateYAxis(Y2Axis);
			Y2Axis.HasSeriesAssigned = Y2Axis.HasDataPlotted;
            if (useLinearXAxis)
            {
                ((ILinearXAxis)this).XAxis.CloneScaleValues();
                // A linear X axis is scaled from the same bar data as a value axis. A categorical
                // axis is instead fitted to the plot area and the Y zero point.
                CalculateYAxis(((ILinearXAxis)this).XAxis);
                ((ILinearXAxis) this).XAxis.AxisBreaks.SetResizeWidth(yAxis.Length);
                ((ILinearXAxis) this).XAxis.CleanClonedScaleValues();
            }
            else
            {
                ((ICategoricalXAxis)this).XAxis.CalculateAxis(ChartPlotAreaRect, yAxis.ZeroZeroPoint);                
            }
            // Break widths on the Y axes use the X length, and X breaks use the Y length. This
            // runs after the X axis is calculated, so it reads the new length.
            yAxis.AxisBreaks.SetResizeWidth(xAxis.Length);
            Y2Axis.AxisBreaks.SetResizeWidth(xAxis.Length);
            yAxis.CleanClonedScaleValues();
            Y2Axis.CleanClonedScaleValues();
		}

	    protected void CalculateLineSeriesShapes()
	    {
            // Each displayed line series rebuilds its shape from the freshly calculated axes.
            lineSeriesForDisplay.OfType<LineSeries>().ForEach(series => series.CalculateSeriesShape());
	    }

		/// <summary>
		/// This function calls all the routines necessary to recalculate the chart display 
		/// from scratch.  Zero is plotted at 0,0.  The first bar corresponds to a location of 0,0
		/// and some percent of the chart width (yAxis.CalculateMaxValueFromData).
		///
		/// </summary>
		public override void CalculateChartPicture()
		{
            UpdateSeriesAxis();
			RecalcChartTotals();
			List<double> total = GetBarTotalsPlotValueData(AxisType.YAxis);
			// Bar totals set the base decimal places. Segment values then take decimals from plot
			// values when totals are shown as percentages, from percent values when only segments
			// are percentages, and otherwise copy the totals' decimals.
			barTotalsNumberFormat.CalculateNumberOfDecimalPlaces(total);
			if (barTotalsNumberFormat.ShowAsPercentage)
			{
				segmentNumberFormat.CalculateNumberOfDecimalPlaces(GetPlotValueData(AxisType.YAxis));
			}
			else if (segmentNumberFormat.ShowAsPercentage)
			{
				segmentNumberFormat.CalculateNumberOfDecimalPlaces(GetPercentValueData(AxisType.YAxis));
			}
			else
			{
				segmentNumberFormat.CalculatedDecimalPlaces = barTotalsNumberFormat.CalculatedDecimalPlaces;
			}
			
			segmentPercentFormat.CalculateNumberOfDecimalPlaces(GetPercentValueData(AxisType.YAxis));

			LineSeriesNumberFormat.CalculateNumberOfDecimalPlaces(GetPlotValueDataLines(AxisType.YAxis));
			// The net line copies the decimals of the percent or number segment format, matching
			// its own percentage setting.
			NetLineFormat.CalculatedDecimalPlaces = (NetLineFormat.ShowAsPercentage ? segmentPercentFormat : segmentNumberFormat).CalculatedDecimalPlaces;

			// The grand total shares the bar totals' decimals when both are in the same mode.
			// Otherwise it works its decimals out from the totals.
			if (grandTotalNumberFormat.ShowAsPercentage == barTotalsNumberFormat.ShowAsPercentage)
				grandTotalNumberFormat.CalculatedDecimalPlaces = barTotalsNumberFormat.CalculatedDecimalPlaces;
			else
				grandTotalNumberFormat.CalculateNumberOfDecimalPlaces(total);

            // Axes come before bar geometry because bar positions are read from axis positions.
            // Draw order, comparison lines and line shapes come after, because they read segment
            // rectangles.
            CalculateAxes();
			UpdateAverageLines();

            CalculateBarLocationAndSize();

			CalculateChartLegend();
			CalculateDrawOrder();
			UpdateBarComparisonLines(false, false);
			UpdateSegmentComparisonLines(false, false);
            CalculateLineSeriesShapes();
		}
		
		public override void CalculateDrawOrder()
		{
			//Used to draw segment borders first and bar borders on top
			//This makes the segment borders always appear behind the bar borders
			if (barsDrawOrder == null)
				barsDrawOrder = new System.Collections.ArrayList();
			else
				barsDrawOrder.Clear();

			
			foreach(IStackedBar bar in barsDisplayOrder)
			{
				if (bar.IsPlaceholderBar) continue;

				foreach(ISegment segment in bar.BarsSegmentsDisplayOrder)
				{
					// Point segments of line series and segments flagged out of range add no
					// border lines.
					if (!(segment is IBarSegment) || ((IBarSegment) segment).OutOfRange) continue;

					System.Drawing.RectangleF rect;
					
					rect = new System.Drawing.RectangleF(((IBarSegment)segment).Location, ((IBarSegment)segment).Size);
					
					// A segment without its own custom border takes the border of its series when
					// the series carries a custom style. Otherwise the segment's own border is
					// used.
					if(!((IBarSegment)segment).Style.Border.IsCustom && segment.Series is ICustomStyle)
					{
						((AreaStyle)((ICustomStyle)segment.Series).Style).Border.GetBorderLines(ref barsDrawOrder, rect);

					}
					else
					{
						((IBarSegment)segment).Style.Border.GetBorderLines(ref barsDrawOrder, rect);
					}
				}
			}
			// Border lines are sorted by their style with StyleCompare, which decides their
			// drawing order.
			barsDrawOrder.Sort(new AreaStyle.BorderLineComparer(BorderLineCompareTypeEnum.StyleCompare));
		}

		protected virtual void CalculateYAxis(LinearAxis axis)
		{
            // Used for the Y, Y2 and linear X axes. Every display bar must be a ClusterBar, or the
            // array conversion throws.
            IBarPlotData[] data = (ClusterBar[])barsDisplayOrder.ToArray(typeof(ClusterBar)); 
		    axis.CalculateAxis(data, ChartPlotAreaRect);
		}

		protected virtual void CalculateBarLocationAndSize()
		{
			// With no bars the layout is left as it was.
			if (barsDisplayOrder.Count == 0) return;

			CalculateBarWidths();
			// Bars are laid side by side from the Y axis zero point with no gaps. barLeft moves by
			// each bar's pixel width, and stackedWidth adds up width fractions for the linear X
			// axis. With widths 0.25, 0.5 and 0.25, the second bar's right edge is at the axis
			// position of 0.75.
			float barLeft = yAxis.ZeroZeroPoint.X;
			int i = 0;
			double stackedWidth = 0;
			while (i < barsDisplayOrder.Count)
			{
				StackedBar bar = (StackedBar) barsDisplayOrder[i];
				bar.PrevBarsTotals = 0;

				CalculateBarSize(bar, stackedWidth, barLeft);

				// Location is set after size because the tick mark sits at the bar's horizontal
				// middle.
				CalculateBarLocation(bar, barLeft);
				// Segment layout then replaces the bar's height and top with values taken from its
				// segments.
				CalculateSegmentLocationAndSize(bar);

				//update barLeft
				barLeft += bar.Size.Width;

				//update stackedWidth
				stackedWidth += bar.Width;
				i++;
			}
		}

        protected void CalculateBarLocation(StackedBar b, float barLeft)
        {
            // Bars start at the zero line, and CalculateSegmentLocationAndSize later moves the top
            // to the first segment that is in range.
            b.Location = new PointF(barLeft, yAxis.ZeroZeroPoint.Y);
            b.BarTickMarkLocation = new PointF(b.Location.X + (float) (b.Size.Width/2f), b.Location.Y);
        }

        protected void CalculateBarSize(StackedBar b, double stackedWidth, float barLeft)
        {
            float width, height;
            if (useLinearXAxis)
            {
                // The right edge is placed at the cumulative width's position and barLeft is
                // subtracted from it, so each bar ends exactly where the next begins.
                width = ((LinearAxis)xAxis).GetPositionOfValue(stackedWidth + b.Width, false) - barLeft;
            }
            else
            {
                width = ((ICategoricalXAxis)this).XAxis.GetHeightOrWidthForPct((float)b.Width);
            }
            // This height is provisional. CalculateSegmentLocationAndSize overwrites it with the
            // sum of segment heights.
            if (yAxis.IsHundredPercent)
            {
                height = yAxis.GetHeightOrWidthForValue(1);
            }
            else
            {
                height = yAxis.GetHeightOrWidthForValue(b.AbsoluteTotal);
            }
            b.Size = new System.Drawing.SizeF(width, height);
        }

		protected void CalculateSegmentLocationAndSize(StackedBar b)
		{
			float accHeight = 0;

			for (int i = 0; i < b.BarsSegmentsDisplayOrder.Count; i++)
			{
				IBarSegment segment = (IBarSegment) b.BarsSegmentsDisplayOrder[i];
				// j is the screen position of the segment's stacked (cumulative) value. delta is
				// the pixel span between that value and the value just below the segment. For a
				// stacked value of 30 and a segment value of 10, that is the span between the
				// positions of 30 and 20.
				float j = yAxis.GetLocationOfValue(segment.StackedValue);
                float delta;
                if (yAxis.IsHundredPercent)
                {
                    j = yAxis.GetPositionOfValue(segment.StackedValue, false);
                    // On a 100 percent axis the segment's share is its percent of the bar's
                    // absolute total rather than its raw value.
                    delta = Math.Abs(j - yAxis.GetPositionOfValue(segment.StackedValue - b.PercentOfAbsTotal(segment.Value), false));
                }
                else
                {
                    j = yAxis.GetPositionOfValue(segment.StackedValue, false);
                    delta = Math.Abs(j - yAxis.GetPositionOfValue(segment.StackedValue - segment.Value, false));
                }
				// The bar height adds up delta before UpdateSegmentScale can change j and delta by
				// reference.
				accHeight += delta;

			    UpdateSegmentScale(yAxis, b, ref segment, ref j, ref delta);

                // When the value axis runs horizontally, the segment fills the bar's height.
                // Positive values are shifted left by their span so the rectangle starts at its
                // lower edge.
                if (yAxis.Dimension == DimensionEnum.X)
                {
                    segment.IsHorizontalBar = true;
                    if (segment.Value > 0)
                        j -= delta;
                    segment.Location = new System.Drawing.PointF(j, b.Location.Y);
                    segment.Size = new System.Drawing.SizeF(delta, b.Size.Height);
                    segment.Label.Parent = segment;
                    continue;
                }

				segment.IsHorizontalBar = false;
				// In screen coordinates, a negative segment's top edge is delta above its
				// stacked-value position.
				if (segment.Value < 0)
					j -= delta;

				segment.Location = new System.Drawing.PointF(b.Location.X, j);
				segment.Size = new System.Drawing.SizeF(b.Size.Width, delta);
                segment.Label.Parent = segment;
			}

			if (yAxis.Dimension == DimensionEnum.X)
			{
				b.Size = new System.Drawing.SizeF(accHeight, b.Size.Height);
			}
			else
			{
				b.Size = new System.Drawing.SizeF(b.Size.Width, accHeight);
			}
			
			// The bar's top (or left edge) is taken from the first segment that is not out of
			// range. If every segment is out of range, the last segment is used.
			if(b.BarsSegmentsDisplayOrder.Count > 0)
			{
				int i = 0;
				while(((IBarSegment) b.BarsSegmentsDisplayOrder[i]).OutOfRange)
				{
					if(i == b.BarsSegmentsDisplayOrder.Count - 1)
						break;
					i++;
				}

				if(yAxis.Dimension == DimensionEnum.X)
					b.Location = new System.Drawing.PointF(((IBarSegment) b.BarsSegmentsDisplayOrder[i]).Location.X, b.Location.Y);
				else
					b.Location = new System.Drawing.PointF(b.Location.X, ((IBarSegment) b.BarsSegmentsDisplayOrder[i]).Location.Y);
			}
		}

        private void CalculateBarWidths()
        {
            // Bars get equal widths (1 / bar count, for example 0.25 each for four bars) when no
            // bar has visible segments but line series exist, or when every absolute total is 0.
            // Otherwise widths are proportional: absolute totals 30, 10 and 60 give 0.3, 0.1 and
            // 0.6.
            double barTotalAbsSum = GetTotalBarAbsValues();
            bool hasVisibleSegments = false;
            foreach (IStackedBar bar in barsDisplayOrder)
            {
                if (bar.VisibleBarSegments.Count > 0)
                {
                    hasVisibleSegments = true;
                }
            }
            bool isBarWidthSet = false;
            if (barWidthType == BarWidthTypeEnum.UserSpecified)
            {
                // User widths are tried first. If they fail, the computed widths below overwrite
                // the raw values they left behind.
                isBarWidthSet = CalculateUserDefinedBarWidths();
            }

            if (!isBarWidthSet)
            {
                foreach (StackedBar bar in barsDisplayOrder)
                {
                    if ((!hasVisibleSegments && lineSeriesForDisplay.Count > 0) || barTotalAbsSum == 0)
                    {
                        bar.Width = ((double) 1 / barsDisplayOrder.Count);
                    }
                    else
                    {
                        bar.Width = bar.AbsoluteTotal / barTotalAbsSum;
                    }
                }
            }
        }

        private double GetTotalBarAbsValues()
        {
            double result = 0d;
            foreach (IStackedBar bar in barsDisplayOrder)
            {
                result += bar.AbsoluteTotal;
            }

            return result;
        }

        /// <summary>
        /// Sums the absolute value of each bar's width segment. Bars without one add nothing.
        /// </summary>
        protected double GetTotalBarWidth()
        {
            double result = 0d;

            foreach (StackedBar bar in barsDisplayOrder)
            {
                ISegment widthSegment = (ISegment)bar.SegmentList[BarWidthRowIndex + "_" + bar.ColumnIndex];

                if (widthSegment != null)
                {
                    result += Math.Abs(widthSegment.Value);
                }
            }

            return result;
        }


        /// <summary>
        /// Again an interesting function.  This calculates the bar widths assuming that
        /// they use Values specified by the users to calculate their widths (widths proportional
        /// to entered data).
        /// </summary>
        private bool CalculateUserDefinedBarWidths()
        {
            // Each bar first receives its raw width value, or 0 if the width cell is missing, and
            // is then scaled by the sum of absolute values. Values 2, -3 and 5 give a total of 10
            // and widths 0.2, 0.3 and 0.5. A total of 0 returns false so the caller falls back to
            // computed widths.
            double total = 0;
            foreach (StackedBar bar in barsDisplayOrder)
            {
                ISegment widthRowSegment = (ISegment)bar.SegmentList[BarWidthRowIndex + "_" + bar.ColumnIndex];
                
                if (widthRowSegment != null)
                {
                    bar.Width = widthRowSegment.Value;
                }
                else
                {
                    bar.Width = 0;
                }
            }

            total = GetTotalBarWidth();

            //plot as computed bars instead
            if (total == 0)
                return false;

            foreach (StackedBar bar in barsDisplayOrder)
            {
                bar.Width = Math.Abs(bar.Width) / total;
            }
            return true;
        }

		protected override bool HitTestChart(PointF pt)
		{
            // Selections are cleared before testing, so a miss leaves nothing selected. The base
            // hit test runs first. If it leaves labels or segments selected, chart objects are not
            // tested.
            yAxis.Selected = false;
            xAxis.Selected = false;
            ClearAllSelectedAxisBreaks();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();
            if (base.HitTestChart(pt))
                return true;

            if (Wizard2004.LabelManager.SelectedLabels.Count > 0 || selectedSegments.Count > 0)
                return false;

            // Average lines come first, then axis breaks before the Y axis, so a break bar wins
            // over the axis around it. The X axis tested is the one of the active kind.
            if (yAxis.HitTestAverageLines(pt))
            {
                return true;
            }

            //Check for AxisBreaks First so that BreakBar will be selected first
            if (yAxis.AxisBreaks.HitTestAndSelect(pt) != null)
                return true;

            //Then Check the Axis.
            yAxis.Selected = WizDrawingUtilities.HitTest(yAxis, pt);
            if (yAxis.Selected)
            {
                yAxis.SetContextMenu();
                return true;
            }
            if (useLinearXAxis)
            {
                ((ILinearXAxis) this).XAxis.Selected = WizDrawingUtilities.HitTest(((ILinearXAxis) this).XAxis, pt);
                if (((ILinearXAxis) this).XAxis.Selected)
                {
                    ((ILinearXAxis) this).XAxis.SetContextMenu();
                    return true;
                }
            }
            else
            {
                ((ICategoricalXAxis)this).XAxis.Selected = WizDrawingUtilities.HitTest(((ICategoricalXAxis)this).XAxis, pt);
                if (((ICategoricalXAxis)this).XAxis.Selected)
                {
                    ((ICategoricalXAxis)this).XAxis.SetContextMenu();
                    return true;
                }
            }

		    return false;
		}

        public override ISelectable HitTestSegments(PointF pt)
        {
            // Line series are tested first when nothing is selected, or when the current selection
            // starts with a line series. In that second case bar segments are never tested, and a
            // miss returns null.
            bool useLinesFirst = false;
            if (selectedSegments.Count > 0 && selectedSegments[0] is LineSeries)
            {
                useLinesFirst = true;
            }
            if (selectedSegments.Count == 0 || useLinesFirst)
            {
                var result = WizDrawingUtilities.HitTestObjects(pt, lineSeriesForDisplay);
                if (result != null)
                {
                    return result;
                }
            }
            if (!useLinesFirst)
            {
                return BarChartUtilities.HitTestBarSegments(pt, barsDisplayOrder);
            }
            return null;
        }

        public override System.Collections.SortedList LegendItemOrdersList()
        {
            // Adds orders for the series seen in the first and last bar when coloring is after
            // sort or by column, and the sorted bar order when coloring is by bar. SortedList.Add
            // throws if the base list already holds one of these keys.
            SortedList result = base.LegendItemOrdersList();

            if (ColoringMode == ColoringMode.AfterSort || ColoringMode == ColoringMode.ByColumn)
            {
                var xOrder = GetOrderedItemList(LegendItemOrderEnum.SeriesDisplayInFirstBar, seriesSortOrder);
                result.Add(LegendItemOrderEnum.SeriesDisplayInFirstBar, xOrder);
                var yOrder = GetOrderedItemList(LegendItemOrderEnum.SeriesDisplayInLastBar, seriesSortOrder);
                result.Add(LegendItemOrderEnum.SeriesDisplayInLastBar, yOrder);
            }
            else if (ColoringMode == ColoringMode.ByBar)
            {
                var barOrder = GetOrderedItemList(LegendItemOrderEnum.SortedBarOrder, seriesSortOrder);
                result.Add(LegendItemOrderEnum.SortedBarOrder, barOrder);
            }

            return result;
        }

		public IWizLabel LabelGrandTotal
		{
			get{return labelGrandTotal;}
			set{labelGrandTotal = value;}
		}

		public double GrandTotal
		{
			get{return grandTotal;}
			set{grandTotal = value;}
		}

		public bool IncludeGrandTotal
		{
			get{return includeGrandTotal;}
			set{includeGrandTotal = value;}
		}

		public NumberFormat GrandTotalNumberFormat
		{
			get{return grandTotalNumberFormat;}
			set{grandTotalNumberFormat = value;}
		}
		public string GrandTotalDefaultText
		{
			get
			{
				// The grand total is formatted with the grand total format and placed into the
				// localized "Total" pattern.
				string prefix = grandTotalNumberFormat.FormattedString(grandTotal, true);

				return String.Format(Wizard2004.Resources.Total_0, prefix);
			}
		}

		public void SetGrandTotalText()
		{
			// Only labels the user has not edited receive the default text, so edited text is
			// kept.
			if (!labelGrandTotal.IsTextChanged)
			{
				labelGrandTotal.Text = GrandTotalDefaultText;
			}
		}

		public IWizLabel GrandTotalDefaultLabel
		{
			get
			{
				// A new label is built on each read, with the unformatted grand total as its text.
				return new CenteredWizLabel(LabelTypeEnum.Grand_Total_Label,this,grandTotal.ToString(), WizColor.FieldColor, System.Drawing.ContentAlignment.BottomCenter);
			}
		}

		public bool IncludeBarTotals
		{
			get{return includeBarTotals;}
			// Besides storing the flag, the setter shows or hides the total label on every display
			// bar.
			set
			{
				includeBarTotals = value;
				for (int i = 0; i < barsDisplayOrder.Count; i++)
				{
					((IStackedBar) barsDisplayOrder[i]).HideShowBarTotalLabels(includeBarTotals);
				}
			}
		}
		
		public NumberFormat BarTotalsNumberFormat
		{
			get{return barTotalsNumberFormat;}
			set{barTotalsNumberFormat = value;}
		}
		
		public BarWidthTypeEnum BarWidthType
		{
			get{return barWidthType;}
			set{barWidthType = value;}
		}

        /// <summary>
        /// Gets the Index of the row that is used to specify the bar widths.  This is used when the
        /// BarWidthType is UserSpecified.
        /// </summary>
        public int BarWidthRowIndex
        {
            get
            {
                // Syncs the stored index from the width series, so the row is still followed after
                // rows are inserted or removed.
                if (barWidthRowSeries != null)
                {
                    barWidthRowIndex = barWidthRowSeries.RowIndex;
                }
                return barWidthRowIndex;
            }
        }

		public ISeries BarWidthSeries
		{
			get{return barWidthRowSeries;}
			// The outgoing width series is made visible and unmarked before the new one is stored.
			// Every width series must be a StackedBarSeries, or the cast throws.
			set
			{
				if (barWidthRowSeries != null)
				{
					barWidthRowSeries.Visible = true;
					((StackedBarSeries) barWidthRowSeries).UseAsBarWidths = false;
				}
				barWidthRowSeries = value;
			}
		}

		public void SetUserBarWidthRow(int rowIndex)
		{
			SetUserBarWidthRow(rowIndex, true);
		}

		public void SetUserBarWidthRow(int rowIndex, bool changeTableFormat)
		{
			// The row must hold a StackedBarSeries, or the cast throws. A missing row switches
			// back to Computed widths with row 0.
			StackedBarSeries tempSeries = (StackedBarSeries) series[rowIndex];
			if (tempSeries != null)
			{
				barWidthType = BarWidthTypeEnum.UserSpecified;
				BarWidthSeries = tempSeries;
				barWidthRowIndex = rowIndex;
				tempSeries.UseAsBarWidths = true;
				//call below to clean up the table after specifying a width
				if (changeTableFormat)
				{
					// Hide makes the width row invisible, and GraphAndTable becomes Table. Graph
					// and TableNoGraphKey are left unchanged.
					switch (tempSeries.DataTableFormat)
					{
						case DataTableFormatEnum.Hide:
							tempSeries.Visible = false;
							break;
						case DataTableFormatEnum.Graph:
							break;
						case DataTableFormatEnum.GraphAndTable:
							tempSeries.DataTableFormat = DataTableFormatEnum.Table;
							break;
						case DataTableFormatEnum.TableNoGraphKey:
							break;
					}
				}
			}
			else
			{
				barWidthType = BarWidthTypeEnum.Computed;
				BarWidthSeries = null;
				barWidthRowIndex = 0;
			}
		}

		public void UpdateUserBarWidth()
		{
			// Row 0 means no width row, so nothing is checked. Lookup errors are ignored, and a
			// row that no longer holds a StackedBarSeries resets the chart to Computed widths.
			if (BarWidthRowIndex != 0)
			{
				StackedBarSeries tempSeries = null;
				try
				{
					tempSeries = series[barWidthRowIndex] as StackedBarSeries;
				}
				catch
				{
				}
				if(tempSeries == null)
				{
					Shell.Logger.LogInfo(
                        @"Unable to find StackedBarSeries at specified index", 
                        @"This normally happens when the data has been removed");
					barWidthType = BarWidthTypeEnum.Computed;
					BarWidthSeries = null;
					barWidthRowIndex = 0;
				}
			}
		}

        /// <summary>
        /// This property gets or sets the way the bars are sorted in conjunction with the SortByTotal and SortAscending properties.
        /// </summary>
        public SortTypeEnum SeriesSortOrder
        {
            get
            {
                return seriesSortOrder;
            }
            set
            {
                seriesSortOrder = value;
            }
        }

        /// <summary>
        /// This property gets or sets the NumberFormat for how the Segment totals will display.
        /// </summary>
        public NumberFormat SegmentNumberFormat
        {
            get
            {
                return segmentNumberFormat;
            }
            set
            {
                segmentNumberFormat = value;
            }
        }

        /// <summary>
        /// Returns/Sets the Format for how the Segment percent of total will display.
        /// </summary>
        public NumberFormat SegmentPercentFormat
        {
            get
            {
                return segmentPercentFormat;
            }
            set
            {
                segmentPercentFormat = value;
            }
        }

		public bool ShowValueLabels
		{
			get{return showLabelValues;}
			set{showLabelValues = value;}
		}
		public bool ShowValuePartLabels
		{
			get{return showLabelValuePart;}
			set{showLabelValuePart = value;}
		}
		public bool ShowPercentPartLabels {
			get { return showLabelPercentPart; }
			set { showLabelPercentPart = value; }
		}

		public bool HasBarGaps
		{
			// Mekko bars always adjoin, since each bar starts where the previous one ends.
			get{return false;}
		}
		#endregion
		#region IPlaceHolderBars

		public void SetPlaceHolderBar(int columnIndex, bool isPlaceHolder)
		{
			// The bar is looked up by column. A missing column leaves every bar unchanged.
			IStackedBar bar = (IStackedBar) bars[columnIndex];
			if (bar != null)
			{
				bar.IsPlaceholderBar = isPlaceHolder;
			}
		}
		#endregion

		#region IFormatBars

		/// <summary>
		/// Sets the custom series pattern.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="patternIndex">Index of the pattern.</param>
		///<remarks>
		/// This function will set the pattern of a row and also all of the segments on that row, but only for
		/// those affected by the specified row (The segments that have not manually set a different pattern).
		///</remarks>
		public void SetCustomSeriesPattern(int rowIndex, int patternIndex)
		{
			CustomSeriesPattern(rowIndex, patternIndex);
		}


		public void SetCustomSegmentPattern(int rowIndex, int columnIndex, int patternIndex)
		{
			// Pattern indexes are positions in the UI pattern list, and 0 or below means no
			// change. Only segments with a custom style are changed.
			if (patternIndex <= 0) return;

			ISegment segment = (ISegment) segments[Segment.CreateSegmentKey(rowIndex, columnIndex)];
            if (segment is ICustomStyle)
            {
                PatternStyle pattern = PatternStyle.WizardPatterns.GetByDisplayOrderUI(patternIndex);
                ((ICustomStyle)segment).SetPattern(pattern, true);
            }
		}
		/// <summary>
		/// Sets the color of the custom segment.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="columnIndex">Index of the column.</param>
		/// <param name="colorIndex">Index of the color.</param>
		public void SetCustomSegmentColor(int rowIndex, int columnIndex, int colorIndex)
		{
			// Color indexes follow the UI color order, and 0 or below is ignored.
			if (colorIndex <= 0) return;

			ISegment segment = (ISegment) segments[Segment.CreateSegmentKey(rowIndex, columnIndex)];
            if (segment is ICustomStyle)
			{
                WizColor color = WizColor.WizardColors.GetByDisplayOrderUI(colorIndex);
                ((ICustomStyle)segment).SetColor(color, true);
			}
		}



		/// <summary>
		/// Applies the style to segments.
		/// Version for IChartUI
		/// </summary>
		/// <param name="segments">The segments.</param>
		/// <param name="style">The style.</param>
		/// <param name="styleOptions">The style options.</param>
		public void ApplyStyleToSegments(System.Collections.ArrayList segments, AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
		{
			ApplySegmentsStyle(segments, style, styleOptions);
		}

		/// <summary>
		/// Applies the style to segments.
		/// Version for ChartUI
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="styleOptions">The style options.</param>
		public void ApplyStyleToSelectedSegments(AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
		{
			ApplySegmentsStyle(style, styleOptions);
		}

		/// <summary>
		/// Sets the custom series border.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="borderStyleIndex">Index of the border style.</param>
		public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex)
		{
			// Border indexes follow the UI border line order, and 0 or below is ignored. Only
			// series with a custom style are changed.
			if (borderStyleIndex <= 0) return;

			ISeries series = (ISeries) this.series[rowIndex];
		    if (series is ICustomStyle)
		    {
                System.Drawing.Drawing2D.DashStyle border = LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex).DashStyle;
			    ((ICustomStyle)series).SetBorder(border, true);
		    }
		}
		#endregion

		#region ISegmentComparisonLines
        public override void ChangeBarComparisonLineDirection()
        {
            // Start and end bars are swapped through clones. AllowBackward is then set when the
            // new start bar comes after the end bar in display order. With nothing selected an
            // error message is shown, and the UI check runs in both cases.
            if (selectedBarComparisonLine != null)
            {
                Bar tempBar = (Bar) selectedBarComparisonLine.StartBar.Clone();
                selectedBarComparisonLine.StartBar = (Bar) selectedBarComparisonLine.EndBar.Clone();
                selectedBarComparisonLine.EndBar = (Bar) tempBar.Clone();
                selectedBarComparisonLine.AllowBackward = ((selectedBarComparisonLine.StartBar.DisplayOrder > selectedBarComparisonLine.EndBar.DisplayOrder) ? true : false);
            }
            else
            {
                Shell.SysMessage.DisplayErrorMessage(Wizard2004.Resources.Please_select_a_Bar_Comparison);
            }

            CheckBarComparisonLinesUI();
        }

		#endregion

		#region IVerticalLines
        /// <summary>
        /// Returns if the vertical lines should be available.
        /// They are not available when the X axis is linear.
        /// </summary>
        public override bool VerticalLinesAvailable
        {
            get
            {
                // The availability of vertical lines is tied to the X axis kind.
                return !UseLinearXAxix;
            }
        }
		#endregion

        public override void CalculateAxisBreaksShapes()
        {
            // Y axis breaks are shaped by the base class, then linear X breaks here.
            CalculateAxisBreaksShapesY();
            CalculateAxisBreaksShapesX();
        }
        protected virtual void CalculateAxisBreaksShapesY()
        {
            base.CalculateAxisBreaksShapes();            
        }
        protected virtual void CalculateAxisBreaksShapesX()
        {
            // Each X break is matched to the bar with its column (the last match wins) and
            // receives the bar's vertical extent as an interval before its items are built. Breaks
            // with no matching bar get no interval.
            if (this.xAxis is LinearAxis)
            {
                foreach (AxisBreak axbrk in (this.xAxis as LinearAxis).AxisBreaks)
                {
                    StackedBar bar = null;
                    foreach (StackedBar b in barsDisplayOrder)
                    {
                        if (b.ColumnIndex == axbrk.BarColumnIndex)
                            bar = b;
                    }
                    if (bar != null)
                    {
                        axbrk.AddInterval(bar.Location.Y, bar.Location.Y+bar.Size.Height);
                        axbrk.CreateItemsFromIntervals();
                    }
                }
            }
        }
        protected override bool SetBreakBar(AxisBreak brk)
        {
            bool result = false;
            StackedBar[] temp=new StackedBar[0];
            // A break bar is assigned only on a linear X axis, and only while the existing breaks
            // are fewer than the counted bars minus one. Bars count when they are visible or are
            // not placeholders. With 4 such bars, a break is assigned only while fewer than 3
            // breaks exist.
            if (this.xAxis is LinearAxis && ((this.xAxis as LinearAxis).AxisBreaks.Count < 
                (barsDisplayOrder.Cast<StackedBar>().Where(p => p.Visible || (!p.IsPlaceholderBar))).Count()-1))
            {
                if (barsDisplayOrder.Count > 0)
                {
                    temp = (StackedBar[])barsDisplayOrder.ToArray(typeof(StackedBar));
                    // No bar is assigned if none holds the break range.
                    StackedBar breakBar = GetXBreakBar(brk.Min, brk.Max, temp);
                    if (breakBar != null)
                    {
                        brk.BarColumnIndex = breakBar.ColumnIndex;
                        result = true;
                    }
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        private StackedBar GetXBreakBar(double Min, double Max, ClusterBar[] barsDisplayOrder)
        {
            // Walks the visible, non-placeholder bars and adds up width fractions. BarMax holds
            // the previous right edge and BarMin the current one. With widths 0.3 and 0.5 the
            // second bar covers 0.3..0.8, so a break from 0.4 to 0.6 picks it, while one from 0.2
            // to 0.4 spans two bars and picks none.
            StackedBar result = null;
            double BarMin=0,BarMax=0;
            ClusterBar[] ar=barsDisplayOrder;
            for (int i =0; i < ar.Length; i++)
            {
                var cbar=(StackedBar)ar[i];
                    if(cbar.IsPlaceholderBar || (!cbar.Visible))continue;
                BarMin += ((StackedBar)cbar).Width;
                if ((Max <= BarMin) && (Min >= BarMax))
                {
                    result = cbar;
                    break;
                }
                BarMax = BarMin;
            }
            return result;
        }
        #region ILineChart

        public System.Collections.IList LineSeries
        {
			// Returns line series ordered by the value of their last visible segment, highest
			// first.
			get{return OrderSeriesForDisplay();}
		}

        private System.Collections.ArrayList OrderSeriesForDisplay()
        {
            System.Collections.ArrayList tempList = new System.Collections.ArrayList();

            foreach (LineSeries s in lineSeriesForDisplay)
            {
                // Collects each series' last visible segment so the value comparer can sort them,
                // then maps them back to their series.
                tempList.Add(s.LastVisibleSegment());
            }

            tempList.Sort(new Segment.ValueComparer(MGSortOrder.Descending));

            System.Collections.ArrayList result = new System.Collections.ArrayList();
            foreach (ISegment segment in tempList)
            {
                result.Add(segment.Series);
            }
            return result;
        }

		public bool UseLineStyles
		{
			get{return useLineStyles;}
			set{useLineStyles = value;}
		}

		public bool UseMarkersOnly
		{
			get{return useMarkersOnly;}
			set
			{
				useMarkersOnly = value;
				// Applies only to line series that are currently displayed. The rest keep their
				// own ShowLine setting.
				foreach(LineSeries series in lineSeriesForDisplay)
				{
					series.SeriesStyle.ShowLine = !useMarkersOnly;
				}
			}
		}

		/// <summary>
		/// Update all the necessary portions of the chart when the UseLineStyles property is changed.
		/// </summary>
		public void UpdateUseLineStyles( bool useLineStyles )
		{
			// After the flag changes, colors are reapplied and the chart is redrawn.
			UseLineStyles = useLineStyles;
			UpdateChartColorDisplay();
			Invalidate();
			
		}

		/// <summary>
		/// Sets the line width and style on a per line-series basis.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="lineStyleIndex"></param>
		/// <param name="lineWidth"></param>
		public void SetCustomSeriesLineStyle(int rowIndex, int lineStyleIndex, double lineWidth)
		{
			ISeries series = (ISeries) this.series[rowIndex];
			if(series is ISeriesLineStyle)
			{
			    // Line style indexes follow the UI line list, and 0 or below leaves the series
			    // unchanged. Only series that support line styles are affected.
			    if (lineStyleIndex > 0)
			    {
                    System.Drawing.Drawing2D.DashStyle line = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;
				    ((ISeriesLineStyle)series).SetLine(line, (float)lineWidth, true);
			    }

			}
		}

		/// <summary>
		/// Sets the marker style and size on a per line-series basis.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="markerStyleIndex"></param>
		/// <param name="markerSize"></param>
		public void SetCustomSeriesMarkerStyle(int rowIndex, int markerStyleIndex, double markerSize)
		{
			ISeries series = (ISeries) this.series[rowIndex];			
			
			if(series is ISeriesLineStyle)
			{
                // Marker indexes follow the UI marker list, and 0 or below is ignored.
                if (markerStyleIndex > 0)
			    {
				    MarkerStyleEnum style = ((MarkerStyle)MarkerStyle.WizardMarkers.GetByDisplayOrderUI(
				                                              markerStyleIndex)).Type;
				    ((ISeriesLineStyle)series).SetMarker(style, (float)markerSize, true);
			    }
			}
		}
        /// <summary>
        /// We will call this function when we will need to select any line from linechart for giving hint etc.
        /// </summary>        
        public bool HitTestLineSeries(PointF pt)
        {
            // Tests only the displayed line series, not bar segments.
            return HitTestISegments(pt, lineSeriesForDisplay);
        }
		public void HideShowLineLabels(bool show, bool refresh)
		{
			HideShowLineLabels(lineSeriesForDisplay, show, refresh);
		}

		public void HideShowLineSegmentLabels(bool show)
		{
			// Goes through all displayed series and skips any that are not line series.
			for(int i = 0; i < seriesDisplayOrder.Count; i++)
			{
				LineSeries series = seriesDisplayOrder[i] as LineSeries;
				if(series == null) continue;

				series.HideShowSegmentLabels(show);
			}
		}

		#endregion

		#region ILinearY2Axis

        public LinearAxis Y2Axis
        {
            get
            {
                return y2Axis;
            }
            set
            {
                y2Axis = value;
            }
        }

		public bool RestrictY2AxisToLineSeries
		{
			// Only line series may use the second Y axis.
			get{return true;}
		}

		public void SetSeriesAxis(int rowIndex, DimensionEnum dimension)
		{
			// The row must hold an ISeriesAxis, or the cast throws. Y2 binds the series to Y2Axis,
			// and any other dimension binds it to the primary Y axis.
			ISeriesAxis tempSeries = (ISeriesAxis) series[rowIndex];

			if (tempSeries != null)
			{
				if (dimension == DimensionEnum.Y2)
				{
					tempSeries.Axis = Y2Axis;
				}
				else
				{
					tempSeries.Axis = yAxis;
				}
			}
		}
        #endregion
	}
}
