namespace Wizard2004
{
	public partial interface IGanttChartPolicy
	{
		void RecalculateChart();
	}
}
