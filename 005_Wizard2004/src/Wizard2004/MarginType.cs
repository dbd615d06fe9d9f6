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
        ExtraColumn2            // 9
	}
}
