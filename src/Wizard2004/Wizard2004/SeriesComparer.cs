using System;
using System.Collections;

namespace Wizard2004
{
	/// <summary>
	/// Compares series by custom sort order or by row index.
	/// </summary>
	public partial class SeriesComparer: IComparer
	{
		private SortTypeEnum m_SortType;
		/// <summary>
		/// Compares two series according to the sort type.
		/// </summary>
		/// <param name="obj1">Current object</param>
		/// <param name="obj2">Object being compared</param>
		/// <returns>
		/// 1 SHOULD BE AFTER 2
		/// 0 SAME POSITION
		///-1 SHOULD BE BEFORE 2
		/// </returns>
		public int Compare(object obj1, object obj2)
		{			
			// Non-series objects compare as equal rather than throwing.
			if (!(obj1 is ISeries))
				return 0;
			if (!(obj2 is ISeries))
				return 0;

			ISeries a;

			ISeries b;

			a = (ISeries)obj1;
			b = (ISeries)obj2;

			int c;			
			if(this.m_SortType == SortTypeEnum.Custom)
			{
			  if (((a.CustomSortOrder>=0) && (b.CustomSortOrder>=0)))
			  {
			    c=a.CustomSortOrder;
			    return c.CompareTo(b.CustomSortOrder);
			  }
			  // A negative CustomSortOrder means no position was set; series that have one sort
			  // after those that do not.
			  if ((a.CustomSortOrder>=0) && (b.CustomSortOrder<0))
			  {
			    return 1;
			  }
			  if (((a.CustomSortOrder<0) && (b.CustomSortOrder>=0)))
			  {
			    return -1;
			  }
			  c=a.RowIndex;
			  // Series with no custom position fall back to descending row index, matching the
			  // default mode.
			  return (((-1))*(c.CompareTo(b.RowIndex)));
			}
			// Every mode except ReverseOrder orders by descending row index, so ReverseOrder is
			// the ascending one.
			if(this.m_SortType != SortTypeEnum.ReverseOrder)
			{
				c = a.RowIndex;
				return -1 * c.CompareTo(b.RowIndex);
			}

			c = a.RowIndex;
			return c.CompareTo(b.RowIndex);
		}
	}
}
