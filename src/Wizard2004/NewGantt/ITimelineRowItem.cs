/*
 * Extends ITimeLinesAreaItem with auto-range flags, a parent timeline row, dragging between rows,
 * and a Calculate overload that is given Timeline neighbours on the left and right.
 */
using System.Drawing;

namespace NewGantt
{
	public interface ITimelineRowItem : Wizard2004.ISelectable, IShowDateText, ITimeLinesAreaItem, Wizard2004.IHSelectable, ITLRowParented, IVerticalResizable, IDraggable,
	    IDraggableBetweenTimeRows
	{
		bool AutoRange { get; set; }
		bool AutoRangeIsEmpty { get; set; }

		void Calculate(RectangleF rect, Timeline adjusentOnTheLeft, Timeline adjusentOnTheRight);
	}
}
