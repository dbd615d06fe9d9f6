/*
 * Names the margins of a Gantt layout, with a second set of Gantt_Margin_ names that alias the
 * first.
 */
namespace Wizard2004
{
	/// <summary>
	/// The trailing comments give the numeric value of each member.
	/// </summary>
	public enum MarginType
	{
		Top,					// 0
		Bottom,					// 1
		Left,					// 2
		Right,					// 3
		HeaderHeight,			// 4
		TaskColumnRight,		// 5
		TaskLevel1,				// 6
		TaskLevel2,				// 7
        ExtraColumn1,           // 8
        ExtraColumn2,           // 9
		/// <summary>
		/// None is set explicitly to -1, so it does not continue the count after ExtraColumn2.
		/// </summary>
		None = -1,
		/// <summary>
		/// Each Gantt_Margin_ name has the same value as its short name, so converting a value to
		/// text may give either name.
		/// </summary>
		Gantt_Margin_Top = Top,
		Gantt_Margin_Bottom = Bottom,
		Gantt_Margin_Left = Left,
		Gantt_Margin_Right = Right,
		Gantt_Margin_Header_Height = HeaderHeight,
		Gantt_Margin_Task_Right = TaskColumnRight,
		Gantt_Margin_Task_L1 = TaskLevel1,
		Gantt_Margin_Task_L2 = TaskLevel2,
		Gantt_Margin_Extra_Column1 = ExtraColumn1,
		Gantt_Margin_Extra_Column2 = ExtraColumn2
	}
}
