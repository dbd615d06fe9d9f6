/*
 * Hides ISelectable.CheckObject with a version that returns IHSelectable, and adds highlight and
 * selection paths.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface IHSelectable : ISelectable
	{
		new IHSelectable CheckObject(PointF pt);

		GraphicsPath[] GetHighlightPath();
		GraphicsPath[] GetSelectionPath();
	}
}
