/*
 * Connects a SpreadsheetGear workbook view to this control's menus, bars and settings. It keeps
 * undo and redo items and edit-mode controls in step with session and cell-edit state, and rewords
 * library error messages. It saves and restores pane scroll positions, swaps in a new workbook
 * while keeping the selected address, and replaces fonts on that workbook's styles.
 * FindMissingFontStyles fills historyPointer with style indices, and ApplyFallbackFont later reads
 * them when a workbook is set and no fontName is configured.
 */
namespace Wizard2004
{
    using DevExpress.XtraBars;
    using Guard;
    using RenreTra;
    using SpreadsheetGear;
    using SpreadsheetGear.Windows.Forms;
    using System;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Wizard2004.Properties;

    public partial class SheetControl : UserControl, ISheetControl, IDisposable
    {
        /// <summary>
        /// Syncs both undo items and both redo items with Session.UndoStack; if there is no stack
        /// yet, every item keeps its current caption, hint and enabled state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableDisableUndoOptions()
        {
            if (Session.UndoStack == null)
            {
                return;
            }
            // One flag is reused: first CanUndo drives the four undo settings, then it is
            // overwritten with CanRedo for the redo settings.
            bool flag = Session.UndoStack.CanUndo;
            this.mnuUndo.Caption = flag ? Resources.Undo : Resources.Can_t_Undo;
            this.mnuUndo.Hint = Session.UndoStack.UndoOpDescription;
            this.mnuUndo.Enabled = flag;
            this.menuUndo.Enabled = flag;
            flag = Session.UndoStack.CanRedo;
            this.mnuRedo.Caption = flag ? Resources.Redo : Resources.Can_t_Redo;
            this.mnuRedo.Hint = Session.UndoStack.RedoOpDescription;
            this.mnuRedo.Enabled = flag;
            this.menuRedo.Enabled = flag;
        }

