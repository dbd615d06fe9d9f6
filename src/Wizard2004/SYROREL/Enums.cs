/*
 * GanttColorsEnum numbers colour roles from 0 in declaration order, so inserting a member shifts
 * every later index; StatusEnum holds status bits.
 */
namespace SYROREL
{
	public enum GanttColorsEnum
	{
		HeaderBackground, BorderAndLines, TaskShading, TimePeriodHightlight, TimeShading, LineBracket, LineBracketAlt, Milestone, MilestoneAlt, Dateline, DatelineAlt,
		ProcessBackground, ProcessBorder, BarBackground, BarBorder, ProcessBackgroundAlt, ProcessBorderAlt, BarBackgroundAlt, BarBorderAlt,
		DateShading, DateShadingAlt, TimeSeparators, TaskSeparators, DateShadingBorder, DateShadingBorderAlt, TaskList, TaskGridlines,
		ChartLines,
		TaskZebraShading,
		ShadingBorder,
		ShadingBorderAlt
	}

	public enum StatusEnum
	{
		/// <summary>
		/// Bits combine with |, for example ColorChanged | FormatSaved = 0x11. Modified has no
		/// initializer, so it is 0x0801, the same bits as ColorChanged | ImportedDataSaved.
		/// </summary>
		NoChange = 0, ColorChanged = 0x0001, FormatChanged = 0x0002, RegionChanged = 0x0004,
		ColorSaved = 0x0008, FormatSaved = 0x0010, RegionSaved = 0x0020,
		ImportedData = 0x0400,
		ImportedDataSaved = 0x0800,
		Modified
	}
}
