/*
 * Routes the ribbon-bar and context-menu commands of the spreadsheet view to the control's
 * editing, formatting, sorting and find/replace operations. Most handlers forward to members
 * defined elsewhere in this partial class, and several first check that WorkbookView has focus.
 * The category and decimal-place handlers set FormatChangeMode around the format change, then
 * refresh the category combo through UpdateCategoryDisplay. One find/replace window at a time is
 * kept in findReplace and dropped when it closes. Its replacements raise SheetChanged through the
 * selectionChanged delegate, while plain range edits only set isDirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using static Wizard2004.Dialogs;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Guard;

namespace Wizard2004
{
    public partial class SheetControl : UserControl, ISheetControl
    {
        /// <summary>
        /// Subscribers are stored in the selectionChanged field. Add and remove build a new
        /// combined delegate and publish it with a compare-and-swap, so concurrent subscriptions
        /// from different threads cannot overwrite each other.
        /// </summary>
        public event EventHandler SheetChanged
        {
            add
            {
                EventHandler prevHandler;
                EventHandler newHandler;
                do
                {
                    prevHandler = selectionChanged;
                    newHandler = (EventHandler)EventHandler.Combine(prevHandler, value);
                }
                // The exchange only succeeds if selectionChanged still holds the delegate read at
                // the top of the loop. Otherwise another thread changed it meanwhile, and the
                // combine is redone on the fresh value.
                while (System.Threading.Interlocked.CompareExchange<EventHandler>
                            (ref selectionChanged, newHandler, prevHandler) != prevHandler);
            }

            remove
            {
                EventHandler prevHandler;
                EventHandler newHandler;
                do
                {
                    prevHandler = selectionChanged;
                    // Removing a handler that was never added leaves the delegate unchanged, and
                    // removing the last one sets the field to null.
                    newHandler = (EventHandler)EventHandler.Remove(prevHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange<EventHandler>
                            (ref selectionChanged, newHandler, prevHandler) != prevHandler);
            }
        }

        private void RaiseSheetChanged()
        {
            // Does nothing when nobody is subscribed. Subscribers get this control as sender and
            // empty EventArgs.
            if (selectionChanged != null) selectionChanged(this, new EventArgs());
        }

        private void SortRange(SpreadsheetGear.SortOrder v)
        {
            // Sorting is offered only for a single-area selection; multi-area selections are
            // ignored silently.
            if (!IsSingleArea()) return;
            using (new WorkbookLockGuard())
            {
                SortDlg sort = new SortDlg();
                IRange range = WorkbookView.RangeSelection;
                // A whole-sheet selection (entire rows and entire columns) is narrowed to the used
                // range, so the sort keys cover real data instead of every row.
                if (range.IsEntireColumns && range.IsEntireRows)
                    range = GetUsedRange();
                sort.PrepareSortKeys(range, v);
                // Rows are zero-based, so a selection starting in the first row is treated as
                // having a header row. For example, A1:C10 gives Row 0 and headers true, while
                // B5:C10 gives Row 4 and headers false.
                sort.DataHasHeaders = range.Row == 0;
                ApplySortKeys(sort, range);
            }
        }

        private void ShowFindReplace(bool isReplace)
        {
            // Only one find/replace window exists at a time. If one is already open it is just
            // activated, and the isReplace argument of this call is not applied to it.
            if (findReplace == null)
            {
                findReplace = new FindReplace(isReplace, WorkbookView);
                findReplace.DataReplaced += OnFindReplaceDataReplaced;
                findReplace.FormClosed += OnFindReplaceClosed;
                // Shown modeless and owned by this control, so the sheet stays usable while the
                // window is open.
                findReplace.Show(this);
            }
            else findReplace.Activate();
        }

        private void OnFindReplaceClosed(object sender, FormClosedEventArgs e)
        {
            findReplace.DataReplaced -= OnFindReplaceDataReplaced;
            // Clearing the field lets the next ShowFindReplace call create a fresh window.
            findReplace = null;
        }

        private void OnFindReplaceDataReplaced(object sender, EventArgs e)
        {
            // Replacements made from the find/replace window change cell data, so subscribers to
            // SheetChanged are notified.
            RaiseSheetChanged();
        }

        private void DeleteColumnsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteColumns();
        }

        private void DeleteRowsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRows();
        }

        private void InsertColumnClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InsertColumn();
        }

        private void InsertRowClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InsertRow();
        }

        private void InsertCellsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.InsertCells();
        }

        public void SetFocus()
        {
            WorkbookView.Focus();
        }

        private void ApplyCategoryFormat(Category cat, int decimals, bool useSep)
        {
            // FormatChangeMode is reset in the finally block even if the format dialog throws. The
            // combo is refreshed only after the mode is cleared.
            FormatChangeMode = true;
            try
            {
                FormatCells.OpenWithCategory(WorkbookView, cat, decimals, useSep);
                WorkbookView.Focus();
            }
            finally
            {
                FormatChangeMode = false;
            }
            UpdateCategoryDisplay();
        }

        private void OnCategoryEditValueChanged(object sender, EventArgs e)
        {
            // UpdateCategoryDisplay sets EditValue to null, which re-enters this handler.
            // Returning here keeps that reset from applying a format.
            if (categoryEditItem.EditValue == null) return;
            // The combo holds the category as a boxed int, so it is unboxed to int before the cast
            // to Category.
            ApplyCategoryFormat((Category)(int)categoryEditItem.EditValue, 0, false);
        }

        private void GeneralFormatClick(object sender, EventArgs e)
        {
            ApplyCategoryFormat(Category.General, 0, false);
        }

        private void PercentageFormatClick(object sender, EventArgs e)
        {
            ApplyCategoryFormat(Category.Percentage, 0, true);
        }

        private void ScientificFormatClick(object sender, EventArgs e)
        {
            ApplyCategoryFormat(Category.Scientific, 2, true);
        }

        private void DateFormatClick(object sender, EventArgs e)
        {
            ApplyCategoryFormat(Category.Date, 0, true);
        }

        private void TimeFormatClick(object sender, EventArgs e)
        {
            ApplyCategoryFormat(Category.Time, 0, true);
        }

        private void NumberFormatClick(object sender, EventArgs e)
        {
            FormatChangeMode = true;
            try
            {
                WorkbookView.GetLock();
                try
                {
                    // "@" is the text number format, so the selected cells show their contents as
                    // text.
                    WorkbookView.RangeSelection.NumberFormat = "@";
                }
                catch (Exception x)
                {
                    // Errors from setting the format are shown to the user instead of propagating.
                    // The lock is still released in the finally block.
                    MessageBox.Show(x.Message);
                }
                finally
                {
                    WorkbookView.ReleaseLock();
                }
                WorkbookView.Focus();
            }
            finally
            {
                FormatChangeMode = false;
            }
            UpdateCategoryDisplay();
        }

        private void CurrencyFormatClick(object sender, EventArgs e)
        {
            ApplyCategoryFormat(Category.Currency, -2, true);
        }

        /// <summary>
        /// c is the change in decimal places: +1 from IncreaseDecimalClick, -1 from
        /// DecreaseDecimalClick.
        /// </summary>
        private void AdjustDecimalPlaces(int c)
        {
            using (new WorkbookLockGuard())
            {
                Category cat = FormatCells.GetCategory(WorkbookView.RangeSelection);
                // Text, fraction, date, time and custom formats have no decimal places to adjust,
                // so the method returns before setting FormatChangeMode. In that case the category
                // display and focus are left as they were.
                if (cat == Category.Text || cat == Category.Fraction || cat == Category.Date) return;
                if (cat == Category.Time || cat == Category.Custom) return;
                // For the category whose numeric value is 0, the change goes ahead only when the
                // top-left cell of the selection holds a number.
                if ((int)cat == 0 && WorkbookView.RangeSelection[0, 0].ValueType != SpreadsheetGear.ValueType.Number) return;
                FormatChangeMode = true;
                FormatCells.Open(WorkbookView, c, false);
            }
            // Reset after the lock guard is disposed, then the combo is refreshed to the category
            // the dialog left behind.
            FormatChangeMode = false;
            UpdateCategoryDisplay();
            WorkbookView.Focus();
        }

        private void IncreaseDecimalClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AdjustDecimalPlaces(1);
        }

        private void DecreaseDecimalClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AdjustDecimalPlaces(-1);
        }

        private void FormatClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Format();
        }

        private void CutClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clipboard commands from the bar act only while the sheet has focus, so they do not
            // interfere with other controls that have their own cut/copy/paste handling.
            if (WorkbookView.Focused) Cut();
        }

        private void CopyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
             if (WorkbookView.Focused) Copy();
        }

        private void PasteClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (WorkbookView.Focused) Paste();
        }

        private void PasteValueClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike the other paste commands, this one checks for text on the clipboard instead
            // of sheet focus.
            if (Clipboard.ContainsText()) PasteValue();
        }

        private void PasteSpecialClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (WorkbookView.Focused) PasteSpecial();
        }

        private void DeleteCellsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteCells();
        }        

        private void CopyRightClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyRight();
        }

        private void CopyDownClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyDown();
        }

        private void FindMenuClick(object sender, EventArgs e)
        {
            ShowFindReplace(false);
        }

        private void FindClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowFindReplace(false);
        }

        private void ReplaceClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowFindReplace(true);
        }

        private void ReplaceMenuClick(object sender, EventArgs e)
        {
            ShowFindReplace(true);
        }

        private void SortClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Sort();
        }

        private void SortAscendingClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SortRange(SpreadsheetGear.SortOrder.Ascending);
        }

        private void SortDescendingClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SortRange(SpreadsheetGear.SortOrder.Descending);
        }

        private void CutMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) Cut();
        }

        private void CopyMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) Copy();
        }

        private void PasteMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) Paste();
        }

        private void PasteSpecialMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) PasteSpecial();
        }

        private void PasteValueMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) PasteValue();
        }

        private void DeleteCellsMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) DeleteCells();
        }

        private void InsertCellsMenuClick(object sender, EventArgs e)
        {
            if (WorkbookView.Focused) InsertCells();
        }

        private void FormatMenuClick(object sender, EventArgs e)
        {
            Format();
        }

        private void CopyRightMenuClick(object sender, EventArgs e)
        {
            CopyRight();
        }

        private void CopyDownMenuClick(object sender, EventArgs e)
        {
            CopyDown();
        }

        private void InsertDateMenuClick(object sender, EventArgs e)
        {
            this.InsertDate();
        }

        private void InsertTodayClick(object sender, EventArgs e)
        {
            SetShortDate(DateTime.Today);
        }

        private void InsertCurrentTimeClick(object sender, EventArgs e)
        {
            DateTime temp = DateTime.Now;
            // Only the time of day is kept, on a fixed date part of 1 January 1900. For example,
            // 14:30:05.250 today becomes 1900-01-01 14:30:05.250 before SetLongDate writes it.
            DateTime d = new DateTime(1900, 1, 1, temp.Hour, temp.Minute, temp.Second, temp.Millisecond);
            SetLongDate(d);
        }

        private void ClearContentClick(object sender, EventArgs e)
        {
            ClearContent();
        }

        private void ClearConditionalFormatClick(object sender, EventArgs e)
        {
            ClearConditionalFormat();
        }

        private void CopyCommandClick(object sender, EventArgs e)
        {
            // These command handlers call Copy and Paste without the focus check the bar and menu
            // versions use.
            Copy();
        }

        private void PasteCommandClick(object sender, EventArgs e)
        {
            Paste();
        }

        private void InsertDateItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.InsertDate();
        }

        private void ClearContentItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (WorkbookView.Focused) ClearContent();
        }

        private void SortMenuClick(object sender, EventArgs e)
        {
            Sort();
        }

        private void SortAscendingMenuClick(object sender, EventArgs e)
        {
            SortRange(SpreadsheetGear.SortOrder.Ascending);
        }

        private void SortDescendingMenuClick(object sender, EventArgs e)
        {
            SortRange(SpreadsheetGear.SortOrder.Descending);
        }

        private void UpdateCategoryDisplay()
        {
            using (new WorkbookLockGuard())
            {
                // The current selection's category name is shown as the combo's NullText.
                // Enum.GetName returns null for a value Category does not define.
                categoryComboRepository.NullText = Enum.GetName(typeof(Category), FormatCells.GetCategory(WorkbookView.RangeSelection));
                // Clearing EditValue makes the combo display the NullText, and
                // OnCategoryEditValueChanged ignores the null so no format is applied.
                categoryEditItem.EditValue = null;
            }
        }

        private void OnRangeChanged(object sender, RangeChangedEventArgs e)
        {
            // Cell edits only mark the sheet as dirty and do not raise SheetChanged.
            isDirty = true;
        }

        private void ShowContextMenu(object sender, System.EventArgs e)
        {
            // Cursor.Position is in screen coordinates, so the menu opens where the mouse is.
            cellContextMenu.Show(Cursor.Position);
        }
    }
}
