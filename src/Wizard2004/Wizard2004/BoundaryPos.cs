namespace Wizard2004
{
	/// <summary>
	/// Index of each corner in a label's boundary points, in the order the outline is drawn.
	/// </summary>
	public enum BoundaryPos
	{
		TopLeft = 0,
		BottomLeft = 1,
		BottomRight = 2,
		TopRight = 3
	}
}
