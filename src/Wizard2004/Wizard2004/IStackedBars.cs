/*
 * Exposes bars and segments as SortedLists, the bar display order, whether gaps exist, and how
 * negative values affect totals.
 */
using System.Collections;
using System.Collections.Generic;

namespace Wizard2004
{
	public interface IStackedBars
	{
		SortedList Bars { get; }
		SortedList Segments { get; }
		ArrayList BarsDisplayOrder { get; }
		bool HasBarGaps { get; }
		bool ShowTotalAsSumWithNegative { get; set; }
		bool ShowNegativeTotalAbove { get; set; }
	}
}
