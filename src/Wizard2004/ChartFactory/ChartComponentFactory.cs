using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// Class that handles creation of Axis and labels
    /// with their defaults for all chart subtypes.
    /// </summary>
    public class ChartComponentFactory
    {
        public const bool DefaultIncludeBarTotals = true;
        public const bool DefaultIncludeGrandTotals = true;

        /// <summary>
        /// Private constructor: all members are static.
        /// </summary>
        private ChartComponentFactory() { }

        #region Axis

        #region NumberFormat

        /// <summary>
        /// Create default for all segment value (a number value for the segment) labels
        /// of all subtypes, Number.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat SegmentValuesNumberFormat {
            get {
                // A new instance on every get, so callers can change it without affecting other
                // users of the default.
                return new NumberFormat(false) { ShowSign = false };
            }
        }

        /// <summary>
        /// Create default for all segment percentage value (a percent value for the segment) labels
        /// of all subtypes, Percent
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat SegmentPercentNumberFormat {
            get {
                NumberFormat val = new NumberFormat(true);
                val.ShowSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create default for all Lines segment value (a number value) labels
        /// of all subtypes, Number
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat LinesValuesNumberFormat {
            get {
                return new NumberFormat(false);
            }
        }

        /// <summary>
        /// Create default for all grand total (a number, Number)
        /// labels of all subtypes.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat GrandTotalNumberFormat {
            get {
                return new NumberFormat(false);
            }
        }

        /// <summary>
        /// Create default for each bar total (a number, Number) label
        /// of all subtypes.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat BarTotalsNumberFormat {
            get {
                // Delegates to the segment getter, so bar totals also get a fresh instance with
                // ShowSign off.
                return SegmentValuesNumberFormat;
            }
        }

        /// <summary>
        /// Create default for data table values labels
        /// of all subtypes.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat DataTableNumberFormat {
            get {
                return new NumberFormat(false);
            }
        }

        /// <summary>
        /// Create default for all lines value (a number value, Number category) labels
        /// of all subtypes.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        public static Wizard2004.NumberFormat GrowthLinesValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(false);
                val.ShowPlusSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create default for all lines percent value (a percent value, Percent category) labels
        /// of all subtypes.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels-none for the user.
        /// </remarks>
        public static Wizard2004.NumberFormat GrowthLinesPercentValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(true);
                val.ShowPlusSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create default for all bar comparison (growth/density) lines value (a number value) labels
        /// of all subtypes, Number category.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        ///  DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none) for the user.
        /// </remarks>
        public static Wizard2004.NumberFormat BarComparisonLinesValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(false);
                val.ShowPlusSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create default for all bar comparison (growth/density) lines percentage value (a percentage value) labels
        /// of all subtypes, Percent category
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        ///  DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none) for the user.
        /// </remarks>
        public static Wizard2004.NumberFormat BarComparisonLinesPercentValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(true);
                val.ShowPlusSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create default for all segment comparison (growth) lines value (a number value) labels
        /// of all subtypes, Number category.
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat SegmentComparisonLinesValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(false);
                val.ShowPlusSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create default for all segment comparison (growth) lines percentage value (a percentage value) labels
        /// of all subtypes, Percent category
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat SegmentComparisonLinesPercentValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(true);
                val.ShowPlusSign = true;
                return val;
            }
        }

        /// <summary>
        /// Create regression line value (a percentage value) labels
        /// of all subtypes, Percent category
        /// </summary>
        /// <value>A new NumberFormat with default values</value>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking 
        /// the text box values to the model numberformat values, which are
        /// read from the xml, so the user can change them, or they may be missing
        /// which means the user can eliminate the labels (none).
        /// </remarks>
        public static Wizard2004.NumberFormat RegressionLinesValuesNumberFormat {
            get {
                NumberFormat val = new NumberFormat(false);
                // Zero calculated decimal places, shown as a signed percentage.
                val.CalculatedDecimalPlaces = 0;
                val.ShowAsPercentage = true;
                val.ShowSign = true;
                val.UseAutoFormat = true;
                return val;
            }
        }
        #endregion

        /// <summary>
        /// Default Axis creation for both vertical or horizontal presentation types
        /// </summary>
        /// <param name="chartType">Chart subtype</param>
        /// <param name="axisType">Axis type, Y, X,Z,Y2, HLC_YAxisType</param>
        /// <param name="chartOrientation">Horizontal or Vertical</param>
        /// <returns>Default axis or null if axistype didn't match created one</returns>
        /// <remarks>
        /// The x attribute value is only expected to be different from default attribute
        /// value for ChartSubType Bubble, when the axis type is Z.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static Axis DefaultAxis(ChartSubTypeEnum chartType, AxisType axisType, ChartOrientation chartOrientation = ChartOrientation.Vertical)
        {
            Axis axis;
            switch (axisType)
            {
                case AxisType.Y2Axis:
                    axis = DefaultY2Axis(chartType);
                    // No null check is needed here, because DefaultY2Axis returns an axis on every
                    // branch.
                    axis.Dimension = chartOrientation == ChartOrientation.Vertical ? DimensionEnum.Y2 : DimensionEnum.X2;
                    return axis;

                case AxisType.YAxis:
                    axis = DefaultYAxis(chartType);
                    // DefaultYAxis returns null for HLC and any unlisted subtype. That null is
                    // passed on to the caller.
                    if (axis != null)
                    {
                        // The dimension set here overrides whatever the constructor chose.
                        // Horizontal orientation maps the value axis onto X.
                        axis.Dimension = chartOrientation == ChartOrientation.Vertical ? DimensionEnum.Y : DimensionEnum.X;
                    }
                    return axis;

                case AxisType.XAxis:
                    axis = DefaultXAxis(chartType);
                    break;

                default:
                    // HLC_YAxisType and any other axis type have no default here.
                    return null;
            }

            if (axis != null)
            {
                // Only the X case reaches here. The category axis swaps to Y in horizontal charts,
                // so it is the mirror of the value axis.
                axis.Dimension = chartOrientation == ChartOrientation.Vertical ? DimensionEnum.X : DimensionEnum.Y;
            }

            return axis;
        }

        /// <summary>
        /// Create default Y (vertical) axis for va subtype.
        /// </summary>
        /// <param name="chartType">Chart sub type</param>
        /// <returns>Created axis</returns>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking to static data that may change.
        /// </remarks>
        public static Axis DefaultYAxis(ChartSubTypeEnum chartType)
        {
            switch (chartType)
            {
                case ChartSubTypeEnum.VerticalBar_Stacked:
                case ChartSubTypeEnum.VerticalBar_Overlap:
                case ChartSubTypeEnum.VerticalBar_Cluster:
                case ChartSubTypeEnum.VerticalBar_SegmentComparison:
                case ChartSubTypeEnum.VerticalBar_StackBarComparison:
                case ChartSubTypeEnum.VerticalBar_MultiBarComparison:
                case ChartSubTypeEnum.VerticalBar_BarComparison:
                case ChartSubTypeEnum.HorizontalBar_StackBarComparison:
                case ChartSubTypeEnum.HorizontalBar_SegmentComparison:
                case ChartSubTypeEnum.Pie_Simple:
                // The engine's bar, cluster, pie and area types
                case ChartSubTypeEnum.Normal:
                case ChartSubTypeEnum.StackedBar:
                case ChartSubTypeEnum.HorizontalStackedBar:
                case ChartSubTypeEnum.TwoYStackedBarLine:
                case ChartSubTypeEnum.CascadeBarChart:
                case ChartSubTypeEnum.StackedCascadeBarChart:
                case ChartSubTypeEnum.Cluster:
                case ChartSubTypeEnum.HorizontalCluster:
                case ChartSubTypeEnum.Cluster2YSegment:
                case ChartSubTypeEnum.Cluster2YSegmentLine:
                case ChartSubTypeEnum.Pie_Spreadsheet:
                case ChartSubTypeEnum.AREA:
                    // Convertable is false for these subtypes; only the two horizontal comparison
                    // subtypes below get true.
                    return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true, Convertable = false };

                case ChartSubTypeEnum.HorizontalBar_MultiBarComparison:
                case ChartSubTypeEnum.HorizontalBar_BarComparison:
                    return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true, Convertable = true };

                case ChartSubTypeEnum.VerticalBar_100Percent_Stacked:
                case ChartSubTypeEnum.VerticalBar_100Percent_Cluster:
                case ChartSubTypeEnum.Donut_Simple:
                case ChartSubTypeEnum.MARIMEKKO:
                case ChartSubTypeEnum.HundredPctStacked:
                case ChartSubTypeEnum.HundredPctArea:
                    {
                        // The second constructor argument is true only for these 100% and donut
                        // subtypes.
                        LinearAxis val = new LinearAxis(DimensionEnum.Y, true, AxisType.YAxis);
                        val.HasSeriesAssigned = true;
                        val.Convertable = false;
                        val.SetAxis100Percent();
                        return val;
                    }

                case ChartSubTypeEnum.HorizontalBar_100Percent_Cluster:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Overlap:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Stacked:
                    {
                        // These start on DimensionEnum.X, but DefaultAxis overwrites Dimension from
                        // the orientation anyway.
                        LinearAxis val = new LinearAxis(DimensionEnum.X, false, AxisType.YAxis) { HasSeriesAssigned = true, Convertable = false };
                        val.SetAxis100Percent();
                        return val;
                    }

                // These are vertical charts by definition because they originate with Excel that only supports vertical orientation.
                // We want to be able to convert them to horizontal orientation because we manually undo the swap that Excel does.
                case ChartSubTypeEnum.Line_Smooth:
                case ChartSubTypeEnum.Line_Standard:
                case ChartSubTypeEnum.Scatter:
                case ChartSubTypeEnum.PolarLine_Standard:
                case ChartSubTypeEnum.PolarScatter:
                case ChartSubTypeEnum.Bubble:
                case ChartSubTypeEnum.Line:
                case ChartSubTypeEnum.TwoYLineChart:
                case ChartSubTypeEnum.ScatterChart:
                case ChartSubTypeEnum.ScatterChartLogX:
                case ChartSubTypeEnum.ScatterChartLogY:
                case ChartSubTypeEnum.ScatterChartLogXLogY:
                case ChartSubTypeEnum.ScatterLinear:
                case ChartSubTypeEnum.ScatterLinearLog:
                case ChartSubTypeEnum.ScatterLogLinear:
                case ChartSubTypeEnum.ScatterLogLog:
                case ChartSubTypeEnum.GrowthGrowth:
                case ChartSubTypeEnum.GrowthShare:
                case ChartSubTypeEnum.NormalRange:
                    {
                        // A zero line is shown because values on these axes can cross zero.
                        LinearAxis val = new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis);
                        val.HasSeriesAssigned = true;
                        val.IsZeroLineVisible = true;
                        return val;
                    }

                case ChartSubTypeEnum.Area_Standard:
                    // Fixed scale from 0 to 0.20 with a 0.05 step, giving ticks at 0, 0.05, 0.10,
                    // 0.15 and 0.20, shown as 0% to 20%. IsScaleComputed false keeps the data from
                    // resizing it.
                    return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true, IsZeroLineVisible = true, NumberFormat = { ShowAsPercentage = true }, IsScaleComputed=false, ScaleMaxValue=0.20, ScaleMinValue=0.0, MajorScaleInterval=0.05 };

                case ChartSubTypeEnum.VerticalBar_GrowthLinesSegmentComparison:
                case ChartSubTypeEnum.VerticalBar_GrowthLinesBarComparison:
                case ChartSubTypeEnum.HorizontalBar_GrowthLinesSegmentComparison:
                case ChartSubTypeEnum.HorizontalBar_GrowthLinesBarComparison:
                    // Growth-line subtypes use a logarithmic value axis with no zero line, since
                    // zero cannot be placed on a log scale.
                    return new LogAxis(DimensionEnum.Y, false, AxisType.YAxis) { HasSeriesAssigned = true, IsZeroLineVisible = false };

                case ChartSubTypeEnum.HLC:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Create default Y2 (probably vertical but might be horizontal) axis for va subtype.
        /// </summary>
        /// <param name="chartType">Chart sub type</param>
        /// <returns>Created axis</returns>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking to static data that may change.
        /// </remarks>
        public static Axis DefaultY2Axis(ChartSubTypeEnum chartType)
        {
            // This range test depends on the declared order of ChartSubTypeEnum. Adding or
            // reordering members between these two bounds changes which subtypes take this branch.
            if ((chartType >= ChartSubTypeEnum.VerticalBar_BarComparison && chartType <= ChartSubTypeEnum.HorizontalBar_SegmentComparison)
                || chartType == ChartSubTypeEnum.HorizontalBar_100Percent_Cluster)
            {
                return new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis) { Convertable = false };
            }
            else if (chartType == ChartSubTypeEnum.HorizontalBar_BarComparison)
            {
                return new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis) { Convertable = true };
            }
            else
            {
                return new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis) { Convertable = false };
            }
        }


        /// <summary>
        /// Create default X (horizontal) axis for a subtype.
        /// </summary>
        /// <param name="chartType">Chart sub type</param>
        /// <returns>Created axis</returns>
        /// <remarks>
        /// DefaultChartComponentFactory has to create a new copy, to avoid linking to static data that may change.
        /// </remarks>
        public static Axis DefaultXAxis(ChartSubTypeEnum chartType)
        {
            switch (chartType)
            {
                case ChartSubTypeEnum.Pie_Simple:
                case ChartSubTypeEnum.Donut_Simple:
                case ChartSubTypeEnum.HorizontalBar_MultiBarComparison:
                case ChartSubTypeEnum.HorizontalBar_BarComparison:
                case ChartSubTypeEnum.Pie_Spreadsheet:
                    // Pie, donut and horizontal comparison subtypes share the same two true flags
                    // on their category axis.
                    return new CategoricalAxis(DimensionEnum.X, true, true);

                case ChartSubTypeEnum.VerticalBar_100Percent_Stacked:
                case ChartSubTypeEnum.VerticalBar_Stacked:
                case ChartSubTypeEnum.Normal:
                case ChartSubTypeEnum.MARIMEKKO:
                case ChartSubTypeEnum.HundredPctStacked:
                case ChartSubTypeEnum.StackedBar:
                case ChartSubTypeEnum.HorizontalStackedBar:
                case ChartSubTypeEnum.TwoYStackedBarLine:
                case ChartSubTypeEnum.AREA:
                case ChartSubTypeEnum.HundredPctArea:
                case ChartSubTypeEnum.Line:
                case ChartSubTypeEnum.TwoYLineChart:
                    return new CategoricalAxis(DimensionEnum.X, false, false);

                case ChartSubTypeEnum.VerticalBar_Overlap:
                case ChartSubTypeEnum.VerticalBar_Cluster:
                case ChartSubTypeEnum.VerticalBar_SegmentComparison:
                case ChartSubTypeEnum.VerticalBar_StackBarComparison:
                case ChartSubTypeEnum.VerticalBar_MultiBarComparison:
                case ChartSubTypeEnum.VerticalBar_BarComparison:
                case ChartSubTypeEnum.VerticalBar_100Percent_Cluster:
                case ChartSubTypeEnum.HorizontalBar_StackBarComparison:
                case ChartSubTypeEnum.HorizontalBar_SegmentComparison:
                case ChartSubTypeEnum.CascadeBarChart:
                case ChartSubTypeEnum.StackedCascadeBarChart:
                case ChartSubTypeEnum.Cluster:
                case ChartSubTypeEnum.HorizontalCluster:
                case ChartSubTypeEnum.Cluster2YSegment:
                case ChartSubTypeEnum.Cluster2YSegmentLine:
                    return new CategoricalAxis(DimensionEnum.X, true, false);

                case ChartSubTypeEnum.HorizontalBar_100Percent_Cluster:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Overlap:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Stacked:
                    // Like the Y axis for these subtypes, the constructor dimension is later
                    // replaced by DefaultAxis from the orientation.
                    return new CategoricalAxis(DimensionEnum.Y, true, false);

                case ChartSubTypeEnum.Line_Smooth:
                case ChartSubTypeEnum.VerticalBar_GrowthLinesSegmentComparison:
                case ChartSubTypeEnum.Scatter:
                case ChartSubTypeEnum.PolarScatter:
                case ChartSubTypeEnum.HorizontalBar_GrowthLinesSegmentComparison:
                case ChartSubTypeEnum.ScatterChart:
                case ChartSubTypeEnum.ScatterChartLogX:
                case ChartSubTypeEnum.ScatterChartLogY:
                case ChartSubTypeEnum.ScatterChartLogXLogY:
                case ChartSubTypeEnum.ScatterLinear:
                case ChartSubTypeEnum.ScatterLinearLog:
                case ChartSubTypeEnum.ScatterLogLinear:
                case ChartSubTypeEnum.ScatterLogLog:
                case ChartSubTypeEnum.GrowthGrowth:
                case ChartSubTypeEnum.GrowthShare:
                case ChartSubTypeEnum.NormalRange:
                    // These subtypes get a numeric linear X axis with a zero line instead of a
                    // category axis.
                    return new LinearAxis(DimensionEnum.X, false, AxisType.XAxis) { HasSeriesAssigned = true, IsZeroLineVisible = true };

                case ChartSubTypeEnum.Line_Standard:
                case ChartSubTypeEnum.VerticalBar_GrowthLinesBarComparison:
                case ChartSubTypeEnum.PolarLine_Standard:
                case ChartSubTypeEnum.Bubble:
                case ChartSubTypeEnum.HorizontalBar_GrowthLinesBarComparison:
                    // A log X axis has no zero line, because zero cannot be placed on a log scale.
                    return new LogAxis(DimensionEnum.X, false, AxisType.XAxis) { HasSeriesAssigned = true, IsZeroLineVisible = false };

                case ChartSubTypeEnum.Area_Standard:
                    LogAxis logAxis = new LogAxis(DimensionEnum.X, false, AxisType.XAxis) { HasSeriesAssigned = true, IsZeroLineVisible = false };
                    // Reversed fixed log scale from 10 down to 0.1, which spans two decades: 10, 1
                    // and 0.1.
                    logAxis.IsScaleReversed = true;
                    logAxis.IsScaleComputed = false;
                    logAxis.ScaleMaxValue = 10.0;
                    logAxis.ScaleMinValue = 0.1;
                    return logAxis;

                case ChartSubTypeEnum.HLC:
                default:
                    // HLC and any unlisted subtype get no default X axis.
                    return null;
            }
        }

        #endregion

        #region Labels

        /// <summary>
        /// Gets the series label display
        /// </summary>
        /// <param name="chartType">Chart sub type</param>
        /// <returns>The series label display</returns>
        /// <remarks>
        /// DefaultChartComponentFactory has to return a new copy, to avoid linking to static data that may change.
        /// </remarks>
        public static SeriesLabelDisplayEnum DefaultSeriesLabelDisplay(ChartSubTypeEnum chartType)
        {
            switch (chartType)
            {
                case ChartSubTypeEnum.Pie_Simple:
                case ChartSubTypeEnum.Donut_Simple:
                case ChartSubTypeEnum.Funnel:
                    // Funnel appears only here: it has no default axes above, but still has a
                    // label placement.
                    return SeriesLabelDisplayEnum.ShowAllOutside;

                case ChartSubTypeEnum.VerticalBar_Overlap:
                case ChartSubTypeEnum.VerticalBar_Cluster:
                case ChartSubTypeEnum.VerticalBar_SegmentComparison:
                case ChartSubTypeEnum.VerticalBar_StackBarComparison:
                case ChartSubTypeEnum.VerticalBar_MultiBarComparison:
                case ChartSubTypeEnum.VerticalBar_BarComparison:
                case ChartSubTypeEnum.VerticalBar_100Percent_Cluster:
                case ChartSubTypeEnum.HorizontalBar_StackBarComparison:
                case ChartSubTypeEnum.HorizontalBar_SegmentComparison:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Cluster:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Overlap:
                case ChartSubTypeEnum.HorizontalBar_100Percent_Stacked:
                    // Comparison and 100% subtypes label only the first bar, while every unlisted
                    // subtype shows all labels.
                    return SeriesLabelDisplayEnum.ShowFirstBarOnly;

                default:
                    return SeriesLabelDisplayEnum.ShowAll;
            }
        }

        /// <summary>
        /// Gets the legend item order for va chart type
        /// </summary>
        /// <param name="chartType">Chart sub type</param>
        /// <returns>The legend item order</returns>
        /// <remarks>
        /// DefaultChartComponentFactory has to return a new copy, to avoid linking to static data that may change.
        /// </remarks>
        public static LegendItemOrderEnum DefaultLegendOrder(ChartSubTypeEnum chartType)
        {
            switch (chartType)
            {
                case ChartSubTypeEnum.VerticalBar_100Percent_Stacked:
                case ChartSubTypeEnum.VerticalBar_Stacked:
                case ChartSubTypeEnum.VerticalBar_100Percent_Cluster:
                case ChartSubTypeEnum.VerticalBar_StackBarComparison:
                case ChartSubTypeEnum.HorizontalBar_StackBarComparison:
                case ChartSubTypeEnum.VerticalBar_MultiBarComparison:
                    return LegendItemOrderEnum.SeriesDisplayInFirstBar;

                // These give the same order as the group above, kept as a separate group for the
                // horizontal comparison subtypes.
                case ChartSubTypeEnum.HorizontalBar_MultiBarComparison:
                case ChartSubTypeEnum.HorizontalBar_BarComparison:
                    return LegendItemOrderEnum.SeriesDisplayInFirstBar;

                default:
                    // Every subtype not listed, including those without default axes, uses the
                    // reversed spreadsheet order.
                    return LegendItemOrderEnum.ReversedSpreadSheetOrder;
            }
        }

        #endregion
    }
}
