/*
 * Combines pattern, border, style, value label and visibility contracts for a pie chart, and adds
 * a start angle, highlighting and a scale power.
 */
namespace Wizard2004
{
	public interface IPieChart : ICustomSeriesPattern, IHideShowSeries, ISegmentValues, ICustomSeriesBorder, ISeriesChart,
						ICustomSeriesStyle
	{
		float StartAngle { get; set; }
		void HighlightSeries(int rowIndex, bool isHighlighted);
		int GlobalDataScalePow { get; set; }
	}
}
