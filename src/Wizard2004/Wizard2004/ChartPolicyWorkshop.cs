/*
 * Turns a legacy chart description into a chart policy object. CreateNewChart maps a legacy
 * chart-instance code to a chart subtype, asks ChartPolicyFactory for the chart and loads the raw
 * string grid into it. FixNewChart then copies the stored settings onto that chart. Chart-wide
 * options come first, each applied only when the chart implements the matching capability
 * interface. Then come per-bar settings from row 0 of the info sheet, per-series settings from
 * column 0 and per-cell settings from the rest. Failures are logged rather than thrown, and the
 * chart is recalculated once at the end whether or not a step failed.
 */
using System;
using System.Collections;

namespace Wizard2004
{
    /// <summary>
    /// Summary description for ChartPolicyWorkshop.
    /// </summary>
    public class ChartPolicyWorkshop
    {
        #region Create Charts
        /// <summary>
        /// Maps a legacy chart-instance code to the subtype the factory understands. Both bar-mekko
        /// codes share one subtype. Any code not listed falls to the default and becomes a
        /// Marimekko chart, including CI_3DPIE and the dual-Y scatter codes 112 to 115.
        /// </summary>
        private static ChartSubTypeEnum GetChartTypeEnum(short chartInstance)
        {
            switch (chartInstance)
            {
                case Constants.CI_MARIMEKKO:
                    return ChartSubTypeEnum.Marimekko;
                case Constants.CI_BARMEKKO:
                case Constants.CI_STACKEDBARMEKKO:
                    return ChartSubTypeEnum.BarMekko;
                case Constants.CI_CASCADE:
                    return ChartSubTypeEnum.CascadeBar;
                case Constants.CI_SIMPLEBAR:
                    return ChartSubTypeEnum.SimpleBar;
                case Constants.CI_STDSTACKED:
                    return ChartSubTypeEnum.StdStacked;
                case Constants.CI_100STACKED:
                    return ChartSubTypeEnum.Stacked100LineBar;
                case Constants.CI_AREA:
                    return ChartSubTypeEnum.AreaLine;
                case Constants.CI_100AREA:
                    return ChartSubTypeEnum.Stacked100Area;
                case Constants.CI_BARLINE:
                    return ChartSubTypeEnum.BarLine;
                case Constants.CI_LINE:
                    return ChartSubTypeEnum.Lines;
                case Constants.CI_SIMPLEBARLINE:
                    return ChartSubTypeEnum.SimpleBarLine;
                case Constants.CI_2YSIMPLEBAR:
                    return ChartSubTypeEnum.DualYSimpleBar;
                case Constants.CI_2YBARLINE:
                    return ChartSubTypeEnum.DualYBarLine;
                case Constants.CI_2YSIMPLEBARLINE:
                    return ChartSubTypeEnum.DualYSimpleBarLine;
                case Constants.CI_2YLINE:
                    return ChartSubTypeEnum.DualYLine;
                // Bubble Charts
                case Constants.CI_XYLINEAR:
                    return ChartSubTypeEnum.XYLinear;
                case Constants.CI_XLOG:
                    return ChartSubTypeEnum.XLog;
                case Constants.CI_YLOG:
                    return ChartSubTypeEnum.YLog;
                case Constants.CI_XYLOG:
                    return ChartSubTypeEnum.XYLog;
                case Constants.CI_GROWTHGROWTH:
                    return ChartSubTypeEnum.GrowthGrowth;
                case Constants.CI_GROWTHSHARE:
                    return ChartSubTypeEnum.GrowthShare;
                case Constants.CI_ROSRMSVSROA:
                    return ChartSubTypeEnum.ROSRMSvsROA;
                // NewBubble
                case Constants.CI_XYLINEARSCATTER:
                    return ChartSubTypeEnum.XYLinearScatter;
                case Constants.CI_XLOGSCATTER:
                    return ChartSubTypeEnum.XLogScatter;
                case Constants.CI_YLOGSCATTER:
                    return ChartSubTypeEnum.YLogScatter;
                case Constants.CI_XYLOGSCATTER:
                    return ChartSubTypeEnum.XYLogScatter;
                case Constants.CI_HRZSIMPLEBAR:
                    return ChartSubTypeEnum.HorizontalSimpleBar;

                case Constants.CI_HRZSTDSTACKED:
                    return ChartSubTypeEnum.HorizontalStdStacked;

                case Constants.CI_2DPIE:
                    return ChartSubTypeEnum.Vertical2DPie;
                default:
                    return ChartSubTypeEnum.Marimekko;
            }
        }
        /// <summary>
        /// Returns null when the factory yields no chart for the mapped subtype. Otherwise it hands
        /// over the grid and its bounds, then initializes the data and updates the chart objects,
        /// in that order, before returning the chart.
        /// </summary>
        public static IChartPolicy CreateNewChart(short chartClass, short chartInstance, string[,] data, int maxRow, int maxColumn)
        {
            IChartPolicy theChart = null;

            theChart = ChartPolicyFactory.CreateNewChart(GetChartTypeEnum(chartInstance));

            if (theChart != null)
            {
                theChart.SetChartData(data, maxRow, maxColumn);
                theChart.InitializeChartData();
                theChart.UpdateChartObjects();
            }

            return theChart;
        }
        #endregion

