/*
 * Declares chart data and formatting enums and a date-policy interface. Most values are implicit
 * and sequential, and several enums carry aliases that share a value. Wherever no value is
 * written, stored or cast numbers depend on declaration order, so inserting a member shifts every
 * later value.
 */
namespace Wizard2004
{
	using System;

	public enum ChartLineType {
		ValueAxes,
		CategoricalAxes,
		QuadrantLines,
		NormativeBandLines,
		GrowthShareLines,
		GrowthGrowthLines,
		LineBelowDataColumn,
		GridLines,
		NetLineSeries,
		AverageLines,
		VerticalLines,
		GrowthLines,
		BarComparisonLines,
		SegmentComparisonLines,
		SegmentComparisonProjectingLines,
		ChartBorder,
		SegmentBorder,
		LegendBorder,
		ReferenceBubbleBorder,
		SegmentLinks,
		AnnotationLines,
		AxisBreakLines,
		AxesLines,
		DataColumnTotals,
		AxesBreakLines,
		NetLines,
		SegmentLink,
		Annotation,
		SegmentProjectingLines,
		SegmentBorders,
		Legend,
		RefBubble,
		AxesTicks
	};

	/// <summary>
	/// Orders its members differently from NewGantt.IntervalType: casting NewGantt Years (1) by
	/// value gives Periods here, while Months (3) lands on Month.
	/// </summary>
	public enum IntervalType 
	{ 
		None, 
		Periods, 
		Date, 
		Month, 
		Quarter, 
		Year, 
		Week, 
		Day, 
		HourMinute, 
		Custom
	}

	public enum ColumnDataType
	{
		String = 0,
		Double = 1
	}

	public enum GrandTotalCalcEnum 
	{
		SumTotals = 0,
		SumWidths,
		SumTotalsXWidths
	}

	public enum HeaderTypeEnum
	{
		None = 0,
		Level1,
		Level2,
		Both,
		Unused,
		AllNetwork,
		Relative,
		Default,
		REPEAT_CHART_HEADER,
		NONE = None
	}

	public enum CellsShiftEnum
	{
		LeftRight = 0,
		UpDown,
		EntireRow,
		EntireColumn,
	}

	/// <summary>
	/// No member is 0, so default(BarWidthTypeEnum) has no name; implicit values run from Data 3 to
	/// manual 14, and Automatic aliases Computed.
	/// </summary>
	public enum BarWidthTypeEnum
	{
		Computed		= 1,
		UserSpecified	= 2,
		Data,
		Serie1Series,
		Series,
		Auto,
		Percentage,
		UserSpec,
		FromRowIndex,
		SelectRow,
		StackedBarDescriptionWidth,
		BarWidthSerie,
		User,
		manual,
		Automatic = Computed
	}

	public enum DataSetLineEnum
	{
		SpreadSheetOrder	= 0,	//spreadsheet order
		LeftToRight			= 1,	//left to right into the box
		/// <summary>
		/// These are implicit: Every 2, None 3, LeftToRightSort 4.
		/// </summary>
		Every,
		None,
		LeftToRightSort
	}

	public enum DataChangeTypeEnum
	{
		AddOtherSeries = 0,
		DataRestructure,
		Values
	}

	public enum ElbowChangeDirectionEnum 
	{
		changeUp,
		changeDown
	}

