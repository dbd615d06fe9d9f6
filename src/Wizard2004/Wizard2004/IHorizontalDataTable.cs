/*
 * Exposes the series display order and list, plus a fixed-width flag, for horizontal tables.
 */
using System.Collections;

namespace Wizard2004
{
	public interface IHorizontalDataTable
	{
		ArrayList SeriesDisplayOrder { get; }
		SortedList Series { get; }
		bool FixedWidthDataTable { get; set; }
	}
}
