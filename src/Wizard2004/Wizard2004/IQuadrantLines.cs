/*
 * Defines quadrant lines on an XY chart: one horizontal and one vertical line, each with its own
 * value and visibility, sharing one style.
 */
namespace Wizard2004
{
	public interface IQuadrantLines : IXYChartPolicy, ISeriesChart, IHideShowSeries
	{
		bool QuadrantLinesAvailable { get; }
		double HorizontalLineValue { get; set; }
		double VerticalLineValue { get; set; }
		bool HorizontalLineVisible { get; set; }
		bool VerticalLineVisible { get; set; }
		WizLineStyle QuadrantLinesStyle { get; set; }
	}
}
