using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Wizard2004
{
    /// <summary>
    /// LineChartPolicy contains all the properties of a line chart and the methods used in displaying the chart.
    /// </summary>
    [Serializable()]
    public partial class LineChartPolicy : BarChartPolicy, ISegmentValues, ILineChart, IBarChartPolicy, IDataTable, IFormatBars,
        ICategoricalXAxis, ILinearYAxis, IFormatAxes, IGrowthLines, IVerticalLines, ISegmentComparisonLines, IBarComparisonLines,
        ISupportAutomaticAnnotation, IHideShowBars, IAverageLines, IAxisBreak
    {
        public override ChartSubTypeEnum ChartType
        {
            get
            {
                return ChartSubTypeEnum.Line;
            }
        }

        #region Constants

        public const bool DefaultUseLineStyles = false;

        #endregion

        #region Variables

        protected bool useLineStyles = DefaultUseLineStyles;

        // AXES -------------------------
        protected LinearAxis yAxis = DefaultYAxis();
        protected CategoricalAxis xAxis = DefaultXAxis();

        private bool useMarkersOnly;

        #endregion

        #region Functions

        /// <summary>
        /// Returns default LinearAxis for this chart (Y axis), with exact defaults
        /// used when new chart is created
        /// </summary>
        /// <returns></returns>
        public static LinearAxis DefaultYAxis()
        {
            return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { Convertable = true, HasSeriesAssigned = true };
        }

        /// <summary>
        /// Returns default CategoricalAxis for this chart (X axis), with exact defaults
        /// used when new chart is created
        /// </summary>
        /// <returns></returns>
        public static CategoricalAxis DefaultXAxis()
        {
            return new CategoricalAxis(DimensionEnum.X, true, true);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);

                // Written as version 2 together with line styles, both axes and UseMarkersOnly.
                // The matching read side relies on these key names.
                info.AddValue(Serialization.SERIALIZATION_VERSION, 2);
                info.AddValue(Serialization.LINE_CHART_USE_LINE_STYLES, useLineStyles);
                info.AddValue(Serialization.XAXIS, xAxis);
                info.AddValue(Serialization.YAXIS, yAxis);

                // UseMarkersOnly is stored under a literal key rather than a Serialization
                // constant, so renaming it breaks saved charts.
                info.AddValue("UseMarkersOnly", UseMarkersOnly);
            }
            catch (SerializationException e) { throw e; }
        }

        /// <summary>
        /// This function is used during batch conversions to compare two ChartPolicies objects
        /// whether they are equal or different.
        /// </summary>
        /// <param name="obj">The ChartPolicy object against which it is compared.</param>
        /// <returns>A boolean value representing whether the objects are equal</returns>
        public override bool EqualsTo(object obj)
        {
            using (EqLogger elog = new EqLogger(typeof(LineChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                LineChartPolicy other;

                other = obj as LineChartPolicy;
                // other is used without a null check, so obj must be a LineChartPolicy. The result
                // is whatever EqLogger records over the base and each field logged here.
                EqLogger.Log("useLineStyles", useLineStyles, other.useLineStyles);
                EqLogger.Log("yAxis", yAxis, other.yAxis);
                EqLogger.Log("xAxis", xAxis, other.xAxis);
                EqLogger.Log("UseMarkersOnly", UseMarkersOnly, other.UseMarkersOnly);
            }

            return EqLogger.LastResult;
        }

        /// <summary>
        /// Creates a bar containing no segments.  
        /// View the DataPointBar class for more information.
        /// </summary>
        /// <param name="name">The text associated to the bar</param>
        /// <param name="columnIndex">The column index in the project setup</param>
        /// <returns>IBar</returns>
        public override IBar CreateBar(string name, int columnIndex)
        {
            return new DataPointBar(name, columnIndex, false);
        }

        /// <summary>
        /// Creates a LineSeries object to hold the segments for a line in the chart.  
        /// This kind of serie is used so that the chart can display lines
        /// and straight lines in different forms.
        /// </summary>
        /// <param name="name">The name for the line</param>
        /// <param name="rowIndex">The row index in the project setup</param>
        /// <returns>ISeries</returns>
        public override ISeries CreateSeries(string name, int rowIndex)
        {
            // The series gets the shared yAxis and the current markers-only flag when it is
            // created, so the new line starts out matching the chart setting.
            return new LineSeries(name, rowIndex, yAxis, UseMarkersOnly);
        }

        /// <summary>
        /// Creates a segment to be put into a series.  
        /// View the DataPointSegment class for more information.
        /// </summary>
        /// <param name="rowIndex">The row index in the project setup</param>
        /// <param name="columnIndex">The column index in the project setup</param>
        /// <param name="text">The text for the segment - categorical name</param>
        /// <param name="val">The value of the segment (cell value)</param>
        /// <returns>ISegment</returns>
        public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
        {
            return new DataPointSegment(rowIndex, columnIndex, text, val);
        }

        public override void DeselectAllChartObjects()
        {
            // Both axes are deselected and the break, growth, bar comparison and segment
            // comparison selections are cleared before the base clears the rest.
            xAxis.Selected = false;
            yAxis.Selected = false;
            ClearAllSelectedAxisBreaks();
            ClearAllSelectedGrowthLines();
            ClearAllSelectedBarComparisonLines();
            ClearAllSelectedSegmentComparisonLines();

            base.DeselectAllChartObjects();
        }

        public override bool NonLabelAndLegendChartObjectsSelected
        {
            get
            {
                return base.NonLabelAndLegendChartObjectsSelected || yAxis.Selected || xAxis.Selected;
            }
        }

        public override bool NonLabelChartObjectsSelected
        {
            get
            {
                return base.NonLabelChartObjectsSelected || yAxis.Selected || xAxis.Selected;
            }
        }

        public override ISelectable HitTestSegments(PointF pt)
        {
            return WizDrawingUtilities.HitTestObjects(pt, seriesDisplayOrder);
        }

        protected override bool HitTestChart(PointF pt)
        {
            if (base.HitTestChart(pt))
                return true;

            // Axes are not hit tested while labels or segments are selected. That keeps an
            // existing selection instead of moving it to an axis under the same point.
            if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
                return false;

            if (selectedSegments.Count != 0)
                return false;

            // Both axis selections are cleared before testing, so at most one axis ends up
            // selected and a miss leaves neither selected.
            yAxis.Selected = false;
            xAxis.Selected = false;

            // Average lines on the Y axis are tested before the axis itself, so a click on an
            // average line returns here and leaves both axes deselected.
            if (yAxis.HitTestAverageLines(pt))
                return true;

            // The Y axis is tested before the X axis. Where the two overlap, the Y axis wins and
            // gets its context menu.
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

            return false;
        }

        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // Chart objects are rebuilt first, then axis gap placeholders, and only after that are
            // adornment lines copied from the original chart, so those lines attach to the rebuilt
            // objects.
            base.PostConversion(originalChart, prm);
            UpdateChartObjects();
            UpdateAxisGapPlaceholders(true);
            UpdateAdornmentLines(originalChart);

            return true;
        }

        /// <summary>
        /// This method returns whether chart can be associated with automatic annotation right now.
        /// </summary>
        /// <returns></returns>
        public bool SupportAutomaticAnnotation()
        {
            return false;
        }

        #region Cloning

        public override object Clone()
        {
            return new LineChartPolicy(this);
        }

        #endregion

        #region Batch Conversion Methods

        #region SortedList

        public override SortedList LegendItemOrdersList()
        {
            return base.LegendItemOrdersList();
        }

        #endregion

        #endregion

        #region GetPlotValueData

        /// <summary>
        /// Returns an empty list of plot values for this chart.
        /// </summary>
        /// <param name="axisType">YAxis by default</param>
        /// <returns>List<double> of the plot values</returns>
        public override List<double> GetPlotValueData(AxisType axisType = AxisType.YAxis)
        {
            return new List<double>();
        }

        #endregion

        /// <summary>
        /// Property that stores the number format used for segment values.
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
        /// Property that stores the number format used for segment percentages.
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

        /// <summary>
        /// A boolean value that determines if the segment values are displayed or not.
        /// </summary>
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

        /// <summary>
        /// Property for Y Axis.
        /// </summary>
        public LinearAxis YAxis
        {
            get { return yAxis; }
            set { yAxis = value; }
        }

        /// <summary>
        /// Property for X Axis.
        /// </summary>
        public CategoricalAxis XAxis
        {
            get { return xAxis; }
            set { xAxis = value; }
        }
        #endregion

        #region Label Display

        /// <summary>
        /// Sets default Label Display to ShowAll.
        /// </summary>
        protected override void SetDefaultLabelDisplay()
        {
            seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
        }

        /// <summary>
        /// Refreshes and sets display of labels based on different situations.
        /// </summary>
        /// <param name="refresh">If its normal situation - refresh is true - selecting different display is
        /// handeled by Menus.</param>
        /// <param name="visible">True to show</param>
        /// <param name="lockVisibility">Lock visibility not used - for compatibility</param>
        protected override void RefreshSeriesLabelDisplay(bool refresh, bool visible, bool lockVisibility)
        {
            HideShowLineLabels(visible, refresh);
        }

        /// <summary>
        /// Shows/hides the segment values, recalculates the chart and records the change for undo.
        /// </summary>
        /// <param name="showSeriesText"></param>
        /// <param name="showValues"></param>
        public override void ChangeSegmentLabelDisplay(bool showSeriesText, bool showValues)
        {
            // Both flags must be stored before UpdateLabelDisplay, because HideShowLineLabels
            // reads showLabelSeriesText and showLabelValues rather than these arguments.
            showLabelSeriesText = showSeriesText;

            showLabelValues = showValues;

            UpdateLabelDisplay(true);

            RecalculateChart();

            // The undo entry is added only after the chart has been recalculated, and its type
            // follows the new value: Hide_Values when values are now off, Show_Values when they
            // are on.
            if (!showLabelValues)
                Session.UndoStack.Add(this, UndoOperationEnum.Hide_Values, null);
            else
                Session.UndoStack.Add(this, UndoOperationEnum.Show_Values, null);
        }

        /// <summary>
        /// Calls for methods that handle labels for seriesLabelDisplay selection.
        /// </summary>
        /// <param name="refresh"></param>
        public override void UpdateLabelDisplay(bool refresh)
        {
            SeriesLabelDisplayEnum displayMode = SeriesLabelDisplayEnum.ShowAll;

            displayMode = seriesLabelDisplay;

            switch (displayMode)
            {
                case SeriesLabelDisplayEnum.ShowAll:
                    RefreshSeriesLabelDisplay(refresh, true, false);
                    break;
                case SeriesLabelDisplayEnum.HideAll:
                    // HideAll always passes refresh as true, so the hide reaches every series
                    // whatever the caller asked for.
                    RefreshSeriesLabelDisplay(true, false, false);
                    break;
                // Any other display mode is reset to ShowAll and handled again. The recursion ends
                // because SetDefaultLabelDisplay stores ShowAll, which the first case handles.
                default:
                    SetDefaultLabelDisplay();
                    UpdateLabelDisplay(true);
                    break;
            }
        }

        /// <summary>
        /// Sets the axis to the correct value
        /// </summary>
        protected virtual void UpdateSeriesAxis()
        {
            foreach (object item in series.Values)
                ((ISeriesAxis)item).Axis = yAxis;
        }

        #endregion

        #region Properties

        public bool UseLineStyles
        {
            get { return useLineStyles; }
            set { useLineStyles = value; }
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Calculates draw order - used to pick out the ISelectables;
        /// </summary>
        public override void CalculateDrawOrder()
        {
        }

        /// <summary>
        /// Calculates the properties of the line chart axes.
        /// </summary>
        public virtual void CalculateAxes()
        {
            // The Y axis scale values are cloned before the axes are calculated and cleaned up at
            // the end. The X axis calculation and the break resize width all run while those
            // cloned values are in place.
            YAxis.CloneScaleValues();

            // The Y axis is calculated first because the X axis calculation takes yAxis as an
            // input, and the break resize width uses the resulting X axis length.
            CalculateYAxis(yAxis);
            xAxis.CalculateAxisWithTickMarkOptions(ChartPlotAreaRect, yAxis, barsDisplayOrder);

            yAxis.AxisBreaks.SetResizeWidth(xAxis.Length);

            YAxis.CleanClonedScaleValues();
        }

        /// <summary>
        /// This function calculates all the locations and shapes for the items within
        /// the line chart, such as the axes, bars, lines and legend.
        /// </summary>
        public override void CalculateChartPicture()
        {
            // Every series is pointed at the current yAxis first, because YAxis has a public
            // setter and may have been replaced since the series were created.
            UpdateSeriesAxis();

            List<double> plotValues = new List<double>();

            // Only visible segments of displayed series are collected, so hidden points have no
            // effect on the decimal places chosen for series numbers.
            foreach (ISeries s in seriesDisplayOrder)
                foreach (ISegment seg in s.VisibleSegments)
                    plotValues.Add(seg.Value);

            LineSeriesNumberFormat.CalculateNumberOfDecimalPlaces(plotValues);

            // This order matters: the axes must exist before average lines and bar positions are
            // worked out, and bar locations come from xAxis.GetBarLocation before the series
            // shapes that use them.
            CalculateAxes();

            UpdateAverageLines();
            CalculateBarPositions();
            CalculateSeriesShapes();
            CalculateChartLegend();
        }

        /// <summary>
        /// This method calculates the properties of the Y Axis (which is a Linear Axis).
        /// The actual calculation method executed is specific to the Y Axis type.
        /// </summary>
        /// <param name="axis">LinearAxis contains the properties of the Y Axis</param>
        protected void CalculateYAxis(LinearAxis axis)
        {
            axis.CalculateAxis((IBarPlotData[])barsDisplayOrder.ToArray(typeof(IBarPlotData)), ChartPlotAreaRect);
        }

        /// <summary>
        /// Determines the width and location of each line plot and straight line.
        /// </summary>
        protected void CalculateSeriesShapes()
        {
            foreach (LineSeries series in seriesDisplayOrder)
                series.CalculateSeriesShape();
        }

        /// <summary>
        /// Cuts out the plot from inside the axis break.  This will make it look like the plot
        /// was cut into two pieces with a space in between them for the axis break itself.
        /// </summary>
        public override void CalculateAxisBreaksShapes()
        {
            foreach (LineSeries series in seriesDisplayOrder)
                series.CalculateAxisBreaksShapes();

            yAxis.AxisBreaks.CreateItemsFromIntervals();
        }

        /// <summary>
        /// Determines the location of each bar in the chart.
        /// </summary>
        protected void CalculateBarPositions()
        {
            // The bar location comes from its index in display order, so after a reorder this must
            // run again before the series shapes are calculated.
            for (int i = 0; i < barsDisplayOrder.Count; i++)
                ((DataPointBar)barsDisplayOrder[i]).Location = xAxis.GetBarLocation(i);
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws all the selected chart objects.
        /// </summary>
        /// <param name="g">Graphics object used to draw</param>
        protected override void DrawSelectedChartObjects(Graphics g)
        {
            try
            {
                foreach (LineSeries series in seriesDisplayOrder)
                    if (series.Selected)
                        series.Draw(g);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        /// <summary>
        /// Draws the axes and plot points and lines for the line chart.
        /// </summary>
        /// <param name="g">Graphics object used to draw</param>
        protected override void DrawChartObjects(Graphics g)
        {
            // Grid lines are drawn first so that series, adornment lines and axes are painted on
            // top of them.
            yAxis.DrawGridLines(g);

            try
            {
                // A drawing error in one series stops the remaining series from drawing, but
                // growth, comparison lines and axes are still drawn because they sit outside this
                // try.
                foreach (LineSeries series in seriesDisplayOrder)
                    series.Draw(g);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }

            for (int i = 0; i < growthLines.Count; i++)
                ((WizardGrowthLine)growthLines[i]).Draw(g);

            foreach (BarComparisonLine barComparisonLine in BarComparisonLines)
                barComparisonLine.Draw(g);

            foreach (SegmentComparisonLine segmentComparisonLine in segmentComparisonLines)
                segmentComparisonLine.Draw(g);

            // Breaks on segments and the axes are drawn after the series and adornment lines so
            // they cover the plot where they cross it.
            yAxis.DrawBreaksOnSegments(g);
            xAxis.Draw(g);
            yAxis.Draw(g, !inPreview);
        }

        /// <summary>
        /// Draws the labels of the bars, axes, lines and data table.
        /// </summary>
        /// <param name="g">Graphics object used to draw</param>
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            xAxis.DrawLabels(g, labelsToDraw);
            yAxis.DrawLabels(g, labelsToDraw);

            // Each label group has its own try block, so a failure in series or adornment labels
            // still lets bar labels and the data table draw.
            try
            {
                foreach (LineSeries series in seriesDisplayOrder)
                {
                    series.DrawLabels(g, labelsToDraw);
                    // Segment value labels are drawn only while showLabelValues is true, whatever
                    // visibility each segment label holds.
                    if (showLabelValues)
                        series.DrawSegmentLabels(g, labelsToDraw);
                }

                for (int i = 0; i < growthLines.Count; i++)
                    ((WizardGrowthLine)growthLines[i]).DrawLabel(g, labelsToDraw);

                foreach (BarComparisonLine barComparisonLine in BarComparisonLines)
                    barComparisonLine.DrawLabel(g, labelsToDraw);

                foreach (SegmentComparisonLine segmentComparisonLine in SegmentComparisonLines)
                    segmentComparisonLine.DrawLabel(g, labelsToDraw);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }

            try
            {
                foreach (Bar bar in barsDisplayOrder)
                    ((IBarLabel)bar).DrawLabels(g, labelsToDraw);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }

            try
            {
                DrawDataTable(g, labelsToDraw);
            }

            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        #endregion

        #region Manual Labels

        public void RestoreManualLabel(Label label)
        {
        }
        public void RestoreAllManualLabels()
        {
        }

        public void SelectAllManualLabels()
        {
        }

        public void SmartPlaceLabel() { }

        #endregion //Manual Labels

        #region Chart Features

        /// <summary>
        /// This method is called from the context menu to allow the user
        /// to set the lines to display as different linestyles or all black.
        /// </summary>
        /// <param name="useLineStyles">useLineSytes = true -> line styles in each series, false -> all lines are black</param>
        public void UpdateUseLineStyles(bool useLineStyles)
        {
            // Colours are updated before the picture is recalculated, so the new line styles are
            // used in the next layout.
            this.useLineStyles = useLineStyles;
            UpdateChartColorDisplay();
            RecalculateChart();
        }

        /// <summary>
        /// Allows the user to toggle the display of line segment labels.
        /// </summary>
        /// <param name="show">show = true -> shows the labels,  false -> hides the labels</param>
        public void HideShowLineSegmentLabels(bool show)
        {
            // Entries that are not a LineSeries are skipped here, whereas HideShowLineLabels casts
            // every entry and will throw on one.
            for (int i = 0; i < seriesDisplayOrder.Count; i++)
            {
                LineSeries series = seriesDisplayOrder[i] as LineSeries;
                if (series != null)
                    series.HideShowSegmentLabels(show);
            }
        }

        /// <summary>
        /// Allows the user to toggle the display of line series labels.
        /// </summary>
        /// <param name="show">show = true -> shows the labels,  false -> hides the labels</param>
        public void HideShowLineLabels(bool show, bool refresh)
        {
            if (seriesDisplayOrder.Count > 0)
            {
                for (int i = 0; i < seriesDisplayOrder.Count; i++)
                {
                    LineSeries series = (LineSeries)seriesDisplayOrder[i];

                    // Hiding wins over every flag: series text and segment labels are both hidden
                    // whatever showLabelSeriesText or showLabelValues hold.
                    if (!show)
                    {
                        series.HideShowLabel(false);
                        series.HideShowSegmentLabels(false);
                        continue;
                    }

                    // With refresh set, the series text label always follows showLabelSeriesText;
                    // without refresh it is only ever hidden here, never shown, so a label hidden
                    // by hand is not brought back.
                    if (refresh || !showLabelSeriesText)
                        series.HideShowLabel(showLabelSeriesText);

                    // Without refresh, segment labels are left as they are while values are on, so
                    // they are only hidden here. With refresh, they always follow showLabelValues.
                    if (!refresh && showLabelValues)
                        continue;

                    series.HideShowSegmentLabels(showLabelValues);
                }
            }
        }

        /// <summary>
        /// Determines whether the line series object was the hit.
        /// This function is used to select/deselect the line series objects via clicks.
        /// </summary>
        /// <param name="pt">pt contains the x and y coordinates of where the mouse is on the screen</param>
        /// <returns>A boolean determining whether there was a line series object hit or not.</returns>
        public bool HitTestLineSeries(PointF pt)
        {
            return HitTestISegments(pt, seriesDisplayOrder);
        }

        /// <summary>
        /// Changes one series to a different line style.
        /// </summary>
        /// <param name="lineStyleIndex">The index of the linestyle to apply to the series.</param>
        public void SetCustomSeriesLineStyle(int rowIndex, int lineStyleIndex, double lineWidth)
        {
            // Style index 0 or below is treated as no choice and leaves the series unchanged.
            if (lineStyleIndex <= 0)
                return;

            // rowIndex is a key into the series collection rather than a display position.
            ISeries series = (ISeries)this.series[rowIndex];

            if ((series is ISeriesLineStyle))
            {
                System.Drawing.Drawing2D.DashStyle lineStyle = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;

                ((ISeriesLineStyle)series).SetLine(lineStyle, (float)lineWidth, true);
            }
        }

        /// <summary>
        /// Changes a series marker style.
        /// </summary>
        /// <param name="rowIndex">row index of the series</param>
        /// <param name="markerStyleIndex">Index of MarkerStyle</param>
        public void SetCustomSeriesMarkerStyle(int rowIndex, int markerStyleIndex, double markerSize)
        {
            // Marker index 0 or below is treated as no choice and leaves the series unchanged.
            if (markerStyleIndex <= 0)
                return;

            ISeries series = (ISeries)this.series[rowIndex];

            if ((series is ISeriesLineStyle))
            {
                MarkerStyleEnum markerStyle = MarkerStyle.WizardMarkers.GetByDisplayOrderUI(markerStyleIndex).Type;

                ((ISeriesLineStyle)series).SetMarker(markerStyle, (float)markerSize, true);
            }
        }

        public IList LineSeries
        {
            get { return OrderSeriesForDisplay(); }
        }

        /// <summary>
        /// Reorders the series and puts them in the correct order for display in the chart.
        /// </summary>
        /// <returns>An ArrayList containing the ordered series.</returns>
        private ArrayList OrderSeriesForDisplay()
        {
            ArrayList seriesBySegValue;

            seriesBySegValue = new ArrayList();

            // Each LineSeries is ranked by the value of its last visible segment, in descending
            // order, so the top entry is the series that ends highest.
            foreach (object icharts in seriesDisplayOrder)
                if (icharts is LineSeries)
                    seriesBySegValue.Add(((LineSeries)icharts).LastVisibleSegment());
            seriesBySegValue.Sort(new Segment.ValueComparer(MGSortOrder.Descending));

            ArrayList list2 = new ArrayList();
            // Every collected segment is expected to have a Series; a series with no visible
            // segment may add null here and fail on this cast to ISegment.
            foreach (ISegment seg in seriesBySegValue)
                list2.Add(seg.Series);

            return list2;
        }

        /// <summary>
        /// Retrieves the series in the proper order for a given bar.
        /// </summary>
        /// <param name="b">IBar - bar in question</param>
        /// <param name="sortType">If they need to be reorganized they will be ordered
        /// by the sort type - either by value or by name</param>
        /// <returns></returns>
        public override ArrayList GetSeriesOrderForBar(IBar b, SortTypeEnum sortType)
        {
            ArrayList orderedSeries = new ArrayList();

            DataPointBar db = b as DataPointBar;
            // The bar's own segments come first, in stacked order for that bar. Series with no
            // segment on this bar are then added in display order, so every displayed series
            // appears exactly once.
            ArrayList segments = db.SortLineSegmentsForDisplay();
            segments.Sort(new BarSegment.StackedSegmentComparer(b));

            foreach (ISegment seg in segments)
                orderedSeries.Add(seg.Series);

            foreach (ISeries iSeries in seriesDisplayOrder)
                if (!orderedSeries.Contains(iSeries))
                    orderedSeries.Add(iSeries);

            return orderedSeries;
        }

        public void ApplyStyleToSelectedSeries(SeriesLineStyleMultiselect style, ApplyStyleOptions options)
        {
            base.ApplyStyleToSelectedSeries(style, options);
        }

        /// <summary>
        /// For line charts - shows only the markers of every line,
        /// or shows the lines again together with their markers.
        /// </summary>
        public bool UseMarkersOnly
        {
            get
            {
                return useMarkersOnly;
            }
            set
            {
                useMarkersOnly = value;

                // Only series that already exist are updated here; series created later get the
                // flag through CreateSeries.
                foreach (LineSeries series in seriesDisplayOrder)
                    series.SeriesStyle.ShowLine = !useMarkersOnly;
            }
        }

        /// <summary>
        /// Changes the direction of growth line from backward to forward and viceversa
        /// </summary>
        public override void ChangeLineDirection()
        {
            if (SelectedGrowthLine == null)
            {
                Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Growth_Line);
                CheckGrowthLinesUI();
                return;
            }

            // Captures the start position before any field is overwritten; without it the old
            // start bar and segment index would be lost once StartBar is reassigned below.
            int IndexBarStart = barsDisplayOrder.IndexOf(selectedGrowthLine.StartBar);
            // The start segment's position within the old start bar's visible segments is reused
            // to pick the new end segment from the same bar, so the swap assumes that bar's
            // visible segments do not change in between.
            int endSegmentDisplayIndex = ((DataPointBar)selectedGrowthLine.StartBar).VisibleSegments.IndexOf(selectedGrowthLine.StartSegment);

            // Start and end are swapped by looking each segment up again in the visible segment
            // list of its own bar; a segment that is no longer visible gives an index of -1 and
            // the indexer throws.
            selectedGrowthLine.StartBar = (DataPointBar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedGrowthLine.EndBar)];
            selectedGrowthLine.StartSegment = (DataPointSegment)((DataPointBar)selectedGrowthLine.EndBar).VisibleSegments[((DataPointBar)selectedGrowthLine.EndBar).VisibleSegments.IndexOf(selectedGrowthLine.EndSegment)];
            selectedGrowthLine.EndBar = (DataPointBar)barsDisplayOrder[IndexBarStart];
            selectedGrowthLine.EndSegment = (DataPointSegment)((DataPointBar)selectedGrowthLine.EndBar).VisibleSegments[endSegmentDisplayIndex];
            // A line counts as backward only when its new start lies to the right of its new end
            // in display order; equal display orders give false.
            selectedGrowthLine.AllowBackward = selectedGrowthLine.StartBar.DisplayOrder > selectedGrowthLine.EndBar.DisplayOrder;

            CheckGrowthLinesUI();
        }

        /// <summary>
        /// Changes the direction of bar comparison lines from backward to forward and viceversa.
        /// </summary>
        public override void ChangeBarComparisonLineDirection()
        {
            if (selectedBarComparisonLine != null)
            {
                // Same swap as for growth lines: the start bar index and start segment index are
                // read first, because the assignments below replace both ends.
                int IndexBarStart = barsDisplayOrder.IndexOf(selectedBarComparisonLine.StartBar);
                int endSegmentDisplayIndex = ((DataPointBar)selectedBarComparisonLine.StartBar).VisibleSegments.IndexOf(selectedBarComparisonLine.StartSegment);

                selectedBarComparisonLine.StartBar = (DataPointBar)barsDisplayOrder[barsDisplayOrder.IndexOf(selectedBarComparisonLine.EndBar)];
                selectedBarComparisonLine.StartSegment = (DataPointSegment)((DataPointBar)selectedBarComparisonLine.EndBar).VisibleSegments[((DataPointBar)selectedBarComparisonLine.EndBar).VisibleSegments.IndexOf(selectedBarComparisonLine.EndSegment)];
                selectedBarComparisonLine.EndBar = (DataPointBar)barsDisplayOrder[IndexBarStart];
                selectedBarComparisonLine.EndSegment = (DataPointSegment)((DataPointBar)selectedBarComparisonLine.EndBar).VisibleSegments[endSegmentDisplayIndex];
                // Backward is recomputed from display order after the swap, for example start at
                // display order 4 and end at 1 gives true.
                selectedBarComparisonLine.AllowBackward = selectedBarComparisonLine.StartBar.DisplayOrder > selectedBarComparisonLine.EndBar.DisplayOrder;

                CheckBarComparisonLinesUI();
            }
            else
            {
                Shell.SysMessage.DisplayErrorMessage(Resources.Please_select_a_Bar_Comparison);
                CheckBarComparisonLinesUI();
            }

        }

        #endregion
    }
}
