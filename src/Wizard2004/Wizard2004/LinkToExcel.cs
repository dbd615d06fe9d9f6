using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;
using Excel = Microsoft.Office.Interop.Excel;

namespace Wizard2004
{
	/// <summary>
	/// Reads a chart's linked data from an Excel range: through the Excel add-in when Excel runs
	/// it, or straight from the workbook.
	/// </summary>
	public class LinkToExcel : IDataLinkProvider
	{
		/// <summary>
		/// Version of the Office host, set by the Excel add-in.
		/// </summary>
		public static double officeVersion;

		// The ProgIds the Excel add-in registers under.
		private static readonly string[] excelAddInNames = { "PriravioGraphicsExcelAddin", "PriravioExcelAddIn07", "PriravioExcelAddIn10" };

		// Excel started by OpenExcelifNeeded; releaseExtraExcelApp closes it.
		private static Excel.Application extraExcelApp;

		public LinkToExcel()
		{
		}

		public bool GetLinkedData(ref ChartData data, ref IExcelData excelData)
		{
			ExcelData ed = new ExcelData(excelData.ExcelFileName, excelData.ExcelRangeName, excelData.ExcelRangeGUID,
				excelData.ExcelRangeTime, excelData.ExcelRangeAddress);
			object addIn = GetExcelAddIn();
			if (addIn != null)
			{
				if (!GetLinkedExcelDataUsingAddIn(ref data, ref ed, addIn))
					return false;
			}
			else if (!GetLinkedDataFromWorkbook(ref data, ed))
				return false;
			excelData.ExcelFileName = ed.ExcelFileName;
			excelData.ExcelRangeName = ed.ExcelRangeName;
			excelData.ExcelRangeGUID = ed.ExcelRangeGUID;
			excelData.ExcelRangeTime = ed.ExcelRangeTime;
			excelData.ExcelRangeAddress = ed.ExcelRangeAddress;
			return true;
		}

		/// <summary>
		/// Asks the Excel add-in for the range's data; excelData takes the range's current details
		/// (file~~name~~guid~~time~~address).
		/// </summary>
		public static bool GetLinkedExcelDataUsingAddIn(ref ChartData chartData, ref ExcelData excelData, dynamic excelAddIn)
		{
			string rangeInfo;
			ChartData result = excelAddIn.GetMergeAreasIntoArray(excelData.ExcelFileName, excelData.ExcelRangeName, excelData.ExcelRangeGUID, out rangeInfo);
			if (result == null)
				return false;
			chartData = result;
			string[] fields = (rangeInfo ?? "").SplitSpecial("~~");
			if (fields.Length >= 5)
				excelData = new ExcelData(fields[0], fields[1], fields[2], fields[3], fields[4]);
			return true;
		}

		public static string GetLinkedExcelWorkbookUsingAddIn(ExcelData excelData)
		{
			dynamic addIn = GetExcelAddIn();
			if (addIn == null)
				return "";
			return addIn.GetExcelLinkedWorkbookFileName(excelData.ExcelFileName, excelData.ExcelRangeName, excelData.ExcelRangeGUID);
		}

		/// <summary>
		/// The workbook's names (name -> file~~name~~guid~~address), or null without the add-in.
		/// </summary>
		public static SortedList<string, string> GetWorkbookNamesUsingAddIn(string fileName)
		{
			dynamic addIn = GetExcelAddIn();
			if (addIn == null)
				return null;
			return addIn.GetWorkBookNames(fileName);
		}

