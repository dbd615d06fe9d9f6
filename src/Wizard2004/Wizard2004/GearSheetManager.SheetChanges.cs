/*
 * Keeps the chart's data in step with edits on the SpreadsheetGear sheet, and shows a status-bar
 * summary of the selection. After a sheet calculation, OnSheetChange builds a range from A1 to
 * just past the used range. If that range holds more than SheetControl.CELL_LIMIT cells, it stops
 * with an error; otherwise it calls SetSpreadsheetArray. MapRange classifies each edited area with
 * GetMappingData, then inserts or deletes empty series or bars to match the sheet's size, swapping
 * rows and columns when the policy transposes data. Selection events run on the main window's
 * thread; culture-sensitive steps sit between SessionUI.MakeThreadLocal and ResumeThreadLocal.
 */
using System;
using System.Linq;
using SpreadsheetGear;
using SYROREL.Utils.Debugging;

namespace Wizard2004
{
	public partial class GearSheetManager : ISpreadSheet, IDisposable
	{
		#region Sheet Update
		/// <summary>
		/// Every range counts as changed except a single cell, or a range of over 10,000 cells
		/// starting in row 0 or column 0. For those, only the top-left cell is judged: inside the
		/// chart array's bounds by CompareSpreadheet, and outside them as changed when it has a
		/// formula or a non-empty value. Any exception also counts as a change.
		/// </summary>
		protected bool IsDataConciderdChanged(IRange range)
		{
			try
			{
				if (range.CellCount == 1 || ((range.Row == 0 || range.Column == 0) && range.CellCount > 10000))
				{
					if (ChartPolicy.ChartDataArray.RowCount > range.Row && ChartPolicy.ChartDataArray.ColumnCount > range.Column)
					{
						return this.CompareSpreadheet(range);
					}
					else
					{
						if (range.Cells[0,0].Formula == "")
						{
							if (range.Cells[0, 0].Value != null && range.Cells[0, 0].Value.ToString() != "")
							{
								return true;
							}
							return false;
						}
						return true;
					}
				}
				return true;
			}
			catch { return true; }
		}

