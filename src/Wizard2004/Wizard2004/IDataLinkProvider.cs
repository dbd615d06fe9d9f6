/*
 * Fills chart data and spreadsheet link details through ref parameters and returns a bool.
 */
namespace Wizard2004
{
	public interface IDataLinkProvider
	{
		bool GetLinkedData(ref ChartData data, ref IExcelData excelData);
	}
}
