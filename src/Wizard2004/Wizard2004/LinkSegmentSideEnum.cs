using System;

namespace Wizard2004
{
	/// <summary>
	/// Enum used in <see cref=" CompositionSegment : LinkedSegment"/> to identify the 
	/// link type for that segement.
	/// </summary>
	public enum LinkSegmentSideEnum
	{
		/// <summary>
		/// Both links the left and right sides together; the other values link a single side.
		/// </summary>
		Both,		// Link the segments from left and right side
		Left,		// Link the left sides
		Right,		// Link the right sides
		Top,		// Link the top sides
		Bottom		// Link the bottom side
	}
}
