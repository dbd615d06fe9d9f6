/*
 * Controls which series counts as 100 percent, either by type or by a user-chosen row, over
 * SortedList collections of series and bars.
 */
using System.Collections;

namespace Wizard2004
{
	public interface ISerie100Percent
	{
		Serie100PercentTypeEnum Serie100PercentType { get; set; }
		void SetUserSerie100PercentRow(int rowIndex);
		void UpdateUserSerie100Percent();
		int Serie100PercentRowIndex { get; }
		SortedList Series { get; set; }
		SortedList Bars { get; set; }
		bool Series100PercentIsAvailable { get; }
	}
}
