/*
 * Helpers on GraphicsPath: the two hit tests pass straight to the GDI+ path methods, and IsEmpty
 * checks the path's points.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public static class ExU
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsOutlineVisible(this GraphicsPath path, PointF pt, Pen pen, Graphics g)
		{
			return path.IsOutlineVisible(pt, pen);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsVisible(this GraphicsPath path, PointF pt, Graphics g)
		{
			return path.IsVisible(pt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsEmpty(this GraphicsPath path)
		{
			// Fewer than two points counts as empty; otherwise any point differing from the first
			// makes the path non-empty.
			if (path.PointCount < 2)
				return true;
			for (int i = 1; i < path.PathPoints.Length; i++)
				if (path.PathPoints[0] != path.PathPoints[i])
					return false;
			return true;
		}
	}
}
