/*
 * Fills the spreadsheet control with chart data and mirrors cell selections into it.
 * WriteChartData builds a scratch workbook and has PopulateWorkbook write values into it, along
 * with number formats (through ApplyNumberFormats) and conditional formats (through
 * ApplyConditionalFormats). It then copies that workbook through memory into the control's
 * workbook set and restores layout and selection. Sheet work is bracketed by
 * BeginUpdate/EndUpdate, and the thread culture is switched with SessionUI.MakeThreadLocal and
 * restored with ResumeThreadLocal. SelectArray turns a list of DataCell positions into one
 * selected union range, and GetUsedDimensions measures the used area with a minimum size.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using Guard;
using SYROREL.Utils.Debugging;
using SpreadsheetGear;
using Wizard2004;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;
using UpdateScopes = Guard;

namespace App.ExcelBridge
{
    /// <summary>
    /// This class describes the SpreadsheetGear version of the ISpreadSheet
    /// user interface
    /// </summary>
    internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
    {
		#region Private Methods


		/// <summary>
		/// Rebuilds the control's content from chartData: data is written off-screen into a
		/// separate workbook, then loaded into the control's own workbook set, so the visible sheet
		/// is replaced in one step under a workbook lock.
		/// </summary>
		private void WriteChartData(ChartData chartData, GridLayout layout)
		{
			// A disposed control has no workbook set to open into, so nothing is written.
			if (sheetControl.IsDisposed)
			{
				return;
			}

			IWorkbook wbSave = Factory.GetWorkbook();
            SheetControl.ResetConditionalFormatColors(wbSave);
            // Manual calculation and no calculate-before-save keep formulas from being evaluated
            // while cells are filled and serialized; automatic calculation is switched on only
            // after the copy is opened in the control.
            wbSave.WorkbookSet.Calculation = SpreadsheetGear.Calculation.Manual;
            wbSave.WorkbookSet.CalculateBeforeSave = false;

            PopulateWorkbook(wbSave, chartData);

			DebugControl.performanceMonitor.StartWatch("OpenSpreadsheet()");
			try
			{
				BeginUpdate();

				using (new UpdateScopes.WorkbookLockGuard())
				{
					//  Open a workbook in memory.
					IWorkbook wb = sheetControl.ActiveWorkbook.WorkbookSet.Workbooks.OpenFromMemory(wbSave.SaveToMemory(FileFormat.CurrentVersion));

					//  Close the saved workbook.
					wbSave.Close();
					
					this.sheetControl.ActiveWorkbook = wb;

					wb.WorkbookSet.Calculation = SpreadsheetGear.Calculation.Automatic;

					// Applies the stored sizes first when the layout carries a WBLayout; they are
					// applied again after sheetControl.Layout is assigned below, so the assignment
					// does not leave other sizes in place.
					if (layout != null && layout.OtherData is WBLayout)
					{
                        ApplyLayout(wb, chartPolicy.SheetControlColumnWidths, chartPolicy.SheetControlRowHeights);
                    }

					if (layout != null)
					{
						if (!string.IsNullOrEmpty(layout.SelectionAddress))
						{
							sheetControl.ActiveWorksheet.Cells[layout.SelectionAddress].Select();
						}

						// need this statement to get correct formatting of cells without data
						sheetControl.Layout = layout.OtherData as WBLayout;

						ApplyLayout(wb, chartPolicy.SheetControlColumnWidths, chartPolicy.SheetControlRowHeights);
					}
				}
			}
			finally
			{
				// EndUpdate and the timer stop run even if opening or layout throws, so
				// BeginUpdate is always balanced.
				EndUpdate();

				DebugControl.performanceMonitor.StopWatchAndLog("OpenSpreadsheet()");
			}

			// The format mode depends only on whether any column widths are stored in the chart
			// policy.
			SetSpreadSheetFormat(chartPolicy.SheetControlColumnWidths.Count > 0 ? true : false);
		}

		/// <summary>
		/// Sets number formats on range from each DataCell's CellFormat: row 0 is done cell by
		/// cell, and each body column (rows 1 and up) gets a single range assignment when its
		/// formats agree. A format string the sheet rejects is logged, replaced on the DataCell
		/// with "General" and applied again.
		/// </summary>
		private void ApplyNumberFormats(DataCell[,] data, IRange range, IRange allCells)
		{
			int numRows;
            int numCols;

			DataCell dataCell;
            DataCell firstCell;
            bool uniformFormat;

            DebugControl.performanceMonitor.StartWatch("SetDataCellFormatting()");

			numRows = data.GetLength(0);
			numCols = data.GetLength(1);

            dataCell = null;
            firstCell = null;

            // Set Columns Formatting

            for (int j = 0; j < numCols; j++)
            {

				try
				{
                    // these are at the corners and might have been set twice
					dataCell = (DataCell)data.GetValue(0, j);

                    // Null and empty formats are skipped because an empty string is not accepted
                    // as a NumberFormat.
                    if (dataCell != null && dataCell.CellFormat != null && (string)dataCell.CellFormat != "") // Empty strings cause errors
                    // in NumberFormat properties
                    {
                        try
                        {
                            range[0, j].NumberFormat = dataCell.CellFormat.ToString();
                        }

                        catch (Exception ex2)
                        {
                            Logger.LogInfo("SetDataCellFormatting - 1", "Badly Formed CellFormat string," + (dataCell.CellFormat as string) + " setting to null. In A " + ex2.Message);
                            dataCell.CellFormat = "General";
                            range[0, j].NumberFormat = dataCell.CellFormat.ToString();
                        }
                    }
				}
				catch (Exception ex)
				{
					Logger.LogError("SetDataCellFormatting() - bad data value for row 1", ex);
				}
			}

            // Set cell formatting for BodyData, one column at a time
            for (int j = 0; j < numCols; j++)
            {
                uniformFormat = true;
                firstCell = null;

                // Finds the first non-null cell below row 0 and stops at the first cell whose
                // non-null format differs from it. Cells with a null format never break
                // uniformity.
                for (int i = 1; i < numRows; i++)
                {
					try
					{
                        dataCell = (DataCell)data.GetValue(i, j);
                        if (firstCell == null && dataCell != null) {
                            firstCell = dataCell;
                        }

                        // firstCell cannot be null here: if dataCell is non-null, firstCell was
                        // set on this or an earlier row.
                        if (dataCell != null && dataCell.CellFormat != null &&
                            (string)dataCell.CellFormat != (string)firstCell.CellFormat)
                        {
                            uniformFormat = false;
                            break;
                        }
					}
					catch (Exception ex)
					{
						Logger.LogError("SetDataCellFormatting() - bad value", ex);
					}
				}

                // if uniformFormat then all cells of the column have the same Cell Format, so set it at once
                if (uniformFormat && firstCell != null)
                {
                    // Example: with 4 rows all formatted "0.00" in column C, one assignment covers
                    // C2:C4 instead of three. The range is built from allCells addresses, so it
                    // starts at the sheet's top-left cell.
                    IRange columnRange = allCells[allCells[1, j].Address + ":" + allCells[numRows - 1, j].Address];

                    if (firstCell.CellFormat != null)
                    {
                        try
                        {
                            columnRange.NumberFormat = firstCell.CellFormat.ToString();
                        }
                        catch (Exception ex2)
                        {
                            Logger.LogInfo("SetDataCellFormatting - 1", "Badly Formed CellFormat string," + firstCell.CellFormat.ToString() + " setting to null. In B " + ex2.Message);
                            firstCell.CellFormat = "General";
                            columnRange.NumberFormat = firstCell.CellFormat.ToString();
                        }
                    }
                }
                else
                {
                    // Formats differ in this column, so each body cell gets its own format; empty
                    // strings are skipped as in row 0.
                    for (int i = 1; i < numRows; i++)
                    {
                        try
                        {
                            dataCell = (DataCell)data.GetValue(i, j);
                            if (dataCell != null && dataCell.CellFormat != null && ((string)dataCell.CellFormat).Length > 0) {
                                try {
                                    range[i, j].NumberFormat = dataCell.CellFormat.ToString();
                                } catch (Exception ex2) {
                                    Logger.LogInfo("SetDataCellFormatting - 2", "Badly Formed CellFormat string," + (dataCell.CellFormat as string) + " setting to null. In C " + ex2.Message);
                                    dataCell.CellFormat = "General";
                                    range[i, j].NumberFormat = dataCell.CellFormat.ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError("SetDataCellFormatting() - bad data value", ex);
                        }
                    }
                }
            }

            DebugControl.performanceMonitor.StopWatchAndLog("SetDataCellFormatting()");
		}

		/// <summary>
		/// Writes the chart data, with its number formats and conditional formats,
		/// into the active worksheet of the given workbook.
		/// </summary>
		/// <param name="workbook"></param>
		/// <param name="chartData"></param>
		private void PopulateWorkbook(IWorkbook workbook, ChartData chartData)
		{
            // Writes into the workbook's active worksheet starting at A1, using the transposed
            // data when the policy asks for it. Number formats are applied before values so the
            // values show in their final format.
            IRange r = workbook.ActiveWorksheet.Cells;

			DebugControl.performanceMonitor.StartWatch("..data Conversion");

			DataCell[,] cells;
			if (chartPolicy.TransposeData)
			{
				cells = chartData.SwitchRowColChartData.Data;
			}
			else
			{
				cells = chartData.Data;
			}

			int numRows = cells.GetLength(0);
			int numCols = cells.GetLength(1);

			// Only returns when both dimensions are below 2. A 1x1 array returns, but a 1x5 row is
			// still written.
			if (numRows < 2 && numCols < 2)
			{
				// no data, just return
				return;
			}

			CultureInfo ci = SessionUI.MakeThreadLocal();

			BeginUpdate();
			try
			{
				SessionUI.CountFunctionUsage();

				IRange rSend = r["A1"];
				if (numRows > 0 && numCols > 0)
				{
					// Offsetting from A1 by (rows-1, cols-1) gives the target block; for 3 rows
					// and 4 columns rSend becomes A1:D3, the same shape as data.
					IRange rFinal = rSend.Range[numRows - 1, numCols - 1];
					rSend = r[rSend.Address + ":" + rFinal.Address];
				}

				object[,] data = ChartData.ConvertDataArrayToArray(cells);

				DebugControl.performanceMonitor.StopWatchAndLog("..data Conversion");
				DebugControl.performanceMonitor.StartWatch("..SetDataCellFormatting()");

				// The flag is set when the first attempt throws; it then drives the retry with
				// other cultures and the later MakeThreadLocal call.
				bool success = false;
				try
				{
					ApplyNumberFormats(cells, rSend, r);
					rSend.Value = (object)data;
				}
				catch
				{
					Logger.LogError("InitializeChartData - SetDataCellFormatting Failed", "First Attempt");
					success = true;
				}

				if (success)
				{
					// On failure, specific cultures are tried one at a time as the thread culture,
					// and the loop stops at the first one that accepts both formats and values. If
					// all fail, the sheet stays as the last attempt left it.
					foreach (CultureInfo info in CultureInfoExt.GetCultures(CultureTypes.SpecificCultures, true, true, true))
					{
						System.Threading.Thread.CurrentThread.CurrentCulture = info;
						try
						{
							ApplyNumberFormats(cells, rSend, r);
							rSend.Value = (object)data;

							Logger.LogError("InitializeChartData - SetDataCellFormatting Failed", "Trying new cultures - culture changed to " + info.Name);

							break;
						}
						catch
						{
							Logger.LogError("InitializeChartData - SetDataCellFormatting Failed", "Trying new cultures - " + info.Name + " failed");
						}
					}
				}

				if (success)
				{
					// Called again after a retry, because the loop replaced the culture that
					// MakeThreadLocal set.
					SessionUI.MakeThreadLocal();
				}

				DebugControl.performanceMonitor.StopWatchAndLog("..SetDataCellFormatting()");
				DebugControl.performanceMonitor.StartWatch("..SetDataCellLocking()");


				DataCell cell = null;

				// Conditional formats are applied per cell, column by column; a failure on one
				// cell is logged and the rest continue.
				for (int i = 0; i < numCols; i++)
				{
					for (int j = 0; j < numRows; j++)
					{
						try
						{
							cell = (DataCell)cells.GetValue(j, i);

							if (cell != null)
							{
								ApplyConditionalFormats(cell, (IRange)rSend[j, i]);
							}
						}
						catch (Exception e)
						{
							Logger.LogError("SetDataCellLocking()", e);
						}
					}
				}
				DebugControl.performanceMonitor.StopWatchAndLog("..SetDataCellLocking()");
			}
			finally
			{
				EndUpdate();

				// ci is the culture returned by the first MakeThreadLocal call, so the thread's
				// culture is restored even after retries or exceptions.
				SessionUI.ResumeThreadLocal(ci);

				this.Refresh();

				DataWritten = true;
            }
		}

        /// <summary>
        /// Turns the DataCell's conditions into SpreadsheetGear conditional formats on range,
        /// replacing any already there. Operators without a mapping become None; NoOp and IsEmpty
        /// add no condition.
        /// </summary>
        private void ApplyConditionalFormats(DataCell cell, IRange range)
		{
			try
			{
				if (cell != null && cell.CellFormatConditions.Count > 0)
				{
					// a single "empty" condition just colors the cell
					if (cell.CellFormatConditions.Count == 1
						&& ((FormatCondition)cell.CellFormatConditions[0]).Operator == Wizard2004.FormatConditionOperator.IsEmpty)
					{
						range.FormatConditions.Delete();
						range.Interior.Color = ((FormatCondition)cell.CellFormatConditions[0]).Color.Color;
						return;
					}

					FormatCondition condition = null;
                    IFormatConditions conditions = range.FormatConditions;
                    SpreadsheetGear.FormatConditionOperator op;

					conditions.Delete();

                    for (int i = 0; i < cell.CellFormatConditions.Count; i++)
					{
						condition = (FormatCondition)cell.CellFormatConditions[i];

						switch (condition.Operator)
						{
							case Wizard2004.FormatConditionOperator.Between:
								op = SpreadsheetGear.FormatConditionOperator.Between;
								break;
							case Wizard2004.FormatConditionOperator.NotBetween:
								op = SpreadsheetGear.FormatConditionOperator.NotBetween;
								break;
							case Wizard2004.FormatConditionOperator.EqualTo:
								op = SpreadsheetGear.FormatConditionOperator.Equal;
								break;
							case Wizard2004.FormatConditionOperator.NotEqual:
								op = SpreadsheetGear.FormatConditionOperator.NotEqual;
								break;
							case Wizard2004.FormatConditionOperator.GreaterThan:
								op = SpreadsheetGear.FormatConditionOperator.Greater;
								break;
							case Wizard2004.FormatConditionOperator.LessThan:
								op = SpreadsheetGear.FormatConditionOperator.Less;
								break;
							case Wizard2004.FormatConditionOperator.GreaterThanOrEqual:
								op = SpreadsheetGear.FormatConditionOperator.GreaterEqual;
								break;
							case Wizard2004.FormatConditionOperator.LessThanOrEqual:
								op = SpreadsheetGear.FormatConditionOperator.LessEqual;
								break;
							default:
								op = SpreadsheetGear.FormatConditionOperator.None;
								break;
						}

						if (condition.Operator == Wizard2004.FormatConditionOperator.NoOp
							|| condition.Operator == Wizard2004.FormatConditionOperator.IsEmpty)
						{
							if (condition.Operator == Wizard2004.FormatConditionOperator.IsEmpty)
							{
								// An IsEmpty among other conditions also acts as a plain fill, so
								// the last IsEmpty in the list sets the background.
								range.Interior.Color = condition.Color.Color;
							}
						}
						else if (conditions.Count < 3)
						{
							conditions.Add(SpreadsheetGear.FormatConditionType.CellValue, op, condition.Formula1, condition.Formula2).Interior.Color = condition.Color.Color;
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.LogError("SetConditionalFormatting()", e);
            }
		}

		/// <summary>
		/// Selects the sheet cells that the given DataCells point to. A null list does nothing, and
		/// an empty list moves the selection to the top-left cell.
		/// </summary>
		public void SelectArray(ArrayList range)
		{
			CultureInfo ci;

			if (range == null)
			{
				return;
			}

			if (range.Count == 0)
			{
				ci = SessionUI.MakeThreadLocal();
				
				try
				{
					if (!sheetControl.IsDisposed)
					{
						using (new UpdateScopes.WorkbookLockGuard())
						{
							// IsUpdating is set around Select so the selection change happens
							// while the control is marked as updating.
							sheetControl.IsUpdating = true;

							sheetControl.ActiveWorksheet.Cells[0, 0].Select();

							sheetControl.IsUpdating = false;
						}
					}
				}
				catch { ; }
				finally
				{
					SessionUI.ResumeThreadLocal(ci);
				}

				return;
			}

			IRange rangeToSelect = null;
			IRange range1 = null;
			DataCell dataCell = null;

			Updating = true;

			ArrayList selectedRanges = new ArrayList();
			ci = SessionUI.MakeThreadLocal();
			try
			{
				using (new UpdateScopes.WorkbookLockGuard())
				{
					for (int i = 0; i < range.Count; i++)
					{
						range1 = null;

						dataCell = (DataCell)range[i];

						// int.MinValue marks an unset index. Both set selects one cell, column
						// only selects the whole column, row only selects the whole row, and
						// neither adds nothing.
						if (dataCell.ColumnIndex != int.MinValue && dataCell.RowIndex != int.MinValue)
						{
							range1 = sheetControl[dataCell.RowIndex, dataCell.ColumnIndex];
						}
						else if (dataCell.ColumnIndex != int.MinValue)
						{
							range1 = sheetControl[1, dataCell.ColumnIndex].EntireColumn;
						}
						else if (dataCell.RowIndex != int.MinValue)
						{
							range1 = sheetControl[dataCell.RowIndex, 1].EntireRow;
						}

						// The first non-null range starts the selection and later ones are unioned
						// into it, so one Select call picks every range at once.
						if (rangeToSelect == null)
						{
							rangeToSelect = range1;
						}
						else
						{
							if (range1 != null)
							{
								if (!selectedRanges.Contains(range1))
								{
									rangeToSelect = rangeToSelect.Union(range1);
								}
							}
						}
					}

					if (rangeToSelect != null)
					{
						rangeToSelect.Select();
					}
				}
			}
			catch
			{
				// Any failure leaves the current selection as it was; the finally block still
				// restores culture and Updating.
				;
			}
			finally
			{
				range1 = null;
				rangeToSelect = null;
				SessionUI.ResumeThreadLocal(ci);
				Updating = false;
			}
		}

		/// <summary>
		/// Reports how far the used range reaches from the sheet's start, not its own size: a used
		/// range at row 3 with 5 rows gives rows = 2 + 5 = 7.
		/// </summary>
		private void GetUsedDimensions(out int rows, out int columns)
		{
			CultureInfo ci;

			ci = SessionUI.MakeThreadLocal();

			try
			{
				IRange range = sheetControl.GetUsedRange();
				if (range != null)
				{
					rows = (range.Row - 1) + range.RowCount;
					columns = (range.Column - 1) + range.ColumnCount;
				}
				else
				{
					// With no used range, or on error, both values start at 1 and are then raised
					// to MinRowCount and MinColumnCount.
					rows = columns = 1;
				}
			}
			catch (Exception)
			{
				rows = columns = 1;
			}
			finally
			{
				SessionUI.ResumeThreadLocal(ci);
			}

			// The results are never below the minimum counts, whatever the sheet holds.
			if (rows < MinRowCount)
			{
				rows = MinRowCount;
			}

			if (columns < MinColumnCount)
			{
				columns = MinColumnCount;
			}
		}
		#endregion
	}
}