        #region Fix Charts
        /// <summary>
        ///		FixAverageLines: Create Average Lines on the Y and Y2 axes by parsing ChartInfo FixedPositionLines
        ///		Note: Parsing Rules
        ///		aChart.theAverageLines[i].yaxis == 1 is a horizontal average line which is associated with the Dimension Y,
        ///		   aChart.theAverageLines[i].yaxis == 4 is associated with the Dimension Y2
        ///		   --- but do not count the line if the position type is 'FromColumn'(LineType == 7)
        ///		   Count is the total number of these average lines.
        ///		   if Count&gt;0, add the Average Lines with the associated Dimension.
        /// </summary>
        /// <param name="aLinearAxis">pass the linear axis for display</param>
        /// <param name="aChart">holds the average line settings</param>
        private static void FixAverageLines(LinearAxis aLinearAxis, ChartInfo aChart)
        {
            // Only Y and Y2 linear axes take average lines; an X linear axis passed in by
            // UpdateLinearAxis returns at the switch with nothing added. The ids 1 and 4 have the
            // same values as Constants.Y_AXIS and Constants.Y2_AXIS.
            int count;
            ArrayList theAverageLines;
            int raxisId;
            DimensionEnum raverageLineDimension;
            DimensionEnum theDimension;

            theDimension = aLinearAxis.Dimension;
            switch (theDimension)
            {
                case DimensionEnum.Y:
                    raxisId = 1; // YAxis
                    raverageLineDimension = DimensionEnum.Y;
                    break;
                case DimensionEnum.Y2:
                    raxisId = 4; // Y2Axis
                    raverageLineDimension = DimensionEnum.Y2;
                    break;
                default:
                    return;
            }

            // Exactly five stored average-line slots are scanned, so aChart.theAverageLines must
            // hold at least five entries.
            count = 0;
            for (int i = 0; i < 5; i++)
            {
                if (aChart.theAverageLines[i].yaxis == raxisId && aChart.theAverageLines[i].LineType != 7)
                    ++count;
            }

            // The count only decides whether the axis's line list is fetched at all; both loops
            // use the same filter, so every line counted is also added.
            if (count > 0)
            {
                // Add the average line to the linear axis
                theAverageLines = aLinearAxis.GetAverageLines();

                for (int i = 0; i < 5; i++)
                {
                    if (aChart.theAverageLines[i].yaxis == raxisId && aChart.theAverageLines[i].LineType != 7)
                    {
                        // The stored width is divided by 20 before use, so a stored width of 40
                        // becomes 2.0f.
                        theAverageLines.Add(new AverageLine(aChart.theAverageLines[i].Position,
                                                            aChart.theAverageLines[i].Label,
                                                            aChart.theAverageLines[i].LineWidth / 20.0f,
                                                            raverageLineDimension));
                    }
                }
            }
        }

