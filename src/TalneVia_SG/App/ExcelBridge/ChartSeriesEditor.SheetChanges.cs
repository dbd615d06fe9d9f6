/*
 * Keeps a chart's data model in step with edits, recalculations and selection changes in an
 * embedded SpreadsheetGear sheet. An edited range goes from OnRangeChanged through
 * UpdateChartFromRange, which adds or removes empty series or bars to match inserted or deleted
 * rows and columns, flags overwritten external data, records the address and then refreshes
 * status, the status-bar function value and layout. Selection changes are run on the main window's
 * thread and passed to the chart as 1-based bounds. Several methods switch the thread culture with
 * MakeThreadLocal and restore it with ResumeThreadLocal. The Updating flag stops reentry while the
 * chart itself writes to the sheet.
 */
using System;
using System.Windows.Forms;
using SpreadsheetGear;
using System.Globalization;
using System.Data;
using Wizard2004;
using SpreadsheetGear.Windows.Forms;
using SYROREL.Charts.Gantt;
using SYROREL.Utils;

namespace App.ExcelBridge
{
	internal partial class ChartSeriesEditor : Wizard2004.ISpreadSheet, IDisposable
	{
		/// <summary>
		/// Range edits and cell edits share one path: both end in UpdateChartFromRange with the
		/// changed range.
		/// </summary>
		protected void OnRangeChanged(object sender, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs e)
		{
			OnCellChanged(sender, e);
		}

		/// <summary>
		/// Workbook what changed
		/// </summary>
		protected void OnCellChanged(object sender, SpreadsheetGear.Windows.Forms.RangeChangedEventArgs e)
		{
			UpdateChartFromRange(e.Range);
		} // OnCellChanged()


		/// <summary>
		/// Event from Workbook when something in the spreadsheet changes
		/// </summary>
		/// <param name="e"></param>
		protected void UpdateChartFromRange(SpreadsheetGear.IRange e)
		{
			// If spreadsheet is updating a cell from the chart, 
			// You know, like if you move a bar.
			if (Updating ||Wizard2004.Session.isApplicationClosing)
				return;

			// Clearing isCalculating here means a Calculate event raised by this edit does not
			// refresh again through OnCalculate, since this method refreshes at its end.
			sheetControl.isCalculating = false;

			// Make the change
			SyncChartSeries(e);

			// Only a chart bound to a named data source is flagged, and the flag is only ever set
			// here, not cleared.
			if (chartPolicy.ExcelDataSourceName != "" && ShouldOverwriteData(e))
				chartPolicy.ExcelDataSourceDataOverwritten = true;

			// Save this for future help if necessary
			lastAddress = e.Address;

			// Update the ChartData with the latest info from the spreadsheet
			RefreshChartData();
		}

		/// <summary>
		/// Single cells, and ranges over 10000 cells starting at row 0 or column 0, are tested
		/// through their top-left cell; any other range, and any exception, counts as changed.
		/// Inside the chart data array the cell goes to IsCellChanged; outside it, the cell counts
		/// only if it has a formula or a non-empty value, so an untouched empty cell beyond the
		/// array returns false.
		/// </summary>
		protected bool ShouldOverwriteData(SpreadsheetGear.IRange e)
		{
			try
			{
				if (e.CellCount == 1 || (e.CellCount > 10000 && (e.Row == 0 || e.Column == 0)))
					if (ChartPolicy.ChartDataArray.RowCount > e.Row && ChartPolicy.ChartDataArray.ColumnCount > e.Column)
						return IsCellChanged(e);
					else
						if (e.Cells[0, 0].Formula == "")
							if (e.Cells[0, 0].Value != null)
								return e.Cells[0, 0].Value.ToString() != "";
							else return false;
						else
							return true;
				return true;
			}
			catch
			{
				return true;
			}
		}