		/// <summary>
		/// Where a copy of a remote workbook is kept on this machine: the user's documents folder.
		/// </summary>
		public static string GetFileLocalLocation(string fileName)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Path.GetFileName(fileName));
		}

		/// <summary>
		/// Starts Excel when none runs; true when this call started it.
		/// </summary>
		public static bool OpenExcelifNeeded()
		{
			if (GetRunningExcel() != null)
				return false;
			try
			{
				extraExcelApp = new Excel.Application();
				return true;
			}
			catch (Exception ex)
			{
				Logger.LogError("Open Excel", ex);
				return false;
			}
		}

		public static void releaseExtraExcelApp(bool quit)
		{
			if (extraExcelApp == null)
				return;
			try
			{
				if (quit)
					extraExcelApp.Quit();
			}
			catch
			{
			}
			SessionUI.ForceReleaseComObject(extraExcelApp, true);
			extraExcelApp = null;
		}

		/// <summary>
		/// Lets the user pick the workbook and named range; true when a range was chosen.
		/// </summary>
		public static bool UserUpdatedLink(ref ExcelData excelData)
		{
			using (LinkToExcelDialog dlg = new LinkToExcelDialog(excelData.ExcelFileName, excelData.ExcelRangeName, null, excelData))
			{
				if (dlg.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dlg.NamedRange))
					return false;
				string[] values = ((string)dlg.NamedRangeAddress[dlg.NamedRange] ?? "").SplitSpecial("~~");
				excelData = new ExcelData(dlg.ExcelPath, dlg.NamedRange, values.Length > 2 ? values[2] : "",
					DateTime.Now.ToString(), values.Length > 3 ? values[3] : "");
				return true;
			}
		}

		/// <summary>
		/// Links to the range selected in Excel: 1 when linked, 0 when nothing fit is selected, -1
		/// when Excel does not run the add-in.
		/// </summary>
		public static int GetSelectedRange(out ExcelData excelData)
		{
			excelData = new ExcelData();
			dynamic addIn = GetExcelAddIn();
			if (addIn == null)
				return -1;
			string link = addIn.CreateLinkFromSelectedRange();
			string[] fields = (link ?? "").SplitSpecial("~~");
			if (fields.Length < 5)
				return 0;
			excelData = new ExcelData(fields[0], fields[1], fields[2], fields[3], fields[4]);
			return 1;
		}

		/// <summary>
		/// Shows the linked range in Excel, opening its workbook when needed.
		/// </summary>
		public static void OpenLinkToExcel(ExcelData excelData)
		{
			try
			{
				dynamic addIn = GetExcelAddIn();
				if (addIn != null && addIn.SelectExcelRangeByName(excelData.ExcelFileName, excelData.ExcelRangeName, excelData.ExcelRangeGUID))
					return;
				Excel.Application app = GetRunningExcel() ?? new Excel.Application();
				app.Visible = true;
				Excel.Workbook wb = app.Workbooks.Open(excelData.ExcelFileName);
				wb.Activate();
				Excel.Range range = FindNamedRange(wb, excelData.ExcelRangeName);
				if (range != null)
					range.Select();
			}
			catch (Exception ex)
			{
				Logger.LogError("Open Link To Excel", ex);
			}
		}

		/// <summary>
		/// The cells of every area of the range in one table: the rows and columns any area uses,
		/// in sheet order, and an empty row after them, as a chart's grid ends (the editor's
		/// DataChangedEvent takes a chart row more than these as a row added; Transpose,
		/// TransposeChartDataArrayPlusOneRow, drops the last row). Values, formulas, number
		/// formats and conditional formats are kept.
		/// </summary>
		public static ChartData MergeAreasIntoArray(Excel.Range range, object parent, bool transpose, bool fromAddIn)
		{
			SortedSet<int> rows = new SortedSet<int>(), columns = new SortedSet<int>();
			foreach (Excel.Range area in range.Areas)
			{
				for (int r = 0; r < area.Rows.Count; r++)
					rows.Add(area.Row + r);
				for (int c = 0; c < area.Columns.Count; c++)
					columns.Add(area.Column + c);
			}
			List<int> rowList = new List<int>(rows), columnList = new List<int>(columns);
			DataCell[,] cells = new DataCell[rowList.Count + 1, columnList.Count];
			foreach (Excel.Range area in range.Areas)
			{
				object[,] conditions = FillRangeConditions(area);
				for (int r = 1; r <= area.Rows.Count; r++)
				{
					for (int c = 1; c <= area.Columns.Count; c++)
					{
						Excel.Range cell = area.Cells[r, c];
						int row = rowList.IndexOf(area.Row + r - 1), column = columnList.IndexOf(area.Column + c - 1);
						DataCell dataCell = new DataCell(row, column, cell.HasFormula ? (string)cell.Formula : "", cell.Value2);
						dataCell.CellFormat = cell.NumberFormat;
						FormatConditions fcs = conditions[r - 1, c - 1] as FormatConditions;
						if (fcs != null)
							dataCell.CellFormatConditions.AddRange(fcs);
						cells[row, column] = dataCell;
					}
				}
			}
			ChartData data = new ChartData();
			data.Data = cells;
			return transpose ? data.TransposeChartDataArrayPlusOneRow() : data;
		}

		/// <summary>
		/// The conditional formats of each cell of the range's first area (null where a cell has
		/// none).
		/// </summary>
		public static object[,] FillRangeConditions(Excel.Range range)
		{
			Excel.Range area = range.Areas[1];
			object[,] result = new object[area.Rows.Count, area.Columns.Count];
			for (int r = 1; r <= area.Rows.Count; r++)
			{
				for (int c = 1; c <= area.Columns.Count; c++)
				{
					Excel.FormatConditions excelConditions = ((Excel.Range)area.Cells[r, c]).FormatConditions;
					if (excelConditions == null || excelConditions.Count == 0)
						continue;
					FormatConditions fcs = new FormatConditions();
					for (int i = 1; i <= excelConditions.Count; i++)
					{
						Excel.FormatCondition fc = excelConditions[i];
						fcs.Add((FormatConditionOperator)fc.Operator, fc.Formula1, fc.Formula2, new WizColor((int)fc.Interior.Color));
					}
					result[r - 1, c - 1] = fcs;
				}
			}
			return result;
		}

		private static bool GetLinkedDataFromWorkbook(ref ChartData data, ExcelData excelData)
		{
			Excel.Application app = GetRunningExcel() ?? extraExcelApp;
			bool started = app == null;
			Excel.Workbook wb = null;
			try
			{
				if (started)
					app = new Excel.Application();
				wb = app.Workbooks.Open(excelData.ExcelFileName);
				Excel.Range range = FindNamedRange(wb, excelData.ExcelRangeName);
				if (range == null)
					return false;
				data = MergeAreasIntoArray(range, wb, false, false);
				excelData.ExcelRangeAddress = range.get_Address();
				return true;
			}
			catch (Exception ex)
			{
				Logger.LogError("Get Linked Data", ex);
				return false;
			}
			finally
			{
				if (started && app != null)
				{
					try { app.Quit(); } catch { }
					SessionUI.ForceReleaseComObject(app, true);
				}
			}
		}

		private static Excel.Range FindNamedRange(Excel.Workbook wb, string rangeName)
		{
			foreach (Excel.Name name in wb.Names)
			{
				if (name.Name == rangeName)
					return name.RefersToRange;
			}
			return null;
		}

		private static Excel.Application GetRunningExcel()
		{
			try
			{
				return (Excel.Application)Marshal.GetActiveObject("Excel.Application");
			}
			catch
			{
				return extraExcelApp;
			}
		}

		private static object GetExcelAddIn()
		{
			Excel.Application app = GetRunningExcel();
			if (app == null)
				return null;
			try
			{
				Microsoft.Office.Core.COMAddIns addIns = app.COMAddIns;
				for (int i = 1; i <= addIns.Count; i++)
				{
					object index = i;
					Microsoft.Office.Core.COMAddIn addIn = addIns.Item(ref index);
					if (Array.IndexOf(excelAddInNames, addIn.ProgId) >= 0 && addIn.Connect)
						return addIn.Object;
				}
			}
			catch (Exception ex)
			{
				Logger.LogError("Get Excel Add-In", ex);
			}
			return null;
		}
	}
}
