namespace NewGantt.WinUI
{
	/// <summary>
	/// Widths are edited as hundredths of the stored width.
	/// </summary>
	public enum GraphicsOptions
	{
		WidthUnitMultiple = 100
	}
}