		private bool IsCellChanged(SpreadsheetGear.IRange e)
		{
			// The chart data cell at the same zero-based row and column as the range's top-left
			// cell is the reference for every comparison below.
			Wizard2004.DataCell chartDataCell = ChartPolicy.ChartDataArray[e.Row, e.Column];
			if (e.Cells[0, 0].Value != null)
			{
				if (e.Cells[0, 0].Value.ToString() != chartDataCell.Value.ToString())
					return true;
				// A formula is compared only when it contains the Calculation function's name and
				// the value texts already match.
				if (e.Cells[0, 0].Formula.Contains(SpreadsheetGear.Functions.Library.Calculation.ToString()))
					if (e.Cells[0, 0].Formula != chartDataCell.Formula)
						return true;
			}
			else if (chartDataCell != null)
				return chartDataCell.Value.ToString() != "";
			else
				return false;

			// Number formats are compared only when values and formulas gave no difference; the
			// stored format is compared through its string form.
			if (e.Cells[0, 0].NumberFormat != null && chartDataCell.CellFormat != null)
				if (e.Cells[0, 0].NumberFormat != chartDataCell.CellFormat.ToString())
					return true;

			return false;
		}

		/// <summary>
		/// Opens event for the sheet control
		/// </summary>
		public void InitializeEventHandlers()
		{
			if (sheetControl == null)
				return;
			// Connects the calculation, selection and range-edit handlers in that order; nothing
			// is wired when there is no sheet control.
			sheetControl.InitializeEventHandlers(                
                OnCalculate,
                OnRangeSelectionChanged,
			    OnRangeChanged);
			BindMenuEvents();
		}

	    protected void OnCalculate(object sender, CalculateEventArgs e)
	    {
            // isCalculating acts as a one-shot flag, cleared before refreshing so a run of
            // Calculate events refreshes the chart once per setting.
            if (sheetControl.isCalculating)
            {
                sheetControl.isCalculating = false;
                RefreshChartData();
            }
        }
	    #region UpdateChart
		protected void RefreshChartData() 
		{
            IRange usedRange = GetActiveSheetUsedRange();
            // An oversized sheet stops the refresh after an error message, leaving status, the
            // function value and layout unchanged.
            if (usedRange != null && usedRange.CellCount > SheetControl.CELL_LIMIT)
            {
                RuntimeUserMessage.DisplayErrorMessage(null, String.Format(Resources.Number_of_cells_used_in_range_, SheetControl.CELL_LIMIT_TEXT));
                return;
            }

            UpdateStatus();
            CalculateSpreadsheetFunction();
            SaveChartLayout();

		    sheetControl.Focus();
		}
        #region sheetControlToKMO
        /// <summary>
        /// Returns the range from the first cell of the active sheet to the end of the used range
        /// </summary>
        private IRange GetActiveSheetUsedRange()
        {
            // The block always starts at the first cell, and its far corner lies one row and one
            // column past the used range, capped at indexes 16383 and 1048575. Used range B2:D5
            // (Row 1, RowCount 4, Column 1, ColumnCount 3) gives corner row 5, column 4, so A1:E6;
            // with no used range the result is A1:A1. Any failure building the range returns null.
            using (new Guard.WorkbookLockGuard())
            {
                // Check the current range to see which rows/columns are included
                IRange selected = sheetControl.GetUsedRange();
                int column = 0; int row = 0;
                if (selected != null)
                {
                    column = selected.Column + selected.ColumnCount;
                    row = selected.Row + selected.RowCount;
                    if (column > 16383) column = 16383;
                    if (row > 1048575) row = 1048575;
                }
                try
                {
                    return sheetControl.ActiveWorksheet.Range[sheetControl.ActiveWorksheet.Cells[0, 0].Address + ":" + sheetControl.ActiveWorksheet.Cells[row, column].Address];
                }
                catch { return null; }
            }
        }

        private void SyncChartSeries( IRange range )
        {
            CultureInfo priorThread = Wizard2004.SessionUI.MakeThreadLocal();
            Wizard2004.SessionUI.CountFunctionUsage();
            // A null range is logged and returns early; the culture switched above is not restored
            // on this path.
            if (range == null)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Error renumbering series", "Assumes that sheetControlToKMO is called on the sheet controller. If bug or crash near here investigate why.");
                return;
            }