        /// <summary>
        /// cp must not be null, because the finally block calls RecalculateChart on it
        /// unconditionally. An exception in any chart-wide step skips every later step in the try,
        /// including the per-bar, per-series and per-cell passes. The error is logged and the chart
        /// is still recalculated. The bar, series, segment and data-set helpers catch their own
        /// errors, so a failure inside them does not stop FixNewChart. axes is indexed by the
        /// Constants axis codes, so a chart with a Y2 axis needs an array that reaches index 4.
        /// </summary>
        public static void FixNewChart(IChartPolicy cp, ChartInfo aChart, InfoSheetData[,] theInfoSheet, AxisInfo[] axes, int maxRow, int maxCol)
        {
            try
            {
                // SP_NONE, SP_SHADING and any unknown shading code all give the default style.
                switch (aChart.Shading)
                {
                    case Constants.SP_COLOR:
                        cp.ChartStyle = FormatChartStyleEnum.Color;
                        break;
                    case Constants.SP_BW:
                        cp.ChartStyle = FormatChartStyleEnum.BW;
                        break;
                    default:
                        cp.ChartStyle = FormatChartStyleEnum.Default;
                        break;
                }

                if (cp is IBarSorting)
                {
                    IBarSorting barSorting = cp as IBarSorting;

                    // A set BarSort flag with the order sort gives Descending. For example,
                    // BarSort true with BarSortEx 1 gives Descending, while BarSort false with
                    // BarSortEx 1 reaches the switch and gives Ascending. Codes other than 1 to 3
                    // leave the chart's current bar order untouched.
                    if (aChart.BarSort == true && aChart.BarSortEx == Constants.SORT_ON_ORDER)
                    {
                        barSorting.BarSortOrder = SortTypeEnum.Descending;
                    }
                    else
                    {
                        switch (aChart.BarSortEx)
                        {
                            case Constants.SORT_ON_ORDER:
                                barSorting.BarSortOrder = SortTypeEnum.Ascending;
                                break;
                            case Constants.SORT_ON_VALUE:
                                barSorting.BarSortOrder = SortTypeEnum.Descending;
                                break;
                            case Constants.SORT_ON_ROW:
                                barSorting.BarSortOrder = SortTypeEnum.SecondSeries;
                                break;
                        }
                    }
                }

                // Series order uses the same code mapping without the BarSort flag; unknown codes
                // leave the current order as it is.
                if (cp is ISeriesSorting)
                {
                    ISeriesSorting chart = cp as ISeriesSorting;

                    switch (aChart.Sort)
                    {
                        case Constants.SORT_ON_ORDER:
                            chart.SeriesSortOrder = SortTypeEnum.Ascending;
                            break;
                        case Constants.SORT_ON_VALUE:
                            chart.SeriesSortOrder = SortTypeEnum.Descending;
                            break;
                        case Constants.SORT_ON_ROW:
                            chart.SeriesSortOrder = SortTypeEnum.SecondSeries;
                            break;
                    }
                }

                // Label display is resolved here, before the per-series pass, so legend visibility
                // is already fixed when series settings are applied.
                SetLabelDiplay(cp, aChart);

                if (cp is IBarTotals)
                {
                    ((IBarTotals)cp).IncludeBarTotals = aChart.barTotals;
                    UpdateNumberFormat(((IBarTotals)cp).BarTotalsNumberFormat, aChart.BarTotalsNumberFormat);
                }

                if (cp is IGrandTotal)
                {
                    ((IGrandTotal)cp).IncludeGrandTotal = aChart.GrandTotals;
                    UpdateNumberFormat(((IGrandTotal)cp).GrandTotalNumberFormat, aChart.GrandTotalsNumberFormat);
                }

                if (cp is IBarUserWidths)
                {
                    IBarUserWidths bw = cp as IBarUserWidths;


                    // Only the two known width codes are mapped. A user-specified width also
                    // points the chart at row 1 of the grid as the width row.
                    switch (aChart.BarWidthType)
                    {
                        case Constants.BW_COMPUTED:
                            bw.BarWidthType = BarWidthTypeEnum.Computed;
                            break;
                        case Constants.BW_USERSPEC:
                            bw.BarWidthType = BarWidthTypeEnum.UserSpec;
                            bw.SetUserBarWidthRow(1);
                            break;
                    }
                }

                if (cp is ISeriesComparisonLines)
                {
                    ((ISeriesComparisonLines)cp).ShowComparisonLines = aChart.AreSeriesLinked;
                }

                if (cp is ISegmentValues)
                {
                    ISegmentValues segmentValues = cp as ISegmentValues;

                    SetSegmentValueDisplay(segmentValues, aChart);
                }

                if (cp is ISeriesAsNetLine)
                {
                    ((ISeriesAsNetLine)cp).IncludeNetLineValues = aChart.DisplayNetLineValue;
                }

                if (cp is ILineChart)
                {
                    ((ILineChart)cp).UseLineStyles = aChart.UseLineStyles;
                }

                if (cp is IPieChart)
                {
                    ((IPieChart)cp).StartAngle = (float)aChart.StartAngle;
                }

                // Layout fractions are passed through unchanged, together with the flag that says
                // whether they are user-specified.
                cp.SetChartLayout(aChart.IsLayoutUserSpec,
                    aChart.ChartXOriginFraction,
                    aChart.ChartYOriginFraction,
                    aChart.ChartXExtentFraction,
                    aChart.ChartYExtentFraction,
                    aChart.RightColumnTableWidthFraction,
                    aChart.BottomRowTableHeightFraction);

                if (cp is INormativeBand)
                {
                    ((INormativeBand)cp).SetManualNomativeBand(aChart.UseManualAdjustedBands,
                                                             aChart.NBUserSlope,
                                                             aChart.NBUserIntercept,
                                                             aChart.NBUserStandardError);
                }

                if (cp is IRegressionLines)
                {
                    ((IRegressionLines)cp).RegressionLineNumberFormat(aChart.SlopeFormat == Constants.FM_PERCENT, aChart.SlopeNumDecimals);
                }

                // The X and Y axes are updated only when the chart exposes a non-null axis object.
                // An X axis is treated as categorical or linear depending on which interface the
                // chart implements.
                if (cp is ICategoricalXAxis && ((ICategoricalXAxis)cp).XAxis != null)
                {
                    UpdateCategoricalAxis(((ICategoricalXAxis)cp).XAxis, axes[Constants.X_AXIS]);
                }

                if (cp is ILinearYAxis && ((ILinearYAxis)cp).YAxis != null)
                {
                    UpdateLinearAxis(((ILinearYAxis)cp).YAxis, aChart, axes[Constants.Y_AXIS]);
                }

                if (cp is ILinearXAxis && ((ILinearXAxis)cp).XAxis != null)
                {
                    UpdateLinearAxis(((ILinearXAxis)cp).XAxis, aChart, axes[Constants.X_AXIS]);
                }

                if (cp is ILinearY2Axis)
                {
                    UpdateLinearAxis(((ILinearY2Axis)cp).Y2Axis, aChart, axes[Constants.Y2_AXIS]);
                }

                // The legacy flags describe varying sizes, so they are inverted to get the
                // fixed-size settings.
                if (cp is IDataTable)
                {
                    IDataTable table = cp as IDataTable;

                    table.FixedHeightDataTable = !aChart.UseVaryingRowTableHeights;
                    table.FixedWidthDataTable = !aChart.UseVaryingColumnTableWidths;
                }

                if (cp is IBubbleChart)
                {
                    IBubbleChart bubbleChart = cp as IBubbleChart;

                    UpdateReferenceBubble(bubbleChart, aChart, axes[Constants.Z_AXIS]);
                }

                if (cp is IGrowthShare)
                {
                    IGrowthShare gs = cp as IGrowthShare;

                    UpdateGrowthShareLines(gs, axes[Constants.Y_AXIS], axes[Constants.X_AXIS]);
                }

                // Bars are read across row 0, series down column 0, and then the inner cells,
                // using the same maxRow and maxCol bounds that CreateNewChart was given.
                UpdateBars(cp, theInfoSheet, maxCol);
                UpdateSeries(cp, theInfoSheet, maxRow);
                UpdateSegments(cp, theInfoSheet, maxRow, maxCol);

                if (cp is IDataSets)
                {
                    UpdateDataSets(cp as IDataSets, theInfoSheet, maxRow);
                }
            }
            catch (Exception ex)
            {
                // Logged only; the caller receives the chart as configured up to the failing step.
                Shell.Logger.LogError("Legacy Converter: FixNewChart", ex);
            }
            finally
            {
                // Runs after success or failure, so the chart always reflects whatever settings
                // were applied.
                cp.RecalculateChart();
            }
        }

