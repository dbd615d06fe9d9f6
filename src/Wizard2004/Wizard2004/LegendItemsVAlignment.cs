namespace Wizard2004
{
	/// <summary>
	/// Vertical Alignment.
	/// </summary>
	public enum LegendItemsVAlignment
	{
		/// <summary>
		/// CAGR aligns items to the growth rate computed in the chart.
		/// </summary>
		Top,
		Center,
		Bottom,
		Spread,
		CAGR,
		Middle
	}
}