            IRange selectedRange = null;

            ChartData currentData = chartPolicy.ChartDataArray;
            // Each area of a multi-area edit is classified and applied separately, comparing the
            // current used range with the chart data fetched once before the loop.
            for (int i = 0; i < range.Areas.Count; i++)
            {
                selectedRange = range.Areas[i];

                MappingData mapping = MapRangeToChartData(selectedRange, currentData);
                IRange usedRange = GetActiveSheetUsedRange();

                switch ( mapping.ChangeType )
                {
                    // This case carries column indexes, so the used range's column count is
                    // compared: columns are series when data is transposed and bars otherwise.
                    case ExcelRangeType.Rows:
                        if (chartPolicy.TransposeData)
                        {
                            if (usedRange.ColumnCount > currentData.RowCount)
                                chartPolicy.InsertEmptySeries(mapping.Index, mapping.Count);
                            else if (usedRange.ColumnCount < currentData.RowCount)
                                chartPolicy.DeleteEmptySeries(mapping.Index, mapping.Count);

                        }
                        else
                        {
                            if (usedRange.ColumnCount > currentData.ColumnCount)
                                chartPolicy.InsertEmptyBar(mapping.Index, mapping.Count);
                            else if (usedRange.ColumnCount < currentData.ColumnCount)
                                chartPolicy.DeleteEmptyBar(mapping.Index, mapping.Count);
                        }

                        break;
                    // This case carries row indexes, so the used range's row count is compared:
                    // rows are bars when data is transposed and series otherwise.
                    case ExcelRangeType.Columns:
                        if (chartPolicy.TransposeData)
                        {
                            if (usedRange.RowCount > currentData.ColumnCount)
                                chartPolicy.InsertEmptyBar(mapping.Index, mapping.Count);
                            else if (usedRange.RowCount < currentData.ColumnCount)
                                chartPolicy.DeleteEmptyBar(mapping.Index, mapping.Count);

                        }
                        else if (usedRange.RowCount > currentData.RowCount)
                            chartPolicy.InsertEmptySeries(mapping.Index, mapping.Count);
                        else if (usedRange.RowCount < currentData.RowCount)
                            chartPolicy.DeleteEmptySeries(mapping.Index, mapping.Count);
                        break;
                    default:
                        break;
                }
            }

            Wizard2004.SessionUI.ResumeThreadLocal(priorThread);
        }

        /// <summary>
        /// Classifies an area by its address text, split first on ':' and then on '$'. A reference
        /// without ':' is SingleSeries with index -1. When both ends split into exactly two parts,
        /// such as "$B:$C", isRow on the part after '$' picks Columns (row start and count) or Rows
        /// (column start and count). Otherwise a block counts only when it starts at index 0 and
        /// spans the chart data's last row or column, swapped under transposition. Every other
        /// case, and any exception, gives NotSpecified.
        /// </summary>
        private MappingData MapRangeToChartData(IRange rangeSelected, ChartData currentData)
		{
            if (rangeSelected == null)
                return new MappingData(ExcelRangeType.None);

            CultureInfo old = SessionUI.MakeThreadLocal();
			try
			{
				string linkedRange = (string)getXLFromRange(rangeSelected);
				string[] xlArray = linkedRange.Split(new char[] { ':' });

				if (xlArray.Length == 1)
				{
					return new MappingData(ExcelRangeType.SingleSeries, -1, -1, linkedRange);
				}

				string xlStart = xlArray[0];
				string xlEnd = xlArray[1];
				string[] xlRow = xlStart.Split(new char[] { '$' });
				string[] xlEndRow = xlEnd.Split(new char[] { '$' });

				if (xlRow.Length == 2 && xlEndRow.Length == 2)
				{
					if (isRow(xlRow[1]) == true)
						return new MappingData(ExcelRangeType.Columns, rangeSelected.Row, rangeSelected.RowCount, linkedRange);
					else
						return new MappingData(ExcelRangeType.Rows, rangeSelected.Column, rangeSelected.ColumnCount, linkedRange);
				}
				else
				{
					int maxLastRow = chartPolicy.TransposeData == false ? currentData.GetLastRow() : currentData.GetLastColumn();
					int maxLastColumn = getTransposeStatus(chartPolicy) == false ? currentData.GetLastColumn() : currentData.GetLastRow();

					if (rangeSelected.Row == 0 && rangeSelected.RowCount == maxLastRow)
						return new MappingData(ExcelRangeType.Rows, rangeSelected.Column, rangeSelected.ColumnCount, linkedRange);
					else if (rangeSelected.Column == 0 && rangeSelected.ColumnCount == maxLastColumn)
						return new MappingData(ExcelRangeType.Columns, rangeSelected.Row, rangeSelected.RowCount, linkedRange);
					else
						return new MappingData(ExcelRangeType.NotSpecified);
				}
			}
			catch (System.Exception e)
			{
				SYROREL.Utils.Debugging.Logger.LogError("Error getting formula", e);
			}
			finally
			{
				Wizard2004.SessionUI.ResumeThreadLocal( old );
			}
			return new MappingData(ExcelRangeType.NotSpecified);
		}

