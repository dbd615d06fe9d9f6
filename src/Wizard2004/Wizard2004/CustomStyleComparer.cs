using System;
using System.Collections;


namespace Wizard2004
{
	/// <summary>
	/// Orders segments, putting segments with custom data first and
	/// otherwise ordering them by row index.
	/// </summary>
	public class CustomStyleComparer : IComparer
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <since>v9.4.0.0</since>
		public CustomStyleComparer()
		{ }

		#region IComparer Members

		/// <summary>
		/// Compares obj1 to obj2, and returns an integer indicating whether 
		/// obj1 is less than, equal to, or greater than obj2
		/// </summary>
		/// <param name="obj1">First object being compared.</param>
		/// <param name="obj2">Second object being compared.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates the relative values of obj1 and obj2, as shown in the following table:
		/// 
		/// Value       Meaning  
		/// Less than 0	 obj1 is less than obj2.  
		/// 0	 obj1 is equal to obj2.  
		/// Greater than 0	obj1 is greater than obj2.  
		/// </returns>
		/// <since>v9.4.0.0</since>
		public int Compare(object obj1, object obj2)
		{
			// Any segment with custom data sorts first. When both have it, they are ordered
			// like any other pair.
			if (((IBarSegment)obj1).HasCustomData != ((IBarSegment)obj2).HasCustomData)
				return ((IBarSegment)obj1).HasCustomData ? -1 : 1;

			Segment segment1, segment2;
			segment1 = obj1 as Segment;
			segment2 = obj2 as Segment;

			// Segments are ordered by row only when both are Segment; in any other case they count
			// as equal.
			if (segment1 != null && segment2 != null)
			{
				int sortRowIndex1 = segment1.RowIndex;
				int sortRowIndex2 = segment2.RowIndex; 

				return sortRowIndex1.CompareTo(sortRowIndex2);
			}
			return 0;
		}

		#endregion
	}

}
