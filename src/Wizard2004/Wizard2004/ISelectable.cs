/*
 * Contract for a chart element that can be hit-tested at a point, drawn, and drawn with selection
 * markers.
 */
using System.Drawing;

namespace Wizard2004
{
	public interface ISelectable
	{
		bool Selected { get; set; }
		bool Visible { get; }
		bool Contains(PointF pt);
		void Draw(Graphics g);
		void DrawSelectionMarkers(Graphics g);
		void SetContextMenu();
	}
}
