
/*
 * Adds share, growth and competitive line values to an XY series chart.
 */
namespace Wizard2004
{
	public interface IGrowthShare : IXYChartPolicy, ISeriesChart, IHideShowSeries
	{
		double ShareLineValue { get; set; }
		double GrowthLineValue { get; set; }
		double CompetitiveLineValue { get; set; }
	}
}
