/*
 * Toggles comparison lines and triggers a recalculation of the preview chart.
 */
namespace Wizard2004
{
	public interface ISeriesComparisonLines
	{
		bool ShowComparisonLines { get; set; }
		void RecalculatePreviewChart();
	}
}
