using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RenreTra;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using Wizard2004.Properties;
using DevExpress.XtraBars;
using Guard;
using FormLifetime;
using GearSamples;

namespace Wizard2004
{
    public partial class SheetControl : UserControl, ISheetControl
    {
        /// <summary>
        /// Copies data down from the first row to all subsequent rows of each highlighted section
        /// </summary>
        public void CopyDown()
        {
            if (!IsWithinCellLimit()) return;

            // isDirty is cleared before the edit, so RaiseSheetChanged only runs if something
            // during the fill sets it again.
            isDirty = false;
            // IsUpdating is reset in the finally block, so it goes back to false even when a fill
            // throws.
            IsUpdating = true;
            try
            {
                using (new WorkbookLockGuard())
                {
                    IRange range = WorkbookView.RangeSelection;


                    // With a single area, the library fill handles the whole selection, so no
                    // source area has to be chosen.
                    if (range.AreaCount == 1)
                        range.FillDown();
                    else
                    {
                        int startColumn = range.Areas[0].Column;
                        int width = range.Areas[0].ColumnCount;
                        IRange topRange = range.Areas[0];
                        bool differentWidths = false;

                        foreach (IRange cell in WorkbookView.RangeSelection.Areas)
                        {
                            // Areas are only treated as one block when they share the same start
                            // column and width; the first area that differs stops the scan and
                            // sends every area to be filled on its own.
                            if (cell.Column != startColumn || cell.ColumnCount != width)
                            {
                                differentWidths = true;
                                break;
                            }

                            // Areas can come in any order, so the one with the smallest row index
                            // is tracked here and used as the source for all the others.
                            if (cell.Row < topRange.Row)
                                topRange = cell;
                        }

                        //We can't do a fill with a multiple selection with varying column widths so fill each area separately
                        if (differentWidths)
                        {
                            foreach (IRange cell in WorkbookView.RangeSelection.Areas)
                                cell.FillDown();
                        }
                        else
                        {
                            // topRange is filled first so that its first row, which every other
                            // area copies, already holds the source values before the copies
                            // start.
                            topRange.FillDown();

                            //top range is now correct, copy from there

                            foreach (IRange area in WorkbookView.RangeSelection.Areas)
                            {
                                if (area == topRange) continue;

                                // Only the first row of topRange is copied into each other area,
                                // and then FillDown spreads it through that area's rows, so every
                                // area ends up with the same values as the top area.
                                topRange[0, 0, 0, topRange.ColumnCount - 1].Copy(area);
                                area.FillDown();
                            }
                        }
                    }
                }
            }
            finally
            {
                IsUpdating = false;
            }

            // The change event is raised after IsUpdating is reset and outside the workbook lock.
            if (isDirty)
                RaiseSheetChanged();
        }

        /// <summary>
        /// Copies data up from the last row to all previous rows of each highlighted section
        /// </summary>
        public void CopyUp()
        {
            if (!IsWithinCellLimit()) return;

            isDirty = false;
            IsUpdating = true;

            try
            {
                using (new WorkbookLockGuard())
                {
                    IRange range = WorkbookView.RangeSelection;

                    if (range.AreaCount == 1)
                        range.FillUp();
                    else
                    {
                        int startColumn = range.Areas[0].Column;
                        int width = range.Areas[0].ColumnCount;
                        IRange bottomRange = range.Areas[0];
                        bool differentWidths = false;

                        foreach (IRange cell in WorkbookView.RangeSelection.Areas)
                        {
                            if (cell.Column != startColumn || cell.ColumnCount != width)
                            {
                                differentWidths = true;
                                break;
                            }

                            // This keeps the area with the largest row index, so the source area
                            // is the bottommost one.
                            if (cell.Row > bottomRange.Row)
                                bottomRange = cell;
                        }

                        //We can't do a fill with a multiple selection with varying column widths so fill each area separately
                        if (differentWidths)
                        {
                            foreach (IRange cell in WorkbookView.RangeSelection.Areas)
                                cell.FillUp();
                        }
                        else
                        {
                            bottomRange.FillUp();

                            //bottom range is now correct, copy from there
                            foreach (IRange area in WorkbookView.RangeSelection.Areas)
                            {
                                if (area == bottomRange) continue;

                                // The copy takes the last row of bottomRange into the area's last
                                // row, and FillUp then spreads it through the area's rows.
                                bottomRange.Rows[bottomRange.RowCount - 1, 0, bottomRange.RowCount - 1, bottomRange.ColumnCount - 1].Copy(area[area.RowCount - 1, 0, area.RowCount - 1, area.ColumnCount - 1]);
                                area.FillUp();
                            }
                        }
                    }
                }
            }
            finally
            {
                IsUpdating = false;
            }

            if (isDirty)
                RaiseSheetChanged();
        }

