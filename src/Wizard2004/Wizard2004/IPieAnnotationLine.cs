/*
 * Exposes the drawable outline of a pie annotation line and the point where its annotation
 * attaches.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface IPieAnnotationLine
	{
		GraphicsPath Shape { get; }
		PointF AnnotationAnchor { get; }

	}
}
