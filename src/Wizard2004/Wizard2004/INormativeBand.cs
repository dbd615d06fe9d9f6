/*
 * Declares the contract for an XY chart with a normative band, defined by slope, intercept and
 * width and either automatic or set manually.
 */
namespace Wizard2004
{
	public interface INormativeBand : IXYChartPolicy, ISeriesChart, IHideShowSeries
	{
		void SetManualNomativeBand(bool isManual, double slope, double intercept, double stdError);
		/// <summary>
		/// rowIndex picks the series, and include switches it into or out of the band.
		/// </summary>
		void SeriesIncludedInNormativeBand(int rowIndex, bool include);
		bool IsNormativeBandAutomatic { get; set; }
		double NormativeBandSlope { get; set; }
		double NormativeBandIntercept { get; set; }
		double NormativeBandWidth { get; set; }
		NormativeBand NormativeBand { get; }
	}
}
