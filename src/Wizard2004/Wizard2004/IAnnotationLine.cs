/*
 * Exposes a read-only PointF location and SizeF size, both in float units.
 */
namespace Wizard2004
{
	using System.Drawing;

	public interface IAnnotationLine
	{
		PointF Location { get; }
		SizeF Size { get; }
	}
}
