using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public partial class WizardGrowthLine
	{
		public bool showCAGR
		{
			get { return ShowCAGR; }
			set { ShowCAGR = value; }
		}

		/// <summary>
		/// A pen of the given style, colour and width with an arrow head of the given size.
		/// </summary>
		public Pen GetPen(DashStyle style, WizColor color, float width, float arrowSize)
		{
			Pen pen = GetPen(style, color, width);
			AdjustableArrowCap aac = new AdjustableArrowCap(1.1f, 1.1f, true);
			aac.WidthScale = arrowSize;
			pen.CustomEndCap = aac;
			return pen;
		}
	}
}
