/*
 * Declares style and chart-setting enums. ApplyStyleOptions and GanttLabelDisplayEnum are [Flags]
 * bit sets; the rest are plain values, many with aliases. Where implicit members follow explicit
 * ones, numbering resumes from the line before, so an implicit member can land on the bit pattern
 * of earlier ones.
 */
namespace Wizard2004
{
	using System;
	using System.ComponentModel;

	[Flags]
	public enum ApplyStyleOptions
	{
		/// <summary>
		/// Bits combine with |, for example UseColor | UseBorder = 0x5; no member is 0 or 0x8000,
		/// and ApplyAutoStyle is 0x10000.
		/// </summary>
		UseColor				= 0x0001,
		UsePattern				= 0x0002,
		UseBorder				= 0x0004,
		UseBorderColor			= 0x0008,
		UseBorderStyle			= 0x0010,
		UseLineStyle			= 0x0020,
		UseLineWidth			= 0x0040,
		UseMarkerStyle			= 0x0080,
		UseMarkerSize			= 0x0100,
		UseShowLine				= 0x0200,
		UseShowRegressionLine	= 0x0400,
		ApplyLineAutoStyle		= 0x0800,
		ApplyMarkerAutoStyle	= 0x1000,
		ApplyAutoColor			= 0x2000,
		ApplyAutoPattern		= 0x4000,
		ApplyAutoStyle			= 0x10000
	}

	public enum ArrowTypeEnum
	{
		North = 0,
		NorthEast,
		East,
		SouthEast,
		South,
		SouthWest,
		West,
		NorthWest
	}

	public enum AsianVerticalLineDrawingOrder : byte
	{
		RIGHT_TO_LEFT = 0,
		LEFT_TO_RIGHT = 1,
		/// <summary>
		/// Default is 2, and the byte base keeps every value within 0 to 255.
		/// </summary>
		Default
	}

	public enum AxisBreakPosition
	{
		Center = 0,
		Top,
		Bottom
	}

	/// <summary>
	/// BorderLineCompareTypeEnum below uses the same names and values: StyleCompare 0 and Standard
	/// 1.
	/// </summary>
	public enum BorderCompareTypeEnum
	{
		StyleCompare = 0,
		Standard
	}

	public enum BorderLineCompareTypeEnum
	{
		StyleCompare = 0,
		Standard
	}

	public enum BrushClass
	{
		Solid = 0,
		Hatch,
		// No pattern: the style fills solid.
		None = Solid
	}

	public enum ChartOrientation
	{
		Vertical			= 1,
		Horizontal			= 2,
		VerticalFlipped		= 4,
		HorizontalFlipped	= 8,
		/// <summary>
		/// These follow HorizontalFlipped 8 implicitly: Gantt 9, Both 10, Transpose 11, Row 12,
		/// DataTable 13, TimeInternallyFar 14. A bit test for Vertical (0x1) therefore also matches
		/// Gantt, Transpose and DataTable.
		/// </summary>
		Gantt,
		Both,
		Transpose,
		Row,
		DataTable,
		TimeInternallyFar
	}

	public enum ChartPolicyChangeReasonEnum
	{
		SomeChanges = 0,
		Undo,
		Redo,
		PropertyEdit,
		ChartTypeChange,
		DataFileSelect,
		SpreadSheetTransposeChange
	}

	/// <summary>
	/// Same names and values as SYROREL.ColorGroupEnum, so casting by value between them keeps the
	/// meaning.
	/// </summary>
	public enum ColorGroupEnum
	{
		Default = 1,
		GrayScale = 2
	}

	public enum ColorIntensityEnum
	{
		Light = 1,
		Medium = 2,
		Dark = 3,
		Pale = 4,
		// Kinds of a palette colour read from the settings: a grey, or a colour.
		GREY = 5,
		COLOR = 6,
		/// <summary>
		/// Normal and regular alias Medium 2; High and Full alias Dark 3.
		/// </summary>
		Normal = Medium,
		regular = Medium,
		High = Dark,
		Full = Dark
	}

	public enum CompareTypeEnum
	{
		VerticalCompare = 0,
		VerticalBottomCompare,
		HorizontalCompare,
		HorizontalRightCompare
	}

	public enum CurrentChartViewEnum
	{
		/// <summary>
		/// No member is 0, so default(CurrentChartViewEnum) has no name.
		/// </summary>
		Data = 1,
		Format = 2
	}

