namespace Wizard2004
{
	/// <summary>
	/// None hides the tick mark labels.
	/// </summary>
	public enum TickMarkLabelPositionEnum
	{
		None = 0,			// hides the tick mark labels
		High = 1,
		Low = 2,			// the bottom of the label is aligned with the tick mark
		NextToAxis = 3		// as Low, but right from the axis
	}
}
