/*
 * Decides which bars a bar chart shows, and in what order, then recalculates the chart around that
 * list. Each recalculation entry point first rebuilds barsDisplayOrder through GetBarsForDisplay.
 * It then runs the base recalculation, and after that refreshes links and growth, bar and segment
 * comparison lines. GetVisibleBars pushes the policy's 100%, ordering and zero-total settings into
 * each stacked bar and keeps only bars with drawable data. AssignBarDisplayOrders numbers those
 * bars. Static helpers test the signs of values in segment lists held in a SortedList.
 */
using System;
using System.Collections;

using System.Drawing;


namespace Wizard2004
{
	//*****************************************************//
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
        #region Methods

        /// <summary>
        /// The first segment by index sets the expected sign, and zero counts as positive. For
        /// example, values {0, 3} give true and {-1, 0} give false. An empty list gives true.
        /// </summary>
        public static bool AllSegmentsAreSameSign(SortedList segments)
        {
            if (segments.Count <= 0) return true;
            bool positive = ((ISegment)segments.GetByIndex(0)).Value >= 0;
            foreach (ISegment segment in segments.Values)
            {
                if (positive)
                {
                    if (segment.Value < 0)
                        return false;
                }
                else if (segment.Value >= 0)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Zero counts as positive, so {0, 2} gives true. The first negative value found gives
        /// false, and an empty list gives true.
        /// </summary>
        public static bool AllSegmentsArePositive(SortedList segments)
        {
            if (segments.Count <= 0)
            {
                return true;
            }

            if(((ISegment)segments.GetByIndex(0)).Value < 0)
            {
                return false;
            }

            foreach (ISegment segment in segments.Values)
            {
                if (segment.Value < 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Each bar is checked on its own, so one bar may be all negative while another is all
        /// positive and the result is still true. No bars gives true.
        /// </summary>
        public static bool CheckAllBarSegmentListsHaveSameSign(SortedList bars)
        {
            foreach (IBar bar in bars.Values)
            {

                if (AllSegmentsAreSameSign(bar.SegmentList) == false)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same test as the bar version, applied to each series' segment list. An empty series list
        /// gives true.
        /// </summary>
        public static bool CheckAllSeriesSegmentListsHaveSameSign(SortedList series)
        {
            foreach (ISeries serie in series.Values)
            {
                if (AllSegmentsAreSameSign(serie.SegmentList) == false)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Lighter path than RecalculateChart: it skips UpdateColors and UpdateSegmentBorders. Any
        /// exception stops the remaining steps and is shown only as its message, not rethrown.
        /// </summary>
        public override void RecalculatePreviewChart()
        {
            try
            {
                // Rebuilds and sorts barsDisplayOrder and the bars' display orders before the base
                // recalculation runs.
                GetBarsForDisplay();
                base.RecalculatePreviewChart();

                UpdateSegmentLinks();

                UpdateGrowthLines(false, false);
                UpdateBarComparisonLines(false, false);
                UpdateSegmentComparisonLines(false, false);
            }
            catch (Exception ex)
            {
                Shell.SysMessage.DisplayErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Full recalculation: the same steps as the preview, plus resetting non-custom colors and
        /// segment borders after the base recalculation.
        /// </summary>
        public override void RecalculateChart()
        {
            try
            {
                GetBarsForDisplay();
                base.RecalculateChart();
                UpdateColors();
                UpdateSegmentBorders();
                UpdateSegmentLinks();
                UpdateGrowthLines(false, false);
                UpdateBarComparisonLines(false, false);
                UpdateSegmentComparisonLines(false, false);
            }
            catch (Exception ex)
            {
                Shell.SysMessage.DisplayErrorMessage(ex.Message);
            }
        }
		/// <summary>
		/// Sets the vertical data table flag after the base series selection, as GetBarsForDisplay
		/// also does, so either path leaves the flag current.
		/// </summary>
		override public void GetSeriesForDisplay()
		{
			base.GetSeriesForDisplay();

            if (this is IDataTable)
            {
                bool displayDataTable = BarChartUtilities.DataRowExists(this as IDataTable);
                chartLayout.ShowVerticalDataTable = displayDataTable;
            }
		}
        /// <summary>
        /// GetVisibleBars already stores its list in barsDisplayOrder and numbers it.
        /// SortBarsForDisplay then reorders that stored list.
        /// </summary>
        public void GetBarsForDisplay()
        {
            barsDisplayOrder = GetVisibleBars();
            SortBarsForDisplay();
            if (this is IDataTable)
            {
                bool displayDataTable = BarChartUtilities.DataRowExists(this as IDataTable);
                chartLayout.ShowVerticalDataTable = displayDataTable;
            }
        }
        /// <summary>
        /// Only borders and colors whose IsCustom flag is false are reset, so user choices survive
        /// recalculation.
        /// </summary>
        public void UpdateColors()
		{
			if(chartBorder != null)
			{
				if (chartBorder.IsCustom == false)
				{
					// Cloned so the chart border holds its own copy rather than the default
					// instance.
					chartBorder.Color = (WizColor) DefaultCharBorderColor.Clone();
				}
			}

            // Series-level border handling runs only for net-line, area or pie policies. The
            // stacked-bar pass below runs for every policy.
            if (this is ISeriesAsNetLine || this is IAreaSeries || this is IPieChart)
            {
                foreach (ISeries series in this.series.Values)
                {
                    if (series is AreaSeries)
                    {
                        AreaSeries areaSeries = series as AreaSeries;
                        if(areaSeries.Style.Border.IsCustom == false)
                        {
                            areaSeries.Style.Border.Color = SegmentBorderColor;
                        }
                    }

                    if (series is PieSeries)
                    {
                        PieSeries pieSeries = series as PieSeries;
                        if (pieSeries.Style.Border.IsCustom == false)
                        {
                            pieSeries.Style.Border.Color = SegmentBorderColor;
                        }
                    }
                    if (series is NetLineSeries)
                    {
                        NetLineSeries netLineSeries = series as NetLineSeries;
                        if(netLineSeries.SeriesStyle.IsColorCustom == false)
                        {
                            netLineSeries.SetAutoColor();
                        }
                    }

                    if(series is ICustomStyle && (series as ICustomStyle).Style.Border.IsCustom == false)
                    {
                        ((series as ICustomStyle).Style as AreaStyle).Border.Color = SegmentBorderColor;
                    }
                    

                    // A bar segment with a non-custom border takes its series' border color when
                    // the series has a custom style, otherwise SegmentBorderColor.
                    foreach (ISegment segment in series.SegmentList.Values)
                    {
                        if (segment is IBarSegment)
                        {
                            if((segment as IBarSegment).Style.Border.IsCustom == false)
                            {
                                ((segment as IBarSegment).Style as AreaStyle).Border.Color = (series as ICustomStyle)?.Style.Border.Color ?? SegmentBorderColor;
                            }
                        }
                    }
                }
            }

			// Walks stacked bars' segments in display order. The second check runs after the
			// first, so its series-based color is the one left in place.
			foreach (IBar bar in bars.Values)
			{
                if (bar is IStackedBar)
                {
                    foreach (ISegment segment in (bar as IStackedBar).BarsSegmentsDisplayOrder)
                    {
                        if (segment is IBarSegment) 
                        {
                            var barSegment = segment as IBarSegment;
                            if(barSegment.Style.Border.IsCustom == false && barSegment.Series is ICustomStyle && (barSegment.Series as ICustomStyle).Style.Border.IsCustom == false)
                            {
                                ((segment as ICustomStyle).Style as AreaStyle).Border.Color = SegmentBorderColor;
                            }

                            if(barSegment.Style.Border.IsCustom == false)
                            {
                                barSegment.Style.Border.Color = (barSegment.Series as ICustomStyle)?.Style.Border.Color ?? SegmentBorderColor;
                            }
                        }
                    }
                }
			}

			// Draw order is recomputed once all colors are settled.
			CalculateDrawOrder();
		}

        /// <summary>
        /// With a Custom sort the existing orders are kept. Otherwise non-placeholder bars in
        /// barsDisplayOrder are numbered from 0, and placeholders keep whatever order they had.
        /// </summary>
        protected void AssignBarDisplayOrders()
		{
			int whichValue;

			if(BarSortOrder == SortTypeEnum.Custom)
			{
				//bars already have a display order assigned to them
				return;
			}

			// For example, [A, placeholder P, B] gives A=0 and B=1, and every bar gets BarCount 2.
			whichValue = 0; //Make sure to start at 0 counting, otherwise some of the bars will not get new bar orders.

            foreach (IBar bar in barsDisplayOrder)
			{
				if(bar is IStackedBar && (bar as IStackedBar).IsPlaceholderBar == true)
				{
					//Do nothing with placeholder bars
				}
				else
				{
                    bar.DisplayOrder = whichValue++;
				}
			}

			// BarCount goes to every bar in bars, including ones that were not kept for display.
			foreach (IBar bar in bars.Values)
			{
                bar.BarCount = whichValue;
			}
		}
        private ArrayList GetVisibleBars()
        {
            ArrayList barsToDisplay;
            // With no bars the result is an empty list, and barsDisplayOrder is left unchanged.
            if (bars == null)
            {
                return new ArrayList();
            }

            UpdateUserSerie100Percent();

            barsToDisplay = new ArrayList();
            foreach (IBar bar in bars.Values)
            {
                if (bar is IStackedBar)
                {
                    var stackedBar = bar as IStackedBar;
                    stackedBar.DisplayOtherSeriesFirst = DisplayOtherSeriesFirst;

                    // The 100% basis for a bar is the value of the segment in
                    // Serie100PercentSeries whose Bar equals this bar. If no segment matches, the
                    // 100% basis is switched off for that bar.
                    if (serie100PercentType == Serie100PercentTypeEnum.UserSpecified)
                    {
                        stackedBar.Serie100PercentInUse = true;
                        bool found = false;
                        foreach (ISegment segment in Serie100PercentSeries.SegmentList.Values)
                        {
                            if (segment.Bar.Equals(bar))
                            {
                                stackedBar.Serie100PercentValue = segment.Value;
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            stackedBar.Serie100PercentInUse = false;
                        }
                    }
                    else if (serie100PercentType == Serie100PercentTypeEnum.GrandTotal)
                    {
                        // The grand total is used as the basis only when the policy implements
                        // IGrandTotal. Otherwise the 100% basis is switched off.
                        if (this is IGrandTotal)
                        {
                            stackedBar.Serie100PercentValue = (this as IGrandTotal).GrandTotal;
                            stackedBar.Serie100PercentInUse = true;
                        }
                        else
                        {
                            stackedBar.Serie100PercentInUse = false;
                        }
                    }
                    else
                    {
                        stackedBar.Serie100PercentInUse = false;
                    }

                    stackedBar.ShowZeroTotalValue = ShowZeroTotals;

                }
                // Every bar, stacked or not, is refreshed before the drawable check, so hidden
                // bars also get current data.
                bar.RefreshBarData();
                if (bar.HasDrawableData() == true)
                {
                    barsToDisplay.Add(bar);
                }
            }

            // This reads barsDisplayOrder, so the new visible list is stored there first.
            barsDisplayOrder = barsToDisplay;
            AssignBarDisplayOrders();

            return barsToDisplay;
        }
        /// <summary>
        /// Draw order is recomputed after the base class applies the new style.
        /// </summary>
        public override void SetChartStyle(FormatChartStyleEnum style)
        {
            base.SetChartStyle(style);
            CalculateDrawOrder();
        }

        #endregion Methods
    }
}
