using System;

namespace Wizard2004
{
	/// <summary>
	/// Enum used to identify the side which will be reduced in ghost move of Label
	/// during Range check, so the label can be moved back in the range.
	/// 
	/// </summary>
	public enum ReduceSideEnum
	{
		/// <summary>
		/// None means no side is reduced while the label moves back into range.
		/// </summary>
		None,
		Top,
		Left,
		Right,
		Bottom
	}
}
