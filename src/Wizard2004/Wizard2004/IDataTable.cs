/*
 * Declares a chart's data table: series rows and bar columns looked up by index, formatting as
 * rows or columns, entry lists in several groupings, and drawing onto a Graphics surface.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	public interface IDataTable : IBarChartPolicy, IHideShowBars
	{
		ISeries GetSeries(int rowIndex);
		IDataPointBar GetBar(int colIndex);

		bool CagrColumnExists(ArrayList dataTableEntries);
		void SetAsDataRow(int seriesRowIndex, DataTableFormatEnum tableType, NumberFormat nf);
		void SetAsDataColumn(int barColIndex, DataTableFormatEnum tableType, NumberFormat nf, string total);

		bool FixedWidthDataTable { get; set; }
		bool FixedHeightDataTable { get; set; }
		bool DataRowsOrderIsReverse { get; set; }
		ArrayList GetTableEntriesSeries();
		ArrayList GetTableEntriesBars();
		ArrayList GetAllTableEntries();
		ArrayList GetVerticalTableEntries();
		ArrayList GetHorizontalTableEntries();
		/// <summary>
		/// Returns segment locations as a SortedList and passes a rectangle back through the out
		/// parameter rf.
		/// </summary>
		SortedList GetSegmentLocationsForDataColumn(out RectangleF rf);
		void DrawDataTable(Graphics g, DrawLabelTypeEnum labelsToDraw);

		NumberFormat DataTableNumberFormat { get; set; }
	}
}
