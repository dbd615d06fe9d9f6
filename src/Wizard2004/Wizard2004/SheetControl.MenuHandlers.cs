/*
 * Connects the sheet control's ribbon items, context-menu entries and buttons to actions on the
 * SpreadsheetGear view `wview`: clipboard, insert and delete, sorting, find and replace, number
 * formats and conditional-format removal. Most handlers forward to a command method and some first
 * require `wview` to have focus. Format changes set `FormatChangeMode` for the whole change and
 * call `OnFormatChanged` afterwards. Sorting validates the selection, widens a whole-sheet
 * selection to the used range and passes keys through a `SortDlg`. The Find/Replace window is held
 * in `findReplace` so that only one is open at a time.
 */
namespace Wizard2004
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using FH4drnGlZiFAA6Ohr3_.jgX6QL5LdS1iB7CXsh;
    using SpreadsheetGear;
    using SpreadsheetGear.Windows.Forms;
    using System;
    using System.Windows.Forms;
    using Wizard2004.Properties;
    using wMsicoThJTs_MMgOGIY2;
    using q24MVh097KDqlvMgYy_.NZnwDohAO3eSM7ggT1;

    public partial class SheetControl : UserControl
    {
        /// <summary>
        /// Removes conditional formats from the selection, or from the used range when the whole
        /// sheet is selected. It does nothing while a cell is being edited, and reports a protected
        /// spreadsheet when there is no active worksheet.
        /// </summary>
        public void ClearConditionalFormat()
        {
            if (ActiveWorksheet == null)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
            }
            else
            {
                IRange range;
                using (new WaitCursor())
                {
                    if (!this.isEditing)
                    {
                        // A selection that is both entire columns and entire rows covers the whole
                        // sheet, so it is narrowed to `UsedRange` rather than working on every
                        // cell.
                        if ((wview.RangeSelection.IsEntireColumns && wview.RangeSelection.IsEntireRows))
                        {
                            range = wview.ActiveWorksheet.UsedRange;
                        }
                        else
                        {
                            range = wview.RangeSelection;
                        }
                        try
                        {
                            range.FormatConditions.Delete();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The one flag drives both the insert-column and delete-columns buttons.
        /// `allowColumnInsert` keeps the value for code that reads it later.
        /// </summary>
        public void EnableColumnOperations(bool enable)
        {
            this.allowColumnInsert = enable;
            this.insertColumnButton.Enabled = this.deleteColumnsButton.Enabled = this.allowColumnInsert;
        }

        #region Sort
        /// <summary>
        /// Opens the sort dialog for a single-area selection. Cancelling the dialog leaves the data
        /// unchanged.
        /// </summary>
        public void Sort()
        {
            if (!this.ValidateSingleAreaSelection())
            {
                return;
            }
            // `findReplace` is passed to `FormHider` for the time the dialog is in use.
            using (new FormHider(this.findReplace))
            {
                SpreadsheetGear.IRange rangeToSort;
                using (new WaitCursor())
                {
                    SortDlg dlg;
                    rangeToSort = wview.RangeSelection;
                    if (wview.RangeSelection.IsEntireColumns && wview.RangeSelection.IsEntireRows)
                    {
                        rangeToSort = this.GetUsedRange();
                    }
                    (dlg = new SortDlg(rangeToSort)).DataHasHeaders = rangeToSort.Row == 0;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.HandleSort(dlg, rangeToSort);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the dialog's keys, orientation and case setting to `sortRange`. With no keys, or
        /// a null key array, nothing is sorted.
        /// </summary>
        private void HandleSort(SortDlg dlg, IRange sortRange)
        {
            if ((dlg.SortKeys != null) && (dlg.SortKeys.Length != 0))
            {
                // For a row sort with headers, the first row is cut off so the header stays in
                // place. For example, a 10×3 range becomes `sortRange[1, 0, 9, 2]`, which is the
                // nine data rows. A one-row range is sorted as it is, because trimming it would
                // leave nothing.
                if (((dlg.SortOrientation == SortOrientation.Rows) && dlg.DataHasHeaders) && (sortRange.RowCount > 1))
                {
                    sortRange = sortRange[1, 0, sortRange.RowCount - 1, sortRange.ColumnCount - 1];
                }
                sortRange.Sort(dlg.SortOrientation, dlg.CaseSensitive, dlg.SortKeys);
            }
        }
        #endregion // Sort

        /// <summary>
        /// Returns false and shows `CELL_LIMIT_MSG` when the selection holds more than `CELL_LIMIT`
        /// cells. A count exactly at the limit passes.
        /// </summary>
        private bool ValidateRangeSelection()
        {
            bool flag;
            using (new WaitCursor())
            {
                if (this.wview.RangeSelection.CellCount > CELL_LIMIT)
                {
                    RuntimeUserMessage.DisplayErrorMessage(null, CELL_LIMIT_MSG);
                    return false;
                }
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rejects selections made of several separate blocks, because sorting works on one area.
        /// The resource message gets `Environment.NewLine` as its `{0}` argument.
        /// </summary>
        private bool ValidateSingleAreaSelection()
        {
            if (this.wview.RangeSelection.AreaCount == 1)
            {
                return true;
            }
            RuntimeUserMessage.DisplayErrorMessage(this, string.Format(Resources.Command_you_chose_cannot_be_pe, Environment.NewLine));
            return false;
        }

        /// <summary>
        /// Quick ascending or descending sort with no dialog. `SortDlg` is only used to carry the
        /// keys built by `PrepareSortKeys` into `HandleSort`, so both sort paths share the same
        /// header trimming.
        /// </summary>
        private void DoSort(SpreadsheetGear.SortOrder sortOrder)
        {
            if (this.ValidateSingleAreaSelection())
            {
                using (new WaitCursor())
                {
                    SortDlg dlg;
                    IRange sortRange = this.wview.RangeSelection;
                    if (this.wview.RangeSelection.IsEntireColumns && this.wview.RangeSelection.IsEntireRows)
                    {
                        sortRange = this.GetUsedRange();
                    }
                    (dlg = new SortDlg()).PrepareSortKeys(sortRange, sortOrder);
                    // The same row-0 rule as in `Sort`. Here no user can override it, so a range
                    // starting at row 0 always has its first row kept out of a row sort.
                    dlg.DataHasHeaders = sortRange.Row == 0;
                    this.HandleSort(dlg, sortRange);
                }
            }
        }

        public void SetFocus()
        {
            wview.Focus();
        }

        #region Find\Replace
        /// <summary>
        /// Keeps a single Find/Replace window. If one is already open it is only activated, so
        /// `showReplaceTab` has no effect until that window is closed.
        /// </summary>
        private void ShowFind(bool showReplaceTab)
        {
            if (this.findReplace != null)
            {
                this.findReplace.Activate();
                return;
            }
            this.findReplace = new FindReplace(showReplaceTab, wview);
            this.findReplace.DataReplaced += new EventHandler(this.OnFindReplaceDataReplaced);
            this.findReplace.FormClosed += new FormClosedEventHandler(this.OnFindReplaceClosed);
            // The window is shown with this control as its owner.
            this.findReplace.Show(this);
        }
        /// <summary>
        /// Unhooks `DataReplaced` and clears the field, so the next `ShowFind` builds a new window
        /// instead of activating a closed one.
        /// </summary>
        private void OnFindReplaceClosed(object sender, FormClosedEventArgs e)
        {
            this.findReplace.DataReplaced -= new EventHandler(this.OnFindReplaceDataReplaced);
            this.findReplace = null;
        }
        /// <summary>
        /// Replacements change cell data, so they are reported through the control's own
        /// data-changed notification.
        /// </summary>
        private void OnFindReplaceDataReplaced(object sender, EventArgs e)
        {
            this.OnDataChanged();
        }
        #endregion

        private void OnDeleteColumnsItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteColumns();
        }

        private void OnDeleteRowsItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteRows();
        }

        private void OnInsertColumnItemClick(object sender, ItemClickEventArgs e)
        {
            InsertColumn();
        }

        private void OnInsertRowItemClick(object sender, ItemClickEventArgs e)
        {
            InsertRow();
        }

        private void OnInsertCellsItemClick(object sender, ItemClickEventArgs e)
        {
            this.InsertCells();
        }

        /// <summary>
        /// Sets `FormatChangeMode` while the format is applied, and the `finally` clears it even if
        /// `ApplyFormat` throws. `OnFormatChanged` runs only after a successful apply, because an
        /// exception leaves before reaching it.
        /// </summary>
        private void ApplyNumberFormat(Category category, int decimals, bool applyOptions)
        {
            FormatChangeMode = true;
            try
            {
                FormatCells.ApplyFormat(wview, category, decimals, applyOptions);
                wview.Focus();
            }
            finally
            {
                FormatChangeMode = false;
            }
            this.OnFormatChanged();
        }

        private void OnFormatComboEditValueChanged(object sender, EventArgs e)
        {
            if (this.categoryEditItem.EditValue == null)
            {
                return;
            }
            // `EditValue` holds a boxed int, so it is unboxed to int first and then cast to
            // `Category`. A null value, meaning no choice, is ignored.
            this.ApplyNumberFormat((Category)(int)this.categoryEditItem.EditValue, 0, false);
        }

        private void OnGeneralFormatClick(object sender, EventArgs e)
        {
            this.ApplyNumberFormat(Category.General, 0, false);
        }

        private void OnPercentageFormatClick(object sender, EventArgs e)
        {
            this.ApplyNumberFormat(Category.Percentage, 0, true);
        }

        private void OnScientificFormatClick(object sender, EventArgs e)
        {
            // Scientific defaults to 2 decimals. The other presets pass 0, except Currency.
            this.ApplyNumberFormat(Category.Scientific, 2, true);
        }

        private void OnDateFormatClick(object sender, EventArgs e)
        {
            this.ApplyNumberFormat(Category.Date, 0, true);
        }

        private void OnTimeFormatClick(object sender, EventArgs e)
        {
            this.ApplyNumberFormat(Category.Time, 0, true);
        }

        /// <summary>
        /// Assigns an empty number format to the selection while holding the view's lock. The lock
        /// is released in the inner `finally`. An error from the assignment is shown in a message
        /// box rather than thrown, so focus and `OnFormatChanged` still follow.
        /// </summary>
        private void OnSpecialFormatClick(object sender, EventArgs e)
        {
            FormatChangeMode = true;
            try
            {
                wview.GetLock();
                try
                {
                    try
                    {
                        wview.RangeSelection.NumberFormat = "";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                finally
                {
                    wview.ReleaseLock();
                }
                wview.Focus();
            }
            finally
            {
                FormatChangeMode = false;
            }
            this.OnFormatChanged();
        }

        private void OnCurrencyFormatClick(object sender, EventArgs e)
        {
            this.ApplyNumberFormat(Category.Currency, -2, true);
        }

        /// <summary>
        /// Moves the selection's decimal places by `delta`. Categories with no decimal count (Text,
        /// Fraction, Date, Time, Custom) return early.
        /// </summary>
        private void ChangeDecimals(int delta)
        {
            FormatChangeMode = true;
            using (new WaitCursor())
            {
                Category category = FormatCells.GetCategory(wview.RangeSelection);
                // Early returns clear `FormatChangeMode` by hand, because there is no `finally`
                // here. They also skip `OnFormatChanged` and refocusing, since nothing changed.
                if (category == Category.Text || category == Category.Fraction || category == Category.Date || category == Category.Time || category == Category.Custom)
                {
                    FormatChangeMode = false;
                    return;
                }
                // A General selection is changed only when its top-left cell holds a number. For
                // example, text in `[0,0]` blocks the change even if other cells are numeric.
                if (category == Category.General && wview.RangeSelection[0, 0].ValueType != SpreadsheetGear.ValueType.Number)
                {
                    FormatChangeMode = false;
                    return;
                }
                FormatCells.ChangeDecimals(wview, delta, false);
            }
            FormatChangeMode = false;
            this.OnFormatChanged();
            wview.Focus();
        }

        private void OnIncreaseDecimalItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeDecimals(1);
        }

        private void OnDecreaseDecimalItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeDecimals(-1);
        }

        private void OnFormatItemClick(object sender, ItemClickEventArgs e)
        {
            Format();
        }

        /// <summary>
        /// Clipboard handlers act only when the grid has focus, so a click while another control
        /// has focus does nothing.
        /// </summary>
        private void OnCutItemClick(object sender, ItemClickEventArgs e)
        {
            if (wview.Focused)
            {
                Cut();
            }
        }

        private void OnCopyItemClick(object sender, ItemClickEventArgs e)
        {
            if (wview.Focused)
            {
                Copy();
            }
        }

        private void OnPasteItemClick(object sender, ItemClickEventArgs e)
        {
            if (wview.Focused)
            {
                Paste();
            }
        }

        private void OnPasteValueItemClick(object sender, ItemClickEventArgs e)
        {
            if (wview.Focused)
            {
                PasteValue();
            }
        }

        private void OnPasteSpecialItemClick(object sender, ItemClickEventArgs e)
        {
            if (wview.Focused)
            {
                this.PasteSpecial();
            }
        }

        private void OnDeleteCellsItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteCells();
        }

        private void OnCopyRightItemClick(object sender, ItemClickEventArgs e)
        {
            CopyRight();
        }

        private void OnCopyDownItemClick(object sender, ItemClickEventArgs e)
        {
            CopyDown();
        }

        /// <summary>
        /// Menu and ribbon variants of Find and Replace both go through `ShowFind`, differing only
        /// in the tab requested.
        /// </summary>
        private void OnFindMenuClick(object sender, EventArgs e)
        {
            this.ShowFind(false);
        }

        private void OnFindItemClick(object sender, ItemClickEventArgs e)
        {
            this.ShowFind(false);
        }

        private void OnReplaceItemClick(object sender, ItemClickEventArgs e)
        {
            this.ShowFind(true);
        }

        private void OnReplaceMenuClick(object sender, EventArgs e)
        {
            this.ShowFind(true);
        }

        private void OnSortItemClick(object sender, ItemClickEventArgs e)
        {
            Sort();
        }

        /// <summary>
        /// Ascending and descending ribbon items share `DoSort` and so skip the dialog.
        /// </summary>
        private void OnSortAscendingItemClick(object sender, ItemClickEventArgs e)
        {
            this.DoSort(SpreadsheetGear.SortOrder.Ascending);
        }

        private void OnSortDescendingItemClick(object sender, ItemClickEventArgs e)
        {
            this.DoSort(SpreadsheetGear.SortOrder.Descending);
        }

        private void OnCutMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                Cut();
            }
        }

        private void OnCopyMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                Copy();
            }
        }

        private void OnPasteMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                Paste();
            }
        }

        private void OnPasteSpecialMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                this.PasteSpecial();
            }
        }

        private void OnPasteValueMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                PasteValue();
            }
        }

        /// <summary>
        /// Unlike the ribbon's Delete Cells item, the menu entry requires grid focus; the same
        /// applies to Insert Cells.
        /// </summary>
        private void OnDeleteCellsMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                this.DeleteCells();
            }
        }

        private void OnInsertCellsMenuClick(object sender, EventArgs e)
        {
            if (wview.Focused)
            {
                this.InsertCells();
            }
        }

        private void OnFormatMenuClick(object sender, EventArgs e)
        {
            Format();
        }

        private void OnCopyRightMenuClick(object sender, EventArgs e)
        {
            CopyRight();
        }

        private void OnCopyDownMenuClick(object sender, EventArgs e)
        {
            CopyDown();
        }

        private void OnInsertDateMenuClick(object sender, EventArgs e)
        {
            this.InsertDate();
        }

        private void OnInsertTodayMenuClick(object sender, EventArgs e)
        {
            this.InsertDateValue(DateTime.Today);
        }

        /// <summary>
        /// Keeps only the time of day on a fixed date of 1 January 1900. For example, 14:30:05.250
        /// today becomes 1900-01-01 14:30:05.250.
        /// </summary>
        private void OnInsertTimeMenuClick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            DateTime time = new DateTime(1900, 1, 1, now.Hour, now.Minute, now.Second, now.Millisecond);
            this.InsertTimeValue(time);
        }

        private void OnClearContentMenuClick(object sender, EventArgs e)
        {
            ClearContent();
        }

        private void OnClearConditionalFormatMenuClick(object sender, EventArgs e)
        {
            ClearConditionalFormat();
        }

        /// <summary>
        /// Unlike the ribbon and menu clipboard handlers, these buttons call `Copy` and `Paste`
        /// without checking grid focus.
        /// </summary>
        private void OnCopyButtonClick(object sender, EventArgs e)
        {
            Copy();
        }

        private void OnPasteButtonClick(object sender, EventArgs e)
        {
            Paste();
        }
    }
}
