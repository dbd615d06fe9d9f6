namespace NewGantt
{
	/// <summary>
	/// Fixed texts of the Gantt model.
	/// </summary>
	internal static class StringsTable
	{
		public const string ErrNullParentInTask = "A task needs a parent task.";

		/// <summary>
		/// Font family of the empty bullet a new bulleted task starts with.
		/// </summary>
		public const string BulletsPlaceHolder = "";
	}
}
