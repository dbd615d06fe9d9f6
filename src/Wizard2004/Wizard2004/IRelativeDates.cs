/*
 * Adds a start and end date range, held as long values, or an automatic range to a Gantt chart.
 */
namespace Wizard2004
{
	public interface IRelativeDates : IGanttChartPolicy
	{
		long RangeStartDate { get; set; }
		long RangeEndDate { get; set; }
		bool UseAutoDateRange  {	get; set; }
	}
}
