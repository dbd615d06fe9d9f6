/*
 * Toggles the visibility of one bar by column index, or of one series by row index.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface  IHideShowBars
	{
		void HideShowBar(int columnIndex, bool visible);
	}

	public interface IHideShowSeries
	{
		void HideShowSeries(int rowIndex, bool visible);
	}
}
