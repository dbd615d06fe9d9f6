/*
 * Exposes a read-only GraphicsPath shape together with its center point and radius.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    public interface IBubbleAnnotationLine
    {
        GraphicsPath Shape { get; }
        PointF Center { get; }
        float Radius { get; }
    }
}