		/// <summary>
		/// Checks the top-left cell against the DataCell at the same position, in this order: both
		/// empty, then value text, then formula (only when the sheet cell starts with '='), then
		/// number format. The first difference returns true. Exceptions reach the caller's catch,
		/// which reports a change.
		/// </summary>
		private bool CompareSpreadheet(IRange b)
		{
			DataCell cell = ChartPolicy.ChartDataArray[b.Row, b.Column];
			if (b.Cells[0, 0].Value == null)
			{
				if (cell == null || cell.Value.ToString() == "")
				{
					return false;
				}
			}
			if (ChartUtility.UnwrapCellValue(b.Cells[0, 0]).ToString() != cell.Value.ToString())
			{
				return true;
			}
			if (b.Cells[0, 0].Formula.StartsWith("="))
			{
				if (!b.Cells[0, 0].Formula.Equals(cell.Formula))
				{
					return true;
				}
			}

			if (b.Cells[0, 0].NumberFormat != null && cell.CellFormat != null && b.Cells[0, 0].NumberFormat != cell.CellFormat.ToString())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clearing the flag before OnSheetChange means later calculate events do nothing until
		/// isCalculating is set again.
		/// </summary>
		protected void Sheet_OnSheetCalculate(object sender, SpreadsheetGear.Windows.Forms.CalculateEventArgs e)
		{
			if (sheetControl.isCalculating)
			{
				sheetControl.isCalculating = false;
				OnSheetChange();
			}
		}

		/// <summary>
		/// Over the limit, the error is shown and the status-bar update and focus calls are skipped
		/// too. A null check range takes the normal path.
		/// </summary>
		protected void OnSheetChange()
		{
			IRange range = GetLimitCheckRange();

			if (range != null && range.CellCount > SheetControl.CELL_LIMIT)
			{
				RuntimeUserMessage.DisplayErrorMessage(null, string.Format(Resources.Reduce_Cell_Count, SheetControl.CELL_LIMIT_TEXT));
				return;
			}
			else
				SetSpreadsheetArray();

			CalculateSpreadsheetFunction();
			FocusSpreadSheet();
			sheetControl.Focus();
		}

		/// <summary>
		/// Example: used range B2:D5 (Row 1, RowCount 4, Column 1, ColumnCount 3) gives lastRow 5
		/// and lastColumn 4, so the range is A1:E6. With no used range the result is A1 alone; if
		/// building the range throws, it is null.
		/// </summary>
		private IRange GetLimitCheckRange()
		{
			IRange limitRange = null;
			using (new SheetLock())
			{
				// start limit check rnage;
				IRange range = sheetControl.GetUsedRange();
				int lastColumn = 0;
				int lastRow = 0;
				if (range != null)
				{
					lastColumn = range.Column + range.ColumnCount;
					lastRow = range.Row + range.RowCount;
					// Clamp so Cells[lastRow, lastColumn] never asks for a row index above 1048575
					// or a column index above 16383.
					if (lastColumn > 16383)
					{
						lastColumn = 16383;
					}
					if (lastRow > 1048575)
					{
						lastRow = 1048575;
					}
				}
				try
				{
					IRange limitCheckRange = sheetControl.ActiveWorksheet.Range[sheetControl.ActiveWorksheet.Cells[0, 0].Address + ":" + sheetControl.ActiveWorksheet.Cells[lastRow, lastColumn].Address];
					limitRange = limitCheckRange;
				}
				catch { }
				// end limit check range
			}
			return limitRange;
		}

		/// <summary>
		/// Only Rows and Columns areas act; Cell, Cells and None are ignored. The size compared
		/// comes from GetLimitCheckRange, fetched again for each area, which counts from A1 and
		/// adds one extra row and column. If the sheet is larger than the array, empty items are
		/// inserted at mappingData.Index for mappingData.Count; if smaller, they are deleted.
		/// </summary>
		private void MapRange(IRange b)
		{
			System.Globalization.CultureInfo prev = SessionUI.MakeThreadLocal();
			try
			{
				SessionUI.CountFunctionUsage();

				if (b == null)
				{
					Logger.LogError("GearSheetManager", "Range is null");
					return;
				}

				ChartData dataArray = chartPolicy.ChartDataArray;
				foreach (IRange rangeArea in b.Areas)
				{
					MappingData mappingData = GetMappingData(rangeArea, dataArray);

					ExcelRangeType rangeType = mappingData.ChangeType;
					IRange usedRange = GetLimitCheckRange();
					switch (rangeType)
					{
						// When transposed, sheet rows are the array's columns, so a row change
						// adjusts bars instead of series; the Columns case mirrors this.
						case ExcelRangeType.Rows:
							if (chartPolicy.TransposeData)
							{
								if (usedRange.RowCount > dataArray.ColumnCount)
								{
									chartPolicy.InsertEmptyBar(mappingData.Index, mappingData.Count);
								}
								else if (usedRange.RowCount < dataArray.ColumnCount)
								{
									chartPolicy.DeleteEmptyBar(mappingData.Index, mappingData.Count);
								}
							}
							else
							{
								if (usedRange.RowCount > dataArray.RowCount)
								{
									chartPolicy.InsertEmptySeries(mappingData.Index, mappingData.Count);
								}
								else if (usedRange.RowCount < dataArray.RowCount)
								{
									chartPolicy.DeleteEmptySeries(mappingData.Index, mappingData.Count);
								}
							}
							break;
						case ExcelRangeType.Columns:
							if (chartPolicy.TransposeData)
							{
								if (usedRange.ColumnCount > dataArray.RowCount)
								{
									chartPolicy.InsertEmptySeries(mappingData.Index, mappingData.Count);
								}
								else if (usedRange.ColumnCount < dataArray.RowCount)
								{
									chartPolicy.DeleteEmptySeries(mappingData.Index, mappingData.Count);
								}
							}
							else
							{
								if (usedRange.ColumnCount > dataArray.ColumnCount)
								{
									chartPolicy.InsertEmptyBar(mappingData.Index, mappingData.Count);
								}
								else if (usedRange.ColumnCount < dataArray.ColumnCount)
								{
									chartPolicy.DeleteEmptyBar(mappingData.Index, mappingData.Count);
								}
							}
							break;
					}
				}
			}
			finally
			{
				SessionUI.ResumeThreadLocal(prev);
			}
		}

		/// <summary>
		/// An address without ':' is a single cell. If both sides split on '$' into two parts, as
		/// $2:$4 or $B:$D do (a cell side like $B$2 gives three), the area is whole rows or whole
		/// columns, and IsRowReference picks which. Errors fall through to Cells.
		/// </summary>
		private MappingData GetMappingData(IRange a, ChartData chartData)
		{
			if (a == null)
			{
				return new MappingData(ExcelRangeType.None);
			}

			System.Globalization.CultureInfo prev = SessionUI.MakeThreadLocal();
			try
			{
				string address = a.Address;
				string[] areaText = address.Split(':');
				if (areaText.Length == 1)
					return new MappingData(ExcelRangeType.Cell, -1, -1, address);


				string start = areaText[0];
				string end = areaText[1];
				string[] locationRange = start.Split('$');
				string[] columnRange = end.Split('$');
				if ((locationRange.Length == 2) && (columnRange.Length == 2))
				{
					//This section determines if a RowHeader or ColumnHeader of the chart has been modified.
					if (IsRowReference(locationRange[1]))
						return new MappingData(ExcelRangeType.Rows, a.Row, a.RowCount, address);
					else
						return new MappingData(ExcelRangeType.Columns, a.Column, a.ColumnCount, address);
				}
				else 
				{
					//if a larger range has been selected, determine if it covers entire rows or columns of the data
					int rows = chartPolicy.TransposeData ? chartData.GetLastColumn()	: chartData.GetLastRow();
					int cols = chartPolicy.TransposeData ? chartData.GetLastRow()		: chartData.GetLastColumn();

					// rows and cols are the data's extents in sheet terms. An area starting at row
					// 0 that spans exactly rows counts as whole columns, and one starting at
					// column 0 that spans cols counts as whole rows.
					if ((a.Row == 0) && (a.RowCount == rows))
						return new MappingData(ExcelRangeType.Columns, a.Column, a.ColumnCount, address);
					else if ((a.Column == 0) && (a.ColumnCount == cols))
						return new MappingData(ExcelRangeType.Rows, a.Row, a.RowCount, address);
					return new MappingData(ExcelRangeType.Cells);

				}
			}
			catch (Exception e)
			{
				Logger.LogError("GearSheetManager.GetMappingData", e);
			}
			finally
			{
				SessionUI.ResumeThreadLocal(prev);
			}
			return new MappingData(ExcelRangeType.Cells);
		}
		#endregion

		#region Range Selected
		/// <summary>
		/// Each handler goes through Invoke, so it runs on the main window's thread.
		/// OnSheetSelectionChange runs first, and only when not Updating.
		/// </summary>
		protected void Sheet_OnSheetSelectionChange(object sheet, SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventArgs range)
		{
			//Invoke ensures main thread calls this delegate.
			if (!Updating)
			{
				SessionUI.MainWindow.Invoke(new SheetSelectionChangeEventHandler(OnSheetSelectionChange), new object[] { sheet, range });
			}
			((System.Windows.Forms.Control)SessionUI.MainWindow).Invoke(new SheetSelectionChangeEventHandler(HandleSheetSelectionChange), new object[] { sheet, range });
		}

		protected void OnSheetSelectionChange(object sheet, SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventArgs r)
		{
			if (!Updating)
			{
				sheetControl.Focus();
			}
			CalculateSpreadsheetFunction();

			IRange range = r.RangeSelection;
			if (!Updating)
			{
				// Start and end are passed 1-based. For B2:C3 (Row 1, Column 1, 2x2) this sends
				// 2, 2, 3, 3.
				chartPolicy.DataSelectionChanged(range.Row + 1, range.Column + 1, range.Row + range.RowCount, range.Column + range.ColumnCount);
			}
		}
		#endregion

		#region Calculation
		/// <summary>
		/// Captions start empty, so a null selection, a single cell, a Gantt policy or FunctionType
		/// None clears the status bar. Selections over 5,000,000 cells show a message and '-'
		/// without computing anything.
		/// </summary>
		public void CalculateSpreadsheetFunction()
		{
			string SheetSumCaption = "";
			string SheetSumValue = "";
			System.Globalization.CultureInfo prev = null;
			try
			{
				double result = 0;
				prev = SessionUI.MakeThreadLocal();
				using (new SheetLock())
				{
					IRange range = sheetControl.Selection;
					if (range != null && (chartPolicy is SYROREL.Charts.Gantt.GanttChartPolicy) == false)
					{
						if (range.CellCount > 5000000)
						{
							SheetSumCaption = Resources.Too_many_cells_in_selection;
							SheetSumValue = "-";
						}
						else if (range.CellCount > 1)
						{
							result = GetSheetSum(range, SystemOptions.FunctionType);
							SheetSumValue = result.ToString();
							switch (SystemOptions.FunctionType)
							{
								case SpreadsheetFunctionTypeEnum.None:
									SheetSumValue = "";
									SheetSumCaption = "";
									break;
								case SpreadsheetFunctionTypeEnum.Sum:
									SheetSumCaption = Resources.Sum;
									break;
								case SpreadsheetFunctionTypeEnum.Average:
									SheetSumCaption = Resources.Average;
									break;
								case SpreadsheetFunctionTypeEnum.Count:
									SheetSumCaption = Resources.Count;
									break;
								case SpreadsheetFunctionTypeEnum.Count_Numbers:
									SheetSumCaption = Resources.Count_Nums;
									break;
								case SpreadsheetFunctionTypeEnum.Max:
									SheetSumCaption = Resources.Max;
									break;
								case SpreadsheetFunctionTypeEnum.Min:
									SheetSumCaption = Resources.Min;
									break;
								default:
									break;
							}
						}
					}
				}
				SessionUI.ShowStatusBarCellSum(SheetSumCaption, SheetSumValue);
			}
			finally
			{
				SessionUI.ResumeThreadLocal(prev);
			}
		}

		/// <summary>
		/// count takes every non-blank cell; sum, isnum, Max and Min take only cells whose text
		/// parses as a double. With no numbers, Average is 0/0 (NaN), and Max and Min return
		/// double.MinValue and double.MaxValue. Exceptions and a null used range return 0.
		/// </summary>
		private double GetSheetSum(IRange r, SpreadsheetFunctionTypeEnum functionTypes)
		{
			System.Globalization.CultureInfo prev = null;
			try
			{
				IRange range = null;
				object[,] usedrange = null;
				double sum = 0;
				double count = 0;
				double isnum = 0;
				double Max = double.MinValue;
				double Min = double.MaxValue;

				prev = SessionUI.MakeThreadLocal();

				IRange usedRange = sheetControl.GetUsedRange();
				if (usedRange == null)
					return 0;

				for (int x = 0; x < r.Areas.Count; x++)
				{
					range = r.Areas[x];
					try
					{

						// An area larger than the used range in both directions reads the whole
						// used range when it starts at or before the used range's top-left corner.
						// Otherwise the whole call returns 0, dropping any earlier areas.
						if (range.RowCount > usedRange.RowCount && range.ColumnCount > usedRange.ColumnCount)
						{
							if (range.Row <= usedRange.Row && range.Column <= usedRange.Column)
							{
								usedrange = (object[,])usedRange.Value;
							}
							else
							{
								return 0;
							}
						}
						else if (ChartUtility.UnwrapCellValue(range) is double)
						{
							object[,] single = new object[1, 1];
							single[0, 0] = (double)range.Cells[0, 0].Value;
							usedrange = single;
						}
						else
						{
							usedrange = (object[,])range.Value;
						}
					}
					catch (Exception)
					{
						// When the value cannot be read as an array, only the first cell is used.
						usedrange = new object[1, 1];
						usedrange[0, 0] = range[0, 0].Value;
					}


					if (usedrange != null)
					{
						// The loops run inclusive up to the array's upper bound, capped at the
						// used range's RowCount and ColumnCount. For example, a 3x2 selection
						// gives bounds 2 and 1 and visits all six cells.
						long rows = Math.Min(usedrange.GetUpperBound(0), usedRange.RowCount);
						long cols = Math.Min(usedrange.GetUpperBound(1), usedRange.ColumnCount);
						for (int row = 0; row <= rows; row++)
						{
							for (int col = 0; col <= cols; col++)
							{
								object value = usedrange[row, col];
								if (value != null && value.ToString().Trim() != "")
								{
									count++;
									double valueNum;
									if (double.TryParse(value.ToString(), out valueNum))
									{
										sum += valueNum;
										isnum++;
										if (valueNum > Max)
											Max = valueNum;
										if (valueNum < Min)
											Min = valueNum;
									}
								}
							}
						}
					}
				}
				switch (functionTypes)
				{
					case SpreadsheetFunctionTypeEnum.Sum:
						return sum;
					case SpreadsheetFunctionTypeEnum.Average:
						return sum / isnum;
					case SpreadsheetFunctionTypeEnum.Count:
						return count;
					case SpreadsheetFunctionTypeEnum.Count_Numbers:
						return isnum;
					case SpreadsheetFunctionTypeEnum.Max:
						return Max;
					case SpreadsheetFunctionTypeEnum.Min:
						return Min;
					default:
						return 0;
				}
			}
			catch (Exception)
			{
				return 0;
			}
			finally
			{
				SessionUI.ResumeThreadLocal(prev);
			}
		}
		#endregion


		#region SaveRegionEvents

		#endregion

	}
}
