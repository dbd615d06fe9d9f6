namespace NewGantt.WinUI
{
	/// <summary>
	/// The task list styles as the first task level drawn as a bullet: every level, levels from 2
	/// down, or none of the three levels.
	/// </summary>
	public static class TasksListAreaLevelFormatStyle
	{
		public const int Bulleted = 1;
		public const int ManagedSummary = 2;
		public const int Layered = 4;
	}
}