        /// <summary>
        /// Value code 1 shows values with series labels, and 2 shows values alone. Every other
        /// code, including no-value, percentage and legend codes, hides values but keeps series
        /// text labels. The segment number format is copied in every case.
        /// </summary>
        private static void SetSegmentValueDisplay(ISegmentValues newChart, ChartInfo oldChart)
        {
            switch (oldChart.DisplaySegmentValues)
            {
                case Constants.SV_SHOW_VALUE_WITH_LABEL:
                    newChart.ShowValueLabels = true;
                    newChart.ShowSeriesTextLabels = true;
                    break;
                case Constants.SV_SHOW_VALUE_ONLY:
                    newChart.ShowValueLabels = true;
                    newChart.ShowSeriesTextLabels = false;
                    break;
                default:
                    newChart.ShowValueLabels = false;
                    newChart.ShowSeriesTextLabels = true;
                    break;
            }

            UpdateNumberFormat(newChart.SegmentNumberFormat, oldChart.SegmentValuesNumberFormat);
        }

        /// <summary>
        /// Starts from the stored hidden-label code and adjusts it for the chart kind, then applies
        /// it to the chart and sets legend visibility from the same final value.
        /// </summary>
        private static void SetLabelDiplay(IChartPolicy newChart, ChartInfo oldChart)
        {
            short displayLables;

            displayLables = oldChart.HiddenLabels;

            if (oldChart.Instance == Constants.CI_AREA || oldChart.Instance == Constants.CI_100AREA || oldChart.Instance == Constants.CI_2DPIE)
            {
                // For area, 100% area and 2D pie charts the meaning of "inside" is swapped.
                // HL_NONE (1) becomes HL_LABELSINSIDE (5), and HL_LABELSINSIDEANDLEGENDS (8)
                // becomes HL_LABELSANDLEGENDS (7), each pair in both directions. The switch tests
                // the original value, so a code is swapped only once. Other codes pass unchanged.
                switch (oldChart.HiddenLabels)
                {
                    case Constants.HL_NONE:
                        displayLables = Constants.HL_LABELSINSIDE;
                        break;
                    case Constants.HL_LABELSINSIDE:
                        displayLables = Constants.HL_NONE;
                        break;
                    case Constants.HL_LABELSINSIDEANDLEGENDS:
                        displayLables = Constants.HL_LABELSANDLEGENDS;
                        break;
                    case Constants.HL_LABELSANDLEGENDS:
                        displayLables = Constants.HL_LABELSINSIDEANDLEGENDS;
                        break;
                }
            }

            // Data-set charts that store their labels as legends override whatever the swap
            // produced.
            if (newChart is IDataSets && oldChart.AreDataSetLabelsDisplayedAsLegends == true)
            {
                displayLables = Constants.HL_LABELSASLEGENDS;
            }

            newChart.SetLabelDisplay(displayLables);

            if (newChart is ILegend)
            {
                ILegend cp = newChart as ILegend;

                // The legend is shown only for codes 4, 7 and 8. For example, an area chart stored
                // with code 8 is swapped to 7 and still shows its legend.
                cp.Legend.Visible = displayLables == Constants.HL_LABELSASLEGENDS || displayLables == Constants.HL_LABELSANDLEGENDS || displayLables == Constants.HL_LABELSINSIDEANDLEGENDS;
            }
        }

