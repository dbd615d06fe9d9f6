namespace Wizard2004
{
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// State and helpers of the dialog that its other pieces use and none declares.
	/// </summary>
	public partial class FormatSeriesDlg : WizardFormatDialog
	{
		// Set while the pages load their lists and editors, so the change handlers skip the
		// events that loading raises.
		private bool loadingControls;

		// A horizontal data table is kept on OK only when this is set.
		private bool keepHorizontalDataTable;

		private void addNetLineWithStringItem(CheckedListBox.ObjectCollection items, ISeries series, bool isChecked)
		{
			items.Add(series, isChecked);
		}

		private LinearAxis GetSeriesAxis(ISeriesAxis series)
		{
			return series.Axis;
		}

		private void SetLineStyle(SeriesLineStyle style, DashStyle dashStyle, float width, bool isCustom)
		{
			style.SetLine(dashStyle, width, isCustom);
		}

		private bool ShowsRegressionLineLabels(DataSets.DataSet dataSet)
		{
			return dataSet.ShowRegressionLineLabels;
		}

		private bool ShowsConnectionLine(DataSets.DataSet dataSet)
		{
			return dataSet.ShowConnectionLine;
		}

		private void SetShowConnectionLine(DataSets.DataSet dataSet, bool show)
		{
			dataSet.ShowConnectionLine = show;
		}

		private void SetDisplayColor(LineStyleOptions lineStyle, WizColor color)
		{
			lineStyle.DisplayColor = color;
		}

		private int GetRowIndex(ISeries series)
		{
			return ((ICellData)series).RowIndex;
		}

		private void RecalculatePreview(IChartPolicy chart)
		{
			chart.RecalculatePreviewChart();
		}

		// No chart of the engine draws a tree map or sub-sub rows, so these pages go.
		private void InitTreeMapTab()
		{
			tabControl.TabPages.Remove(TreeMapTab);
		}

		private void InitSubSubRowsTab()
		{
			tabControl.TabPages.Remove(tabSubSubRows);
		}
	}
}
