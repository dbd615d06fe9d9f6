using System;
using System.Globalization;
using System.IO;
using Microsoft.Office.Interop.PowerPoint;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SYROREL.Utils.Debugging;

namespace WizardAddin
{
	/// <summary>
	/// Writes the data grid of every chart in a presentation to an .xlsx workbook, one sheet per
	/// chart named after its slide, with the given comments in the workbook's properties.
	/// </summary>
	public static class ChartToExcel
	{
		/// <summary>
		/// Returns true when the workbook was written. noCharts is true when the presentation
		/// holds no chart with data; then nothing is written.
		/// </summary>
		public static bool SaveToExcel(Presentation presentation, string fileName, string comments, out bool noCharts)
		{
			noCharts = true;
			try
			{
				XSSFWorkbook workbook = new XSSFWorkbook();
				foreach (Slide slide in presentation.Slides)
				{
					int chartNumber = 0;
					foreach (Shape shape in slide.Shapes)
					{
						if (shape.Tags.Count <= 2 || shape.Tags["Priravio"] != "PriravioChart")
							continue;
						string[,] data = Globals.MainAddIn.chartEditor.getChartData(shape);
						if (data == null)
							continue;
						chartNumber++;
						ISheet sheet = workbook.CreateSheet(string.Format(CultureInfo.InvariantCulture, "Slide {0} Chart {1}", slide.SlideIndex, chartNumber));
						for (int i = 0; i < data.GetLength(0); i++)
						{
							IRow row = sheet.CreateRow(i);
							for (int j = 0; j < data.GetLength(1); j++)
							{
								if (string.IsNullOrEmpty(data[i, j]))
									continue;
								double number;
								if (double.TryParse(data[i, j], NumberStyles.Any, CultureInfo.CurrentCulture, out number))
									row.CreateCell(j).SetCellValue(number);
								else
									row.CreateCell(j).SetCellValue(data[i, j]);
							}
						}
						noCharts = false;
					}
				}
				if (noCharts)
					return false;
				workbook.GetProperties().CoreProperties.Description = comments;
				using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				{
					workbook.Write(stream);
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.LogError("Export To Excel", ex);
				return false;
			}
		}
	}
}
