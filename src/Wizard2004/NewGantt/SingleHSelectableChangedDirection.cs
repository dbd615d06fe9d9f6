namespace NewGantt
{
	/// <summary>
	/// Offsets for stepping from one selectable object to its neighbour.
	/// </summary>
	public static class SingleHSelectableChangedDirection
	{
		public const int Prior = -1;
		public const int Next = 1;
	}
}
