/*
 * Declares a chart's legend: item order lists, selected items, reset and show or hide, region and
 * maximum size, its label manager, and recalculation.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface ILegend
	{
		Legend Legend { get; set; }

		SortedList LegendItemOrdersList();
		ArrayList GetSelectedLegendItmes();
		void ResetLegend();
		ArrayList GetItemsInUserOrder();

		void HideShowLegend(bool show);

		RectangleF GetLegendRegion(LegendDefaultPositionEnum DefaultPosition);

		SizeF GetLegendMaxSize();

		ILabelManager LabelManager { get; }

		void HideShowLegendItem();
		void CalculateChartLegend();
	}

}
