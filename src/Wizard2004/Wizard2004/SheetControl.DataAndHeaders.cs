using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
#pragma warning disable CS0618

using SpreadsheetGear;
using SYROREL.Utils.Debugging;

namespace Wizard2004
{
	public partial class SheetControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Determines whether currently updating.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is updating; otherwise, <c>false</c>.
		/// </value>
		public bool IsUpdating
		{
			get	
			{
				// The counter allows nesting, so the control counts as updating until every "true"
				// has been matched by a "false".
				return updateCount > 0;
			}
			set 
			{
				if (value == true)
				{
					updateCount++;
				}
				else
				{
					updateCount--;
				}
				// An unmatched "false" is logged and the count is reset to zero, so a later "true"
				// still marks the control as updating.
				if (updateCount < 0)
				{
					Logger.LogError("_isUpdating is negative", updateCount.ToString());
					updateCount = 0;
				}
			}
		}

		/// <summary>
		/// Gets the spreadsheet data.
		/// </summary>
		/// <param name="RowCount">The row count.</param>
		/// <param name="ColumnCount">The column count.</param>
		/// <param name="arrPrefixes">The arr prefixes.</param>
		/// <param name="arrFormats">The arr formats.</param>
		/// <param name="arrFormulas">The arr formulas.</param>
		/// <param name="arrValues">The arr values.</param>
		/// <param name="arrReadDirections">The arr read directions.</param>
		/// <param name="arrFormatConditions">The arr format conditions.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetDataFromSpreadsheet(int RowCount, int ColumnCount, out object[,] arrPrefixes, out object[,] arrFormats,
		                                   out object[,] arrFormulas, object[,] arrValues, out object[,] arrReadDirections,
		                                   out object[,] arrFormatConditions)
		{
			IWorkbook workbook = null;

			try
			{
				DebugControl.performanceMonitor.StartWatch("arrPrefix duplicate workbook");

				workbook = Factory.GetWorkbook();
				// The sheet is read from an in-memory copy saved in Excel8 format, so reading
				// cells never changes the live workbook. The copy is closed in the finally block.
				workbook = workbook.WorkbookSet.Workbooks.OpenFromMemory(wview.ActiveWorkbook.SaveToMemory(FileFormat.Excel8));

				DebugControl.performanceMonitor.StopWatchAndLog("arrPrefix duplicate workbook");

				IWorksheet worksheet = workbook.ActiveWorksheet;

				IRange ir;
				IRange rr = null;

				// This covers rows 0..RowCount-1 and columns 0..ColumnCount-1 of the copy, so both
				// counts must be at least 1.
				rr = worksheet.Range[
					worksheet.Cells[0, 0].Address + ":" +
					worksheet.Cells[RowCount - 1, ColumnCount - 1].Address];

				// Get prefixes by examining wview
				arrPrefixes = new object[RowCount, ColumnCount];
				arrFormats = new object[RowCount, ColumnCount];
				arrFormulas = new object[RowCount, ColumnCount];
				arrReadDirections = new object[RowCount, ColumnCount];
				arrFormatConditions = new object[RowCount, ColumnCount];
				// reset values so that, e.g., dates are converted properly

				for (int i = 0; i < RowCount; i++)
				{
					for (int j = 0; j < ColumnCount; j++)
					{
						ir = worksheet.Cells[i, j];

						if (ir != null)
						{
							arrFormats[i, j] = ir.NumberFormat;
							if (ir.NumberFormatType == SpreadsheetGear.NumberFormatType.Date ||
							    ir.NumberFormatType == SpreadsheetGear.NumberFormatType.Time ||
							    ir.NumberFormatType == SpreadsheetGear.NumberFormatType.DateTime)
							{
								// This rewrites the caller's arrValues in place. Only double
								// serials in date, time or date-time formatted cells become
								// DateTime. If a conversion throws, the number is kept.
								if (arrValues[i, j] != null && arrValues[i, j] is double)
								{
									try
									{
										arrValues[i, j] = worksheet.Workbook.NumberToDateTime((double)arrValues[i, j]);
									}
									catch
									{
									}
								}
							}
						}
					}
				}

				// This range is on the live sheet, not the copy. GetColorFromCellRange uses it as
				// a scratch cell to evaluate rule formulas, and it is cleared after the loop.
				IRange resultsvr = wview.ActiveWorksheet.Range[WorkbookConstants.FormatRangeName];
				// Get formulas and conditions
				for (int i = 0; i < RowCount; i++)
				{
					for (int j = 0; j < ColumnCount; j++)
					{
						arrFormulas[i, j] = rr[i, j].Formula;
						if (arrFormulas[i, j] != null)
						{
							// A constant cell returns its value text with no leading "=", so only
							// real formulas are kept.
							if (!arrFormulas[i, j].ToString().StartsWith("="))
							{
								arrFormulas[i, j] = null;
							}
						}
						arrFormatConditions[i, j] = GetFormatCondition(rr[i, j], resultsvr);
					}
				}
				// Clear the test formula from the results range
				try
				{
					// The clear must run after every cell's conditions have been evaluated,
					// because each evaluation may have left a rule formula in the scratch cell.
					resultsvr.Formula = "";
				}
				catch
				{
				}

				// For a range of more than one cell this is a zero-based [row, column] array, so
				// it lines up with i and j.
				object[,] valarray = (object[,])rr.Value;

				if (valarray != null)
				{

					for (int i = 0; i < RowCount; i++)
					{
						for (int j = 0; j < ColumnCount; j++)
						{
							if (valarray != null && valarray[i, j] != null && valarray[i, j].GetType() == typeof(string))
							{
								ir = worksheet.Cells[i, j];

								if (ir != null)
								{
									// A prefix is recorded only for string cells. A zero prefix
									// character means none, and the entry stays null.
									char Prefix = (char)ir.PrefixCharacter;
									if (Prefix != 0)
									{
										arrPrefixes[i, j] = Prefix.ToString();
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// On failure every out array is null. arrValues is only set to null locally, so
				// the caller's array keeps any dates already converted.
				arrPrefixes = null;
				arrFormats = null;
				arrFormulas = null;
				arrValues = null;
				arrReadDirections = null;
				arrFormatConditions = null;
				RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex);
			}
			finally
			{
				if (workbook != null)
				{
					workbook.Close();
				}
			}
		}

		/// <summary>
		/// Collects the conditional formats and the fill colour of a cell.
		/// </summary>
		/// <param name="sourcerange">The sourcerange.</param>
		/// <param name="testrange">The testrange.</param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private FormatConditions GetFormatCondition(IRange sourcerange, IRange testrange)
		{
			IFormatConditions formatconditions = null;
			FormatConditions returncondition = null;

			if (sourcerange.HasFormatConditions && sourcerange.FormatConditions.Count > 0)
			{
				if (!conditionsShown)
				{
					conditionsShown = true;
				}
				formatconditions = sourcerange.FormatConditions;
				returncondition = new FormatConditions();

				for (int i = 0; i < formatconditions.Count; i++)
				{
					string f1 = string.Empty;
					string f2 = string.Empty;
					WizColor wc = new WizColor(Color.Transparent);
					FormatConditionOperator fco;
					switch (formatconditions[i].Operator)
					{
						case SpreadsheetGear.FormatConditionOperator.Between:				fco = FormatConditionOperator.Between; break;
						case SpreadsheetGear.FormatConditionOperator.NotBetween:			fco = FormatConditionOperator.NotBetween; break;
						case SpreadsheetGear.FormatConditionOperator.EqualTo:				fco = FormatConditionOperator.EQ; break;
						case SpreadsheetGear.FormatConditionOperator.NotEqual:				fco = FormatConditionOperator.NE; break;
						case SpreadsheetGear.FormatConditionOperator.GreaterThan:			fco = FormatConditionOperator.GT; break;
						case SpreadsheetGear.FormatConditionOperator.LessThan:				fco = FormatConditionOperator.LT; break;
						case SpreadsheetGear.FormatConditionOperator.GreaterThanOrEqual:	fco = FormatConditionOperator.GTE; break;
						case SpreadsheetGear.FormatConditionOperator.LessThanOrEqual:		fco = FormatConditionOperator.LTE; break;
						default:															fco = FormatConditionOperator.None; break;
					}
					f1 = formatconditions[i].Formula1;
					f2 = formatconditions[i].Formula2;
					SpreadsheetGear.Drawing.Color conditionColor = formatconditions[i].Interior.Color;
					// FromArgb with three arguments is fully opaque. A rule colour equal to opaque
					// transparent-RGB is treated as having no colour and keeps the Transparent
					// WizColor.
					if (!conditionColor.Equals((object)Color.FromArgb(Color.Transparent.R, Color.Transparent.G, Color.Transparent.B)))
					{
						wc = new WizColor((Color)formatconditions[i].Interior.Color);
					}
					returncondition.Add(fco, f1, f2, wc);
				}
			}

			// Unlike the rule check above, this compares with Color.Transparent including alpha.
			if (!sourcerange.Interior.Color.Equals((object)Color.Transparent))
			{
				if (returncondition == null)
				{
					returncondition = new FormatConditions();
				}
				// The static fill is added after all rule entries, so the entries are ordered as
				// rules first, then fill.
				returncondition.Add(FormatConditionOperator.Fill, string.Empty, string.Empty, new WizColor((Color)sourcerange.Interior.Color));
			}

			if (returncondition != null)
			{
				// ActiveColor is computed only when the cell has rules or a fill, so a cell with
				// neither returns null.
				Color? activeColor = GetColorFromCellRange(sourcerange, testrange);
				returncondition.ActiveColor = activeColor.HasValue ? new WizColor(activeColor.Value) : null;
			}
			return returncondition;
		}

		/// <summary>
		/// Gets the color from cell range.
		/// </summary>
		/// <param name="sourcerange">The sourcerange.</param>
		/// <param name="testrange">The testrange.</param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Color? GetColorFromCellRange(IRange sourcerange, IRange testrange)
		{
			double sourceVal = double.NaN;
			if (sourcerange.ValueType == SpreadsheetGear.ValueType.Number)
			{
				sourceVal = (double)sourcerange.Value;
			}
			for (int i = 0; i < sourcerange.FormatConditions.Count; i++)
			{
				IFormatCondition fc = sourcerange.FormatConditions[i];
				double f1Val = double.NaN;
				// A formula such as "=5" is parsed directly. Other "=" formulas are evaluated
				// through the scratch cell. A non-numeric result, or a Formula1 without "=",
				// leaves NaN.
				if (fc.Formula1.StartsWith("=") && !double.TryParse(fc.Formula1.Substring(1), out f1Val))
				{
					// The formula is assigned only when it differs, which avoids a recalculation
					// when consecutive rules share Formula1.
					if (testrange.Formula != fc.Formula1) 
					{
						testrange.Formula = fc.Formula1;	
					}
					if (testrange.ValueType == SpreadsheetGear.ValueType.Number)
					{
						f1Val = (double) testrange.Value;
					}
				}
				double f2Val = double.NaN;
				if (fc.Formula2 != "" && fc.Formula2.StartsWith("=") && !double.TryParse(fc.Formula2.Substring(1), out f2Val))
				{
					testrange.Formula = fc.Formula2;
					if (testrange.ValueType == SpreadsheetGear.ValueType.Number)
					{
						f2Val = (double) testrange.Value;
					}
				}					
				// With NaN on either side, every comparison is false except NotEqual and
				// NotBetween, which are true. An empty or text cell can therefore still match
				// those two rules.
				bool truth = false;
				switch (fc.Operator)
				{
					case SpreadsheetGear.FormatConditionOperator.EqualTo:				truth = (sourceVal == f1Val); break;
					case SpreadsheetGear.FormatConditionOperator.NotEqual: 				truth = (sourceVal != f1Val); break;
					case SpreadsheetGear.FormatConditionOperator.GreaterThan: 			truth = (sourceVal > f1Val); break;
					case SpreadsheetGear.FormatConditionOperator.GreaterThanOrEqual: 	truth = (sourceVal >= f1Val); break; 
					case SpreadsheetGear.FormatConditionOperator.LessThan: 				truth = (sourceVal < f1Val); break; 
					case SpreadsheetGear.FormatConditionOperator.LessThanOrEqual: 		truth = (sourceVal <= f1Val); break;
					case SpreadsheetGear.FormatConditionOperator.Between: 				truth = (sourceVal >= f1Val && sourceVal <= f2Val); break;
					case SpreadsheetGear.FormatConditionOperator.NotBetween: 			truth = (!(sourceVal >= f1Val) || !(sourceVal <= f2Val)); break; 
				}
				// The first matching rule in rule order decides the colour. Later rules are not
				// checked.
				if (truth)
				{
					return (Color)fc.Interior.Color;
				}
			}
			// If no rule matches, the colour falls back to the cell's own defined, non-transparent
			// fill. Otherwise the result is null.
			if (sourcerange.Interior.ColorDefined)
			{
				if (!sourcerange.Interior.Color.Equals((object)Color.Transparent))
				{
					return (Color)sourcerange.Interior.Color;
				}
			}
			return null;
		}	

		/// <summary>
		/// Determines the used range of cells
		/// </summary>
		/// <returns>Nothing or Range</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IRange GetUsedRange()
		{
			IRange range = null;

			// If a search finds nothing, that bound stays at 1.
			int firstRow = 1;
			int firstColumn = 1;
			int lastRow = 1;
			int lastColumn = 1;
			
			IRange find = null,
				findCol = null, 
				lastCell = null, 
				lastCellCol = null;

			// make sure we are in US culture on this thread. Changing WB language causes it to change to FR, causing cell addressing to not work
			CultureInfo oldCulture = SessionUI.MakeThreadLocal();
			try
			{
				IRange cells = wview.ActiveWorksheet.Cells;
				// Four searches with an empty search string, by rows and by columns, forwards and
				// backwards, give the first and last row and column.
				find = cells.Find("", null, FindLookIn.Values, LookAt.Part, SearchOrder.ByRows, SearchDirection.Next, false);
				if (find != null)
				{
					// find the lowest row in the range
					firstRow = find.Row;
				}
				findCol = cells.Find("", null, FindLookIn.Values, LookAt.Part, SearchOrder.ByColumns, SearchDirection.Next, false);
				if (findCol != null)
				{
					// find the lowest column in the range
					firstColumn = findCol.Column;
				}

				lastCell = cells.Find("", null, FindLookIn.Values, LookAt.Part, SearchOrder.ByRows, SearchDirection.Previous, false);
				if (lastCell != null)
				{
					// find the last row in the range
					lastRow = lastCell.Row;
				}
				lastCellCol = cells.Find("", null, FindLookIn.Values, LookAt.Part, SearchOrder.ByColumns, SearchDirection.Previous, false);
				if (lastCellCol != null)
				{
					// find the last column in the range
					lastColumn = lastCellCol.Column;
				}

				// Both bounds are 0 only when the last match is at A1, so the active cell is used
				// instead of a range.
				if (lastRow == 0 && lastColumn == 0)
				{
					// use active cell
					range = wview.ActiveCell; 
				}
				else
				{
					// there was data, get range 
					range = wview.ActiveWorksheet.Range[wview.ActiveWorksheet.Cells[firstRow,firstColumn].Address + ":" +  
						cells[lastRow, lastColumn].Address];
				}
			}
			catch (Exception)
			{
				// After any failure the active cell is used, so a range is always set before the
				// check below.
				range = wview.ActiveCell;
			}
			finally
			{
				SessionUI.ResumeThreadLocal(oldCulture);
			}

			// A single empty cell returns null, so callers must handle a null used range.
			if (range.CellCount == 1 && range.Value == null)
			{
				return null;
			}
			
			return range;
		}

		public SpreadsheetGear.IRange this[int indexRow, int indexColumn]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return wview.ActiveWorksheet.Cells[indexRow, indexColumn];
			}
		}

		/// <summary>
		/// Gets the cell font family.
		/// </summary>
		/// <param name="indexRow">The index row.</param>
		/// <param name="indexColumn">The index column.</param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetCellFontFamily(int indexRow, int indexColumn)
		{
			return (string)this[indexRow, indexColumn].Font.Name;
		}

		/// <summary>
		/// Gets the text at a cell reference.
		/// </summary>
		/// <param name="indexRow">The index row.</param>
		/// <param name="indexColumn">The index column.</param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetCellText(int indexRow, int indexColumn)
		{
			return this[indexRow, indexColumn].Text;
		}

		/// <summary>
		/// Begins the update.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void BeginUpdate()
		{
			LockView();
			// The wrapper's own step runs before the view's BeginUpdate. In EndUpdate the order is
			// the same, own step first and then the view.
			wview.BeginUpdate();
		}

		/// <summary>
		/// Ends the update.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EndUpdate()
		{
			ReleaseView();
			wview.EndUpdate();
		}

		/// <summary>
		/// Finds all cells with names in them, and when found, displays the searchname in a column header above them.
		/// If none found, shows first column labelled Series, rows will be added programmatically.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetupBubbleHeaders(bool transpose)
		{
			string searchname = Resources.Bubble_Size;
			SetupGenericHeaders(searchname, transpose);
		}

		/// <summary>
		/// Gets the name of the temporary past sheet.
		/// </summary>
		/// <value>The name of the temporary past sheet.</value>
		string tmpPastSheetName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return WorkbookConstants.DataPastSheetName;
			}
		}
		
		/// <summary>
		/// Hides the spreadsheet columns.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="hide">if set to <c>true</c> [hide].</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideSpreadsheetColumns(int level, bool hide)
		{
			// hide columns after level
			IsUpdating = true;
			CultureInfo oldCulture = SessionUI.MakeThreadLocal();
			try
			{
				if (hide == false)
				{
					wview.ActiveWorksheet.Range["A:" + tmpPastSheetName].EntireColumn.Hidden = false;
					if (!RetainLayout)
					{
						// 8.43 is the width restored when columns are shown again, unless
						// RetainLayout keeps the user's widths.
						wview.ActiveWorksheet.Range["A:" + tmpPastSheetName].ColumnWidth = 8.43;
					}
				}
				else
				{
					// The hidden range runs from the column at "level" through the column named by
					// tmpPastSheetName.
					string x = SessionUI.SpreadSheet.ColumnLetter(level) + ":" + tmpPastSheetName;
					Logger.LogVerbose("HideSpreadsheetColumns", 	"Hiding Column " + x);
					wview.ActiveWorksheet.Range[x].EntireColumn.Hidden = true;
				}
			}
			catch (Exception e)
			{
				Logger.LogError("exception in Hide Spreadsheet Columns",  e);
			}
			finally
			{
				SessionUI.ResumeThreadLocal(oldCulture);
				IsUpdating = false;
			}
		}

		/// <summary>
		/// Setups the header.
		/// </summary>
		/// <param name="col">The col.</param>
		/// <param name="text">The text.</param>
		/// <param name="colWidth">Width of the col.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetupHeader(int col, string text, double colWidth)
		{
			// col is 1-based. Example: a window 1000 wide gives 980 after padding, times 0.5 for
			// the series column is 490, and 490 / 8 = 61.25.
			colWidth /= 8;
			--col;
			var wsheet = wview.ActiveWorksheet;
			var cell = wsheet.Cells.Cells[0, col];
			cell.Value = text;
			cell.Interior.Color = (SpreadsheetGear.Drawing.Color)ColorTranslator.FromHtml("#C0C0C0");
			cell.Borders.Color = (SpreadsheetGear.Drawing.Color)Color.Black;
			if (RetainLayout == false)
			{
				cell.ColumnWidth = colWidth;
			}
			cell.HorizontalAlignment = HAlign.Center;
		}

		/// <summary>
		/// Setups the generic headers to display at top of the worksheet.
		/// Used commonly by HiLo and Bubble.
		/// </summary>
		/// <param name="searchname">The label to search for and display above the column.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetupGenericHeaders(string searchname, bool transpose)
		{
			String series_label = Resources.Series_Labels;
			String col_x = Resources.X;
			String col_y = Resources.Y;

			// 20 is a guess of the padding between columns that is forced on the spreadsheet, so that on screen resolution
			// and printed resolution are roughly the same

			float colWidth = RestoreWidth.HasValue ? RestoreWidth.Value : SessionUI.MainWindow.Size.Width;
			// RestoreWidth is used once and then cleared, so later calls fall back to the main
			// window width.
			RestoreWidth = null;
			colWidth -= 20;
			
			IsUpdating = true;
			// make sure we are in US culture on this thread. Changing WB language causes it to change to FR, causing cell addressing to not work
			CultureInfo oldCulture = SessionUI.MakeThreadLocal();
			try
			{
				if (transpose == false)
				{
					// Columns from level 4 onward are hidden, leaving the four header columns in
					// view.
					HideSpreadsheetColumns(4, true);
					SetupHeader(1, series_label, colWidth * 0.5);
					SetupHeader(2, col_x, colWidth * 0.10);
					SetupHeader(3, col_y, colWidth * 0.10);
					SetupHeader(4, searchname, colWidth * 0.25);
					// This freezes the header row only, with no frozen columns.
					SetupSplit(1, 0);
				}
				else
				{
					// In transposed layout only the series label header is set. Its width is 90 or
					// 210, which becomes 11.25 or 26.25 after the division by 8.
					int headerWidth = 90;
					if (searchname.Length > series_label.Length)
					{
						headerWidth = 210;
					}
					SetupHeader(1, series_label, headerWidth);
					// Transposed data has labels down the first column, so four rows and one
					// column are frozen.
					SetupSplit(4, 1);
				}
			}
			catch (Exception scatterex)
			{
				Logger.LogError("SetupGenericHeaders()", scatterex);
			}
			finally
			{
				SessionUI.ResumeThreadLocal(oldCulture);
				IsUpdating = false;
			}
		}

		/// <summary>
		/// Setups the gantt headers, such as start date, end date, resource 1, resource 2
		/// </summary>
		/// <param name="SetDefaults">if set to <c>true</c> [set defaults].</param>
		/// <param name="transpose">if set to <c>true</c> [transpose].</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetupGanttHeaders(bool SetDefaults, bool transpose)
		{
			IsUpdating = true;

			// calculate width
			int colWidth = Math.Max(500, SessionUI.MainWindow.Size.Width);

			int columns = 24;
			List<string> descriptions = new List<string>();

			descriptions.Add(Resources.Resource1);
			descriptions.Add(Resources.Resource2);
			descriptions.Add(Resources.Start_Date);
			descriptions.Add(Resources.End_Date);

			CultureInfo oldCulture = SessionUI.MakeThreadLocal();

			try
			{
				if (transpose == false)
				{
					// Hide columns here because the column letter changes on this sheet
					HideSpreadsheetColumns(columns, true);

					IRange ir = null;

					for (int i = 0; i < columns; i++)
					{
						ir = wview.ActiveWorksheet.Cells.Cells[0, i];
						if (i < 4)
						{
							// Settings.Current.Bullets must hold at least four entries.
							Bullet Bullet = Settings.Current.Bullets[i];
							ir.Font.Size = 10;
							ir.HorizontalAlignment = HAlign.Center;
							ir.Font.Name = Bullet.FontFamily;
							ir.Value = Bullet.Text;
						}
						else if (i < 6)
						{
							// Columns 4 and 5 get Resource1 and Resource2.
							ir.Value = descriptions[i - 4];
						}
						else 
						{
							// From column 6 the headers alternate between dates: i=6 gives index 2
							// (Start_Date), i=7 gives index 3 (End_Date), and so on up to column
							// 23.
							ir.Value = descriptions[(i % 2) + 2];
							ir.EntireColumn.AutoFit();
						}
					}
					// One header row and the six label columns stay frozen.
					SetupSplit(1, 6);
				}
				else
				{
					SetupSplit(6, 1);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError("Setting up spreadsheet for Gantt", ex);
			}
			finally
			{
				SessionUI.ResumeThreadLocal(oldCulture);
				IsUpdating = false;
			}
		}

		/// <summary>
		/// Setups the split.
		/// </summary>
		/// <param name="rows">The rows.</param>
		/// <param name="columns">The columns.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetupSplit(int rows, int columns)
		{
			// Each split value is written only when it differs, and panes are frozen on every
			// call.
			if (wview.ActiveWorksheetWindowInfo.SplitColumns != columns)
			{
				wview.ActiveWorksheetWindowInfo.SplitColumns = columns;
			}
			if (wview.ActiveWorksheetWindowInfo.SplitRows != rows)
			{
				wview.ActiveWorksheetWindowInfo.SplitRows = rows;
			}
			wview.ActiveWorksheetWindowInfo.FreezePanes = true;
		}

		/// <summary>
		/// Setups the scatter headers.
		/// </summary>
		/// <param name="transpose">if set to <c>true</c> [transpose].</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetupScatterHeaders(bool transpose)
		{
			string searchname = Resources.Series_Labels;
			SetupGenericHeaders(searchname, transpose);
		}
	}
}
