/*
 * Ties a series row to the linear axis it is plotted against.
 */
namespace Wizard2004
{
	public interface ISeriesAxis
	{
		LinearAxis Axis { get; set; }
		int RowIndex { get; }
		string Description { get; }
	}
}