        /// <summary>
        /// The as-casts give null for interfaces the chart lacks, so each setting below is skipped
        /// for such charts. Column 0 is skipped; columns 1 to maxCol-1 of row 0 hold one bar each.
        /// Each column has its own try, so a bad column is logged and the loop moves on.
        /// </summary>
        private static void UpdateBars(IChartPolicy cp, InfoSheetData[,] theInfoSheet, int maxCol)
        {
            try
            {
                IDataTable cpAsTable = cp as IDataTable;
                ICascadeBars cascade = cp as ICascadeBars;
                IHideShowBars hashide = cp as IHideShowBars;
                IPlaceHolderBars placeholder = cp as IPlaceHolderBars;
                IBarSorting barSorting = cp as IBarSorting;

                for (int j = 1; j < maxCol; ++j)
                {
                    try
                    {
                        InfoSheetData theRow = theInfoSheet[0, j];

                        // Only CAGR and non-CAGR bar columns are turned into data-table columns.
                        if (theRow.IsNonCagrBar || theRow.IsCAGRBar)
                        {
                            if (cpAsTable != null)
                            {
                                DataTableFormatEnum displayAs;

                                // CAGR wins over the table display code. Otherwise code 1 gives a
                                // label-only column, and any other code gives value and label.
                                if (theRow.IsCAGRBar)
                                {
                                    displayAs = DataTableFormatEnum.CAGR;
                                }
                                else if (theRow.ShowAsTable == Constants.HT_SHOW_WITH_LABEL_ONLY)
                                {
                                    displayAs = DataTableFormatEnum.ShowOnlyLabel;
                                }
                                else
                                {
                                    displayAs = DataTableFormatEnum.ShowValueAndLabel;
                                }

                                // The number format starts from the default for the chosen display
                                // kind. It is then overwritten with the six stored fields
                                // UpdateNumberFormat copies.
                                NumberFormat numberFormat = DataTableEntry.GetDefaultNumberFormat(displayAs);

                                UpdateNumberFormat(numberFormat, theRow.TableFormat);

                                cpAsTable.SetAsDataColumn(j, displayAs, numberFormat, theRow.CAGRTotalLabel);
                            }
                        }

                        // Each bar flag is applied only when set. A cleared flag makes no call, so
                        // the chart's default for that bar stays in place.
                        if (cascade != null && theRow.IsTotalCascadeBar == true)
                        {
                            cascade.SetIsTotalBar(j, theRow.IsTotalCascadeBar);
                        }

                        if (hashide != null && theRow.IsHidden == true)
                        {
                            hashide.HideShowBar(j, !theRow.IsHidden);
                        }

                        if (placeholder != null && theRow.IsPlaceHolder == true)
                        {
                            placeholder.SetPlaceHolderBar(j, theRow.IsPlaceHolder);
                        }

                        if (barSorting != null && theRow.RemoveBarFromSort == true)
                        {
                            barSorting.IncludeBarInSort(j, !theRow.RemoveBarFromSort);
                        }
                    }
                    catch (Exception ex)
                    {
                        Shell.Logger.LogError("Legacy Converter: UpdateBars", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Legacy Converter: UpdateBars", ex);
            }
        }

        /// <summary>
        /// Rows 1 to maxRow-1 of column 0 describe one data set each. The chart supplies the name
        /// for row j, and all later calls address the data set by that name.
        /// </summary>
        private static void UpdateDataSets(IDataSets cp, InfoSheetData[,] theInfoSheet, int maxRow)
        {
            try
            {
                for (int j = 1; j < maxRow; ++j)
                {
                    try
                    {
                        InfoSheetData theRow = theInfoSheet[j, 0];
                        string theDataSetName = cp.GetDataSetName(j);

                        cp.SetRegressionLine(theDataSetName, theRow.IsRegressionLineDrawn, !theRow.IsRegressionLabelHidden);

                        // Color, line style and marker are applied only for positive codes, so 0
                        // keeps the chart's own choice. The regression line above is set for every
                        // row.
                        if (theRow.CustomColor > 0)
                        {
                            cp.SetCustomColor(theDataSetName, theRow.CustomColor);
                        }

                        if (theRow.LineType > 0)
                        {
                            cp.SetCustomLineStyle(theDataSetName, theRow.LineType, theRow.LineWidth);
                        }

                        if (theRow.CustomMarker > 0)
                        {
                            cp.SetCustomMarkerStyle(theDataSetName, theRow.CustomMarker, theRow.MarkerSize);
                        }

                        // DS_SCATTER is 0 and every connected display code is 1, so any nonzero
                        // style connects the points.
                        cp.ConnectDataSetWithLines(theDataSetName, theRow.DisplayStyle != 0);
                    }
                    catch (Exception ex)
                    {
                        Shell.Logger.LogError("Legacy Converter: UpdateDataSets", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Legacy Converter: UpdateDataSets", ex);
            }
        }

        /// <summary>
        /// Walks rows 1 to maxRow-1 of column 0, one series per row. A failing row is logged and
        /// the next row is still processed.
        /// </summary>
        private static void UpdateSeries(IChartPolicy cp, InfoSheetData[,] theInfoSheet, int maxRow)
        {
            try
            {
                for (int j = 1; j < maxRow; ++j)
                {
                    try
                    {
                        InfoSheetData theRow = theInfoSheet[j, 0];

                        // Table code 0 makes no call. Code 1 gives a label-only row, and any other
                        // positive code gives value and label. The format starts from new
                        // NumberFormat(false) before the stored fields are copied in.
                        if (cp is IDataTable && theRow.ShowAsTable > 0)
                        {
                            DataTableFormatEnum displayAs;

                            if (theRow.ShowAsTable == Constants.HT_SHOW_WITH_LABEL_ONLY)
                            {
                                displayAs = DataTableFormatEnum.ShowOnlyLabel;
                            }
                            else
                            {
                                displayAs = DataTableFormatEnum.ShowValueAndLabel;
                            }

                            NumberFormat numberFormat = new NumberFormat(false);

                            UpdateNumberFormat(numberFormat, theRow.TableFormat);

                            ((IDataTable)cp).SetAsDataRow(j, displayAs, numberFormat);
                        }

                        if (cp is IHideShowSeries && theRow.IsHidden == true)
                        {
                            ((IHideShowSeries)cp).HideShowSeries(j, !theRow.IsHidden);
                        }

                        if (cp is IPieChart && theRow.IsHighlighted == true)
                        {
                            ((IPieChart)cp).HighlightSeries(j, theRow.IsHighlighted);
                        }

                        // Series axis code 0 puts the series on Y and 1 on Y2; any other code
                        // leaves the series where the chart placed it.
                        if (cp is ILinearY2Axis)
                        {
                            switch (theRow.SeriesAxis)
                            {
                                case Constants.YA_LEFTAXIS:
                                    ((ILinearY2Axis)cp).SetSeriesAxis(j, DimensionEnum.Y);
                                    break;
                                case Constants.YA_RIGHTAXIS:
                                    ((ILinearY2Axis)cp).SetSeriesAxis(j, DimensionEnum.Y2);
                                    break;
                            }
                        }

                        if (cp is IOtherSeries && theRow.IsOther == true)
                        {
                            ((IOtherSeries)cp).AddOtherSeries(j);
                        }

                        // Line series type 3 converts a bar series to a line, using the chart's
                        // current markers-only setting when it is a line chart. Type 1 becomes a
                        // net line, and type 2 makes no change.
                        if (cp is ISeriesDisplay && theRow.SeriesType == Constants.ST_LINE)
                        {
                            bool useMarkerOnly = false;

                            if (cp is ILineChart)
                            {
                                useMarkerOnly = (cp as ILineChart).UseMarkersOnly;
                            }

                            ((ISeriesDisplay)cp).ConvertToLineSeries(j, useMarkerOnly);
                        }

                        if (cp is ISeriesAsNetLine && theRow.SeriesType == Constants.ST_DASHEDLINE)
                        {
                            ((ISeriesAsNetLine)cp).ConvertToNetLineSeries(j);
                        }

                        if (cp is INormativeBand && theRow.IsInNormative == true)
                        {
                            ((INormativeBand)cp).SeriesIncludedInNormativeBand(j, theRow.IsInNormative);
                        }

                        if (cp is IBubbleChart && theRow.IsOutlier == true)
                        {
                            ((IBubbleChart)cp).SetOutlierSeries(j, theRow.IsOutlier);
                        }

                        if (cp is ICustomSeriesColor && theRow.CustomColor > 0)
                        {
                            ((ICustomSeriesColor)cp).SetCustomSeriesColor(j, theRow.CustomColor);
                        }

                        if (cp is ICustomSeriesPattern && theRow.CustomPattern > 0)
                        {
                            ((ICustomSeriesPattern)cp).SetCustomSeriesPattern(j, theRow.CustomPattern);
                        }

                        if (cp is ICustomSeriesBorder && theRow.BorderType > 0)
                        {
                            ((ICustomSeriesBorder)cp).SetCustomSeriesBorder(j, theRow.BorderType);
                        }

                        // A line style is applied only for a positive line type. The marker style
                        // is sent for every row of a line chart, even when the stored marker code
                        // is 0.
                        if (cp is ILineChart)
                        {
                            if (theRow.LineType > 0)
                            {
                                ((ILineChart)cp).SetCustomSeriesLineStyle(j, theRow.LineType, theRow.LineWidth);
                            }

                            ((ILineChart)cp).SetCustomSeriesMarkerStyle(j, theRow.CustomMarker, theRow.MarkerSize);
                        }
                    }
                    catch (Exception ex)
                    {
                        Shell.Logger.LogError("Legacy Converter: UpdataSeries", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Legacy Converter: UpdataSeries", ex);
            }
        }

        /// <summary>
        /// Returns early when the chart supports none of the three per-cell features. Otherwise it
        /// visits every inner cell with column i outer and row j inner, from 1 up to the bounds.
        /// Row 0 and column 0 are left to UpdateBars and UpdateSeries.
        /// </summary>
        private static void UpdateSegments(IChartPolicy cp, InfoSheetData[,] theInfoSheet, int maxRow, int maxCol)
        {
            try
            {
                ICustomSegmentStyle customSegment = cp as ICustomSegmentStyle;
                ISegmentLinks segmentLink = cp as ISegmentLinks;
                IOtherSeries otherSeries = cp as IOtherSeries;

                if (customSegment == null && segmentLink == null && otherSeries == null)
                {
                    return;
                }

                for (int i = 1; i < maxCol; ++i)
                {
                    for (int j = 1; j < maxRow; ++j)
                    {
                        try
                        {
                            // Each cell has its own try, so one failing cell does not stop the
                            // rest.
                            InfoSheetData theRow = theInfoSheet[j, i];

                            if (customSegment != null)
                            {
                                if (theRow.CustomColor > 0)
                                {
                                    customSegment.SetCustomSegmentColor(j, i, theRow.CustomColor);
                                }

                                if (theRow.CustomPattern > 0)
                                {
                                    customSegment.SetCustomSegmentPattern(j, i, theRow.CustomPattern);
                                }
                            }

                            if (segmentLink != null)
                            {
                                // Each link passes the target row and column and whether it
                                // attaches to the target's top. Top and bottom links are set
                                // independently.
                                if (theRow.IsTopLinked == true)
                                {
                                    segmentLink.LinkSegmentTop(j, i, theRow.TopLinktoRow, theRow.TopLinktoColumn, theRow.IsTopLinkedtoTop);
                                }

                                if (theRow.IsBottomLinked == true)
                                {
                                    segmentLink.LinkSegmentBottom(j, i, theRow.BottomLinktoRow, theRow.BottomLinktoColumn, theRow.IsBottomLinkedtoTop);
                                }
                            }

                            if (otherSeries != null && theRow.IsInOther == true)
                            {
                                otherSeries.AddSegmentToOtherSeries(j, i);
                            }
                        }
                        catch (Exception ex)
                        {
                            Shell.Logger.LogError("Legacy Converter: UpdateSegments", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Legacy Converter: UpdateSegments", ex);
            }

        }

        /// <summary>
        /// Copies title, format, tick, label and line visibility, scale and direction from the
        /// stored axis, then adds average lines for Y and Y2 axes.
        /// </summary>
        private static void UpdateLinearAxis(LinearAxis newAxis, ChartInfo oldChart, AxisInfo oldAxis)
        {
            newAxis.Title = oldAxis.Title;
            // The title read back from the axis decides label hiding, so an empty title hides the
            // axis label.
            newAxis.IsAxisLabelHidden = newAxis.Title.CompareTo("") == 0;
            UpdateNumberFormat(newAxis.NumberFormat, oldAxis.NumberFormat);
            // Tick marks are hidden only for TP_LOW (2); every other visibility code shows them.
            newAxis.AreTickMarksHidden = oldAxis.HideTickMarks == Constants.TP_LOW;
            newAxis.AreLabelsHidden = oldAxis.HideValueLabels;
            newAxis.Visible = !oldAxis.HideAxisLine;
            newAxis.IsScaleComputed = oldAxis.ScaleComputed;

            // Stored scale bounds and interval are copied only when the scale is not computed; a
            // computed scale keeps the chart's own values.
            if (!newAxis.IsScaleComputed)
            {
                newAxis.ScaleMaxValue = oldAxis.ScaleMax;
                newAxis.ScaleMinValue = oldAxis.ScaleMin;
                newAxis.MajorScaleInterval = oldAxis.ScaleInterval;
            }

            newAxis.IsScaleReversed = oldAxis.ReverseScale;

            FixAverageLines(newAxis, oldChart);
        }

        private static void UpdateReferenceBubble(IBubbleChart newRB, ChartInfo oldChart, AxisInfo oldRB)
        {
            newRB.ReferenceBubbleValue = oldRB.ReferenceBubbleValue;
            newRB.ReferenceBubbleTitle = oldRB.ReferenceBubbleText;
            // A stored user reference bubble turns automatic sizing off.
            newRB.IsReferenceBubbleAutomatic = !oldChart.IsUserReferenceBubble;
            newRB.IsReferenceBubbleVisible = !oldRB.IsReferenceBubbleHidden;
            UpdateNumberFormat(newRB.ReferenceBubbleNumberFormat, oldRB.NumberFormat);
        }

        /// <summary>
        /// The competitive line and share line come from the X axis record, and the growth line
        /// from the Y axis record.
        /// </summary>
        private static void UpdateGrowthShareLines(IGrowthShare growthShare, AxisInfo yAxis, AxisInfo xAxis)
        {
            growthShare.CompetitiveLineValue = xAxis.CompetitiveAreaLinePosition;
            growthShare.GrowthLineValue = yAxis.GrowthShareLinePosition;
            growthShare.ShareLineValue = xAxis.GrowthShareLinePosition;
        }

        /// <summary>
        /// Copies six fields from the stored format onto the new one in place.
        /// </summary>
        private static void UpdateNumberFormat(NumberFormat newNF, NumberFormatInfo oldNF)
        {
            // Only FM_PERCENT (2) counts as a percentage; FM_PERCENT_WITHOUTSIGN (6) and every
            // other code do not.
            newNF.ShowAsPercentage = (oldNF.Format == Constants.FM_PERCENT);
            newNF.UnitInfo = oldNF.UnitType;
            newNF.CurrencyInfo = oldNF.CurrencyType;
            newNF.UseThousandSeparator = oldNF.ThousandSeparator;
            // Decimal places are copied even when auto format is on.
            newNF.UseAutoFormat = oldNF.UseComputedDecimalPlaces;
            newNF.DecimalPlaces = oldNF.UserDefinedDecimalPlaces;
        }

        /// <summary>
        /// Tick settings change only when the axis allows tick marks and they are not already
        /// hidden. AreTickMarksHidden is read before this block can overwrite it.
        /// </summary>
        private static void UpdateCategoricalAxis(CategoricalAxis newAxis, AxisInfo oldAxis)
        {
            newAxis.Title = oldAxis.Title;
            newAxis.IsAxisLabelHidden = newAxis.Title.CompareTo("") == 0;

            // Tick codes outside 0 to 3 leave the current tick position.
            if (newAxis.AllowShowTickMarks && !newAxis.AreTickMarksHidden)
            {
                switch (oldAxis.MajorTicMarks)
                {
                    case Constants.TL_INSIDE:
                        newAxis.MajorTickMarkPosition = TickMarkPositionEnum.Inside;
                        break;
                    case Constants.TL_OUTSIDE:
                        newAxis.MajorTickMarkPosition = TickMarkPositionEnum.Outside;
                        break;
                    case Constants.TL_CROSS:
                        newAxis.MajorTickMarkPosition = TickMarkPositionEnum.Cross;
                        break;
                    case Constants.TL_NONE:
                        newAxis.MajorTickMarkPosition = TickMarkPositionEnum.None;
                        break;
                }

                // TP_LOW hides ticks and TP_HIGH shows every nth tick. TP_NONE and TP_NEXTTOAXIS
                // clear both flags.
                newAxis.AreTickMarksHidden = oldAxis.HideTickMarks == Constants.TP_LOW;
                newAxis.ShowEveryNthTickMark = oldAxis.HideTickMarks == Constants.TP_HIGH;
            }

            // Axis line visibility is applied whether or not the tick block ran.
            newAxis.Visible = !oldAxis.HideAxisLine;
        }
        #endregion
    }
}
