/*
 * Holds the series sort order, the reversal of positive numbers and the dimension that is sorted.
 */
namespace Wizard2004
{
	public interface ISeriesSorting
	{
	 	SortTypeEnum SeriesSortOrder { get; set; }
		bool PositiveNumbersReversedOrder { get; set; }
		DimensionEnum Dimension { get; }
	}
}