		protected void OnRangeSelectionChanged(object sender, RangeSelectionChangedEventArgs e)
		{
			if (!Updating)
				Wizard2004.SessionUI.MainWindow.Invoke(new RangeSelectionChangedHandler(ApplySelectionToChart), new object[] { sender, e });
			// Invoke runs each handler on the main window's thread and waits;
			// OnRangeSelectionChanged2 runs even while Updating, unlike ApplySelectionToChart.
			Wizard2004.SessionUI.MainWindow.Invoke(new RangeSelectionChangedHandler(OnRangeSelectionChanged2), new object[] { sender, e });
		}
		protected void ApplySelectionToChart(object sender, RangeSelectionChangedEventArgs e)
		{
			if (!Updating)
				sheetControl.Focus();
			CalculateSpreadsheetFunction();
            IRange selectedRange = e.RangeSelection;

			// Zero-based start and count become 1-based inclusive bounds: B2:D4 (Row 1, Column 1,
			// three rows and columns) gives rows 2 to 4 and columns 2 to 4.
			if ( !Updating )
				chartPolicy.DataSelectionChanged(selectedRange.Row + 1, selectedRange.Column + 1, selectedRange.Row + selectedRange.RowCount, selectedRange.Column + selectedRange.ColumnCount);
		}
		#endregion

		/// <summary>
		/// Fills the status-bar summary for the current selection under the workbook lock. Text
		/// stays empty for Gantt charts, no selection, a single cell and the Custom function; a
		/// selection over CELL_LIMIT shows a message with no value. The status bar is written in
		/// every case, after the lock is released.
		/// </summary>
		public void CalculateSpreadsheetFunction()
		{
			string textDisplay;
			string textValue;
			CultureInfo old = null;

			textDisplay = ""; textValue = "";
			old = Wizard2004.SessionUI.MakeThreadLocal();
			try
			{
				using (new Guard.WorkbookLockGuard())
				{
                    IRange selectedRange = sheetControl.Selection;
                    if (selectedRange != null && !( chartPolicy is GanttChartPolicy))
                    {
						if (selectedRange.CellCount > SheetControl.CELL_LIMIT)
						{
							textDisplay = Resources.Too_many_cells_in_selection;
							textValue = "";
						}
						else
						{
							if (selectedRange.CellCount > 1)
							{
								double value = ComputeFunctionValue(selectedRange, Wizard2004.SystemOptions.FunctionType);
								textValue = value.ToString();
								switch (Wizard2004.SystemOptions.FunctionType)
								{
									case SpreadsheetFunctionTypeEnum.Average:
										textDisplay = Resources.Average;
										break;
									case SpreadsheetFunctionTypeEnum.Count:
										textDisplay = Resources.Count;
										break;
									case SpreadsheetFunctionTypeEnum.CountNumbers:
										textDisplay = Resources.CountNumbers;
										break;
									case SpreadsheetFunctionTypeEnum.Custom:
										textDisplay = "";
										textValue = "";
										break;
									case SpreadsheetFunctionTypeEnum.Max:
										textDisplay = Resources.Max;
										break;
									case SpreadsheetFunctionTypeEnum.Min:
										textDisplay = Resources.Min;
										break;
									case SpreadsheetFunctionTypeEnum.Sum:
										textDisplay = Resources.Sum;
										break;
								}
							}
						}
					}
				}
				Wizard2004.SessionUI.ShowStatusBarCellSum(textDisplay, textValue);
			}
			finally
			{
				Wizard2004.SessionUI.ResumeThreadLocal(old);
			}
		}

