using System;

namespace Wizard2004
{
	/// <summary>
	/// Enum used in RowRow computation to identify the linking types.
	/// </summary>
	public enum LinkBetweenBarTypeEnum
	{
		/// <summary>
		/// None means no links are drawn between bars.
		/// </summary>
		None,       // No links displayed.
		EndToStart, // Link the end of first bar to the begining of next bar.
		BySeries	// Link the same series between bars in the same row.
	}
}
