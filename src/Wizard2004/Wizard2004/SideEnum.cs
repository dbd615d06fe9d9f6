using System;

namespace Wizard2004
{
	/// <summary>
	/// Enum used by ChartObject to identify in which side the object is stuck on.
	/// This indication is used in Resize/Move scenerios
	/// </summary>
	public enum SideEnum
	{
		/// <summary>
		/// The side the object sticks to when it is resized or moved.
		/// </summary>
		Top,
		Left,
		Right,
		Bottom,
		top = Top,
		left = Left,
		bottom = Bottom,
		right = Right
	}
}
