/*
 * Implements the sheet's clipboard, header-setup, context-menu, format and insert commands on top
 * of the SpreadsheetGear workbook view. Most public commands first pass guards for cell limits, a
 * single selected area or sheet protection, then act on WorkbookView.RangeSelection. Modal dialogs
 * are shown inside a FormHider built over findReplace and disposed when the dialog closes. Paste
 * and PasteSpecial clear conditionsShown before calling the view and raise the
 * PasteConditionalFormat event through RaiseContentPasted only when that flag became true during
 * the call. Paste first asks ConfirmClipboardPaste, which can do the paste itself or cancel it.
 */
namespace Wizard2004
{
    using IExcel = Microsoft.Office.Interop.Excel;
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SpreadsheetGear;
    using SYROREL.Utils.Debugging;
    using Guard;
    using FormLifetime;

    // Namespace - Wizard2004

    /// <summary>
    /// Represents a worksheet
    /// </summary>
    public partial class SheetControl : UserControl, ISheetControl
    {
        #region Public Methods

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetupSpiderHeaders()
        {
            // The culture returned here is handed back to ResumeThreadLocal at the end. Only the
            // column sizing below is inside the try, so errors there are logged and the culture is
            // still restored.
            CultureInfo culture = SessionUI.MakeThreadLocal();

            SetFreezePanes(1, 1);
            HideSpreadsheetColumns(11, true);

            try
            {
                System.Drawing.Size parentSize = this.Parent.Size;
                // The width is divided as integers before it becomes a float, so the remainder is
                // dropped: a parent 885 pixels wide gives 80, and 80 / 7.59 sets each column to
                // about 10.54.
                float columnWidth = parentSize.Width / 11;

                // With RetainLayout set, the freeze panes and hidden columns above still apply,
                // but the existing column widths are kept.
                if (!RetainLayout)
                {
                    for (int i = 0; i < 11; i++)
                    {
                        WorkbookView.ActiveWorksheet.Cells.Cells[0, i].ColumnWidth = columnWidth / 7.59;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ResourceStrings.Strings.TBTsuX3KLA(23464), ex);
            }

            SessionUI.ResumeThreadLocal(culture);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetupBarHeaders()
        {
            CultureInfo culture = default(CultureInfo);
            SpreadsheetGear.IRange headerCell = default(SpreadsheetGear.IRange);

            // IsUpdating and BeginUpdate are undone in the finally block, including on the early
            // return below, so the view is never left suspended.
            IsUpdating = true;
            culture = SessionUI.MakeThreadLocal();
            BeginUpdate();

            try
            {
                string headerText = ResourceStrings.Strings.TBTsuX3KLA(23504);
                headerCell = WorkbookView.ActiveWorksheet.Cells[0, 0];

                // Matching text in the top-left cell means the headers are already set up, and
                // nothing is formatted again.
                if (headerCell.Text == headerText)
                {
                    return;
                }

                if (RetainLayout == false)
                {
                    HideSpreadsheetColumns(0, false);
                    // The width is set only when the layout is not retained; the cell is cleared
                    // and the four header cells are formatted either way.
                    headerCell.ColumnWidth = 26.75;
                }

                headerCell.Value = "";
                FormatHeaderCell(0);
                FormatHeaderCell(1);
                FormatHeaderCell(2);
                FormatHeaderCell(3);
                SetFreezePanes(1, 1);
            }
            finally
            {
                IsUpdating = false;
                EndUpdate();
                SessionUI.ResumeThreadLocal(culture);
            }
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void FormatHeaderCell(int column)
        {
            // Only the row 0 cell of the given column changes: it gets a transparent fill and thin
            // light-gray borders.
            SpreadsheetGear.IRange cell = WorkbookView.ActiveWorksheet.Cells[0, column];

            cell.Interior.Color = (SpreadsheetGear.Drawing.Color)System.Drawing.Color.Transparent;
            cell.Borders.Weight = BorderWeight.Thin;
            cell.Borders.Color = (SpreadsheetGear.Drawing.Color)System.Drawing.Color.LightGray;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InitializeMenus(object sender, EventArgs e)
        {
            ToolStripMenuItem pasteConditionalFormatOption = default(ToolStripMenuItem);

            // Both context menus share one image list, and the ImageIndex values below are
            // positions in that list, so reordering its images changes every menu icon.
            cellContextMenu.ImageList = imageList;
            chartContextMenu.ImageList = imageList;
            cutMenuItem.ImageIndex = 0;
            copyMenuItem.ImageIndex = 1;
            pasteMenuItem.ImageIndex = 2;
            pasteSpecialMenuItem.ImageIndex = 3;
            pasteValueMenuItem.ImageIndex = 4;
            fontMenuItem.ImageIndex = 5;
            sortMenuItem.ImageIndex = 18;
            sortAscendingMenuItem.ImageIndex = 19;
            sortDescendingMenuItem.ImageIndex = 20;
            insertTimeMenuItem.ImageIndex = 16;
            insertCellsMenuItem.ImageIndex = 11;
            deleteCellsMenuItem.ImageIndex = 10;
            copyDownMenuItem.ImageIndex = 12;
            copyRightMenuItem.ImageIndex = 13;
            copyLeftMenuItem.ImageIndex = 15;
            copyUpMenuItem.ImageIndex = 14;

            // The item is looked up by name in the view's built-in context menu; a view without
            // that menu or item gives null, and then only the menu is replaced.
            pasteConditionalFormatOption = ((System.Windows.Forms.Control)(WorkbookView)).ContextMenuStrip?.Items[ResourceStrings.Strings.TBTsuX3KLA(23562)] as ToolStripMenuItem;

            if (pasteConditionalFormatOption != null)
            {
            pasteConditionalFormatOption.ShortcutKeys = (Keys.Control | Keys.G);
            cellContextMenu.Items.Add(pasteConditionalFormatOption);
            }

            ((System.Windows.Forms.Control)(WorkbookView)).ContextMenuStrip = cellContextMenu;
        }

        /// <summary>
        /// Occurs after content has been pasted into the sheet.
        /// </summary>
        public event EventHandler PasteConditionalFormat
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            add
            {
                // Adding a handler is lock-free: a combined delegate is built from a snapshot of
                // the field and swapped in only if the field still holds that snapshot; otherwise
                // the loop retries with the newer value.
                EventHandler initial = editDefaultSettingsHandler;
                EventHandler comparand;

                do
                {
                    comparand = initial;
                    EventHandler refvalue = (EventHandler)(System.Delegate.Combine(comparand, value));
                    initial = System.Threading.Interlocked.CompareExchange(ref editDefaultSettingsHandler, refvalue, comparand);
                }
                while (initial != comparand);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            remove
            {
                // Removal uses the same compare-and-swap retry loop as add, so a concurrent add or
                // remove is not lost.
                EventHandler initial = editDefaultSettingsHandler;
                EventHandler comparand;

                do
                {
                    comparand = initial;
                    EventHandler @delegate = (EventHandler)(System.Delegate.Remove(comparand, value));
                    initial = System.Threading.Interlocked.CompareExchange(ref editDefaultSettingsHandler, @delegate, comparand);
                }
                while (initial != comparand);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RaiseContentPasted()
        {
            // With no subscribers the field is null and nothing is raised; otherwise every handler
            // receives this control and empty event arguments.
            if ((editDefaultSettingsHandler!=null))
            {
                editDefaultSettingsHandler(this, new EventArgs());
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PasteSpecial()
        {
            PasteSpecial pasteSpecial = default(PasteSpecial);
            FormHider changeControlPoint = default(FormHider);

            // Paste Special works only on a single selected area; with more areas the method
            // returns without showing the dialog.
            if ((IsSingleArea()==false))
            {
                return;
            }

            // The FormHider covers the dialog's lifetime and is disposed in the finally block,
            // even if the paste throws.
            changeControlPoint = new FormHider(findReplace);

            try
            {
                pasteSpecial = new PasteSpecial();
                pasteSpecial.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                if ((pasteSpecial.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    // The flag is cleared right before the paste so the check below sees only what
                    // happened during this paste.
                    conditionsShown = false;
                    WorkbookView.PasteSpecial(pasteSpecial.PasteType, pasteSpecial.PasteOperation, pasteSpecial.SkipBlanksCells, pasteSpecial.TransposeCells);

                    if (conditionsShown)
                    {
                        RaiseContentPasted();
                        conditionsShown = false;
                    }
                }
            }
            finally
            {
                if ((changeControlPoint != null))
                {
                    changeControlPoint.Dispose();
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool ConfirmClipboardPaste()
        {
            try
            {
                // Returns true when the paste may go ahead normally and false when it was
                // cancelled or done here, which tells Paste whether to call the view's own paste.
                IExcel.Range range = MG.Interop.Excel.ExcelClipboard.GetRange();

                // No copied range, or one that stays inside the limits, lets the paste proceed.
                // For example, 10 columns starting at column 250 gives 260, above 256, so the user
                // is asked instead.
                if (((range == null) || ((range.Column + range.Columns.Count <= 256) && (range.Row + range.Rows.Count <= 65536))))
                {
                    return true;
                }

                System.Windows.Forms.DialogResult answer = RuntimeUserMessage.DisplayUserMessage(eex.ReplaceNewLine(Resources.Paste256), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Hand);

                if ((answer == System.Windows.Forms.DialogResult.Cancel))
                {
                    return false;
                }

                // No hands the work to RaiseEditInExcel; Yes falls through to a text-only paste
                // into the sheet.
                if ((answer == System.Windows.Forms.DialogResult.No))
                {
                    RaiseEditInExcel();

                    return false;
                }

                // The lock and the update suspension are both released in the finally block, even
                // when the text paste fails.
                WorkbookView.GetLock();

                try
                {
                    try
                    {
                        WorkbookView.BeginUpdate();
                        SpreadsheetGear.IRange range2 = WorkbookView.RangeSelection[0, 0];
                        // The cleared block has the same row and column count as the copied range,
                        // anchored at the top-left cell of the current selection.
                        SpreadsheetGear.IRange sheetRange = range2[0, 0, range.Rows.Count - 1, range.Columns.Count - 1];
                        sheetRange.ClearFormats();
                        sheetRange.Formula = "";
                        // The clipboard text is split into lines and then into fields by two
                        // resource separators, and each field is written as a plain value at the
                        // matching offset; formats and formulas from the source are not carried
                        // over.
                        string[] table1 = System.Windows.Forms.Clipboard.GetText().Split(new string[] { ResourceStrings.Strings.TBTsuX3KLA(23590) }, StringSplitOptions.None);

                        for (int i = 0; i < table1.Length; i++)
                        {
                            string[] row = table1[i].Split(new string[] { ResourceStrings.Strings.TBTsuX3KLA(23598) }, StringSplitOptions.None);

                            for (int j = 0; j < row.Length; j++)
                            {
                                range2[i, j].Value = row[j];
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Shell.SysMessage.DisplayErrorMessage(ex, null);
                    }
                }
                finally
                {
                    WorkbookView.EndUpdate();
                    WorkbookView.ReleaseLock();
                }

                // Returning false after the manual paste stops Paste from pasting the clipboard a
                // second time.
                return false;
            }
            catch
            {
                // Any failure here, including failures reading the clipboard range, makes Paste do
                // nothing.
                return false;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Paste()
        {
            // The guards run in order: cell limit, then a single selected area, then the clipboard
            // check; the first failure ends the command silently here.
            if ((IsWithinCellLimit() == false))
            {
                return;
            }

            if ((IsSingleArea() == false))
            {
                return;
            }

            // When ConfirmClipboardPaste returns false, the paste has been dealt with or cancelled
            // there, and the clipboard is not pasted here.
            if ((ConfirmClipboardPaste() == false))
            {
                return;
            }

            conditionsShown = false;
            WorkbookView.Paste();
            if (conditionsShown)
            {
                RaiseContentPasted();
                conditionsShown = false;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PasteValue()
        {
            if ((IsWithinCellLimit()==false))
            {
                return;
            }

            if ((IsSingleArea()==false))
            {
                return;
            }

            // Pastes values only, with no operation, skip-blanks or transpose; unlike Paste it
            // skips the clipboard size check and never raises PasteConditionalFormat.
            WorkbookView.PasteSpecial(PasteType.Values, PasteOperation.None, false, false);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Cut()
        {
            if ((IsWithinCellLimit()==false))
            {
                return;
            }

            if ((IsSingleArea()==false))
            {
                return;
            }

            // Cut and Copy pass the same two guards as Paste before handing the selection to the
            // view.
            WorkbookView.Cut();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Copy()
        {
            if ((IsWithinCellLimit()==false))
            {
                return;
            }

            if ((IsSingleArea()==false))
            {
                return;
            }

            WorkbookView.Copy();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Format()
        {
            FormHider changeControlPoint = default(FormHider);

            // A protected sheet stops the command with a message before FormatChangeMode is set.
            if ((ActiveWorksheet.ProtectContents==true))
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            // FormatChangeMode stays true for as long as the dialog is open; the inner finally
            // resets it and refreshes the category display even if the dialog throws.
            FormatChangeMode = true;
            changeControlPoint = new FormHider(findReplace);

            try
            {
                try
                {
                    FormatCells formatCells = new FormatCells(this.WorkbookView, 0, true);
                    formatCells.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    formatCells.ShowDialog();

                    if ((this.formatChangesCompleted!=null))
                    {
                        // Subscribers get the applied format count, positive when the dialog
                        // closed with OK and negative otherwise; three applied formats then Cancel
                        // gives -3, and a count of 0 gives 0 either way.
                        this.formatChangesCompleted(this, (formatCells.DialogResult == System.Windows.Forms.DialogResult.OK) ? formatCells.ApplyFormatCount : -formatCells.ApplyFormatCount);
                    }
                }
                finally
                {
                    FormatChangeMode = false;
                    UpdateCategoryDisplay();
                }
            }
            finally
            {
                if ((changeControlPoint != null))
                {
                    changeControlPoint.Dispose();
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool CanInsertSelection()
        {
            // False is returned only when the selection is both entire rows and entire columns at
            // once, as when every cell is selected; any other selection passes.
            if ((!(WorkbookView.RangeSelection.IsEntireRows)))
            {
                return true;
            }

            if ((!(WorkbookView.RangeSelection.IsEntireColumns)))
            {
                return true;
            }

            RuntimeUserMessage.DisplayErrorMessage(this, Resources.Command_cannot_be_used_when_al);

            return false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void InsertCells()
        {
            if ((IsSingleArea()==false))
            {
                return;
            }

            if ((!(CanInsertSelection())))
            {
                return;
            }

            if ((ActiveWorksheet.ProtectContents==true))
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            try
            {
                // All insert branches run while the WorkbookLockGuard is held, and the guard is
                // released when the using block ends.
                using (new WorkbookLockGuard())
                {
                    if ((this.WorkbookView.RangeSelection.IsEntireRows))
                    {
                        this.WorkbookView.RangeSelection.EntireRow.Insert();
                    }
                    else if ((this.WorkbookView.RangeSelection.IsEntireColumns && this.allowColumnInsert))
                    {
                        this.WorkbookView.RangeSelection.EntireColumn.Insert();
                    }
                    else
                    {
                        using (new FormHider(findReplace))
                        {
                            // The dialog gets allowColumnInsert too, and closing it without OK
                            // inserts nothing.
                            InsertCells insertCells = new InsertCells(this.allowColumnInsert);

                            if ((insertCells.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                            {
                                if ((insertCells.SelectedOption == InsertOption.EntireRow))
                                {
                                    this.WorkbookView.RangeSelection.EntireRow.Insert();
                                }
                                else if ((insertCells.SelectedOption == InsertOption.EntireColumn))
                                {
                                    this.WorkbookView.RangeSelection.EntireColumn.Insert();
                                }
                                else if ((insertCells.SelectedOption == InsertOption.ShiftCellsRight))
                                {
                                    this.WorkbookView.RangeSelection.Insert(InsertShiftDirection.Right);
                                }
                                else if ((insertCells.SelectedOption == InsertOption.ShiftCellsDown))
                                {
                                    this.WorkbookView.RangeSelection.Insert(InsertShiftDirection.Down);
                                }
                            }
                        }
                    }

                    // The fill of row 1 is reset to transparent after every branch, including a
                    // cancelled dialog; IsUpdating brackets that change.
                    IsUpdating = true;
                    WorkbookView.ActiveWorksheet.Cells[1, 0].EntireRow.Interior.Color = (SpreadsheetGear.Drawing.Color)System.Drawing.Color.Transparent;
                    IsUpdating = false;
                }
            }
            catch (Exception ex)
            {
                // Failures from any insert are shown to the user as their message text rather than
                // rethrown.
                RuntimeUserMessage.DisplayErrorMessage(this, ex.Message);
            }
        }

        #endregion
    }
}
