/*
 * Manages the chart's series and segment collections and gives each series its color, pattern or
 * line style from computed draw orders. UpdateChartColorDisplay sorts series into bar lists
 * (ICustomStyle) and line lists (ISeriesLineStyle), each split by whether the series has drawable
 * data. It then passes them to UpdateSeriesStyleDisplay and UpdateLineColorDisplay, where each
 * series' position in its list picks its draw order. CloneSeries and CloneSegments rebuild the
 * shared series and segments fields, and RefreshSegmentReferences relinks them by row index. The
 * segment style methods apply styles, then record an undo entry whose type depends on the style
 * options.
 */
using System;
using System.Collections;
using System.Drawing;
using Wizard2004;


namespace Wizard2004
{

    public abstract partial class BarBubbleScatterChartPolicy
         : ChartPolicy,
           ICustomSeriesColor,
           ICustomSeriesStyle,
           ILegend,
           IHideShowSeries,
           IAxesStyle,
           IAxesProperties,
           ISeriesChart,
           IChartStyle
    {
        /// <summary>
        /// Replaces the series field with clones keyed by each series' RowIndex; two series with
        /// the same RowIndex make SortedList.Add throw. Clones are not linked to segments here;
        /// RefreshSegmentReferences relinks by row.
        /// </summary>
        protected void CloneSeries(SortedList seriesList)
        {
            this.series = new SortedList();
            for (var seriesEnumerator = seriesList.Values.GetEnumerator(); seriesEnumerator.MoveNext(); )
            {
                var series = (ISeries)seriesEnumerator.Current;
                this.series.Add(series.RowIndex, (ISeries)series.Clone());
            }
        }

        /// <summary>
        /// Replaces the segments field with clones keyed by segment.Key; a repeated key makes
        /// SortedList.Add throw.
        /// </summary>
        protected void CloneSegments(SortedList sgmtList)
        {
            this.segments = new SortedList();
            for (var segmentEnumerator = sgmtList.Values.GetEnumerator(); segmentEnumerator.MoveNext(); )
            {
                var segment = (ISegment)segmentEnumerator.Current;
                this.segments.Add(segment.Key, (ISegment)segment.Clone());
            }
        }

        /// <summary>
        /// Relinks in three passes: empty every series' segment list, reattach each segment to the
        /// series with its RowIndex, then refresh series data. Clearing first keeps segments from
        /// being added twice, and the refresh runs only after every segment is attached.
        /// </summary>
        protected override void RefreshSegmentReferences()
        {
            for (var seriesEnumerator = this.series.Values.GetEnumerator(); seriesEnumerator.MoveNext();)
                ((ISeries)seriesEnumerator.Current).ClearSegmentList();
            for (var segmentEnumerator = this.segments.Values.GetEnumerator(); segmentEnumerator.MoveNext(); )
            {
                var segment = (ISegment)segmentEnumerator.Current;
                // Each segment's old series and bar links are cleared before reattaching.
                segment.SetSeries(null);
                segment.SetBar(null);
                // The SortedList indexer returns null for a missing key, so a segment whose row
                // has no series stays detached.
                ISeries series = (ISeries)this.series[segment.RowIndex];
                if (series != null)
                    series.AddSegmentToSeries(segment);
            }
            for (var seriesEnumerator = this.series.Values.GetEnumerator(); seriesEnumerator.MoveNext(); )
                ((ISeries)seriesEnumerator.Current).RefreshSeriesData();
        }

        /// <summary>
        /// Only charts implementing ILineChart are restyled; other charts get nothing. Errors are
        /// logged, not rethrown.
        /// </summary>
        protected void UpdateLineColorDisplay(ArrayList lineSeriesList, FormatChartStyleEnum chartStyle)
        {
            try
            {
                ILineChart lineChart = this as ILineChart;
                if (lineChart != null)
                {
                    // One draw order is computed per line series, shaped by the chart style and
                    // the chart's line-style and marker-only flags.
                    SortedList lineDrawOrder = Settings.Current.SetLineDrawOrder(lineSeriesList.Count,
                        chartStyle, lineChart.UseLineStyles, lineChart.UseMarkersOnly,
                        (ChartLineStyle)this.ChartAppearance.ChartLines.LineSeries.Clone());
                    for (int i = 0; i < lineSeriesList.Count; i++)
                    {
                        ISeriesLineStyle lineStyle = lineSeriesList[i] as ISeriesLineStyle;
                        // Draw orders are looked up by list position, so the list order decides
                        // which color, line style and marker each series gets.
                        LineDrawOrder order = (LineDrawOrder)lineDrawOrder[i];
                        lineStyle.SeriesStyle.UpdateStyleSettings(order.Color, order.LineStyle,
                            order.Marker);
                        ILegendItemStyle ils = lineStyle as ILegendItemStyle;
                        if (ils != null)
                            legend.UpdateLegendItem(ils);
                    }
                }
            }
            catch (Exception e)
            {
                Shell.Logger.LogError(StringResources.Get(254248), e);
            }
        }

        /// <summary>
        /// Series that implement neither ICustomStyle nor ISeriesLineStyle, and any NetLineSeries,
        /// are left unstyled here. Errors are logged.
        /// </summary>
        public virtual void UpdateChartColorDisplay()
        {
            try
            {
                // Series with drawable data and series without it are styled separately;
                // bar series get area styles, line series get line styles.
                ArrayList lineSeriesList = new ArrayList();
                ArrayList barSeriesList = new ArrayList();
                ArrayList lineSeriesForSingleDataPoint = new ArrayList();
                ArrayList barSeriesForSingleDataPoint = new ArrayList();

                for (var seriesArrayEnumerator = this.series.Values.GetEnumerator();
                    seriesArrayEnumerator.MoveNext(); )
                {
                    ISeries series = (ISeries)seriesArrayEnumerator.Current;
                    ICustomStyle customStyle = series as ICustomStyle;
                    if (customStyle != null)
                    {
                        if (series.HasDrawableData())
                            barSeriesList.Add(customStyle);
                        else
                            barSeriesForSingleDataPoint.Add(customStyle);
                    }
                    else
                    {
                        ISeriesLineStyle lineStyle = series as ISeriesLineStyle;
                        {
                            // A series already caught as ICustomStyle never reaches this line
                            // check, so a series implementing both is styled as a bar.
                            if (lineStyle != null && !(series is NetLineSeries))
                            {
                                if (series.HasDrawableData())
                                    lineSeriesList.Add(lineStyle);
                                else
                                    lineSeriesForSingleDataPoint.Add(lineStyle);
                            }
                        }
                    }
                }
                // Sorting sets the list positions, and so the draw orders. For example, rows 5, 2,
                // 8 become 2, 5, 8 and take orders 0, 1, 2. The no-data lists are not sorted and
                // keep the series collection's order.
                lineSeriesList.Sort(new RowComparer(MGSortOrder.Ascending));
                barSeriesList.Sort(new RowComparer(MGSortOrder.Ascending));

                UpdateSeriesStyleDisplay(barSeriesList, chartStyle);
                UpdateLineColorDisplay(lineSeriesList, chartStyle);
                // Series without drawable data use NoShading and get their own draw orders,
                // counted from index 0 again.
                UpdateSeriesStyleDisplay(barSeriesForSingleDataPoint, FormatChartStyleEnum.NoShading);
                UpdateLineColorDisplay(lineSeriesForSingleDataPoint, FormatChartStyleEnum.NoShading);
            }
            catch (Exception e)
            {
                Shell.Logger.LogError(StringResources.Get(254314), e);
            }
        }
        /*doc
         * <summary>
         * The method returns the shape draw order based on the series count.
         * </summary>
         */
        protected virtual SortedList GetDrawOrders(int seriesCount)
        {
            // Uses the chartStyle and patternAlgorithm fields, so callers wanting another style go
            // through the two-argument overload.
            return Settings.Current.SetShapeDrawOrder(Settings.Current.ChartAppearance,
           seriesCount, chartStyle, patternAlgorithm);
        }

        /*doc
         * <summary>
         * The draw orders for the style passed in, not the chart's stored style.
         * </summary>
         */
        protected SortedList GetDrawOrders(int seriesCount, FormatChartStyleEnum chartStyle)
        {
            // The field is swapped because the virtual overload, and any override, read
            // this.chartStyle. The finally block restores it even if computing the orders throws.
            FormatChartStyleEnum storedChartStyle = this.chartStyle;
            this.chartStyle = chartStyle;
            try
            {
                return GetDrawOrders(seriesCount);
            }
            finally
            {
                this.chartStyle = storedChartStyle;
            }
        }

        /*doc <summary>
         * This method return the color from the spreadsheet.
         * </summary>
         */
        protected virtual WizColor GetSeriesColor(ISeries series)
        {
            // The base returns null, so the draw-order color is used unless a subclass supplies a
            // spreadsheet color.
            return null;
        }
        /*doc <summary>
         * Update the style of each series from the draw orders.
         * If we want custom colors from the spreadsheet, they are used for the series and its segments.
         * </summary>
         */
        public virtual void UpdateSeriesStyleDisplay(ArrayList seriesList,  FormatChartStyleEnum chartStyle)
        {
            // Draw orders are counted over the whole list, including any entry that is not an
            // ICustomStyle and is skipped below.
            SortedList drawOrderPerSeries = GetDrawOrders(seriesList.Count, chartStyle);
            for (IEnumerator seriesArrayEnumerator = seriesList.GetEnumerator();
                seriesArrayEnumerator.MoveNext();)
            {
                ISeries series = (ISeries)seriesArrayEnumerator.Current;
                ICustomStyle customStyle = series as ICustomStyle;
                if (customStyle != null)
                {
                    // IndexOf gives the series' position in the list, so a three-series list reads
                    // draw orders 0, 1 and 2 in list order.
                    DrawOrder order = (DrawOrder)drawOrderPerSeries[seriesList.IndexOf(customStyle)];
                    WizColor color = UseColorsFromSpreadsheet ? GetSeriesColor(series) : null;
                    // A non-null spreadsheet color replaces the draw-order color; the pattern
                    // always comes from the draw order.
                    UpdateSeriesStyle(series, color != null ? color : order.Color, order.Pattern);
                    // Segment colors are copied from cells only when the series color is not
                    // custom.
                    if (!customStyle.Style.IsColorCustom && UseColorsFromSpreadsheet)
                    {
                        for (IEnumerator segmentsEnum = series.VisibleSegments.GetEnumerator();
                            segmentsEnum.MoveNext();)
                        {
                            ISegment segment = (ISegment)segmentsEnum.Current;
                            ICustomStyle segStyle = segment as ICustomStyle;
                            // If the segment allows color changes, and the color is appropriate,
                            // use the color.
                            if (segStyle != null)
                            {
                                // Segments with a custom color, or whose cell has no entry in
                                // ChartDataArray, keep their current color.
                                if (!segStyle.Style.IsColorCustom &&
                                ChartDataArray[segment.RowIndex, segment.ColumnIndex] != null)
                                {
                                    // A cell without a back colour leaves the segment colour
                                    // unchanged.
                                    WizColor color1 = ChartDataArray[segment.RowIndex, segment.ColumnIndex].BackColor;
                                    if (color1 != null)
                                        segStyle.Style.SetColor(color1, false);
                                }
                            }
                        }
                    }
                }
            }
        }
        /*doc <summary>
         * Update's the color of the series's style and also set the legend style appropiately.
         * </summary>
         */
        public virtual void UpdateSeriesStyle(ISeries s, WizColor color, PatternStyle pattern)
        {
            // A direct cast, so a series not implementing ICustomStyle throws InvalidCastException
            // instead of being skipped. A legend item is updated only if the style is also an
            // ILegendItemStyle.
            Wizard2004.ICustomStyle customStyle = (Wizard2004.ICustomStyle)s;
            customStyle.UpdateStyleSettings(color, pattern);
            if (customStyle is ILegendItemStyle)
                this.legend.UpdateLegendItem((ILegendItemStyle)customStyle);
        }

        /// <summary>
        /// Each entry in the series collection must implement IStyle, or the cast throws.
        /// </summary>
        protected virtual void ResetChartColorDisplay()
        {
            for (IEnumerator seriesArrayEnumerator = series.Values.GetEnumerator();
            seriesArrayEnumerator.MoveNext(); )
            {
                ((Wizard2004.IStyle)seriesArrayEnumerator.Current).SetToAutoStyle();
            }
        }


        /// <summary>
        /// The style is stored before recoloring, because UpdateChartColorDisplay reads the
        /// chartStyle field. Label text colors are updated after the series styles.
        /// </summary>
        public override void SetChartStyle(FormatChartStyleEnum style)
        {
            ChartStyle = style;
            UpdateChartColorDisplay();
            labelManager.UpdateLabelTextColor();
        }

        /// <summary>
        /// Clears the selection before restyling and invalidates afterwards so the chart is
        /// redrawn.
        /// </summary>
        public void ChangeChartStyle(FormatChartStyleEnum style, bool enableUndo)
        {
            try
            {
                DeselectAll();
                SetChartStyle(style);
                Invalidate();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The base class allows X grid lines; subclasses may override this.
        /// </summary>
        public virtual bool XGridLinesEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Always reports false, and the setter ignores its value.
        /// </summary>
        public bool ShowYGridLines
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Always reports false, and the setter ignores its value.
        /// </summary>
        public bool ShowXGridLines
        {
            get { return false; }
            set { }
        }

        protected void ApplySegmentsStyle(AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            // Applies the style to the current selectedSegments.
            ApplySegmentsStyle(selectedSegments, style, styleOptions);
        }

        protected void ApplySegmentsStyle(ArrayList segmentSet, AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            // The draw order is recalculated after each segment, while the chart is recalculated
            // only once, after the whole set.
            foreach (ICustomStyle s in segmentSet)
            {
                ApplyStyle(s, style, styleOptions);
                CalculateDrawOrder();
            }
            RecalculateChart();
            var appliedStyleOperationType = UndoOperationEnum.Apply_Series_Style;
            // Only the single options and the color-plus-pattern pair are mapped; any other
            // combination stays Apply_Series_Style. The undo entry is added even when the set is
            // empty.
            switch (styleOptions)
            {
                case ApplyStyleOptions.UseBorder:
                    appliedStyleOperationType = UndoOperationEnum.Apply_Segment_Style_Border;
                    break;
                case ApplyStyleOptions.UseBorderColor:
                    appliedStyleOperationType = UndoOperationEnum.Apply_Segment_Style_Border_Color;
                    break;
                case ApplyStyleOptions.UseBorderStyle:
                    appliedStyleOperationType = UndoOperationEnum.Apply_Segment_Style_Border_Style;
                    break;
                case ApplyStyleOptions.UseColor:
                    appliedStyleOperationType = UndoOperationEnum.Apply_Segment_Style_Color;
                    break;
                case ApplyStyleOptions.UsePattern:
                    appliedStyleOperationType = UndoOperationEnum.Apply_Segment_Style_Pattern;
                    break;
                case ApplyStyleOptions.UseColor | ApplyStyleOptions.UsePattern:
                    appliedStyleOperationType = UndoOperationEnum.Apply_Series_Style;
                    break;
                default:
                    break;
            }
            Session.UndoStack.Add(this, appliedStyleOperationType, null);
        }

        /// <summary>
        /// Uses SelectedSeries as the target; groupOption defaults to false.
        /// </summary>
        public void ApplyStyleToSelectedSeries(AreaStyleMuliselect style, ApplyStyleOptions styleOptions, bool groupOption = false)
        {
            ApplyStyleToSeries(SelectedSeries, style, styleOptions, groupOption);
        }

        private void AddApplyBarsStyleUndo(ApplyStyleOptions styleOptions)
        {
            var undoOperationType = UndoOperationEnum.Apply_Bars_Style;
            // Any combination not listed, like the color-plus-pattern pair, is recorded as
            // Apply_Bars_Style.
            switch (styleOptions)
            {
                case ApplyStyleOptions.UseColor:
                    undoOperationType = UndoOperationEnum.Apply_Bars_Style_Color;
                    break;
                case ApplyStyleOptions.UsePattern:
                    undoOperationType = UndoOperationEnum.Apply_Bars_Style_Pattern;
                    break;
                case ApplyStyleOptions.UseColor | ApplyStyleOptions.UsePattern:
                    undoOperationType = UndoOperationEnum.Apply_Bars_Style;
                    break;
                default:
                    undoOperationType = UndoOperationEnum.Apply_Bars_Style;
                    break;
            }
            Session.UndoStack.Add(this, undoOperationType, null);
        }
    }
}