        /// <summary>
        /// Handles the workbook view's error event, replacing its caption and rewriting some
        /// messages before they are shown; errorShown is set on every call, whether or not the text
        /// changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleShowError(object sender, ShowErrorEventArgs e)
        {
            e.Caption = Resources.Priravio_Graphics;
            // Checks run in order and only the first match applies, so an exact "Cell protection
            // error" gets CELL_LIMIT_MSG rather than the general protected-sheet text.
            if (e.Message == "Cell protection error")
            {
                e.Message = CELL_LIMIT_MSG;
            }
            else if (e.Message.Contains("may not add cells"))
            {
                // Only the opening parenthesis is removed; closing ones stay in the message.
                e.Message = e.Message.Replace("(", "");
            }
            else if (e.Message.ToLower().Contains("protected") || e.Message.ToLower().Equals("existing sheet"))
            {
                e.Message = Resources.ProtectedSpreadsheet;
            }
            this.errorShown = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterCustomFunctions()
        {
            // Adds each custom function to the active workbook set, so formulas in any workbook of
            // that set can use them.
            this.WorkbookView.ActiveWorkbookSet.Add(CagrFunction.GetFunction);
            this.WorkbookView.ActiveWorkbookSet.Add(PERCENT_CHANGEFunction.GetFunction);
            this.WorkbookView.ActiveWorkbookSet.Add(RMSFunction.GetFunction);
            this.WorkbookView.ActiveWorkbookSet.Add(WEIGHTED_AVGFunction.GetFunction);
            this.WorkbookView.ActiveWorkbookSet.Add(INFLATIONFunction.GetFunction);
        }

        /// <summary>
        /// Records, in historyPointer, the index of each style whose font name matches no installed
        /// family name exactly, for ApplyFallbackFont to use later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FindMissingFontStyles()
        {
            InstalledFontCollection fonts = new InstalledFontCollection();
            for (int num = 0; num < this.WorkbookView.ActiveWorkbook.Styles.Count; num++)
            {
                bool flag = false;
                SpreadsheetGear.IStyle style = this.WorkbookView.ActiveWorkbook.Styles[num];
                FontFamily[] families = fonts.Families;
                for (int index = 0; index < families.Length; index++)
                {
                    FontFamily family = families[index];
                    if (style.Font.Name == family.Name)
                    {
                        flag = true;
                        break;
                    }
                }
                // The inner loop stops at the first matching family; an index is added only when
                // no family matched.
                if (!flag)
                {
                    this.historyPointer.Add(num);
                }
            }
        }

        /// <summary>
        /// Sets every style recorded by FindMissingFontStyles to 10-point Calibri; the indices are
        /// looked up in the workbook active now, not necessarily the one that was scanned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFallbackFont()
        {
            foreach (int num in this.historyPointer)
            {
                SpreadsheetGear.IStyle style = this.WorkbookView.ActiveWorkbook.Styles[num];
                style.Font.Name = "Calibri";
                style.Font.Size = 10.0;
            }
        }

        public WBLayout Layout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Builds a snapshot of the active sheet's pane scroll offsets and used-range
                // column widths.
                WBLayout layout = new WBLayout();
                using (WorkbookLockGuard guard = new WorkbookLockGuard())
                {
                    for (int index = 0; index < this.WorkbookView.ActiveWorksheetWindowInfo.Panes.Count; index++)
                    {
                        IPane pane = this.WorkbookView.ActiveWorksheetWindowInfo.Panes[index];
                        // Each entry is keyed by pane.Index and stores the column in X and the row
                        // in Y.
                        layout.ScrollPos.Add(pane.Index, new System.Drawing.Point(pane.ScrollColumn, pane.ScrollRow));
                    }
                    IRange b = this.WorkbookView.ActiveWorksheet.UsedRange;
                    for (int num2 = 0; num2 < b.ColumnCount; num2++)
                    {
                        // Widths are read from the first used row, indexed relative to the used
                        // range, so list entry 0 belongs to the first used column, not to
                        // column A.
                        layout.ColumnWidths.Add(b[0, num2].ColumnWidth);
                    }
                }
                return layout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null layout is ignored and the current scroll positions are left as they are.
                if (value != null)
                {
                    this.RestoreLayout(value);
                }
            }
        }

        /// <summary>
        /// Restores pane scroll positions only when the pane count still matches the saved one; the
        /// saved column widths are not used here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreLayout(WBLayout layout)
        {
            if (this.WorkbookView.ActiveWorksheetWindowInfo.Panes.Count != layout.ScrollPos.Count)
            {
                // On a mismatch the saved positions are discarded, e.g. four entries saved from a
                // split window while one pane is now open, so the same layout object cannot be
                // used to restore them later.
                layout.ScrollPos.Clear();
                return;
            }
            using (WorkbookLockGuard guard = new WorkbookLockGuard())
            {
                for (int index = 0; index < layout.ScrollPos.Count; index++)
                {
                    // Saved entries are read by position 0 to Count-1 and applied to the pane at
                    // the same position.
                    this.WorkbookView.ActiveWorksheetWindowInfo.Panes[index].ScrollColumn = layout.ScrollPos[index].X;
                    this.WorkbookView.ActiveWorksheetWindowInfo.Panes[index].ScrollRow = layout.ScrollPos[index].Y;
                }
            }
        }

