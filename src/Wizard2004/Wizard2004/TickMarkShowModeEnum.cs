namespace Wizard2004
{
	/// <summary>
	/// Enumeration which defines how to display TickMarks.
	/// </summary>
	public enum TickMarkShowModeEnum
	{
		/// <summary>
		/// Values are sequential, not bits; ShowAll is zero and is the default.
		/// </summary>
		ShowAll  = 0x0000,			// Default

		ShowWithLabelsOnly = 0x0001,

		HideAll = 0x0002
	}
}
