using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	/// <summary>
	///	Class for ChartPolicies based on Two Y stacked bar charts, with both stacked bars and
	///	line series 
	/// </summary>
	[Serializable]
	public class TwoYStackedBarLineChartPolicy : StackedBarChartPolicy, ISeriesAsNetLine, IHideShowBars,
		IBarSorting, ISupportAutomaticAnnotation, IFormatAxes, ILineChart, 
		ISegmentValues, ILinearY2Axis, IOtherSeries, IGrowthLines, IFitTestParameters
	{
		/// <summary>
		/// A new chart: its second Y axis, no line series shown yet, and its legend in the order of
		/// the first bar.
		/// </summary>
		public TwoYStackedBarLineChartPolicy()
		{
			useLineStyles = DefaultUseLineStyles;
			y2Axis = DefaultY2Axis();
			lineSeriesForDisplay = new ArrayList();
			legend.LegendItemOrder = DefaultLegendItemOrder;
		}

		/// <summary>
		/// A copy of the given one (its fields).
		/// </summary>
		public TwoYStackedBarLineChartPolicy(TwoYStackedBarLineChartPolicy other)
		{
		    FieldCopy.CopyAll(this, other, typeof(TwoYStackedBarLineChartPolicy));
		}

		/// <summary>
		/// A chart read back: its line styles, second Y axis, net line values and marker setting; no line series shown yet.
		/// </summary>
		protected TwoYStackedBarLineChartPolicy(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		    useLineStyles = info.GetBoolean("UseLineStyles");
		    y2Axis = (LinearAxis)info.GetValue("Y2Axis", typeof(LinearAxis));
		    includeNetLineValues = info.GetBoolean("includeNetLineValues");
		    useMarkersOnly = info.GetBoolean("UseMarkersOnly");
		    lineSeriesForDisplay = new ArrayList();
		}

		private bool useLineStyles;
        private LinearAxis y2Axis;
        private ArrayList lineSeriesForDisplay;            // line series for display, no other series
        public const LegendItemOrderEnum DefaultLegendItemOrder = LegendItemOrderEnum.SeriesDisplayInFirstBar;
        public const bool DefaultUseLineStyles = false;
        bool useMarkersOnly = false;

		public override GeneralizedType GeneralizedType
		{
			get{ return GeneralizedType.BarLine;}
		}

		/// <summary>
		/// The subtype of chart policy from the available definitions in ChartTypeEnum, can also be an action that will not change the 
		/// chart type
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
			get 
			{ 
                // Any series on the Y2 axis or any line series keeps this type; otherwise the
                // chart reports as a plain stacked bar, horizontal or vertical by the current
                // orientation.
                if (Y2Axis.HasSeriesAssigned || this.LineSeries.Count != 0)
                    return ChartSubTypeEnum.TwoYStackedBarLine;
                else if (ChartOrientation == ChartOrientation.Horizontal)
                    return ChartSubTypeEnum.HorizontalStackedBar;
                else
				    return ChartSubTypeEnum.StackedBar;
			}
		}

        /// <summary>
        /// Creates the default Y2 axis, with no series assigned to it yet
        /// </summary>
        public static LinearAxis DefaultY2Axis()
        {
            LinearAxis axis = new LinearAxis( DimensionEnum.Y2, false, AxisType.Y2Axis);
            axis.HasSeriesAssigned = false;
            return axis;
        }

        /// <summary>
        ///	Required interface method. Serialize the cliect class to process
        ///	restart differences.
        ///
        ///	Add properties to this called version to add additional properties from
        ///	the chart policy derivations
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);
                // Placeholder is written as 0 and has no field behind it; keep it in place so the
                // stored entries stay consistent for readers of this data.
                info.AddValue("Placeholder", 0);
                info.AddValue("UseLineStyles", useLineStyles);
                info.AddValue("Y2Axis", y2Axis);
                info.AddValue("includeNetLineValues", includeNetLineValues);
                info.AddValue("UseMarkersOnly", UseMarkersOnly);
            }
            catch (SerializationException e)
            {
                throw e;
            }
        }

        /// <summary>
		///	Provided so we can add tests for included variables
		///	Tests for equalness of objects.  Two objects are equal if all of their 
		///	written variables are equal
		/// </summary>
		public override bool EqualsTo(object obj)
		{
            using (new EqLogger(typeof(TwoYStackedBarLineChartPolicy)))
            {			
				// The base comparison result is kept apart from the logged fields; the method
				// returns whatever EqLogger gives as its final result.
				EqLogger.BaseResult = base.EqualsTo(obj);
				// obj is cast with as, so a null or different type gives a null other, and the
				// field reads that follow would throw.
				TwoYStackedBarLineChartPolicy other = obj as TwoYStackedBarLineChartPolicy;
	            EqLogger.Log("UseLineStyles",	useLineStyles,	other.useLineStyles);
                EqLogger.Log("Y2Axis",			y2Axis,			other.y2Axis);
                EqLogger.Log("includeNetLineValues", includeNetLineValues, other.includeNetLineValues);
                EqLogger.Log("useMarkersOnly",     UseMarkersOnly, other.UseMarkersOnly);
            }
            return EqLogger.LastResult;        
        }

        /// <summary>
        ///	Required for equality comparison testing
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equals compares the same fields as EqualsTo; a null or different type gives a null
            // other here too.
            TwoYStackedBarLineChartPolicy other = obj as TwoYStackedBarLineChartPolicy;
            if (other == null)
                return false;
            using (new EqLogger(typeof(TwoYStackedBarLineChartPolicy)))
            {
				EqLogger.BaseResult = base.EqualsTo(obj);
	            EqLogger.Log("UseLineStyles",   useLineStyles,	other.useLineStyles);
	            EqLogger.Log("y2Axis",          y2Axis,			other.y2Axis);
	            EqLogger.Log("includeNetLineValues",includeNetLineValues, other.includeNetLineValues);
	            EqLogger.Log("useMarkersOnly",     UseMarkersOnly,	other.UseMarkersOnly);
                return EqLogger.LastResult;
            }	
        }
		#region hashcode
		/// <summary>
		/// Required override
		/// </summary>
		public override int GetHashCode()
		{
			// The hash comes only from the base, so objects equal by these added fields still
			// share a hash, as Equals requires.
			return base.GetHashCode (  );
		}
		#endregion hashcode

        #region HitTest
        /// <summary>
		/// Overriden HitTestChart for Vertical/Horizontal Bar Charts
		/// </summary>
		protected override bool HitTestChart(PointF pt)
		{
            // Y2 selection is cleared first so that a hit on a bar, line or average line never
            // leaves the Y2 axis selected from an earlier click.
            y2Axis.Selected = false;
            if (base.HitTestChart(pt))
                return true;
            else if (y2Axis.HitTestAverageLines(pt))
                return true;
            else
            {
                // The Y2 axis claims the click only when it is visible and has data plotted; a hit
                // on a hidden or empty axis leaves it selected but returns false.
                y2Axis.Selected = WizDrawingUtilities.HitTest(y2Axis,pt);
                if (y2Axis.Selected)
				{
					if (y2Axis.Visible && y2Axis.HasDataPlotted)
					{
						y2Axis.SetContextMenu();
						return true;
					}
				}
            }
            return false;
		}

		/// <summary>
		/// Overriden HitTestSegments to check for LineSeries
		/// </summary>
		public override ISelectable HitTestSegments(PointF pt)
		{
			bool selectLineSeries=false;

            // When a line series is already selected, only line and net line series can be hit
            // next, so the base bar segments are not tested and null is returned on a miss.
            if((selectedSegments.Count > 0) && (selectedSegments[0] is LineSeries))
                selectLineSeries = true;

            if((selectedSegments.Count == 0) || selectLineSeries)
            {

                // Line series are tested before net lines and before bars, so a line drawn over a
                // bar takes the click.
                ISelectable value=WizDrawingUtilities.HitTestObjects(pt,lineSeriesForDisplay);

                if(value != null)
                    return value;
                value=WizDrawingUtilities.HitTestObjects(pt,netLineSeries);
                if(value != null)
                    return value;
            }
            if(!selectLineSeries)
                return base.HitTestSegments(pt);
            else
                return null;
		}
        #endregion HitTest

		/// <summary>
		///	ISupportAutomaticAnnotation required method to determine if a chartpolicy can support 
		///	automatic annotation.  Slides out of graphics just don't support it, for example.
		/// </summary>
		public bool SupportAutomaticAnnotation()
		{
			return true;
		}

        /// <summary>
		///	Override the Y and X axes to display the y2 axis as well
		/// </summary>
		protected override void DrawAxes(Graphics g)
		{
            base.DrawAxes(g);
            y2Axis.Draw(g, !inPreview);
		}

		/// <summary>
		/// Overriden DrawChartObjects to include line series
		/// </summary>
		protected override void DrawChartObjects(Graphics g)
		{
			try
			{
					// Draw order sets what is painted over what: grid lines first, then segment
					// links, bars, borders, growth and comparison lines, then line series, net
					// lines, and finally the axes and borders on top.
					yAxis.DrawGridLines(g);
                    // Y2 grid lines are drawn only when a series is assigned to Y2, so an empty Y2
                    // adds no grid.
                    if (y2Axis.HasSeriesAssigned)
                        y2Axis.DrawGridLines(g);

                    for(int pos=0;pos < SegmentLinks.Count; pos++)
                        ((SegmentLink)SegmentLinks[pos]).Draw(g);

                    for(int pos=0;pos<barsDisplayOrder.Count;pos++)
                        ((ClusterBar)barsDisplayOrder[pos]).Draw(g);

                    for (int pos = 0; pos < barsDrawOrder.Count; pos++)
                        ((BorderLine)(barsDrawOrder[pos])).Draw(g, false);

                    for(int pos=0;pos < growthLines.Count; pos++)
                        ((WizardGrowthLine)growthLines[pos]).Draw(g);

                    foreach (BarComparisonLine line in BarComparisonLines)
                        line.Draw(g);

                    foreach (SegmentComparisonLine line in SegmentComparisonLines)
                        line.Draw(g);

					foreach (LineSeries ln in lineSeriesForDisplay)
						ln.Draw(g);

                    DrawNetLineSeries(g);

                    DrawAxes(g);
					DrawChartBorders(g);
			}
			catch (Exception e)
			{
				// Any drawing failure is passed to DrawingError instead of being thrown, so the
				// rest of the drawing pass continues.
				WizDrawingUtilities.DrawingError(e);
			}
        }

        /// <summary>
		/// Overriden DrawSelectedChartObjects to include line series 
		/// </summary>
		protected override void DrawSelectedChartObjects(Graphics g)
		{
		    base.DrawSelectedChartObjects(g);
            try
            {
                    // Only selected line series are drawn again, after the base selection drawing,
                    // so they show on top of the selected bars.
                    foreach (LineSeries ln in lineSeriesForDisplay)
                    {
                        if (ln.Selected)
                        {
                            ln.Draw(g);
                        }
                    }
			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
        }

        /// <summary>
		/// Overriden DrawLabels to include line series
		/// </summary>
		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
            // Y2 axis labels and line labels are drawn after the base labels; net line labels are
            // drawn outside the try block, so an error there is not caught here.
            base.DrawLabels(g, labelsToDraw); 
            
            y2Axis.DrawLabels(g, labelsToDraw);

			try
			{
                    foreach (LineSeries ln in lineSeriesForDisplay)
						ln.DrawLabels(g,labelsToDraw);
			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}

            DrawNetLineLabels(g, labelsToDraw);
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		public override Object Clone()
		{
			// Use the copy constructor to clone the object
			return new TwoYStackedBarLineChartPolicy(this);
        }

		/// <summary>
		/// Conducts generalized and chart-specific calculations for controlling chart 
		/// axis appearance.
		/// </summary>
		public override void CalculateAxes()
		{
            // total things first for proper scaling, and now after
            YAxis.CloneScaleValues();
            // Both axes clone their scale values before calculation and clean them afterwards, so
            // the Y and Y2 scales are worked out from the same saved state.
            y2Axis.CloneScaleValues();
            CalculateYAxis(yAxis);
            // HasSeriesAssigned follows HasDataPlotted only after CalculateYAxis, because the
            // calculation is what decides whether data is plotted on the axis.
            yAxis.HasSeriesAssigned = yAxis.HasDataPlotted;
            CalculateYAxis(y2Axis);
            y2Axis.HasSeriesAssigned = y2Axis.HasDataPlotted;

            // The X axis is placed from the Y axis zero point, so it has to be calculated after
            // the Y axis.
            xAxis.CalculateAxis(ChartPlotAreaRect , yAxis.ZeroZeroPoint , barsDisplayOrder.Count , true, barsDisplayOrder);
            // even if no Y2, keep it resizing the same as Y
            y2Axis.AxisBreaks.SetResizeWidth(xAxis.Length);

			yAxis.CleanClonedScaleValues();
            y2Axis.CleanClonedScaleValues();
		}

        public override void CalculateBarsAndSeries()
        {
            base.CalculateBarsAndSeries();
            CalculateSeriesShapes();
            CalculateNetLines();
        }

        /// <summary>
        /// Reevaluates the location and appearance of each line series.
        /// </summary>
        protected void CalculateSeriesShapes()
        {
            foreach (LineSeries ln in lineSeriesForDisplay)
                ln.CalculateSeriesShape();
        }

        /// <summary>
		/// Remove selection for all chart objects.
		/// </summary>
		public override void DeselectAllChartObjects()
		{
			base.DeselectAllChartObjects();
            y2Axis.Selected = false;
		}

        /// <summary>
        /// Returns true if any chart object other than the title and 
        /// legend are currently selected.
        /// </summary>
        public override bool NonLabelAndLegendChartObjectsSelected
        {
            get
            {
				return base.NonLabelAndLegendChartObjectsSelected || y2Axis.Selected;
            }
        }

        /// <summary>
        /// Returns true if any chart object other than the labels are currently selected.
        /// </summary>
        public override bool NonLabelChartObjectsSelected
        {
            get
            {
                return base.NonLabelChartObjectsSelected || y2Axis.Selected;
            }
        }

		/// <summary>
		/// Connects the series to the appropriate axis 
		/// </summary>
        protected override void UpdateSeriesAxis()
        {
            // A series with no axis goes to the Y axis. Only a LineSeries whose axis has the Y2
            // dimension is moved to this chart's Y2 axis; every other series, bars included, is
            // put back on Y.
            foreach (ISeriesAxis series in this.series.Values)
            {
                if (series.Axis == null)        // default to yAxis
                    series.Axis = yAxis;
                else if (series.Axis.Dimension == y2Axis.Dimension && series is LineSeries) // if cloning
                    series.Axis = y2Axis;
                else
                    series.Axis = yAxis;
            }
        }

        /// <summary>
        /// True if the lineseries should be displayed instead of junk to differentiate line series.
        /// </summary>
        public void UpdateUseLineStyles(bool useLineStyles)
        {
            this.useLineStyles = useLineStyles;
			UpdateChartColorDisplay();	// rebuild the chart image
            Invalidate();
        }

        public bool UseLineStyles
        {
            get { return this.useLineStyles; }
            set { useLineStyles = value; }
        }

        public void HideShowLineSegmentLabels(bool show)
        {
            for (int pos = 0; pos < this.seriesDisplayOrder.Count; pos++)
            {
                LineSeries ln = seriesDisplayOrder[pos] as LineSeries;

                if (ln != null)
                {
                    ln.HideShowSegmentLabels(show);
                }
            }
        }

        public void HideShowLineLabels(bool show, bool refresh)
        {
            HideShowLineLabels(lineSeriesForDisplay, show, refresh);
        }

        public bool HitTestLineSeries(PointF pt)
        {
            return HitTestISegments(pt, lineSeriesForDisplay);
        }

        public void SetCustomSeriesLineStyle(int rowIndex, int lineStyleIndex, double lineWidth)
        {
            ISeries series = (ISeries)this.series[rowIndex];
            if (series is ISeriesLineStyle)
            {
                // Index 0 means both markers and lines, so it leaves the current line style as it
                // is.
                if (lineStyleIndex > 0) // 0 is both markers and lines
                {
                    DashStyle lineStyle = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;
                    ((ISeriesLineStyle)series).SetLine(lineStyle, (float)lineWidth, true);
                }
            }
        }

        public void SetCustomSeriesMarkerStyle(int rowIndex, int markerStyleIndex, double markerSize)
        {
            ISeries series = (ISeries)this.series[rowIndex];
            if (series is ISeriesLineStyle)
            {
                // Index 0 leaves the marker style as it is, the same as for line styles.
                if (markerStyleIndex > 0) // which is both markers and lines
                {
                    MarkerStyleEnum style = MarkerStyle.WizardMarkers.GetByDisplayOrderUI(markerStyleIndex).Type;
                    ((ISeriesLineStyle)series).SetMarker(style, (float)markerSize, true);
                }
            }
        }
        /// <summary>
        /// In addition to the ordering specifications for bars, also 
        /// comes into play for the line series because they are split, so they are also ordered.
        /// The line series also need to be sorted so that they are displayed correctly
        /// with the highest value on the top or left side at each point towards 
        /// the right or bottom of the chart, depending upon the chart orientation. 
        /// </summary>
        public IList LineSeries
        {
            get { return this.OrderSeriesForDisplay(); }
        }
        /// <summary>
        /// The result is sorted by the last visible segment of each line series in descending value
        /// order, so the line ending highest is listed first.
        /// </summary>
        private ArrayList OrderSeriesForDisplay()
        {
            // The line series must be sorted so that they 
            // are displayed with the highest value on the top 
            // or left side at each point towards 
            // the right or bottom of the chart, depending upon the chart orientation. 

           ArrayList lastLineSegments = new ArrayList();        // place to hold sorted segments

           // display the line series in necessary order
           foreach (LineSeries ln in lineSeriesForDisplay)
                    lastLineSegments.Add(ln.LastVisibleSegment());

           // sort last segments
           lastLineSegments.Sort ( new Segment.ValueComparer(MGSortOrder.Descending));
           
           // assemble line series as per order of the last segments
           ArrayList LineSeriesNew = new ArrayList();
           // The series is read back from each sorted segment, so a line series whose
           // LastVisibleSegment returns null would fail here.
           foreach (ISegment ls in lastLineSegments)
               LineSeriesNew.Add(ls.Series);

            return LineSeriesNew;
        }

        public void ApplyStyleToSelectedSeries(SeriesLineStyleMultiselect style, ApplyStyleOptions options)
        {
            base.ApplyStyleToSelectedSeries(style, options);
        }

        public bool UseMarkersOnly
        {
            get { return this.useMarkersOnly; }
            set
            {
                this.useMarkersOnly = value;
                // Only series already in lineSeriesForDisplay are updated; series added by a later
                // GetSeriesForDisplay keep their own ShowLine setting.
                foreach (LineSeries ln in lineSeriesForDisplay)
					ln.SeriesStyle.ShowLine = !this.useMarkersOnly;
			}
        }

        /// <summary>
        /// Return the AxisObject that is the current Y2Axis
        /// </summary>
        public LinearAxis Y2Axis
        {
            get { return this.y2Axis; }
            set { this.y2Axis = value; }
        }
        /// <summary>
        /// Get whether the chart policy restricts y2axis to only LineSeries
        /// </summary>
        public bool RestrictY2AxisToLineSeries
        {
            get { return true; }
        }
        /// <summary>
        /// Associates the series to the correct axis
        /// </summary>
        public void SetSeriesAxis(int rowIndex, DimensionEnum dimension)
        {
            // The row index is used as a key into the series collection; a missing series is
            // skipped, and a non-axis series would fail at the cast.
            ISeriesAxis series = (ISeriesAxis)this.series[rowIndex];
            if (series != null)
            {
                if (dimension == DimensionEnum.Y2)
                    series.Axis = (LinearAxis)this.y2Axis;
                else
                    series.Axis = (LinearAxis)this.yAxis;
            }
        }

        /// <summary>
        ///	Updates the series arraylist in grafPad with the series object to be displayed
        ///	Also makes sure all Y2 or y axis values are in their own array list also, for
        ///	display in the correct vertical axis
        /// </summary>
        public override void GetSeriesForDisplay()
        {
            // Both branches create a new list, so the display order is always rebuilt from
            // scratch.
            if (seriesDisplayOrder == null)
                seriesDisplayOrder = new ArrayList();
            else
                seriesDisplayOrder = new ArrayList();

            // The line and net line lists are rebuilt on every call. Series without drawable data
            // are left out of the lists, but an OtherSeries is still recorded.
            lineSeriesForDisplay = new ArrayList();		// line series for display, no other series
            netLineSeries = new ArrayList();
            other = null;

            foreach (ISeries ser in series.Values)
            {
                ser.RefreshSeriesData();

                if (ser.HasDrawableData())
                {
                    this.seriesDisplayOrder.Add(ser);

                    // NetLineSeries is tested first because it may also be a LineSeries; this
                    // order keeps net lines out of lineSeriesForDisplay.
                    if (ser is NetLineSeries)
                        netLineSeries.Add(ser);
                    else if (ser is LineSeries)
                        lineSeriesForDisplay.Add(ser);
                }

                if (ser is OtherSeries)
                    other = (OtherSeries)ser;
            }

            UpdateOtherSeries(other);
            // Sorting by row in descending order fixes the display order, whatever order the
            // series collection gives.
            this.seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));	// make the order of the display the same
            if (BarChartUtilities.DataRowExists(this))
                chartLayout.ShowHorizontalDataTable = true;
            else
                chartLayout.ShowHorizontalDataTable = false;
        }

        /// <summary>
        ///	Specify the default axis break for this time.  Since you can have
        ///	twoy charts, need to be sure the axis is rendered correctly for
        ///	a y2.  Default to horiz so the two axes are on one graf for pie
        /// </summary>
        public override AxisBreak.StyleEnum GetDefaultAxisBreakStyle()
        {
            // Horizontal breaks are the default so the Y and Y2 axes can share one break style.
            return AxisBreak.StyleEnum.Horizontal;
        }

        public override bool SupportsAxisBreakStyles()
        {
            return true;
        }
        #region IChartLayout

        protected override void SetChartOrientation(ChartOrientation orientation)
        {
            // Check to see if the orientation needs to be changed
            if (orientation != this.ChartOrientation)
            {
                // orientation needs to be changed
                if (orientation == ChartOrientation.Vertical)
                {
                    xAxis.Dimension = DimensionEnum.X;
                    yAxis.Dimension = DimensionEnum.Y;
                    VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;

                    // In vertical layout Y2 takes the Y2 dimension and the axis side swap is
                    // turned off, since swapping is supported only for horizontal charts.
                    y2Axis.Dimension = DimensionEnum.Y2;
                    YaxisSidesSwap = false;
                }
                else
                {
                    // In horizontal layout the X and Y dimensions trade places and Y2 becomes X2;
                    // YaxisSidesSwap keeps its value.
                    xAxis.Dimension = DimensionEnum.Y;
                    yAxis.Dimension = DimensionEnum.X;
                    VerticalAxisTitleOrientation = OrientationEnum.Horizontal;
                    y2Axis.Dimension = DimensionEnum.X2;
                }
                bool horizBars = (orientation == ChartOrientation.Horizontal);
                // Set the varting and horizontal bar display
                foreach (IBar bar in this.Bars.Values)
                {
                    // Bars are switched only when the orientation actually changes; DataPointBar
                    // tables are reset so each bar's data table matches the new layout.
                    bar.Horizontal = horizBars;

                    // any bars with segment label sets have to show horizontal datatables per bar
                    if (bar is DataPointBar)
                    {
                        (bar as DataPointBar).ResetDataTableForBar();
                    }
                }
            }
        }
        public ChartOrientation SupportedOrientations
        {
            get { return ChartOrientation.Both; }
        }
        #region YX scale flipping
        public bool SupportXaxisSidesSwap
        {
            get { return false; }
		}
		bool xAxisSidesSwap = false;
        public bool XaxisSidesSwap
        {
            get { return xAxisSidesSwap; }
			set { xAxisSidesSwap = value; }
		}
        public bool SupportYaxisSidesSwap
        {
            get { return ChartOrientation == ChartOrientation.Horizontal; }
        }
        public bool YaxisSidesSwap
        {
            get { return (yAxis.SwapSide); }
            set
            {
                yAxis.SwapSide = value;
                // Y and Y2 always swap sides together, so the two value axes stay on opposite
                // sides.
                y2Axis.SwapSide = value;
            }
        }
        #endregion YX scale flipping
        #endregion IChartLayout
    }
}