        /// <summary>
        /// Reads and writes the isDisposing field directly.
        /// </summary>
        public bool RetainLayout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDisposing;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDisposing = value;
            }
        }

        public IWorkbook ActiveWorkbook
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.WorkbookView.ActiveWorkbook;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Replaces the active workbook: the old one is closed, the new one is shown with
                // workbook tabs hidden, and its styles get the configured or fallback fonts.
                using (WorkbookLockGuard guard = new WorkbookLockGuard())
                {
                    // The selection address is read as text before the old workbook closes, so
                    // that the same cells, e.g. "B2:C4", can be selected again on the new active
                    // sheet.
                    string address = this.WorkbookView.RangeSelection.Address;
                    this.WorkbookView.ActiveWorkbook.Close();
                    this.WorkbookView.ActiveWorkbook = value;
                    this.WorkbookView.ActiveWorksheet.Cells[address].Select();
                    this.WorkbookView.ActiveWorkbookWindowInfo.DisplayWorkbookTabs = false;
                    if (!string.IsNullOrEmpty(this.fontName))
                    {
                        // With a configured fontName, every style gets fontName and fontSize, so
                        // the fallback list is not used.
                        foreach (SpreadsheetGear.IStyle style in this.WorkbookView.ActiveWorkbook.Styles)
                        {
                            style.Font.Name = this.fontName;
                            style.Font.Size = this.fontSize;
                        }
                    }
                    else
                    {
                        this.ApplyFallbackFont();
                    }
                }
                // These settings are on the whole workbook set and are applied after the guard
                // block ends.
                this.WorkbookView.ActiveWorkbookSet.Calculation = Calculation.Automatic;
                this.WorkbookView.ActiveWorkbookSet.CalculateBeforeSave = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellCancelEdit(object sender, CellCancelEditEventArgs e)
        {
            this.SetEditing(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellEndEdit(object sender, CellEndEditEventArgs e)
        {
            this.SetEditing(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellBeginEdit(object sender, CellBeginEditEventArgs e)
        {
            this.SetEditing(true);
        }

        /// <summary>
        /// True means a cell is being edited: clear-content items, cell-edit bar items and all
        /// context-menu items are disabled, while hideButton follows the opposite rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetEditing(bool newValue)
        {
            this.clearContentButton.Enabled = !newValue;
            this.clearContentMenuItem.Enabled = !newValue;
            this.isEditing = newValue;
            foreach (BarItemLink link in this.cellEditBar.ItemLinks)
            {
                link.Item.Enabled = !newValue;
            }
            this.hideButton.Enabled = newValue;
            foreach (ToolStripItem item in this.cellContextMenu.Items)
            {
                item.Enabled = !newValue;
            }
            foreach (ToolStripItem item in this.chartContextMenu.Items)
            {
                item.Enabled = !newValue;
            }
            // Subscribers are told the new state only after every control has been updated.
            if (this.cellEditModeChangedHandler != null)
            {
                this.cellEditModeChangedHandler(this, newValue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LockView()
        {
            // GetLock and ReleaseLock must be called as a pair; a lock that is never released
            // leaves the view locked.
            this.WorkbookView.GetLock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseView()
        {
            this.WorkbookView.ReleaseLock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Adds the given handlers to the view's events; since C# events are multicast, a second
        /// call adds them again and each then runs twice per event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeEventHandlers(CalculateEventHandler calculateEventHandler, RangeSelectionChangedEventHandler rangeSelectionChangedEventHandler, RangeChangedEventHandler rangeChangedEventHandler)
        {
            this.WorkbookView.Calculate += calculateEventHandler;
            this.WorkbookView.RangeSelectionChanged += rangeSelectionChangedEventHandler;
            this.WorkbookView.RangeChanged += rangeChangedEventHandler;
        }

        public bool CalcIsManual
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only Manual counts; any other calculation mode gives false.
                return (this.WorkbookView.ActiveWorkbookSet.Calculation == Calculation.Manual);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RecalculateWorkbook()
        {
            // Does nothing while IsUpdating is true.
            if (this.IsUpdating)
            {
                return;
            }
            using (WorkbookLockGuard guard = new WorkbookLockGuard())
            {
                // Sets isCalculating before the calculation starts; this method does not clear it.
                this.isCalculating = true;
                this.WorkbookView.ActiveWorkbookSet.Calculate();
            }
        }

        public IWorksheet ActiveWorksheet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.WorkbookView.ActiveWorksheet;
            }
        }

        public IRange Selection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the selection of the active worksheet window.
                return this.WorkbookView.ActiveWorksheetWindowInfo.RangeSelection;
            }
        }
    }
}
