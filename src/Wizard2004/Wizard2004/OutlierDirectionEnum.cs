/*
 * Outlier directions as positions around a center, with None as zero.
 */
namespace Wizard2004
{
	public enum OutlierDirectionEnum
	{
		None,
		TopCenter,
		TopLeft,
		TopRight,
		CenterLeft,
		CenterRight,
		BottomCenter,
		BottomLeft,
		BottomRight
	}
}
