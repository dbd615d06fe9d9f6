/*
 * Sorts BarComparisonLine objects around a reference bar, or a reference segment in a cluster bar,
 * for non-generic sorts that take an IComparer. The constructor fixes the reference display order
 * and whether segment positions break ties. Compare then ranks lines by where the bar at their far
 * end sits, then by segment offset, then by LineId.
 */
using System.Collections;
using System;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public class BarComparisonLinesComparer : IComparer
    {
		/// <summary>
		/// Orders the comparison lines of a bar by their distance from it.
		/// </summary>
		public BarComparisonLinesComparer(IBar referenceBar)
		{
			referenceDisplayOrder = referenceBar.DisplayOrder;
			ignoreSegmentOrder = true;
		}

		/// <summary>
		/// Orders the comparison lines of a segment by their distance from its bar, then from the
		/// segment among the bar's visible segments.
		/// </summary>
		public BarComparisonLinesComparer(ISegment referenceSegment)
		{
			referenceDisplayOrder = referenceSegment.Bar.DisplayOrder;
			ClusterBar bar = referenceSegment.Bar as ClusterBar;
			// A segment whose bar is not a ClusterBar is treated as index 0.
			referenceSegmentIndex = bar != null ? bar.VisibleBarSegments.IndexOf(referenceSegment) : 0;
			ignoreSegmentOrder = false;
		}

		/// <summary>
		/// A copy of the given one (its fields).
		/// </summary>
		public BarComparisonLinesComparer(BarComparisonLinesComparer other)
		{
		    FieldCopy.CopyAll(this, other, typeof(BarComparisonLinesComparer));
		}

        private int referenceDisplayOrder;
		private int referenceSegmentIndex;
        /// <summary>
        /// True after the bar constructor; referenceSegmentIndex then stays 0 and is never read.
        /// </summary>
        private bool ignoreSegmentOrder;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Compare(object obj1, object obj2)
		{
			// An argument that is not a BarComparisonLine compares equal to anything.
			if (!(obj1 is BarComparisonLine)) return 0;
			if (!(obj2 is BarComparisonLine)) return 0;
			
			BarComparisonLine line1 = (BarComparisonLine) obj1;
			BarComparisonLine line2 = (BarComparisonLine) obj2;
			// Distance uses whichever end of the line is not on the reference bar. For example,
			// reference 5 and a line from bar 5 to bar 3 give 5 - 3 = 2, so a positive value means
			// the far bar has a lower display order.
			int distance1 = (line1.StartBar.DisplayOrder != this.referenceDisplayOrder) ? this.referenceDisplayOrder - line1.StartBar.DisplayOrder : this.referenceDisplayOrder - line1.EndBar.DisplayOrder;
			int distance2 = line2.StartBar.DisplayOrder != this.referenceDisplayOrder ? this.referenceDisplayOrder - line2.StartBar.DisplayOrder : this.referenceDisplayOrder - line2.EndBar.DisplayOrder;
	
			if (!ignoreSegmentOrder)
			{
				// The cast needs the far end's segment bar to be a ClusterBar.
				int segmentOffset1 = (line1.StartBar.DisplayOrder != this.referenceDisplayOrder) ? this.referenceSegmentIndex - ((ClusterBar) line1.StartSegment.Bar).VisibleBarSegments.IndexOf(line1.StartSegment) : this.referenceSegmentIndex - ((ClusterBar) line1.EndSegment.Bar).VisibleBarSegments.IndexOf(line1.EndSegment);
				int segmentOffset2 = (line2.StartBar.DisplayOrder != this.referenceDisplayOrder) ? this.referenceSegmentIndex - ((ClusterBar) line2.StartSegment.Bar).VisibleBarSegments.IndexOf(line2.StartSegment) : (this.referenceSegmentIndex - ((ClusterBar) line2.EndSegment.Bar).VisibleBarSegments.IndexOf(line2.EndSegment));
				
				if (distance1 == distance2)
				{
					if (segmentOffset1 == segmentOffset2)
					{
						if (line1.LineId == line2.LineId) return 0;
						// Full ties use LineId: ascending for lines toward lower display orders,
						// descending otherwise.
						if (distance1 >= 0)
						{
							if (line1.LineId < line2.LineId) return -1;
							return 1;
						}
						else
						{
							if (line1.LineId > line2.LineId) return -1;
							return 1;
						}
					}
					// At equal distance, the smaller segment offset sorts first.
					if (segmentOffset1 >= segmentOffset2) return 1;
					return -1;
				}
				
				// On the same side, the smaller value sorts first: 1 before 2, and -3 before -1.
				if ((distance1 > 0 && distance2 > 0) || (distance1 < 0 && distance2 < 0))
				{
					if (distance1 <= distance2) return -1;
					return 1;
				}
				// Lines toward lower display orders come first. A distance of 0 against a nonzero
				// distance falls through to 0.
				if (distance1 < 0 && distance2 > 0)
				{
					return 1;
				}
				if (distance1 > 0 && distance2 < 0)
				{
					return -1;
				}
				return 0;
			}
			else
			{
				if (distance1 == distance2)
				{
					if (line1.LineId == line2.LineId) return 0;
					if (distance1 >= 0)
					{
						if (line1.LineId < line2.LineId) return -1;
						return 1;
					}
					if (line1.LineId > line2.LineId) return -1;
					return 1;
				}
				else
				{
					if ((distance1 > 0 && distance2 > 0) || (distance1 < 0 && distance2 < 0))
					{
						if (distance1 <= distance2) return -1;
						return 1;
					}
					if (distance1 < 0 && distance2 > 0)
					{
						return 1;
					}
					if (distance1 > 0 && distance2 < 0)
					{
						return -1;
					}
					return 0;
				}
			}
		}
	}
}
