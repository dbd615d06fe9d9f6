namespace Wizard2004
{
	/// <summary>
	/// Used by Legend to store the result of sizing
	/// </summary>
	public enum LegendFitResult
	{
		/// <summary>
		/// Not fitted yet
		/// </summary>
		NotFittedYet,
		/// <summary>
		/// Not all items fit
		/// </summary>
		NotAllVisible, 
		/// <summary>
		/// All items fit
		/// </summary>
		AllVisible	
	}
}