        /// <summary>
        /// Copies data to the left from the last column to all previous columns of each highlighted section
        /// </summary>
        public void CopyLeft()
        {
            if (!IsWithinCellLimit()) return;

            isDirty = false;
            IsUpdating = true;
            try
            {
                using (new WorkbookLockGuard())
                {
                    IRange range = WorkbookView.RangeSelection;

                    if (range.AreaCount == 1)
                        range.FillLeft();
                    else
                    {
                        int startRow = range.Areas[0].Row;
                        int height = range.Areas[0].RowCount;
                        IRange bottomRange = range.Areas[0];
                        bool differentHeights = false;

                        foreach (IRange cell in WorkbookView.RangeSelection.Areas)
                        {
                            // Areas are only treated as one block when they share the same start
                            // row and height; the first area that differs sends every area to be
                            // filled on its own.
                            if (cell.Row != startRow || cell.RowCount != height)
                            {
                                differentHeights = true;
                                break;
                            }

                            // This keeps the area with the largest column index, so the source is
                            // the rightmost area even though it is called bottomRange.
                            if (cell.Column > bottomRange.Column)
                                bottomRange = cell;
                        }

                        //We can't do a fill with a multiple selection with varying row heights so fill each area separately
                        if (differentHeights)
                        {
                            foreach (IRange cell in WorkbookView.RangeSelection.Areas)
                                cell.FillLeft();
                        }
                        else
                        {
                            bottomRange.FillLeft();

                            //bottom range is now correct, copy from there
                            foreach (IRange area in WorkbookView.RangeSelection.Areas)
                            {
                                if (area == bottomRange) continue;

                                // The last column of bottomRange is copied into each area's last
                                // column before FillLeft fills that area from its own last column.
                                bottomRange.Rows[0, bottomRange.ColumnCount - 1, bottomRange.RowCount - 1, bottomRange.ColumnCount - 1].Copy(area[0, area.ColumnCount - 1, area.RowCount - 1, area.ColumnCount - 1]);
                                area.FillLeft();
                            }
                        }
                    }
                }
            }
            finally
            {
                IsUpdating = false;
            }

            if (isDirty)
                RaiseSheetChanged();
        }

        private void SetShortDate(DateTime e)
        {
            ApplyDateFormat(e, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, NumberFormatType.Date);
        }

        private void SetLongDate(DateTime e)
        {
            // The long date pattern is passed through NormalizeSampleName before it is used as a
            // number format, while the short date pattern is used as it stands.
            ApplyDateFormat(e, GearSampleBuilder.NormalizeSampleName(CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern), NumberFormatType.DateTime);
        }

        /// <summary>
        /// Writes the date into the first cell of the selection, applying the given number format
        /// unless the selection already has that format type or a time format.
        /// </summary>
        private void ApplyDateFormat(DateTime e, string format, NumberFormatType formatType)
        {
            using (new WorkbookLockGuard())
            {
                // The format is left alone when the cell already has the target type or a time
                // format, so an existing time format is never replaced by a date format.
                if (WorkbookView.RangeSelection.NumberFormatType != formatType &&
                    WorkbookView.RangeSelection.NumberFormatType != NumberFormatType.Time)
                {
                    WorkbookView.BeginUpdate();
                    WorkbookView.RangeSelection[0, 0].NumberFormat = format;
                    WorkbookView.EndUpdate();
                }

                // The value is written to the first cell even when the format was not changed.
                WorkbookView.RangeSelection[0, 0].Value = e;
            }
        }

        /// <summary>
        /// Prompts the user for a date and inserts it into the first cell of the selection
        /// </summary>
        public void InsertDate()
        {
            using (new FormHider(findReplace))
            {
                InsertDate dlg = new InsertDate();
                if (dlg.ShowDialog() == DialogResult.OK)
                    SetShortDate(dlg.Date);
            }
        }

