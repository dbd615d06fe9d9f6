namespace Wizard2004
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Bits are independent; ApplyAutoStyle is 0x10000, so no member uses 0x8000.
	/// </summary>
	[Flags]
	public enum ApplyStyleOptions
	{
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

	/// <summary>
	/// Byte-backed, so the value takes one byte wherever it is stored or marshalled.
	/// </summary>
	public enum AsianVerticalLineDrawingOrder : byte
	{
		RIGHT_TO_LEFT = 0,
		LEFT_TO_RIGHT = 1
	}

	public enum AxisBreakPosition
	{
		Center = 0,
		Top,
		Bottom
	}

	public enum BorderCompareTypeEnum
	{
		StyleCompare = 0
	}

	public enum BorderLineCompareTypeEnum
	{
		StyleCompare = 0
	}

	public enum BrushClass
	{
		Solid = 0,
		Hatch
	}

	/// <summary>
	/// Single-bit values 1, 2, 4 and 8 without [Flags]; zero names no member.
	/// </summary>
	public enum ChartOrientation
	{
		Vertical			= 1,
		Horizontal			= 2,
		VerticalFlipped		= 4,
		HorizontalFlipped	= 8
	}

	public enum ChartPolicyChangeReasonEnum
	{
		SomeChanges = 0,
		Undo,
		Redo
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

	/// <summary>
	/// Light is 1 and Dark is 3; 2 names no member.
	/// </summary>
	public enum ColorIntensityEnum
	{
		Light = 1,
		Dark = 3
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
		Data = 1,
		Format = 2
	}

	public enum DataTableFormatEnum
	{
		Graph = 0,
		Table,
		GraphAndTable,
		CAGR
	}

	public enum DatePatternEnum
	{
		ShortDate = 0,
		LongDate,
		ShortPattern = ShortDate
	}

	public enum DatesFormatEnum
	{
		AbsoluteDates = 0,
		RelativeDates
	}

	/// <summary>
	/// Description gives "Y" and "2Y" as display text for two members only; 3 names no member.
	/// </summary>
	public enum DimensionEnum
	{
		Angle = 0,
		X = 1,
		[Description("Y")]
		Y = 2,
		[Description("2Y")]
		Y2 = 4,
		X2 = 5
	}

	public enum DrawLabelTypeEnum
	{
		DrawAutomaticLabelsOnly = 0,
		DrawManualLabelsOnly
	}

	public enum ExcelRangeType
	{
		NoChange = 0,
		ColumnChanges,
		RowChanges,
		DataChange,
		OtherChange
	}

	/// <summary>
	/// ShowAll 0x3F is all six show bits combined, 0x01 through 0x20.
	/// </summary>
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
		ShowAll					= 0x3F
	}
}