	public enum FormatAxesTabs 
	{
		Default = 0,
		ReferenceBubble,
		Axis,
		BubbleTab,
		Reference,
		Axes,
		Format = Default
	}
	public enum FormatBarTabs
	{
		PlaceHolder = 0,
		Widths,
		Sort,
		Visible,
		BarLabels,
		TotalCascadeBars,
		Gaps,
		BarLinks,
		Visibility,
		Default,
		Bars,
		Order,
		Totals,
		Cascade,
		Width,
		BarGaps,
		BarDataTable,
		LabelsOther,
		Legend,
		Text,
		All,
		Labels,
		/// <summary>
		/// Format aliases Default, which is 9 here because PlaceHolder is 0, unlike FormatAxesTabs,
		/// where Format is 0.
		/// </summary>
		Format = Default
	}
	public enum FormatChartTabs
	{
		Default = 0,
		General,
		Totals,
		FitTestParams,
		AverageLines,
		Headers,
		Gridlines,
		GrowthLines,
		BarComparisonLines,
		QuadrantLines,
		RegressionLines,
		GrowthShareLines,
		NormativeBand,
		Values,
		Regression,
		Numbers,
		Chart,
		FitTest,
		Forecast,
		ReferenceLine,
		Axis,
		Bar,
		BarComparison,
		Calculation,
		GanttChart,
		GanttDateLines,
		GanttHorizTimeLine,
		GanttPeriodHeaderFooter,
		GanttVertTimeLine,
		GrowthLine,
		Legend,
		MajorGridlineXAxis,
		MajorGridlineYAxis,
		Shading,
		Titles,
		Quadrants,
		eNormativeBand
	}
	public enum FormatChartStyleEnum 
	{ 
		MultiColor = 2,
		NoShading = 4,
		BlackAndWhite = 3,
		NoGradient = 5,
		/// <summary>
		/// Implicit values follow the line before, not the largest value: after NoGradient = 5 come
		/// ctdpStylePie 6 through ColorByGroup 12; no member is 0 or 1.
		/// </summary>
		ctdpStylePie,
		ctdpStyleBar,
		ctdpStyleStandard,
		MonochromaticBlue,
		Color,
		Default,
		ColorByGroup,
		/// <summary>
		/// Four names alias MultiColor 2, BW aliases BlackAndWhite 3, and four names alias
		/// NoShading 4, so None here is 4, not 0.
		/// </summary>
		Multicolor = MultiColor,
		DefaultPalette = MultiColor,
		ModeMulticolor = MultiColor,
		BW = BlackAndWhite,
		None = NoShading,
		ModeMono = NoShading,
		ShadesOfOneColor = NoShading,
		MonoChromatic = NoShading
	}
	public enum FormatSeriesTabs
	{
		Default = 0,
		SeriesStyles,
		Visibility,
		OtherSeries,
		Sort,
		Axis,
		Line,
		Highlight,
		ComparisonLines,
		PartialSeries,
		ShowAsNetLines,
		Borders,
		Outlier,
		Regression,
		RegressionLabel,
		DataSetLine,
		NormativeBand,
		ShowAsLines,
		Series,
		SeriesAndAxes,
		SeriesLabels,
		XValues,
		SeriesColorPattern,
		Percent100,
		MisterDataLabelPosition,
		MisterOverlaps,
		PlotView,
		Extras,
		PlotTexts,
		TreeMap,
		DataTable,
		SubSubRows,
		Bubble,
		GeneralSeries,
		XFontSeries,
		ThresholdSeries,
		LineStyleSeries,
		LineOutlineColorSeries,
		LineThicknessSeries,
		PatternSeries,
		PaintColorPerSerie,
		OutlineColorPerSerie,
		OutlineThicknessPerSerie,
		YFontSeries,
		LineStyleSingleSeries,
		LineColorSingleSeries,
		LineThicknessSingleSeries,
		Shading
	}
	public enum FormatSegmentLabelsEnum
	{
		ShowNoValues = 0,
		ShowValuesAndLabels,
		ShowValuesOnly,
		Hide
	}

	/// <summary>
	/// Height 1 and Width 2 are separate bits, but without [Flags] a combined 3 has no name and
	/// prints as 3.
	/// </summary>
	public enum SizeToControlEnum 
	{ 
		None = 0,
		Height = 1, 
		Width = 2 
	}
	public enum ColoringMode
	{
		BeforeSort = 0,
		AfterSort,
		BySegment,
		ByBar,
		BySeriesBeforeSort,
		BySeriesAfterSort,
		ByColumn,
		NoColoring,
		ByBars,
		BySegments,
		Bar,
		BarsAsPartsOfSereis,
		ByCategory,
		BySeries
	}

	/// <summary>
	/// Adds to IGanttChartPolicy a start and end as long values, plus a read-write UseAutoDateRange
	/// flag.
	/// </summary>
	public interface IAbsoluteDates : IGanttChartPolicy
	{
		long RangeStartDate { set; get; }
		long RangeEndDate { get; set; }
		bool UseAutoDateRange { get; set; }
	}
}
