/*
 * Part of the bar chart policy that handles four things: the "other" series that gathers stacked
 * bars, the value lists used to work out decimal places for labels and totals, the net line
 * series, and the sorting and styling of bars. The value lists walk the bars and series in display
 * order and keep only entries on the requested axis. CalculateBarTotal feeds the bar totals into
 * the totals format and then derives the segments format from it. The shared `other`, `series`,
 * `bars`, `netLineSeries` and display-order collections are the state these members read and
 * change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Wizard2004
{
    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        #region Other series method
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloneOtherSeries()
        {
            // Every OtherSeries found overwrites `other`, so the last one in enumeration order
            // wins; if none is found, `other` keeps whatever value it already had.
            foreach (ISeries s in series.Values)
            {
                if (s is OtherSeries)
                {
                    other = s as OtherSeries;
                }
            }

            if (other != null)
            {
                // The kept "other" series has its per-bar state rebuilt against the current
                // `bars`.
                other.ResetOtherSeriesForEachBar(bars);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOtherSeries(int rowIndex)
        {
            // Only a StackedBarSeries is forwarded; any other series type at this row is left
            // alone.
            ISeries s = series[rowIndex] as ISeries;
            if (s is StackedBarSeries)
            {
                AddOtherSeries((StackedBarSeries)s);
            }
        }

        //when we move stacked bar to the "other" category
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOtherSeries(StackedBarSeries s)
        {
            // Only one "other" series exists at a time, so any existing one is removed before a
            // new one is built.
            if (other != null)
            {
                RemoveOtherSeries(other);
            }
            // The stacked series is registered under its row index if it is missing, so that the
            // replacement below has a key to overwrite.
            if (!series.ContainsKey(s.RowIndex))
            {
                series.Add(s.RowIndex, s);
            }

            other = new OtherSeries(s, bars);    
            // Segments on the same row are pointed at the new "other" series, but only those that
            // already have both a series and a bar.
            foreach (BarSegment segment in segments)
            {
                if(segment.RowIndex == other.RowIndex && segment.Series != null && segment.Bar!= null)
                    segment.SetSeries(other);
            }

            // The dictionary entry for the row now holds the wrapper instead of the original
            // stacked series.
            series[s.RowIndex] = other;
            s = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSegmentFromOtherSeries(IBarSegment sgmt)
        {
            // When no "other" series exists, this does nothing.
            if (other != null)
                other.RemoveSegmentFromOtherSeries(sgmt);
        }
        #endregion Other series method

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<double> GetBarTotalsPlotValueData(AxisType axisType = AxisType.YAxis)
        {
            List<double> retValue = new List<double>(bars.Values.Count);
            // Each bar contributes its positive total, plus its negative total only when that is
            // nonzero; for example, bars with totals (10, -3) and (5, 0) give [10, -3, 5].
            foreach (IBar bar in barsDisplayOrder)
            {
                retValue.Add(bar.PositiveSegmentsTotal);
                if (bar.NegativeSegmentsTotal != 0.0)
                {
                    retValue.Add(bar.NegativeSegmentsTotal);
                }
            }
            return retValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CalculateBarTotal(AxisType axisType, NumberFormat totalsNumberFormat, NumberFormat segmentsFormat)
        {
            // Totals must get their decimal places first, because the non-percentage branch below
            // copies them to the segments format.
            List<double> plotValue = GetBarTotalsPlotValueData(axisType);
            // With no bars, the totals format keeps its current decimal places.
            if (plotValue.Count > 0)
            {
                totalsNumberFormat.CalculateNumberOfDecimalPlaces(plotValue);
            }
            // Percentages need their own precision, so the segments format is computed from the
            // raw segment values; otherwise segments use the same decimal places as the totals.
            if (totalsNumberFormat.ShowAsPercentage)
            {
                segmentsFormat.CalculateNumberOfDecimalPlaces(GetPlotValueData(axisType));
            }
            else
            {
                segmentsFormat.CalculatedDecimalPlaces = totalsNumberFormat.CalculatedDecimalPlaces;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<double> GetPlotValueData(AxisType axisType = AxisType.YAxis)
        {
            List<double> retValue = new List<double>();
            foreach (IStackedBar bar in barsDisplayOrder)
            {
                // All segments in the bar's display order are read, and a segment is kept only
                // when its series is an ISeriesAxis bound to the requested axis.
                foreach (ISegment segment in bar.BarsSegmentsDisplayOrder)
                {
                    ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;
                    if (seriesAxis != null && (seriesAxis.Axis.Type() == axisType))
                    {
                        retValue.Add(segment.Value);
                    }    
                }
            }

            return retValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<double> GetPercentValueData(AxisType axisType = AxisType.YAxis)
        {
            List<double> retValue = new List<double>();
            NumberFormat percentFormat;
            // Y2Axis uses the Y2 percent format, and any other axis type falls back to the primary
            // segment percent format.
            if (axisType == AxisType.Y2Axis)
            {
                percentFormat = this.SegmentY2PercentFormat;
            }
            else
            {
                percentFormat = this.segmentPercentFormat;
            }

            foreach (IStackedBar bar in barsDisplayOrder)
            {
                // Unlike GetPlotValueData, only visible segments that are BarSegment instances
                // count, and each one is added as its value converted through the percent format.
                foreach (ISegment segment in bar.VisibleBarSegments)
                {
                    BarSegment bs = segment as BarSegment;
                    if (bs != null)
                    {
                        ISeriesAxis seriesAxis = bs.Series as ISeriesAxis;
                        if (seriesAxis != null && seriesAxis.Axis.Type() == axisType)
                        {
                            retValue.Add(bs.GetDisplayValue(percentFormat));
                        }
                    }    
                }
            }

            return retValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double> GetPlotValueDataLines(AxisType axisType = AxisType.YAxis)
        {
            List<double> retValue = new List<double>();
            NumberFormat numberFormat;
            if (axisType == AxisType.Y2Axis)
            {
                // Y2Axis selects the Y2 line format, and every other axis type uses the primary
                // line format.
                numberFormat = this.LineSeriesY2NumberFormat;
            }
            else
            {
                numberFormat = this.LineSeriesNumberFormat;
            }
            foreach (ISeries lineSeries in seriesDisplayOrder)
            {
                // A series must be both a LineSeries and an ISeriesAxis on the requested axis to
                // contribute values.
                if (lineSeries is LineSeries && lineSeries is ISeriesAxis)
                {
                    ISeriesAxis seriesAxis = lineSeries as ISeriesAxis;
                    if (seriesAxis != null && seriesAxis.Axis.Type() == axisType)
                    {
                        foreach (ISegment segment in lineSeries.VisibleSegments)
                        {
                            // Raw values are used unless the format shows percentages; in that
                            // case only DataPointSegment entries contribute their converted
                            // display values, and other segment types are dropped.
                            if (!numberFormat.ShowAsPercentage)
                            {
                                retValue.Add(segment.Value);
                            }
                            else
                            {
                                DataPointSegment dataPointSegment = segment as DataPointSegment;
                                if (dataPointSegment != null)
                                {
                                    retValue.Add(dataPointSegment.GetDisplayValue(numberFormat));
                                }
                            }
                        }
                    }
                }
            }
            return retValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDataTableNumberFormat() 
        {
            // The method only acts when this policy is both an ISeriesChart and an IDataTable.
            ISeriesChart chart = this as ISeriesChart;
            if (chart != null)
            {
                IEnumerator enumerator = this.bars.Values.GetEnumerator();

                IDataTable table = this as IDataTable;
                if (table == null)
                {
                    return;
                }

                foreach (ISeries s in chart.SeriesList)
                {
                    if (!s.DataTableEntry.IsCustomNumberFormat)
                    {
                        // Every series and bar without a custom format gets its own clone of the
                        // table format, so that later edits to one entry do not change the others
                        // or the table default.
                        s.DataTableEntry.NumberFormat = (NumberFormat)table.DataTableNumberFormat.Clone();
                    }
                }

                while (enumerator.MoveNext())
                {
                    IDataPointBar dpBar = enumerator.Current as IDataPointBar;
                    if (!dpBar.DataTableEntry.IsCustomNumberFormat)
                    {
                        dpBar.DataTableEntry.NumberFormat = (NumberFormat)table.DataTableNumberFormat.Clone();
                        // Bars whose data table shows CAGR are forced to display as a percentage
                        // after the table format is copied.
                        if (dpBar.DataTableFormat == DataTableFormatEnum.CAGR)
                        {
                            dpBar.DataTableEntry.NumberFormat.ShowAsPercentage = true;
                        }
                    }
                }
            }
        }

        #region Net Line Values

        public bool IncludeNetLineValues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return includeNetLineValues; } 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { 
                // The stored flag is pushed to every net line label right away, so labels stay in
                // step with the setting.
                includeNetLineValues = value; HideShowNetLineLabels();
            }
        }

        public ArrayList NetLineSeries 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return netLineSeries; } 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideShowNetLineLabels()
        {
            // Each net line entry must implement ISeriesLabel, or the cast throws.
            for (int index = 0; index < netLineSeries.Count; index++)
            {
                ((ISeriesLabel)netLineSeries[index]).HideShowLabel(this.includeNetLineValues);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HitTestNetLineSeries(PointF pt)
        {
            // The shared segment hit test is run over the net line series collection.
            return HitTestISegments(pt, netLineSeries);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CalculateNetLines()
        {

            // Net line shapes are only recalculated for charts with a categorical X axis; on other
            // charts they keep their previous shapes.
            if (this is ICategoricalXAxis)
            {
                // The bar width comes from the axis spacing for the number of displayed bars and
                // is passed to every net line series.
                float barWidth = (this as ICategoricalXAxis).XAxis.InterBarSpacing(barsDisplayOrder.Count);
                for(int index = 0; index < netLineSeries.Count; index++)
                {
                    ((NetLineSeries)netLineSeries[index]).CalculateSeriesShape(barWidth);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawNetLineSeries(Graphics g)
        {
            // A drawing failure is reported through DrawingError and not thrown; the series after
            // the failing one are skipped for that pass.
            try
            {
                for (int index = 0; index < netLineSeries.Count; index++)
                {
                    ((NetLineSeries)netLineSeries[index]).Draw(g);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawNetLineLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // Label drawing reports errors the same way, and a failure stops the remaining series'
            // labels in that pass.
            try
            {
                for (int index = 0; index < netLineSeries.Count; index++)
                {
                    ((NetLineSeries)netLineSeries[index]).DrawLabels(g, labelsToDraw);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        #endregion Net Line Values

        #region Categorical X Axis Reverse

        public virtual bool SupportCategoricalReverse
        {
            // Reversing is off by default; derived policies override this to enable it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; } 
        }
        
        public virtual bool CategoricalIsReverse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return categoricalIsReversed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {   
                // The prior value is saved before it is overwritten, even when the new value is
                // the same.
                PreviousCategoricalIsReversed = categoricalIsReversed; 
                categoricalIsReversed = value;
            }
        }

        #endregion Categorical X Axis Reverse

        #region Sorting

        public SortTypeEnum BarSortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.barSorting; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { { this.barSorting = value; } }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IncludeBarInSort(int columnIndex, bool include)
        {
            // The bar is looked up by column index, and a null result leaves sort membership
            // unchanged.
            IStackedBar bar = (IStackedBar)bars[columnIndex];
            if (bar != null)
            {
                bar.IncludeInSort = include;
            }
        }

        public virtual bool BarSortingAvailable
        {
            // Sorting is available unless the chart has a Y2 axis with at least one series
            // assigned to it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !(this is ILinearY2Axis) || !(this as ILinearY2Axis).Y2Axis.HasSeriesAssigned; }
        }

        public bool SortByAbsValueAvailable
        {
            // Sorting by absolute value is offered only for Mekko bar charts.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this is BarMekkoChartPolicy ? true : false; }
        }  

        public virtual bool SortByAbsValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return sortByAbs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sortByAbs = false;
            }
        }

        public bool SortByWidthAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Sorting by width is offered only for Mekko bar charts.
                return this is BarMekkoChartPolicy ? true : false;
            }
        }

        public bool SortByHightAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }
        public virtual bool SortByWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return sortByWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sortByWidth = false;
            }
        }
        #endregion Sorting

        #region Style and Pattern Edits

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyStyleToSelectedBars(ArrayList barsSet,AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            foreach (IBar bar in barsSet)
            {
                // When the color option is set but the style has no color, the style is marked as
                // custom color and no bar color is changed.
                if (styleOptions.HasFlag(ApplyStyleOptions.UseColor))
                {
                    if (style.Color != null)
                    {
                        UpdateBarColor(bar, style.Color, style.IsColorCustom);
                    }
                    else
                    {
                        style.IsColorCustom = true;
                    }
                }
                // The pattern is applied only when the pattern option is set and the style has
                // a pattern.
                if (styleOptions.HasFlag(ApplyStyleOptions.UsePattern) && style.Pattern != null)
                {
                    UpdateBarPattern(bar, style.Pattern, style.IsPatternCustom);
                }
            }
            // After all bars are updated, the chart colors, label text colors and display are
            // refreshed, and one undo entry is recorded for the whole selection before the draw
            // order is rebuilt.
            UpdateChartColorDisplay();
            labelManager.UpdateLabelTextColor();
            Invalidate();
            UpdateUndoStackForBar(styleOptions);
            CalculateDrawOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyStyleToSelectedBars(AreaStyleMuliselect style, ApplyStyleOptions styleOptions)
        {
            // Applies the style to the current selection.
            this.ApplyStyleToSelectedBars(SelectedBars, style, styleOptions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateUndoStackForBar(ApplyStyleOptions styleOptions)
        {
            // The options are compared for exact equality, so only pattern alone or color alone
            // picks a specific undo type; for example, UseColor combined with UsePattern records
            // Apply_Bars_Style.
            Session.UndoStack.Add(this, styleOptions == ApplyStyleOptions.UsePattern ? UndoOperationEnum.Apply_Bars_Style_Pattern :
                                        styleOptions == ApplyStyleOptions.UseColor ? UndoOperationEnum.Apply_Bars_Style_Color : UndoOperationEnum.Apply_Bars_Style, 
                                        null);
        }

        // This method rebuilds the gradients used to draw styles and patterns to the IBar 
        // and the associated IBarSegments. 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateChartColorDisplayByBar()
        {
            try
            {
                ArrayList barsOn = new ArrayList();
                ArrayList barsOff = new ArrayList();
                // SortStackedBar runs on each bar in display order, and the bars are split by
                // visibility.
                foreach (IStackedBar bar in this.barsDisplayOrder)
                {
                    SortStackedBar(bar);
                    if (bar.Visible)
                    {
                        barsOn.Add(bar);
                    }
                    else
                    {
                        barsOff.Add(bar);
                    }
                }
                // Visible bars use the chart's shading style, while hidden bars are drawn with no
                // shading.
                UpdateStyleDisplayByBars(barsOn, this.chartStyle);
                UpdateStyleDisplayByBars(barsOff, FormatChartStyleEnum.NoShading);
    
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being thrown.
                Shell.SysMessage.DisplayErrorMessage(ex, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object GetSelectedBarsStyle()
        {
            // Returns null when there is no selection or the selection is empty.
            if (SelectedBars == null || SelectedBars.Count == 0)
            {
                return null;
            }
            return GetBarsStyle(SelectedBars);
        }

        #endregion Style and Pattern Edits
    }

}
