namespace Wizard2004
{
	/// <summary>
	/// None is zero, so an unset order means no sorting.
	/// </summary>
	public enum MGSortOrder
	{
		// Summary:
		//     N/A
		None = 0,
		// Summary:
		//     A--Z
		Ascending = 1,
		// Summary:
		//     Z--A
		Descending = 2,
	}
}
