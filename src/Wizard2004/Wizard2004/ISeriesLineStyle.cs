/*
 * Defines a series line style in which color, marker and line can each be automatic or custom; the
 * custom setters pass an isCustom flag with the value.
 */
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface ISeriesLineStyle : IStyle
	{
		bool HasDrawableData();
		SeriesLineStyle SeriesStyle { get; set; }
		void SetAutoMarker();
		void SetAutoColor();
		void SetAutoLine();
		void SetColor(WizColor color, bool isCustom);
		void SetMarker(MarkerStyleEnum markerType, float size, bool isCustom);
		void SetLine(DashStyle dashStyle, float width, bool isCustom);
	}
}
