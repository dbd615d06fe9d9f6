/*
 * Adds a name and preview drawing in himetric units, with an overload that takes a custom-pen
 * flag.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface ILegendItemStyle : IStyle
	{
		string Name { get;  }
		
		void DrawPreviewInHimetrics(Graphics g, RectangleF rect);
		void DrawPreviewInHimetrics(Graphics g, RectangleF rect, bool useCustomPen);
	}


}
