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
		private bool yJeAG0j0kt2;

		// A horizontal data table is kept on OK only when this is set.
		private bool mX0AAlVDGWf;

		private void addNetLineWithStringItem(CheckedListBox.ObjectCollection items, ISeries series, bool isChecked)
		{
			items.Add(series, isChecked);
		}

		private LinearAxis IfIsMapSeriesItem_ThenIsSecondYAxisRegion(ISeriesAxis series)
		{
			return series.Axis;
		}

		private void O9xo1COh8D2pyOQ1oTR(SeriesLineStyle style, DashStyle dashStyle, float width, bool isCustom)
		{
			style.SetLine(dashStyle, width, isCustom);
		}

		private bool e0FhVuOe71gRjctmOdi(DataSets.DataSet dataSet)
		{
			return dataSet.ShowRegressionLineLabels;
		}

		private bool hSV4IJSgS4ccdcuVaw1(DataSets.DataSet dataSet)
		{
			return dataSet.ShowConnectionLine;
		}

		private void KstgmdSfqGHmUJxKtyT(DataSets.DataSet dataSet, bool show)
		{
			dataSet.ShowConnectionLine = show;
		}

		private void KcUDnJSyt5Clt7JWigX(LineStyleOptions lineStyle, WizColor color)
		{
			lineStyle.DisplayColor = color;
		}

		private int AHb7r4O4UT5Ey9AjWOq(ISeries series)
		{
			return ((ICellData)series).RowIndex;
		}

		private void c0SNhrOMUcTbQJpMpro(IChartPolicy chart)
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
