/*
 * Implements the edit-menu commands that delete cells, rows or columns, insert rows or columns,
 * and fill right on the workbook view's current selection. The delete and insert commands refuse a
 * protected worksheet with an error message, and every command does its workbook work inside a
 * WorkbookLockGuard. DeleteCells sorts the selected areas into cells, rows or columns and, for
 * plain cells, asks the user through the DeleteCells dialog. It then hands the resulting flags to
 * DoDelete, which DeleteRows and DeleteColumns also call directly. DoDelete sets IsUpdating around
 * DeleteAreasInternal and raises SheetChanged afterward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using SpreadsheetGear;
using Guard;
using FormLifetime;

namespace Wizard2004 {
	public partial class SheetControl : UserControl, ISheetControl {
		//################################################## 
		//EDIT MENU
		//################################################## 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteCells2() {
			// Only a single-area selection is handled; anything else returns without deleting.
			if (!IsSingleArea())
				return;
			if (ActiveWorksheet.ProtectContents) {
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
			using (new WorkbookLockGuard()) {
				// A selection equal to its own EntireRow is deleted as whole rows with no dialog.
				// Whole columns are handled the same way only when allowColumnInsert is set;
				// otherwise they fall through to the dialog.
				if (WorkbookView.RangeSelection.Address == WorkbookView.RangeSelection.EntireRow.Address)
					WorkbookView.RangeSelection.EntireRow.Delete();
				else if (WorkbookView.RangeSelection.Address == WorkbookView.RangeSelection.EntireColumn.Address && allowColumnInsert) {
					WorkbookView.RangeSelection.EntireColumn.Delete();
				} else
					using (new FormHider(findReplace)) {
						DeleteCells dc = new DeleteCells(allowColumnInsert);
						if (dc.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							// Only Areas[0] is acted on, and a cancelled dialog deletes nothing.
							if (dc.GetDeleteOption() == DeleteOption.EntireRow)
								WorkbookView.RangeSelection.Areas[0].EntireRow.Delete();
							else if (dc.GetDeleteOption() == DeleteOption.EntireColumn)
								WorkbookView.RangeSelection.Areas[0].EntireColumn.Delete();
							else if (dc.GetDeleteOption() == DeleteOption.ShiftCellsUp)
								WorkbookView.RangeSelection.Areas[0].Delete(DeleteShiftDirection.Up);
							else if (dc.GetDeleteOption() == DeleteOption.ShiftCellsLeft)
								WorkbookView.RangeSelection.Areas[0].Delete(DeleteShiftDirection.Left);
						}
					}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteCells() {
			if (!ActiveWorksheet.ProtectContents) {
				bool cellsSelected = false, rowsSelected = false, columnsSelected = false;
				DeleteShiftDirection deleteShiftDirection = DeleteShiftDirection.Left;
				using (new WorkbookLockGuard()) {
					// IsEntireColumns is tested first, so an area that spans both whole rows and
					// whole columns counts as columns.
					foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
						if (areaRange.IsEntireColumns)
							columnsSelected = true;
						else if (areaRange.IsEntireRows)
							rowsSelected = true;
						else
							cellsSelected = true;
					}
					// Mixing plain cells with whole rows or columns, or rows with columns, shows
					// an error and deletes nothing.
					if (cellsSelected && (rowsSelected || columnsSelected)) {
						RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, string.Format(Resources.That_command_cannot_be_used_wi, Environment.NewLine));
						return;
					} else if (columnsSelected && rowsSelected) {
						RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, Resources.Cannot_use_that_command_on_ove);
						return;
					} else if (cellsSelected) {
						using (new FormHider(findReplace)) {
							DeleteCells dc = new DeleteCells(allowColumnInsert);
							if (dc.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
								return;
							// The dialog turns a cell selection into a row or column delete; any
							// other option besides ShiftCellsUp shifts left.
							if (dc.GetDeleteOption() == DeleteOption.EntireRow)
								rowsSelected = true;
							else if (dc.GetDeleteOption() == DeleteOption.EntireColumn)
								columnsSelected = true;
							else
								deleteShiftDirection = dc.GetDeleteOption() == DeleteOption.ShiftCellsUp ? DeleteShiftDirection.Up : DeleteShiftDirection.Left;
						}
					}
				}
				// This runs after the lock guard is released, because DoDelete takes its own
				// guard.
				DoDelete(rowsSelected, columnsSelected, deleteShiftDirection);
			} else
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteColumns() {
			// The out-of-range direction is never read, because DeleteAreasInternal returns from
			// its column branch before using it.
			DoDelete(false, true, (SpreadsheetGear.DeleteShiftDirection)(-1));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteRows() {
			DoDelete(true, false, (SpreadsheetGear.DeleteShiftDirection)(-1));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void DoDelete(bool entireRow, bool entireColumn, DeleteShiftDirection deleteShiftDirection) {
			if (ActiveWorksheet.ProtectContents) {
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
			// The finally block clears IsUpdating and raises SheetChanged even if a delete throws;
			// a protected sheet returns before either happens.
			IsUpdating = true;
			try {
				using (new WorkbookLockGuard()) {
					DeleteAreasInternal(entireRow, entireColumn, deleteShiftDirection);
				}
			} finally {
				IsUpdating = false;
				RaiseSheetChanged();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void DeleteAreasInternal(bool entireRow, bool entireColumn, DeleteShiftDirection deleteShiftDirection) {
			if (entireRow) {
				// Row numbers from all areas go into a sorted set, so overlapping areas delete a
				// row only once. Deleting from the highest row down keeps pending indices valid:
				// with rows 2 and 5 selected, deleting 2 first would move old row 5 to 4.
				SortedList<int, IRange> rowList = new SortedList<int, IRange>();
				foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
					for (int i = 0; i < areaRange.RowCount; i++)
						rowList[areaRange.Row + i] = areaRange;
				}
				for (int index = rowList.Keys.Count - 1; index >= 0; index--)
					WorkbookView.ActiveWorksheet.Cells[rowList.Keys[index], 0].EntireRow.Delete();
				return;
			}
			if (entireColumn) {
				// The same high-to-low order keeps column indices valid as columns are removed.
				SortedList<int, IRange> columnList = new SortedList<int, IRange>();
				foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
					for (int i = 0; i < areaRange.ColumnCount; i++)
						columnList[areaRange.Column + i] = areaRange;
				}
				for (int index = columnList.Keys.Count - 1; index >= 0; index--)
					WorkbookView.ActiveWorksheet.Cells[0, columnList.Keys[index]].EntireColumn.Delete();
				return;
			}
			// Areas are grouped by column when shifting up, or by row when shifting left, and
			// keyed within each group by their start position. Each group is deleted from last to
			// first, so shifting one area does not move another that is still waiting to be
			// deleted.
			var rowColumns = new SortedList<int, SortedList<int, IRange>>();
			if (deleteShiftDirection == DeleteShiftDirection.Up) {
				foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
					if (!rowColumns.ContainsKey(areaRange.Column))
						rowColumns[areaRange.Column] = new SortedList<int, IRange>();
					rowColumns[areaRange.Column][areaRange.Row] = areaRange;
				}
			} else {
				foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
					if (!rowColumns.ContainsKey(areaRange.Row))
						rowColumns[areaRange.Row] = new SortedList<int, IRange>();
					rowColumns[areaRange.Row][areaRange.Column] = areaRange;
				}
			}
			foreach (SortedList<int, IRange> values in rowColumns.Values) {
				for (int i = values.Keys.Count - 1; i >= 0; i--) {
					values[values.Keys[i]].Delete(deleteShiftDirection);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertColumn() {
			if (!IsSingleArea()) return;
			if (ActiveWorksheet.ProtectContents) {
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
			using (new WorkbookLockGuard()) {
				// Nothing is inserted when column insertion is disallowed or the selection is
				// whole rows.
				if (allowColumnInsert && !WorkbookView.RangeSelection.IsEntireRows)
					WorkbookView.RangeSelection.EntireColumn.Insert();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertRow() {
			if (!IsSingleArea()) return;
			if (ActiveWorksheet.ProtectContents) {
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
			using (new WorkbookLockGuard()) {
				// A whole-column selection inserts no row.
				if (!WorkbookView.RangeSelection.IsEntireColumns) {
					WorkbookView.RangeSelection.EntireRow.Insert();
					IsUpdating = true;
					WorkbookView.ActiveWorksheet.Cells[1, 0].EntireRow.Interior.Color = Color.Transparent;
					IsUpdating = false;
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyRight() {
			if (!IsWithinCellLimit()) return;
			// isDirty is cleared here and checked after the fill, so SheetChanged is raised only
			// if it became true meanwhile.
			isDirty = false;
			IsUpdating = true;
			try {
				using (new WorkbookLockGuard()) {
					var area = WorkbookView.RangeSelection;
					if (area.AreaCount != 1) {
						int beginRow = area.Areas[0].Row;
						int rowsRange = area.Areas[0].RowCount;
						IRange maxColumnRange = area.Areas[0];
						bool solidAreas = false;
						foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
							// If any area starts on a different row or has a different row count
							// than the first, each area is simply filled right on its own.
							if (areaRange.Row != beginRow || areaRange.RowCount != rowsRange) {
								solidAreas = true;
								break;
							}
							// Otherwise maxColumnRange ends up holding the area with the smallest
							// Column, which is the leftmost one.
							if (areaRange.Column < maxColumnRange.Column)
								maxColumnRange = areaRange;
						}
						if (solidAreas) {
							foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
								areaRange.FillRight();
							}
						} else {
							// The leftmost area fills first. Its first column is then copied to
							// each other area, which is filled right in turn, so every area
							// repeats the leftmost source values. For example, with A1:C3 and
							// E1:G3, A1:A3 fills B:C, then A1:A3 is copied to E1:G3 and E fills
							// F:G.
							maxColumnRange.FillRight();
							foreach (IRange areaRange in WorkbookView.RangeSelection.Areas) {
								// The object casts compare references, which skips the leftmost
								// area itself.
								if ((object)maxColumnRange != (object)areaRange) {
									maxColumnRange.Rows[0, 0, maxColumnRange.RowCount - 1, 0].Copy(areaRange);
									areaRange.FillRight();
								}
							}
						}
					} else {
						area.FillRight();
					}
				}
			} finally {
				IsUpdating = false;
			}
			if (isDirty)
				RaiseSheetChanged();
		}
	}
}
