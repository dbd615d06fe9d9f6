/*
 * Lays out and draws a stacked area chart on top of the bar chart machinery. Each spreadsheet
 * column becomes a DataPointBar and each row becomes an AreaSeries, with line series held apart in
 * lineSeriesForDisplay and drawn over the areas. GetSeriesForDisplay must run first, because it
 * builds seriesDisplayOrder and lineSeriesForDisplay, which almost every other member enumerates.
 * CalculateChartPicture then runs a fixed pipeline: stacked totals, axis assignment, the Y axis, X
 * axis and Y2 axis scales, bar positions, area polygons, legend, draw order and line shapes.
 * ValidateSpreadSheetData sets a shared flag that decides whether ChartHasDrawableData lets
 * anything be drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using C_Ext = NewGantt.Ext;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for AreaChartPolicy.
	/// </summary>
	[Serializable]
	public partial class AreaChartPolicy : BarChartPolicy, ICustomSeriesStyle, ICustomSeriesPattern, ISeriesChart, IBarChartPolicy, ICustomSeriesBorder, IFormatAxes, ILinearYAxis, ICategoricalXAxis, IAreaSeries, IFormatBars, ISeriesDisplay, IVerticalLines, ILineChart, ILinearY2Axis, ISegmentValues, IDataTable, IHideShowBars, ISupportAutomaticAnnotation, IAverageLines, IAxisBreak
	{
		#region Vars, Props and Const
		/// <summary>
		/// y axis
		/// </summary>
		protected LinearAxis yAxis;
        /// <summary>
        /// Categorical X axis. Its StartPoint and EndPoint give the baseline and horizontal extent
        /// used to close area polygons, clamp axis break intervals and pad single-column charts.
        /// </summary>
        protected CategoricalAxis xAxis;
		/// <summary>
		/// Only ValidateSpreadSheetData sets this flag. It stays false until a validation passes
		/// and goes back to false when a negative value is found, and ChartHasDrawableData requires
		/// it to be true.
		/// </summary>
		bool drawChart = false;
        /// <summary>
        /// SetDefaultLabelDisplay applies this value, so by default ShowLabelsInside is false and
        /// labels go outside the plot.
        /// </summary>
        public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowAllOutside;
		/// <summary>
		/// Line series that have drawable data, rebuilt on every GetSeriesForDisplay call and kept
		/// apart from seriesDisplayOrder, which receives only non-line series. It stays null until
		/// GetSeriesForDisplay has run.
		/// </summary>
		private ArrayList lineSeriesForDisplay;
		private bool lineStylesEnabled;
		/// <summary>
		/// The UseMarkersOnly setter pushes this value into the styles of the current line series.
		/// </summary>
		private bool useMarkersOnly = false;

		#region ChartType
		public override GeneralizedType GeneralizedType
		{
			get { return GeneralizedType.XY; }
		}
		public override ChartSubTypeEnum ChartType
		{
			get { return ChartSubTypeEnum.AREA; }
		}

        /// <summary>
        /// Secondary linear axis for series assigned to the Y2 dimension. Its grid lines and axis
        /// are drawn only while HasSeriesAssigned is set, and CalculateChartPicture derives that
        /// flag from HasDataPlotted.
        /// </summary>
        private LinearAxis y2Axis;

		#endregion ChartType
		#endregion

		#region Initialize object
		public static LinearAxis DefaultYAxis()
		{
			LinearAxis retVal = new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis);
            // The primary Y axis is marked as carrying series from the start.
            retVal.HasSeriesAssigned = true;
			return retVal;
		}

		/// <summary>
		/// 
		/// </summary>
		public static CategoricalAxis DefaultXAxis()
		{
			return new CategoricalAxis(DimensionEnum.X, true, true);
		}
		#endregion
		#region serialization
		/// <summary>
		/// The base data is written first, then a version marker with value 1 and the two primary
		/// axes, under the key names shown.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
  			try
			{
				base.GetObjectData (info, content);
				info.AddValue("VersionAfterTestData", 1);
				info.AddValue("xAxis", xAxis);
				info.AddValue("yAxis", yAxis);
			}
			catch (SerializationException se)
			{
				throw se;
			}
		}

        /// <summary>
        /// The base comparison is stored as EqLogger.BaseResult and each axis pair is then logged.
        /// The value returned is EqLogger.LastResult, read after the logger's using scope has
        /// closed.
        /// </summary>
        public override bool EqualsTo(object obj)
		{
			AreaChartPolicy ac = obj as AreaChartPolicy;
			
   			using (EqLogger eq = new EqLogger(typeof (AreaChartPolicy)))
			{
   				EqLogger.BaseResult = base.EqualsTo(obj);

				EqLogger.Log("AreaChartPolicy.xAxis", xAxis, ac.xAxis);
			
   				EqLogger.Log("AreaChartPolicy.yAxis", yAxis, ac.yAxis);
			}

			return EqLogger.LastResult;
		}
	
        #endregion serialization


        /// <summary>
        /// Area charts report no support for automatic annotation even though they implement the
        /// interface.
        /// </summary>
        public bool SupportAutomaticAnnotation()
        {
            return false;
        }

		#region IMsoPolicy Members

		/// <summary>
		/// The validator for this sheet is switched on, shows negatives in red, and reports
		/// problems both in the status bar and in a message box.
		/// </summary>
		public override SpreadSheetValidator GetDataValidator()
        {
            return new SpreadSheetValidator
            {
                DisplayNegativesRed = true,
                ShowWarningsInStatusBar = true,
                ShowMessageBox = true,
                ValidatorOn = true
            };
        }

		/// <summary>
		/// This method is called when the user attempts / completes a 
		/// drag/drop to the sheet that contains this policy.
		/// </summary>
		public override bool ValidateSpreadSheetData(out string message)
		{
		    // Only series whose DataTableFormat is Graph or GraphAndTable are checked, so a
		    // table-only series may hold negatives. The first negative visible segment stops the
		    // scan. For example, visible values 3 and -1 return false at -1, set the message and
		    // clear drawChart, so nothing is drawn.
		    message = "";

			for (int i = 0; i < seriesDisplayOrder.Count; i++)
			{
				ISeries currentSeries=(ISeries)seriesDisplayOrder[i];
					
					if (currentSeries.DataTableFormat != DataTableFormatEnum.GraphAndTable
						&& currentSeries.DataTableFormat != DataTableFormatEnum.Graph)
					{
						continue;
					}
 
                    for (int j = 0; j < currentSeries.VisibleSegments.Count; j++)
                    {
						if (((ISegment)currentSeries.VisibleSegments[j]).Value < 0)
						{
							drawChart = false;
                   			message = string.Format(Resources._0_charts_do_not_support_negat, Name);
							return false;
						}
                    }
				
			}
			// Reached only when no plotted visible segment is negative.
			drawChart = true;

			return true;
		}

		#endregion IMsoPolicy Members

		#region Converting
		public override bool ValidateChartConversion(out string message)
		{
			// Refreshes the chart objects from the sheet first so the current values are checked.
			// Unlike sheet validation, it tests every segment regardless of format or visibility,
			// and it leaves drawChart unchanged.
			message = "";

			UpdateChartObjectsFromSpreadSheet();

			for (int i = 0; i < segments.Values.Count; i++)
			{
				if (((ISegment)segments.GetByIndex(i)).Value < 0)
				{
					message = string.Format(Resources.Invalid_Conversion_0_charts_do, Name);

					return false;
				}
			}

			return true;
		}
		
        public override IBar CreateBar(string name, int columnIndex)
		{
	  		// Each column becomes a DataPointBar, and its segments are the per-row values stacked
	  		// for that category.
	  		return new DataPointBar(name, columnIndex, false);
		}

        public override ISeries CreateSeries(string name, int rowIndex)
        {
            // New series are bound to the primary yAxis and have partial borders turned off.
            return new AreaSeries(name, rowIndex, yAxis){ Style = { Border = { AllowPartialBorder = false } } };
        }

        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
		{
            // The net line list is reset, and the orientation and axis title orientation are fixed
            // before the base conversion runs. After that the chart objects, axis gap placeholders
            // and adornment lines from the original chart are rebuilt, and partial borders are
            // disabled.
            netLineSeries = new ArrayList();

            ChartOrientation = ChartOrientation.Vertical;
			VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
	
            base.PostConversion(originalChart, prm);
			
			UpdateChartObjects();

			UpdateAxisGapPlaceholders(true);
            
			UpdateAdornmentLines(originalChart);

			AllowParialBorders(false);
        	
			return true;
		}

		public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
		{
	  		return new DataPointSegment(rowIndex, columnIndex, text, val);
		}
		#endregion Converting
		#region WizDrawingUtilities and Drawing
		#region WizardUtilities

		public override void DeselectAllChartObjects()
		{
			// Axis selection is cleared here because the base class does not know about these
			// axes; axis break selections are cleared last.
			xAxis.Selected = false;

			yAxis.Selected = false;

			base.DeselectAllChartObjects();

			ClearAllSelectedAxisBreaks();
		}
		
        public override bool NonLabelChartObjectsSelected
		{
			get
			{
				return base.NonLabelChartObjectsSelected
					|| yAxis.Selected
					|| xAxis.Selected;
			}
		}

        public override bool NonLabelAndLegendChartObjectsSelected
		{
			get
			{
				return base.NonLabelAndLegendChartObjectsSelected
					|| yAxis.Selected
					|| xAxis.Selected;
			}
		}

		public override ISelectable HitTestSegments(PointF pt)
		{
			// This flag is set when the first selected item is a LineSeries.
			bool firstSelectionAreaSeries;

			firstSelectionAreaSeries = false;

			if (selectedSegments.Count > 0
				&& selectedSegments[0] is LineSeries)
			{
				firstSelectionAreaSeries = true;
			}

			// When nothing is selected, or the selection began with a line series, line series are
			// tested first because they are drawn over the areas.
			if (selectedSegments.Count == 0 || firstSelectionAreaSeries)
			{
				ISelectable theItem = WizDrawingUtilities.HitTestObjects(pt, lineSeriesForDisplay);
			
				if (theItem != null)
					return theItem;
			}

			// Once the selection began with a line series, area series are never hit, which keeps
			// the selection within line series.
			if (firstSelectionAreaSeries)
				return null;

			return WizDrawingUtilities.HitTestObjects(pt, seriesDisplayOrder);
        }

		protected override bool HitTestChart(PointF pt)
		{
			// Axis selection is reset on every hit test, so an axis stays selected only if this
			// click hits it again.
			yAxis.Selected = false;

			xAxis.Selected = false;

			if (base.HitTestChart(pt))
				return true;

			// The base class gets the first chance. A selected label then blocks axis picking, and
			// axes are only picked when no segments are selected.
			if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
				return false;

			if (selectedSegments.Count == 0)
			{
				// Average lines are tried first, then the Y axis, then the X axis, so where the
				// axes overlap the Y axis wins.
				if (yAxis.HitTestAverageLines(pt))
					return true;

				yAxis.Selected = WizDrawingUtilities.HitTest(yAxis, pt);	

				if (yAxis.Selected)
				{
					yAxis.SetContextMenu();					
					return true;
				}
				
				xAxis.Selected = WizDrawingUtilities.HitTest(xAxis, pt);

				if (xAxis.Selected)
				{
					xAxis.SetContextMenu();		

					return true;
				}
			}

			return false;
		}

		#endregion WizardUtilities 

		#region series labels
		protected override void RefreshSeriesLabelDisplay(bool refresh, bool visible, bool lockVisibility)
		{
			AreaSeries areaSeries;
			// Non-area series are skipped. LabelInside and the text color are updated on every
			// call, but visibility changes only when refresh is true.
			bool showLabelsInside = ShowLabelsInside;   // slider control value is itereated only once
			
			for (int i = 0; i < series.Values.Count; i++)
			{
                areaSeries = series.GetByIndex(i) as AreaSeries;

                if (areaSeries == null)
                    continue;

                areaSeries.LabelInside = showLabelsInside;

				areaSeries.SetLabelTextColor();
				if (refresh)
					areaSeries.HideShowLabel(visible);
			}
		}

		#endregion series labels
		#endregion Wizard Drawing Utilities
		#region Drawing
		#region Labels
		protected override void SetSeriesLabelText()
		{
			for (int i = 0; i < series.Values.Count; i++)
			{
				((AreaSeries)series.GetByIndex(i)).SetLabelText();
			}
		}

		protected override void SetDefaultLabelDisplay()
		{
            seriesLabelDisplay = DefaultLabelDisplayFormat;
		}
		#endregion Drawing

		// Label management
		public override void UpdateLabelDisplay(bool refresh)
		{
			// HideAll always refreshes, while ShowAll and ShowAllOutside honour the refresh
			// argument. Any other value is reset to the default, ShowAllOutside, and re-run once
			// with refresh true, so the recursion ends after one step.
			switch (seriesLabelDisplay)
			{
				case SeriesLabelDisplayEnum.HideAll:
					RefreshSeriesLabelDisplay(true, false, false);
					break;
				case SeriesLabelDisplayEnum.ShowAll:
				case SeriesLabelDisplayEnum.ShowAllOutside:
					RefreshSeriesLabelDisplay(refresh, true, false);
					break;
				default:
					SetDefaultLabelDisplay();
					UpdateLabelDisplay(true);
					break;
			}
            
        }

		public NumberFormat SegmentNumberFormat
		{
            get { return segmentNumberFormat; }
			set { segmentNumberFormat = value; }
		}

		public NumberFormat SegmentPercentFormat
		{
            get { return segmentPercentFormat; }
			set { segmentPercentFormat = value; }
		}

		public bool ShowValueLabels
		{
            get { return showLabelValues; }
			set { showLabelValues = value; }
		}

		public bool ShowValuePartLabels
		{
            get { return showLabelValuePart; }
			set { showLabelValuePart = value; }
		}

		public bool ShowPercentPartLabels
		{
            get { return showLabelPercentPart; }
			set { showLabelPercentPart = value; }
		}
		#endregion Labels

		#region drawing 
		public override bool ChartHasDrawableData()
		{
			// Drawable data means line series or base data, but drawChart must also be true. A
			// validated line-only chart draws; a chart that failed validation does not, even if it
			// has lines.
			return (lineSeriesForDisplay.Count > 0 || base.ChartHasDrawableData()) && drawChart;
		}
		
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
			// Labels are drawn in order: axes, area series, bars, line series and then the data
			// table. Each group except the line series has its own try block, so an error in one
			// group still lets the later groups draw.
			xAxis.DrawLabels(g, labelsToDraw);

			yAxis.DrawLabels(g, labelsToDraw);

            try
            {
                foreach (AreaSeries areaSeries in seriesDisplayOrder)
                    areaSeries.DrawLabels(g, labelsToDraw);
            }
            catch (Exception e1)
            {
                WizDrawingUtilities.DrawingError(e1);
            }

            try
            {
                foreach (DataPointBar barInstance in barsDisplayOrder)
                    barInstance.DrawLabels(g, labelsToDraw);
            }
            catch (Exception e1)
            {
                WizDrawingUtilities.DrawingError(e1);
            }

            C_Ext.ForEach(lineSeriesForDisplay.OfType<LineSeries>(),
					s => s.DrawLabels(g, labelsToDraw));

            try
            {
                DrawDataTable(g, labelsToDraw);
            }
            catch (Exception e1)
            {
                WizDrawingUtilities.DrawingError(e1);
            }
        }

        protected override void DrawSelectedChartObjects(Graphics g)
        {
            try
            {
                // Selection markers are drawn only for series in seriesDisplayOrder; line series
                // are not included here.
                foreach (ISelectable objects in seriesDisplayOrder)
                {
                    if (objects.Selected == true)
                    {
                        objects.DrawSelectionMarkers(g);
                    }
                }
            }
            catch (Exception e1)
            {
                WizDrawingUtilities.DrawingError(e1);
            }
        }

        protected override void DrawChartObjects(Graphics g)
        {
            try
            {
                // linesDrawOrder is filled by CalculateDrawOrder as a copy of seriesDisplayOrder.
                // When it is empty, the display order is used directly.
                if (this.linesDrawOrder.Count > 0)
                {
                    foreach (AreaSeries areaSeries in this.linesDrawOrder)
                        areaSeries.Draw(g);
                }
                else
                {
                    foreach (AreaSeries areaSeries in this.seriesDisplayOrder)
                        areaSeries.Draw(g);
                }
            }
            catch (Exception e2)
            {
                WizDrawingUtilities.DrawingError(e2);
            }
            // Grid lines and axes are drawn after the areas, so they overlay the filled regions.
            YAxis.DrawGridLines(g);

            if (Y2Axis.HasSeriesAssigned)
            {
                Y2Axis.DrawGridLines(g);
            }

            xAxis.Draw(g);
            yAxis.Draw(g, !inPreview);
            yAxis.DrawBreaksOnSegments(g);

            // Line series other than NetLineSeries are drawn after the axes, so they sit on top of
            // everything drawn before them.
            C_Ext.ForEach(lineSeriesForDisplay.OfType<LineSeries>()
                .Where(s => !(s is NetLineSeries)),
                s => s.Draw(g));

            if (Y2Axis.HasSeriesAssigned)
            {
                Y2Axis.Draw(g, !inPreview); // remove the auto labels during preview mode 
            }
        }

        #endregion Drawing 

        #region 0x, 100%, stacked 
        /// <summary>
        /// Recomputes each bar's stacked values and, in 100% mode, converts them to percentages.
        /// CalculateChartPicture calls this first because the axis scale and the stacked points
        /// depend on these values.
        /// </summary>
        public virtual void RecalcChartTotals()
        {
            foreach (DataPointBar barInstance in barsDisplayOrder)
            {
                barInstance.CalculateBarForNonLines();

                if (yAxis.IsHundredPercent == true)
                {
                    barInstance.SetSegmentStackedValuesAsPercentForNonLines();
                }
            }
        }

		#endregion 0x, 100%, sta
		#region CustomTypes
        public override object Clone()
        {
            return new AreaChartPolicy(this);
        }

		public ICollection AreaSeries
		{
            // Returns the live display list, which GetSeriesForDisplay replaces on every call.
            get { return seriesDisplayOrder; }
		}

		public bool ShowLabelsInside
		{
            // True for every mode except ShowAllOutside, including HideAll and ShowAll.
            get { return (seriesLabelDisplay != SeriesLabelDisplayEnum.ShowAllOutside); }
		}


		public void SetCustomSeriesPattern(int rowIndex, int patternIndex)
		{
			CustomSeriesPattern(rowIndex, patternIndex);
		}

		public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex)
		{
            // An index of zero or less leaves the border unchanged. A positive index is looked up
            // in display order in WizardBorderLines, and only series implementing ICustomStyle are
            // restyled.
            ISeries customSeries = null;

            if (borderStyleIndex > 0)
            {
                customSeries = (ISeries)series[rowIndex];

                if (customSeries is ICustomStyle)
                {
                    ((ICustomStyle)customSeries).SetBorder(LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex).DashStyle, true);
                }
            }
		}

		public LinearAxis YAxis
		{
			get { return yAxis; }
			set { yAxis = value; }
		}

		#endregion CustomTypes
        #region ISeriesDisplay
		public override void GetSeriesForDisplay()
        {
				// Every series is refreshed before its data is tested. Series with nothing to draw
				// are left out of both lists, and the "other" entry is cleared.
				seriesDisplayOrder = new ArrayList();

				lineSeriesForDisplay = new ArrayList();

				other = null;
            
				foreach (ISeries series1 in series.Values)
				{
					series1.RefreshSeriesData();

                    if (series1.HasDrawableData())
					{
						if (series1 is LineSeries)
							lineSeriesForDisplay.Add(series1);
						else
							seriesDisplayOrder.Add(series1);
					}
				}

				// sort for column heights, areas must be drawn from biggest to smallest
				seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));

                // The horizontal data table is shown only when BarChartUtilities finds a data row
                // for this chart.
                chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists(this);
            }

		#endregion ISeriesDisplay 

		#region ISeriesChart
		
        public override void ConvertToStackedBarSeries(int rowIndex)
		{
			// Missing rows and non-line series are left as they are. A line series is pointed at
			// the primary YAxis, replaced under its RowIndex by an AreaSeries built from it, and
			// the chart objects are then rebuilt.
			ISeries s = (ISeries)series[rowIndex];

			if (s == null)
				return;
			
			if (s is LineSeries)
			{
				((LineSeries)s).Axis = YAxis;
				series[s.RowIndex] = new AreaSeries((LineSeries)s);

				UpdateChartObjects();
			}
		}

		public CategoricalAxis XAxis
		{
			get { return xAxis; }
			set { xAxis = value; }
		}
		#endregion ISeriesChart 

		#region TickMark labels
		protected void UpdateSeriesAxis()
		{
			// A series with no axis, or one whose axis dimension matches yAxis, goes to yAxis; any
			// other goes to Y2Axis. For example, a series on an axis with the Y2 dimension moves
			// to Y2Axis, and one with a null axis moves to yAxis.
			C_Ext.ForEach(this.series.Values.OfType<ISeriesAxis>(), series => series.Axis = series.Axis == null || series.Axis.Dimension == yAxis.Dimension ? yAxis : Y2Axis);
		}

		#endregion TickMark labels
		#region Calculation
		// tick mark labels are based on the time span of the data 
		private PointF GetTickMarkLabelLocation(TickMark tickMark, SizeF tickMarkLabelSize)
		{
            float x = this.LeftOuterMarginChartValue;
			float y = tickMark.Location.Y - (tickMarkLabelSize.Height / 2f);

			return new PointF(x, y);
		}

        protected override AreaStyle GetBackgroundByLocation(PointF location, WizLabel label)
        {
            // Only series labels get a background. It is the style of the first area series, in
            // display order, whose shape contains the location; otherwise the result is null.
            AreaStyle resultStyle = null;

            switch (label.LabelType)
            {
                case LabelTypeEnum.Series_Label:
                    for (int i = 0; i < seriesDisplayOrder.Count; i++)
                    {
                        AreaSeries aSeries = (AreaSeries)seriesDisplayOrder[i];

                        if(WizDrawingUtilities.HitTest(aSeries, location))
                        {
                            resultStyle = aSeries.Style;
                            break;
                        }
                    }
                    break;
            }
            return resultStyle;
        }
		#endregion Calculation

		#region DataSize+DisplayOrder
		public override void CalculateDrawOrder()
		{
			// The existing list is reused when present and refilled in the same order as
			// seriesDisplayOrder.
			if (linesDrawOrder != null)
			{
				linesDrawOrder.Clear();
			}
			else
			{
				linesDrawOrder = new ArrayList();
			}

			foreach (AreaSeries aSeries in seriesDisplayOrder)
			{
				linesDrawOrder.Add(aSeries);
			}
		}

        protected void CalculateLineSeriesShapes()
        {
            C_Ext.ForEach(lineSeriesForDisplay.OfType<LineSeries>(),
                s => s.CalculateSeriesShape());
        }
		#endregion DataSize+DisplayOrder
		#region CalculateSeries
        public override void CalculateChartPicture()
		{
			// RecalcChartTotals must run before the axis calculation so the Y scale sees the
			// stacked or percentage values.
			RecalcChartTotals();

			UpdateSeriesAxis();

			// Scale values are cloned before each axis calculation. For Y2 they are cleaned again
			// straight after its calculation.
			yAxis.CloneScaleValues();

            yAxis.CalculateAxis((IBarPlotData[])barsDisplayOrder.ToArray(typeof(IBarPlotData)), this.ChartPlotAreaRect);
            
            // Calculate the x axis based on the introduction of y axis as it has been calculated.
            xAxis.CalculateAxisWithTickMarkOptions(this.ChartPlotAreaRect, yAxis, barsDisplayOrder);

            // Axis break widths need the X axis length, so they are set only after the X axis has
            // been calculated.
            yAxis.AxisBreaks.SetResizeWidth(xAxis.Length);

			Y2Axis.CloneScaleValues();

            Y2Axis.CalculateAxis((IBarPlotData[])barsDisplayOrder.ToArray(typeof(IBarPlotData)), this.ChartPlotAreaRect);

            // Y2 counts as assigned only if the calculation plotted data on it, and this gates Y2
            // drawing in DrawChartObjects.
            Y2Axis.HasSeriesAssigned = Y2Axis.HasDataPlotted;

            Y2Axis.AxisBreaks.SetResizeWidth(xAxis.Length);

            Y2Axis.CleanClonedScaleValues();

            UpdateAverageLines();

			// Bar positions must be set before the series shapes, because GetSeriesStackedPoints
			// reads each bar's Location. The draw order is copied only after the shapes are built.
			CalculateBarPositions();

			CalculateSeriesShapes();

            CalculateChartLegend();

			CalculateDrawOrder();

            CalculateLineSeriesShapes();
		}

		protected void CalculateBarPositions()
		{
			// The i-th bar in display order takes the X axis location of slot i.
			for (int i = 0; i < barsDisplayOrder.Count; i++)
			{
				((DataPointBar)barsDisplayOrder[i]).Location = xAxis.GetBarLocation(i);
			}
		}

		private PointF[] GetSeriesStackedPoints(AreaSeries s)
		{
			// The result has one point per bar. A single-column chart gets a second point at
			// xAxis.EndPoint so the area has width: one bar at x=50 gives [(50, y of its stacked
			// value), EndPoint].
			int lastPos = barsDisplayOrder.Count;

			if (lastPos == 1)
			{
				lastPos++;
			}

            PointF[] seriesStackedPoints = new PointF[lastPos];
			PointF barLocation;

			for (int i = 0; i < barsDisplayOrder.Count; i++)
			{
				DataPointBar currentBar = (DataPointBar)barsDisplayOrder[i];
				DataPointSegment dataPP = (DataPointSegment)currentBar.GetBestSegmentMatch(s.RowIndex, true);

				barLocation = currentBar.Location;

				float x = barLocation.X;

				// A bar without a segment for this row contributes a point on the X axis baseline
				// at the bar's x.
				if (dataPP == null)
				{
					seriesStackedPoints[i] = new PointF(x, xAxis.StartPoint.Y);
					continue;
				}

				float y = yAxis.GetYLocationOfValue(dataPP.StackedValue, false);
                // The computed position is also stored on the segment itself, as a side effect of
                // building the points.
                dataPP.Location = new PointF(x, y);

				seriesStackedPoints[i] = dataPP.Location;
			}

			if (lastPos > barsDisplayOrder.Count)
			{
				seriesStackedPoints[lastPos - 1] = xAxis.EndPoint;
			}

			return seriesStackedPoints;
		}

        public override void CalculateAxisBreaksShapes()
        {
            PointF[] seriesStackedPoints = null;

            // Breaks are cut using only the first series in display order. The padding in
            // GetSeriesStackedPoints gives at least two points when there is at least one bar,
            // which the [1] check below relies on.
            if (this.seriesDisplayOrder.Count == 0)
                return;

            AreaSeries aseries = (AreaSeries)this.seriesDisplayOrder[0];

            seriesStackedPoints = GetSeriesStackedPoints(aseries);

            foreach (AxisBreak axisBreak in yAxis.AxisBreaks)
            {
                // Screen Y grows downward, so a point above MaxLocation means the series starts
                // inside the broken band. The exception is a start exactly on MinLocation with the
                // next point lower.
                bool inSegment = seriesStackedPoints[0].Y < axisBreak.MaxLocation;

                if (seriesStackedPoints[0].Y == axisBreak.MinLocation
                    && seriesStackedPoints[1].Y > seriesStackedPoints[0].Y)
                {
                    inSegment = false;
                }

                float startPos = seriesStackedPoints[0].X;

                for (int count = 1; count < seriesStackedPoints.Length; count++)
                {
                    if (inSegment)
                    {
                        // While inside, points at or above MaxLocation are skipped. When the line
                        // drops below, the intersection's endPos closes the interval that began at
                        // startPos.
                        if (seriesStackedPoints[count].Y <= axisBreak.MaxLocation)
                            continue;

                        float beginPos = 0.0f;
                        float endPos = 0.0f;

                        if (axisBreak.GetIntersection(seriesStackedPoints[count - 1], seriesStackedPoints[count], ref beginPos, ref endPos))
                        {
                            axisBreak.AddInterval(startPos, endPos);
                            inSegment = false;
                        }
                        continue;
                    }

                    // While outside, a point rising above MinLocation opens an interval at the
                    // intersection's beginPos, clamped to the X axis extent.
                    if (seriesStackedPoints[count].Y < axisBreak.MinLocation)
                    {
                        float beginPos = 0.0f;
                        float endPos = 0.0f;

                        if (axisBreak.GetIntersection(seriesStackedPoints[count - 1], seriesStackedPoints[count], ref beginPos, ref endPos))
                        {
                            if (beginPos < this.xAxis.StartPoint.X)
                            {
                                beginPos = this.xAxis.StartPoint.X;
                            }

                            if (beginPos > this.xAxis.EndPoint.X)
                            {
                                beginPos = this.xAxis.EndPoint.X;
                            }

                            startPos = beginPos;
                            inSegment = true;
                        }
                    }
                }

                // An interval still open after the last point is closed at that point's X.
                if (inSegment)
                {
                    float endPos = seriesStackedPoints[seriesStackedPoints.Length - 1].X;

                    axisBreak.AddInterval(startPos, endPos);
                }

                // Each break builds its drawable items from the intervals collected for it.
                axisBreak.CreateItemsFromIntervals();
            }
        }        
		private void CalculateSeriesShapes()
		{
			int calcWidth = barsDisplayOrder.Count;

			PointF[] topPoints;
			PointF[] bottomPoints;

            // Series are processed from last to first, so series i+1 already has its StackedPoints
            // when series i uses them as its top edge.
            for (int i = seriesDisplayOrder.Count - 1; i >= 0; i--)
			{
				AreaSeries series1 = seriesDisplayOrder[i] as AreaSeries;
				
                if (series1 != null)
				{
					bottomPoints = GetSeriesStackedPoints(series1);
                    // The last series is bounded by its own stacked points and the X axis
                    // baseline, given as EndPoint then StartPoint so the polygon closes right to
                    // left.
                    if (i == seriesDisplayOrder.Count - 1)
                    {
                        PointF[] pointFArray= new PointF[2];
                        pointFArray[1] = xAxis.StartPoint;
                        pointFArray[0] = xAxis.EndPoint;
                        series1.CreateSeriesShape(pointFArray, bottomPoints);
                        series1.CalculateSeriesLabelPostion(calcWidth, xAxis.StartPoint, xAxis.EndPoint);
                        CalculateSeriesLabelSize(series1, null);                        
                    }
                    else
                    {
                        AreaSeries series2 = seriesDisplayOrder[i + 1] as AreaSeries;

                        if (series2 == null)
                            continue;

                        topPoints = series2.StackedPoints;

                        // The neighbour's points are reversed in the array StackedPoints returns,
                        // so that edge runs right to left and closes the polygon with this series'
                        // left-to-right points.
                        Array.Reverse(topPoints);

                        series1.CreateSeriesShape(topPoints, bottomPoints);
                        series1.CalculateSeriesLabelPostion(calcWidth, xAxis.StartPoint, xAxis.EndPoint);
                        CalculateSeriesLabelSize(series1, series2);
                    }

				}
			}
		}

		private void CalculateSeriesLabelSize(AreaSeries series1, AreaSeries series2)
		{
			float outerLabelWidth, innerLabelWidth;

			innerLabelWidth = this.RightInnerMarginChartValue - LeftInnerMarginChartValue;
			// The inner width spans the inner margins. The outer width is the space between the
			// right inner and outer margins less a fixed 88.2.
			outerLabelWidth = this.RightOuterMarginChartValue - RightInnerMarginChartValue - 88.2f;

			if (series2 != null)
			{
				// The label height is the gap to the next series' label location. For example, Y
				// values of 100 and 160 give a height of 60; the last series measures down to the
				// X axis baseline instead.
				series1.OuterLabelSize = new SizeF(outerLabelWidth, series2.OuterLabelLocation.Y - series1.OuterLabelLocation.Y);
				series1.InnerLabelSize = new SizeF(innerLabelWidth, series2.InnerLabelLocation.Y - series1.InnerLabelLocation.Y);
			}
			else
			{
				series1.OuterLabelSize = new SizeF(outerLabelWidth, xAxis.StartPoint.Y - series1.OuterLabelLocation.Y);
				series1.InnerLabelSize = new SizeF(innerLabelWidth, xAxis.StartPoint.Y - series1.InnerLabelLocation.Y);
			}
		}
		#endregion CalculateSeries

		#region StackSegments
        public IList LineSeries
        {
            // The sorted list is rebuilt on every read.
            get { return OrderSeriesForDisplay(); }
        }

        private ArrayList OrderSeriesForDisplay()
        {
            // Line series are ordered by the value of their last visible segment, highest first.
            // For example, last values of 5, 12 and 8 give the series in the order 12, 8, 5.
            ArrayList colArray = new ArrayList();

            foreach (LineSeries lSeries in lineSeriesForDisplay)
            {
                colArray.Add(lSeries.LastVisibleSegment());
            }

            colArray.Sort(new Segment.ValueComparer(MGSortOrder.Descending));

            //Gets the Sorted Value dic
            ArrayList sortedArray = new ArrayList();

            foreach (ISegment seg in colArray)
            {
                sortedArray.Add(seg.Series);
            }

            return sortedArray;

        }
		#endregion StackSegments

		public bool UseLineStyles
		{
			get { return lineStylesEnabled; }
			set { lineStylesEnabled = value; }
		}

		public bool UseMarkersOnly
		{
			get { return useMarkersOnly; }
			set
			{
				// Only the line series currently in lineSeriesForDisplay are updated; ones added
				// by a later GetSeriesForDisplay are not touched here.
				useMarkersOnly = value;

				// Update line patterns for line series
				foreach (LineSeries lSeries in lineSeriesForDisplay)
					lSeries.SeriesStyle.ShowLine = !useMarkersOnly;
			}
		}
		
		public void UpdateUseLineStyles(bool useLineStyles)
		{
			// Stores the flag, reapplies the chart colors so the style takes effect, and then
			// repaints.
			UseLineStyles = useLineStyles;

			UpdateChartColorDisplay();

			Invalidate();
		}

		public void SetCustomSeriesLineStyle(int rowIndex, int lineStyleIndex, double lineWidth)
		{
			ISeries s;
			DashStyle style;

			// An index of zero or less is ignored. A positive index is looked up in display order
			// in WizardLines, and the width is narrowed to float.
			if (lineStyleIndex <= 0)
				return;

			s = (ISeries)series[rowIndex];

			if (s is ISeriesLineStyle)
			{
				style = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;
				((ISeriesLineStyle)s).SetLine(style, (float)lineWidth, true);
			}
		}

		public void SetCustomSeriesMarkerStyle(int rowIndex, int markerStyleIndex, double markerSize)
		{
			ISeries s;

			// An index of zero or less is ignored. A positive index picks a marker type in display
			// order from WizardMarkers, applied only to series implementing ISeriesLineStyle.
			if (markerStyleIndex <= 0)
				return;
			
			s = (ISeries)series[rowIndex];

			if (s is ISeriesLineStyle)
			{
				MarkerStyleEnum markerStyle = MarkerStyle.WizardMarkers.GetByDisplayOrderUI(markerStyleIndex).Type;
				((ISeriesLineStyle)s).SetMarker(markerStyle, (float)markerSize, true);
			}
		}

		public bool HitTestLineSeries(PointF pt)
		{
			// Hit tests only the line series, not the areas.
			return HitTestISegments(pt, lineSeriesForDisplay);
		}

		
        public void HideShowLineLabels(bool show, bool refresh)
		{
			// Applies the show and refresh settings to all current line series through the base
			// helper.
			HideShowLineLabels(lineSeriesForDisplay, show, refresh);
		}

		/// <summary>
		/// Hide/Show line seg labels 
		/// </summary> 

		public void HideShowLineSegmentLabels(bool show)
		{
			// Entries that are not LineSeries are skipped.
			for (int i = 0; i < lineSeriesForDisplay.Count; i++)
			{
				LineSeries lineSeries = lineSeriesForDisplay[i] as LineSeries;
	
				if (lineSeries != null)
				{

                    lineSeries.HideShowSegmentLabels(show);
                }
            }
        }

        public LinearAxis Y2Axis
        {
            get { return y2Axis; }
            set { y2Axis = value; }
        }

        public bool RestrictY2AxisToLineSeries
        {
            // Always true: the secondary axis is reserved for line series on this chart type.
            get { return true; }
        }

        public void SetSeriesAxis(int rowIndex, DimensionEnum dimension)
        {
            // A null row is ignored. Y2 routes the series to Y2Axis, and any other dimension
            // routes it to the primary yAxis.
            ISeriesAxis s = (ISeriesAxis)series[rowIndex];

            if (s != null)
            {
                if (dimension == DimensionEnum.Y2)
                {
                    s.Axis = Y2Axis;
                }
                else
                {
                    s.Axis = yAxis;
                }
            }
        }
	}
}
