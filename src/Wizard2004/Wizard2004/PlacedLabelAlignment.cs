namespace Wizard2004
{
	/// <summary>
	/// Alignment of the placed label entirely in the one of the quadrant.
	/// </summary>
	public enum PlacedLabelAlignment
	{
		/// <summary>
		/// Both tangents of the label lie in the named quadrant.
		/// </summary>
		UpperLeft,		// both the Right and the Left tangent in upper/Left quadrant
		LowerLeft,		// both the Right and the Left tangent in lower/Left quadrant
		UpperRight,		// both the Right and the Left tangent in upper/Right quadrant
		LowerRight		// both the Right and the Left tangent in lower/Right quadrant
	}
}