	public enum DataTableFormatEnum
	{
		Graph = 0,
		Table,
		GraphAndTable,
		CAGR,
		ChartAndTableData,
		ChartAndTableText,
		Chart,
		ChartAndData,
		TableData,
		NotInDataTable,
		Data,
		CagrTableData,
		Both,
		InChartAndDataTable,
		Subtotal,
		ShowOnlyLabel,
		ShowValueAndLabel,
		DataSourceOnly,
		CAGROnly,
		InDataTable,
		Total,
		Sheet,
		show_in_data_table_only,
		/// <summary>
		/// Hide is 23 and is separate from Hidden, which aliases Graph 0.
		/// </summary>
		Hide,
		TableNoGraphKey,
		LegendOnly,
		InsideBar,
		NewChart,
		ValueAndDataTable,
		BarToClusterCenter,
		DataTableOnly,
		Value,
		combined_data_and_chart,
		// The chart only, not in the data table (the default of series and bars).
		None = Graph,
		NoDataTable = Graph,
		ChartOnly = Graph,
		Hidden = Graph,
		HIDDEN = Hidden
	}

	public enum DatePatternEnum
	{
		ShortDate = 0,
		LongDate,
		LocalFormatPattern,
		/// <summary>
		/// ShortPattern aliases ShortDate, 0.
		/// </summary>
		ShortPattern = ShortDate
	}

	public enum DatesFormatEnum
	{
		AbsoluteDates = 0,
		RelativeDates,
		Date,
		Absolute,
		Relative,
		DateAndTime,
		Time
	}

	public enum DimensionEnum
	{
		Angle = 0,
		X = 1,
		/// <summary>
		/// The text is attached through DescriptionAttribute and read by reflection; ToString
		/// ignores it.
		/// </summary>
		[Description("Y")]
		Y = 2,
		[Description("2Y")]
		Y2 = 4,
		/// <summary>
		/// X2 is 5, and implicit members follow from there: Horizontal 6, NONE 7, up to Two 14;
		/// value 3 has no name.
		/// </summary>
		X2 = 5,
		Horizontal,
		NONE,
		Depth,
		Value,
		Undefined,
		Vertical,
		Y2AxisLogarithmic,
		Square,
		Two,
		// Other names of the first and second value axes and the category axis.
		YAxis = Y,
		DIM_VALUEY = Y,
		Y1 = Y,
		YAxis2 = Y2,
		DIM_VALUEY2 = Y2,
		Y2Axis = Y2,
		Y2Dimension = Y2,
		Axis2 = Y2,
		SecondYAxis = Y2,
		XAxis = X,
		/// <summary>
		/// None aliases NONE, which is 7, so default(DimensionEnum) is Angle 0, not None.
		/// </summary>
		None = NONE,
		// The second value axis of a horizontal chart, across the top.
		Y2H = X2
	}

	public enum DrawLabelTypeEnum
	{
		/// <summary>
		/// Only DrawManualLabelsOnly has a different value (1); every other name aliases 0.
		/// </summary>
		DrawAutomaticLabelsOnly = 0,
		DrawManualLabelsOnly,
		DrawAllLabels = DrawAutomaticLabelsOnly,
		DrawAutoLabelsOnly = DrawAutomaticLabelsOnly,
		DrawNonManualLabelsOnly = DrawAutomaticLabelsOnly,
		DrawBoth = DrawAutomaticLabelsOnly,
		DrawOnlyLabels = DrawAutomaticLabelsOnly,
		DrawNotManualLabelsOnly = DrawAutomaticLabelsOnly,
		DrawDataLabelsOnly = DrawAutomaticLabelsOnly,
		DrawAnyLabels = DrawAutomaticLabelsOnly
	}

	public enum ExcelRangeType
	{
		NoChange = 0,
		ColumnChanges,
		RowChanges,
		DataChange,
		OtherChange,
		Columns,
		Rows,
		Multiple,
		VerticalLine,
		HorizontalLine,
		Undefined,
		Unkwon,
		Cell,
		Empty,
		NotSpecified,
		None,
		SingleSeries
	}

	[Flags]
	public enum GanttLabelDisplayEnum
	{
		HideAll					= 0,
		ShowTimeLineStartDate	= 0x01,
		ShowTimeLineEndDate		= 0x02,
		ShowTimeLineDuration	= 0x04,
		ShowTimeLineFreeForm	= 0x08,
		ShowMilestoneDate		= 0x10,
		ShowMilestoneFreeForm	= 0x20,
		/// <summary>
		/// ShowAll 0x3F is the OR of the six single bits above.
		/// </summary>
		ShowAll					= 0x3F,
		/// <summary>
		/// These follow ShowAll implicitly: None 0x40, ShowNone 0x41, All 0x42. So None is not
		/// HideAll, ShowNone carries the ShowTimeLineStartDate bit, and All differs from ShowAll.
		/// </summary>
		None,
		ShowNone,
		All
	}
}
