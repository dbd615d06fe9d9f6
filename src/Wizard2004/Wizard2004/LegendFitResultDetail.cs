namespace Wizard2004
{
	/// <summary>
	/// Detailed result of the fit operation. 
	/// </summary>
	public enum LegendFitResultDetail
	{
		/// <summary>
		/// Only AllFit means every item fit both width and height.
		/// </summary>
		AllFit,					// all objects are fit exactly
		TooNarrow,				// all objects didn't fit the width
		TooShort,				// all objects did not fit the height
		NotFit					// computations didn't find any valid range
	}
}
