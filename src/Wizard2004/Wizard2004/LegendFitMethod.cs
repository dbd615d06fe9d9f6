namespace Wizard2004
{
	/// <summary> 
	/// How to fit legend items
	/// </summary>
	public enum LegendFitMethod {
		/// <summary>
		/// fit on one row
		/// </summary>
		OneRow, 

		/// <summary>
		/// fit on one column
		/// </summary>
		OneColumn, 

		/// <summary>
		/// fit it in the matrix
		/// </summary>
		Matrix,

		/// <summary>
		/// Grow legend bar according to compounded grow rate comnputer in chart 
		/// </summary>
		CAGR
	}
}
