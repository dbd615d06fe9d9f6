/*
 * Defines the spreadsheet behind a chart's data. It takes a chart policy and a validator, copies
 * data both ways between its cells and a ChartData array, and raises SheetChanged. It is
 * disposable, exposes sheet size and named ranges, and brackets batch edits with BeginUpdate and
 * EndUpdate.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wizard2004
{
	public interface ISpreadSheet : IDisposable
	{
		void ReplaceChartPolicy(IChartPolicy cp, bool dataChange, ChartPolicyChangeReasonEnum reason);
		
		/// <summary>
		/// The policy and the validator are write-only here; ReplaceChartPolicy also carries the
		/// reason for the change.
		/// </summary>
		IChartPolicy ChartPolicy { set; }

		SpreadSheetValidator DataValidator { set; }

		void BeginUpdate();
		void EndUpdate();
		void Refresh();

		void GetDataRange();
		void SelectArray(ArrayList selectedArray);
		void ActivateSpreadSheet();

		void InitializeEventHandlers();
		void ValidateData(bool showMsgDlg);
        void CalculateSpreadsheetFunction();

		void CreateNamedRange(int rowIndex, int colIndex, string name);

		/// <summary>
		/// LastRow is settable, while RowCount and ColumnCount are read-only.
		/// </summary>
		int LastRow { get; set; }
		int ColumnCount { get; }
		int RowCount { get; }

		event SheetChangedEventHandler SheetChanged;
		SortedList GetNamedRanges();

		bool Modified { get; set; }

		string ColumnLetter(int columnNumber);
		void SetSpreadSheetFormat(bool retainLayout);
		void SetSpreadSheetFormat(SpreadSheetFormatEnum format, bool setHeaderDefaults, bool transpose);

		/// <summary>
		/// Marked Obsolete, so any call to it produces a build warning.
		/// </summary>
		[Obsolete("AST: There is no calls")]
		void CheckSpelling();

		void ClearAll(bool doRecalc);

		bool Activated { get; set; }

		/// <summary>
		/// Passed by ref, so the implementation may replace the caller's ChartData instead of only
		/// filling it.
		/// </summary>
		void UpdateArrayFromSpreadsheet(ref ChartData chartDataArray);

		void UpdateSpreadSheetFromArray(ChartData chartDataArray);
		bool Updating { get; set; }
		void EnableSelection(bool enable);
		void ActivateFocus();
		void EndCellEdit();

		/// <summary>
		/// Reports whether the sheet matches the array; the two Update methods copy in opposite
		/// directions.
		/// </summary>
		bool CompareSpreadSheetWithArray(ChartData chartDataArray);

		bool checkControlStatus();
		void SetupSpreadsheet(IChartPolicy chartPolicy);
		string GetCellFontFamily(int indexRow, int indexColumn);
		string GetCellText( int indexRow, int indexColumn );
		void SelectA1Cell();
		Dictionary<int, double> GetColumnWidths();
		Dictionary<int, double> GetRowHeights();
		/// <summary>
		/// wait defaults to true, so callers block unless they pass false.
		/// </summary>
		void CloseExternalExcel(bool wait = true);
		void SaveColumnWidths();
	}
}
