namespace Wizard2004
{
	/// <summary>
	/// Display of the scales on the axes.
	/// </summary>
	public enum ScaleNumberDisplayEnum
	{
		/// <summary>
		/// FarEdgeOnly shows only the far edge numbers, e.g. only 100% on the X axis.
		/// </summary>
		All = 1,		// Display all the numbers when displaying a scale
		FarEdgeOnly = 2 // Display only the farthest edge numbers when displaying a scale ( e.g. Only 100% on X axes)
	}
}