        /// <summary>
        /// Clears the contents of the highlighted areas
        /// </summary>
        public void ClearContent()
        {
            if (ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            using (new WorkbookLockGuard())
            {
                // While a cell is being edited, nothing is cleared.
                if (isEditing)
                    return;

                IRange range = null;

                // A selection that covers every row and every column is the whole sheet, so only
                // the used range is cleared instead of every cell.
                if (WorkbookView.RangeSelection.IsEntireColumns && WorkbookView.RangeSelection.IsEntireRows)
                    range = WorkbookView.ActiveWorksheet.UsedRange;
                else
                    range = WorkbookView.RangeSelection;

                range.Value = null;
            }
        }

        public void ClearConditionalFormat()
        {
            if (ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            using (new WorkbookLockGuard())
            {
                if (isEditing)
                    return;

                IRange range;
                if (WorkbookView.RangeSelection.IsEntireColumns && WorkbookView.RangeSelection.IsEntireRows)
                    range = WorkbookView.ActiveWorksheet.UsedRange;
                else
                    range = WorkbookView.RangeSelection;

                try
                {
                    // Any error raised while deleting the conditional formats is swallowed, so
                    // this command never reports a failure.
                    range.FormatConditions.Delete();
                }
                catch { }
            }
        }

        /// <summary>
        /// Enables or disables the column operation buttons
        /// </summary>
        /// <param name="enable"></param>
        public void EnableColumnOperations(bool enable)
        {
            allowColumnInsert = enable;
            // The insert-column and delete-columns buttons follow the same flag that allows column inserts.
            insertColumnButton.Enabled = deleteColumnsButton.Enabled = allowColumnInsert;
        }

        /// <summary>
        /// Sorts the contents of the selected range
        /// </summary>
        public void Sort()
        {
            if (!IsSingleArea())
                return;

            using (new FormHider(findReplace))
            using (new WorkbookLockGuard())
            {
                IRange range = WorkbookView.RangeSelection;
                if (WorkbookView.RangeSelection.IsEntireColumns && WorkbookView.RangeSelection.IsEntireRows)
                    range = GetUsedRange();

                SortDlg dlg = new SortDlg(range);
                // Headers are assumed when the range starts at the first sheet row, for example a
                // selection of whole columns.
                dlg.DataHasHeaders = range.Row == 0;

                if (dlg.ShowDialog() == DialogResult.OK)
                    ApplySortKeys(dlg, range);
            }
        }



        private void ApplySortKeys(SortDlg dlg, IRange range)
        {
            // A null or empty key list means there is nothing to sort, so the range is left
            // unchanged.
            if (dlg.SortKeys == null || dlg.SortKeys.Length == 0)
                return;

            if (dlg.SortOrientation == SortOrientation.Rows && dlg.DataHasHeaders)
            {
                //the first row is frequently the header, but sort uses it
                //just take it off the sorted range

                if (range.RowCount > 1)
                    range = range[1, 0, range.RowCount - 1, range.ColumnCount - 1];
            }

            range.Sort(dlg.SortOrientation, dlg.CaseSensitive, dlg.SortKeys);
        }
        #region Operations

        /// <summary>
        /// Checks that the selection does not exceed the sheet cell limit.
        /// </summary>
        private bool IsWithinCellLimit()
        {
            using (new WorkbookLockGuard())
            {
                // The limit is checked against the cell count of every area in the selection,
                // before any fill is started.
                if (WorkbookView.RangeSelection.CellCount > CELL_LIMIT)
                {
                    RuntimeUserMessage.DisplayErrorMessage(null, CELL_LIMIT_MSG);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that the selection consists of a single area
        /// </summary>
        /// <returns></returns>
        private bool IsSingleArea()
        {
            if (WorkbookView.RangeSelection.AreaCount == 1)
                return true;
            // Resources.Command_you_chose_cannot_be_pe is formatted with a new line as its only
            // argument.
            RuntimeUserMessage.DisplayErrorMessage(Form.ActiveForm, string.Format(Resources.Command_you_chose_cannot_be_pe, Environment.NewLine));
            return false;

        }
        #endregion



    }
}
