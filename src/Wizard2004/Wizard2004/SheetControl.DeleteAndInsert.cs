/*
 * Deletes and inserts rows, columns and cells in the active worksheet shown by the control's
 * workbook view. Each public entry point refuses to act on a protected sheet and shows an error.
 * DeleteCells2, InsertColumn and InsertRow also require a single selected area, and they act on
 * the selection directly. DeleteCells checks every selected area, asks the user through the
 * DeleteCells dialog when plain cell blocks are present, and passes the resulting flags to
 * DeleteSelection. DeleteSelection sets IsUpdating, runs DeleteSelectedRanges, and in a finally
 * block clears the flag and raises the sheet-changed event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using RenreTra;

using SpreadsheetGear;
using SpreadsheetGear.Windows;
using SpreadsheetGear.Windows.Forms;
using SpreadsheetGear.Drawing.Printing;

namespace Wizard2004
{
    public partial class SheetControl : UserControl
    {
        /// <summary>
        /// Handles only one selected area. A whole-column selection made while allowColumnInsert is
        /// false is not deleted directly; it falls through to the dialog like any other block.
        /// </summary>
        public void DeleteCells2()
        {
            if (!IsSingleArea()) return;

            if (this.ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            using (FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh Wj = new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
            {
                // A selection made only of whole rows is deleted without asking the user. Whole
                // columns are deleted the same way only when allowColumnInsert is set.
                if (wview.RangeSelection.EntireRow.Address == wview.RangeSelection.Address)
                        wview.RangeSelection.EntireRow.Delete();
                else if (wview.RangeSelection.EntireColumn.Address == wview.RangeSelection.Address && this.allowColumnInsert)
                {
                    wview.RangeSelection.EntireColumn.Delete();
                }
                else
                {

                    using (q24MVh097KDqlvMgYy.NZnwDohAO3eSM7ggT1 Fr = new q24MVh097KDqlvMgYy.NZnwDohAO3eSM7ggT1(findReplace))
                    using (DeleteCells DelDlg = new DeleteCells(this.allowColumnInsert))
                    {
                        // Any dialog result other than OK leaves the sheet unchanged.
                        if (DelDlg.ShowDialog() != DialogResult.OK) return;

                        // The chosen option is applied to Areas[0], the only area, since
                        // IsSingleArea passed. An option without a case reaches default and
                        // deletes nothing.
                        switch (DelDlg.ambJwxuyq3())
                        {
                            case DeleteOption.ShiftCellsUp:
                                wview.RangeSelection.Areas[0].Delete(DeleteShiftDirection.Up);
                                break;

                            case DeleteOption.EntireRow:
                                wview.RangeSelection.Areas[0].EntireRow.Delete();
                                break;

                            case DeleteOption.EntireColumn:
                                wview.RangeSelection.Areas[0].EntireColumn.Delete();
                                break;

                            case DeleteOption.ShiftCellsLeft:
                                wview.RangeSelection.Areas[0].Delete(DeleteShiftDirection.Left);
                                break;

                            default:
                                break;
                        }

                    }


                }
            }
        }

        /// <summary>
        /// Unlike DeleteCells2, this accepts multi-area selections. It shows the dialog only when
        /// plain cell blocks are present. Selections made only of whole rows, or only of whole
        /// columns, go straight to DeleteSelection.
        /// </summary>
        public void DeleteCells()
        {
            if (this.ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }


            bool anyCells = false, entireRowsSelected = false, entireColsSelected = false;
            DeleteShiftDirection shiftDirection = DeleteShiftDirection.Left;

            // Check if more than a single entire cells of rows or columns is selected.
            using (FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh Wj = new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
            {
                foreach (IRange cell in wview.RangeSelection.Areas)
                {
                    // IsEntireColumns is tested first, so an area that spans whole rows and whole
                    // columns at once is counted as columns only.
                    if (cell.IsEntireColumns)
                    {
                        entireColsSelected = true;
                        continue;
                    }
                    else if (cell.IsEntireRows)
                    {
                        entireRowsSelected = true;
                        continue;
                    }
                    anyCells = true;
                }

                // Cell blocks mixed with whole rows or whole columns are refused. The message is
                // formatted with Environment.NewLine as its only argument.
                if (anyCells)
                {
                    if (entireRowsSelected || entireColsSelected)
                    {
                        RuntimeUserMessage.DisplayErrorMessage(Form.ActiveForm, string.Format(Resources.That_command_cannot_be_used_wi, Environment.NewLine));
                        return;
                    }
                }
                // Whole rows together with whole columns are also refused, and this error is shown
                // on the main window.
                if (entireColsSelected)
                {
                    if (entireRowsSelected)
                    {
                        RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, Resources.Cannot_use_that_command_on_ove);
                        return;
                    }
                }


                if (anyCells)
                {
                    using (q24MVh097KDqlvMgYy.NZnwDohAO3eSM7ggT1 Fr = new q24MVh097KDqlvMgYy.NZnwDohAO3eSM7ggT1(findReplace))
                    using (DeleteCells DelDlg = new DeleteCells(allowColumnInsert))
                    {
                        // Only Cancel aborts here; any other dialog result goes on with the chosen
                        // option.
                        if (DelDlg.ShowDialog() == DialogResult.Cancel) return;
                        // EntireRow or EntireColumn turns the delete into a row or column delete
                        // across every selected area. ShiftCellsUp picks an upward shift, and
                        // every other option keeps the Left shift.
                        if (DelDlg.ambJwxuyq3() == DeleteOption.EntireRow)
                        {
                            entireRowsSelected = true;
                        }
                        else if (DelDlg.ambJwxuyq3() == DeleteOption.EntireColumn)
                        {
                            entireColsSelected = true;
                        }
                        else if (DelDlg.ambJwxuyq3() == DeleteOption.ShiftCellsUp) // Cell Shift
                        {
                                                   shiftDirection = DeleteShiftDirection.Up;
                           
                        }
                        else
                        {
                            shiftDirection = DeleteShiftDirection.Left;
                        }
                    }
                   
                }
            }

            // With only whole rows or only whole columns selected, the flags set in the loop drive
            // the delete. shiftDirection then stays Left and is not read.
            DeleteSelection(entireRowsSelected, entireColsSelected, shiftDirection);

        }

        public void DeleteColumns()
        {
            // The shift direction is never read on this path, because DeleteSelectedRanges returns
            // from the column branch before it uses it. The same holds for DeleteRows with the row
            // branch.
            DeleteSelection(false, true, (DeleteShiftDirection) (-1));
        }

        public void DeleteRows()
        {
            DeleteSelection(true, false, (DeleteShiftDirection) (-1));
           
        }

        /// <summary>
        /// IsUpdating is cleared and RaiseSheetChanged runs in the finally block, even if a delete
        /// throws. The event is raised once, after the whole batch has been deleted.
        /// </summary>
        private void DeleteSelection(bool deleteRows, bool deleteColumns, DeleteShiftDirection shiftDirection)
        {
            if (this.ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            this.IsUpdating = true;
            try
            {
                using (FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh Wj = new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
                {
                    DeleteSelectedRanges(deleteRows, deleteColumns, shiftDirection);
                }
            }
            finally
            {
                this.IsUpdating = false;
                this.RaiseSheetChanged();
            }


        }

        /// <summary>
        /// Rows win over columns, and columns win over cell shifts. Only one kind of delete runs
        /// per call.
        /// </summary>
        private void DeleteSelectedRanges(bool deleteRows, bool deleteColumns, DeleteShiftDirection shiftDirection)
        {
            SortedList<int, IRange> sortedList = new SortedList<int, IRange>();
            int i;
            // Row indexes from every area go into one sorted list, so a row covered by overlapping
            // areas is deleted only once.
            if (deleteRows)
            {
                foreach (IRange iRange2 in this.wview.RangeSelection.Areas)
                {
                    for (i = 0; i < iRange2.RowCount; i++)
                    {
                        sortedList[iRange2.Row + i] = iRange2;
                    }
                }
                // Deleting from the highest index down keeps the lower, still-pending indexes
                // valid. For areas on rows 2–3 and 7, the keys are 2, 3, 7 and the rows are
                // removed as 7, then 3, then 2. In ascending order, deleting row 2 would move the
                // old row 3 to index 2.
                for (i = sortedList.Keys.Count - 1; i >= 0; i--)
                {
                    this.wview.ActiveWorksheet.Cells[sortedList.Keys[i], 0].EntireRow.Delete();
                }
                return;
            }
            if (deleteColumns)
            {
                foreach (IRange iRange2 in this.wview.RangeSelection.Areas)
                {
                    for (i = 0; i < iRange2.ColumnCount; i++)
                    {
                        sortedList[iRange2.Column + i] = iRange2;
                    }
                }
                // Columns are removed the same way, from right to left, for the same reason.
                for (i = sortedList.Keys.Count - 1; i >= 0; i--)
                {
                    this.wview.ActiveWorksheet.Cells[0, sortedList.Keys[i]].EntireColumn.Delete();
                }
                return;
            }
            // For cell blocks, areas are grouped by start column when shifting up, and by start
            // row otherwise. Inside each group they are keyed by the other coordinate. Two areas
            // with the same start cell keep only the last one enumerated.
            SortedList<int, SortedList<int, IRange>> sortedList2 = new SortedList<int, SortedList<int, IRange>>();

            if (shiftDirection == DeleteShiftDirection.Up)
            {
                foreach (IRange iRange2 in this.wview.RangeSelection.Areas)
                {
                    if (!sortedList2.ContainsKey(iRange2.Column))
                    {
                        sortedList2[iRange2.Column] = new SortedList<int, IRange>();
                    }
                    sortedList2[iRange2.Column][iRange2.Row] = iRange2;
                }
            }
            else
            {
                foreach (IRange iRange2 in this.wview.RangeSelection.Areas)
                {
                    if (!sortedList2.ContainsKey(iRange2.Row))
                    {
                        sortedList2[iRange2.Row] = new SortedList<int, IRange>();
                    }
                    sortedList2[iRange2.Row][iRange2.Column] = iRange2;
                }
            }
            // In each group, the area with the highest key is deleted first, so its shift cannot
            // move an area still waiting in that group. For example, up-shift areas starting in
            // column 1 at rows 4 and 9 are deleted as row 9, then row 4.
            foreach (SortedList<int, IRange> sortedList3 in sortedList2.Values)
            {
                for (i = sortedList3.Keys.Count - 1; i >= 0; i--)
                {
                    sortedList3[sortedList3.Keys[i]].Delete(shiftDirection);
                }
            }
        }

        /// <summary>
        /// Inserts whole columns at the selection's columns. When allowColumnInsert is false, it
        /// does nothing and shows no message.
        /// </summary>
        public void InsertColumn()
        {
            if (!IsSingleArea()) return;

            if (this.ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            using (FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh Wj = new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
            {
                if (this.allowColumnInsert)
                {
                    // A whole-row selection gets no column insert, because its EntireColumn would
                    // span every column.
                    if (!wview.RangeSelection.IsEntireRows)
                    {
                        wview.RangeSelection.EntireColumn.Insert();
                    }
                }
            }
        }

        public void InsertRow()
        {
            if (!IsSingleArea()) return;

            if (this.ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            using (FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh Wj = new FH4drnGlZiFAA6Ohr3.jgX6QL5LdS1iB7CXsh())
            {
                // A whole-column selection is skipped, because its EntireRow would span every row.
                if (!wview.RangeSelection.IsEntireColumns)
                {
                    wview.RangeSelection.EntireRow.Insert();
                    // Cells[0, 0] is the sheet's first row, whatever rows were just inserted. Its
                    // fill is set while IsUpdating is true.
                    this.IsUpdating = true;
                    this.wview.ActiveWorksheet.Cells[0, 0].EntireRow.Interior.Color = Color.Yellow;
                    this.IsUpdating = false;
                }
            }
        }
    }
}
