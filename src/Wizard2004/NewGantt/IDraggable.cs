/*
 * Describes an item that can be dragged: its rectangle, a settable date range, which moves and
 * resizes it allows, and hit tests for its edges at a point.
 */
using System.Drawing;

namespace NewGantt
{
	public interface IDraggable: Wizard2004.IHSelectable
	{
		RectangleF Rect { get; }

		DateRange Range { get; set; }

		bool CanMoveRange { get; }
		bool CanResizeDates {get;}

		bool CanResizeVertically { get; }

		bool OverLeftEdge( PointF pt);
		bool OverRightEdge( PointF pt);
		bool OverBottomEdge( PointF pt);
	}
}