		/// <summary>
		/// Every non-blank cell of every area adds to count; cells whose text parses as double
		/// under the switched culture also add to sum, numberCount, max and min. Cells 4, "x", 6
		/// and one empty give count 3, numberCount 2, sum 10, average 5, max 6, min 4. With no
		/// numbers, Average is 0 divided by 0 (NaN), and Max and Min return double.MinValue and
		/// double.MaxValue.
		/// </summary>
		private double ComputeFunctionValue(IRange selection, SpreadsheetFunctionTypeEnum functionType)
		{
			CultureInfo old = Wizard2004.SessionUI.MakeThreadLocal();
			IRange area = null;
			object[,] values = null;
			double sum = 0d;
			double count = 0d;
			double numberCount = 0d;
			double max = double.MinValue;
			double min = double.MaxValue;
			try
			{
				IRange usedRange = sheetControl.GetUsedRange();
				if (usedRange == null)
					return 0d;

				for (int i = 0; i < selection.Areas.Count; i++)
				{
					area = selection.Areas[i];
					try
					{
						// A selection larger than the used range is read through the used range
						if (area.RowCount > usedRange.RowCount && area.ColumnCount > usedRange.ColumnCount)
						{
							// This return ends the whole method with 0, so areas not yet read are
							// skipped too.
							if (area.Row > usedRange.Row || area.Column > usedRange.Column)
								return 0d;
							values = (object[,])usedRange.Value;
						}
						else if (area.Value is double)
							values = new object[,] { { area[0, 0].Value } };
						else
							values = (object[,])area.Value;
					}
					catch (Exception)
					{
						// When reading the area fails, only its top-left cell is tallied.
						values = new object[1, 1];
						values[0, 0] = area[0, 0].Value;
					}

					if (values != null)
					{
						// GetUpperBound gives the last index, and the loops also stop at the used
						// range's row and column counts, so a selection far larger than the data
						// reads no further than the used range.
						long lastRow = Math.Min(values.GetUpperBound(0), usedRange.RowCount);
						long lastColumn = Math.Min(values.GetUpperBound(1), usedRange.ColumnCount);
						for (int row = 0; row <= lastRow; row++)
						{
							for (int column = 0; column <= lastColumn; column++)
							{
								object cellValue = values[row, column];
								if (cellValue != null && cellValue.ToString().Trim() != "")
								{
									count++;
									double number;
									if (double.TryParse(cellValue.ToString(), out number))
									{
										sum += number;
										numberCount++;
										if (number > max)
											max = number;
										if (number < min)
											min = number;
									}
								}
							}
						}
					}
				}

				// Any function type not listed, including Custom, yields 0.
				switch (functionType)
				{
					case SpreadsheetFunctionTypeEnum.Sum:
						return sum;
					case SpreadsheetFunctionTypeEnum.Average:
						return sum / numberCount;
					case SpreadsheetFunctionTypeEnum.Count:
						return count;
					case SpreadsheetFunctionTypeEnum.CountNumbers:
						return numberCount;
					case SpreadsheetFunctionTypeEnum.Max:
						return max;
					case SpreadsheetFunctionTypeEnum.Min:
						return min;
					default:
						return 0d;
				}
			}
			catch (Exception)
			{
				return 0d;
			}
			finally
			{
				Wizard2004.SessionUI.ResumeThreadLocal(old);
			}
		}
		#endregion      
	}
}
