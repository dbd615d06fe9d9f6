/*
 * Menu, toolbar and keyboard handlers for a spreadsheet editing control whose grid is the
 * DevExpress spreadsheet view held in wview. Most handlers funnel into a few shared operations,
 * and several entry points (bar items, classic menu items and key chords) route to the same
 * method. Those operations either run a built-in spreadsheet command through wview.CreateCommand
 * or work on the active worksheet directly. Bulk edits set IsUpdating for their duration, and
 * format changes set FormatChangeMode and then refresh the quick-format combo through
 * SetQuickFormat. Find and replace uses one modeless dialog, kept in dlgFindAndReplace until it
 * closes.
 */
namespace Wizard2004 {
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevExpress.XtraSpreadsheet;
	using DevExpress.Spreadsheet;
	using DevExpress.Utils;
	using DevExpress.Utils.Commands;
	using DevExpress.XtraSpreadsheet.Commands;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using System.Globalization;

	using Category2 = Wizard2004.Category;
	using InsertDate2 = Wizard2004.InsertDate;

	public partial class SheetControl2 : UserControl, ISheetControl {

		/// <summary>
		/// On a protected worksheet this only shows an error. Otherwise it runs Delete with
		/// IsUpdating raised, and the finally block lowers the flag again even if a deletion
		/// throws.
		/// </summary>
		void DoDelete(bool rows, bool columns, DeleteMode shiftDirection) {
			if (ActiveWorksheet.IsProtected)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
            IsUpdating = true;
            try {
				Delete(rows, columns, shiftDirection);
			} finally {
				IsUpdating = false;
			}
		}
		/// <summary>
		/// Deletes what the selection covers. Whole rows take precedence over whole columns, and
		/// shiftDirection is used only when neither flag is set. Indices are collected in
		/// SortedList keys, so rows or columns covered by overlapping areas are deleted once.
		/// </summary>
		void Delete(bool rows, bool columns, DeleteMode shiftDirection) {

			SortedList<int, Range> sortedList = new SortedList<int, Range>();

			if (rows) {
				// Every row index of every area becomes a key. For example, areas over rows 2–3
				// and rows 3–5 give the keys 2, 3, 4 and 5.
				foreach (Range area in wview.Selection.Areas) {
					for (int i = 0; i < area.RowCount; i++)
						sortedList[area.TopRowIndex + i] = area;
				}

				// Deleting from the highest index down keeps the indices still waiting to be
				// deleted valid. Deleting row 2 first would shift rows 3–5 up by one and remove
				// the wrong rows.
				for (int i = sortedList.Keys.Count - 1; i >= 0; i--)
					wview.ActiveWorksheet.DeleteCells(wview.ActiveWorksheet.Cells[sortedList.Keys[i], 0], DeleteMode.EntireRow);

				return;
			}

			if (columns) {
				// Same scheme as for rows, keyed by column index and walked right to left.
				foreach (Range area in wview.Selection.Areas) {
					for (int i = 0; i < area.ColumnCount; i++)
						sortedList[area.LeftColumnIndex + i] = area;
				}

				for (int i = sortedList.Keys.Count - 1; i >= 0; i--)
					wview.ActiveWorksheet.DeleteCells(wview.ActiveWorksheet.Cells[0, sortedList.Keys[i]], DeleteMode.EntireColumn);

				return;
			}

			// delete cells or shift
			SortedList<int, SortedList<int, Range>> byRowOrColumn = new SortedList<int, SortedList<int, Range>>();

			// Areas are grouped into two levels of keys. For a left shift they are grouped by left
			// column, then top row; for any other mode, by top row, then left column. Two areas
			// with the same pair of keys overwrite each other, so only the later one is deleted.
			if (shiftDirection == DeleteMode.ShiftCellsLeft) {
				foreach (Range area in wview.Selection.Areas) {
					if (!byRowOrColumn.ContainsKey(area.LeftColumnIndex))
						byRowOrColumn[area.LeftColumnIndex] = new SortedList<int, Range>();
					byRowOrColumn[area.LeftColumnIndex][area.TopRowIndex] = area;
				}
			} else {
				foreach (Range area in wview.Selection.Areas) {
					if (!byRowOrColumn.ContainsKey(area.TopRowIndex))
						byRowOrColumn[area.TopRowIndex] = new SortedList<int, Range>();
					byRowOrColumn[area.TopRowIndex][area.LeftColumnIndex] = area;
				}
			}

			// Both levels are walked in descending order, so areas further right or lower are
			// removed before the ones whose shift would move them.
			for (int g = byRowOrColumn.Count - 1; g >= 0; g--) {
				SortedList<int, Range> list = byRowOrColumn.Values[g];
				for (int i = list.Keys.Count - 1; i >= 0; i--)
					wview.ActiveWorksheet.DeleteCells(list[list.Keys[i]], shiftDirection);
			}
		}
        /// <summary>
        /// CheckSelection rejects selections larger than CELL_LIMIT before the fill command runs.
        /// CopyDown, CopyUp and CopyLeft follow the same pattern with their own fill direction.
        /// </summary>
        public void CopyRight() {
            if (!CheckSelection())
                return;
            IsUpdating = true;
            try
			{
				wview.CreateCommand(SpreadsheetCommandId.EditingFillRight).Execute();
            }
            finally {
                IsUpdating = false;
            }
		}
		public void CopyDown()
		{
			if (!CheckSelection())
				return;
			IsUpdating = true;
            try {
				wview.CreateCommand(SpreadsheetCommandId.EditingFillDown).Execute();
			} finally {
				IsUpdating = false;
			}
		}

		public void CopyUp()
		{
			if (!CheckSelection())
				return;
			IsUpdating = true;
            try {
				wview.CreateCommand(SpreadsheetCommandId.EditingFillUp).Execute();
			} finally {
				IsUpdating = false;
			}
		}

		public void CopyLeft()
		{
			if (!CheckSelection())
				return;
			IsUpdating = true;
            try {
				wview.CreateCommand(SpreadsheetCommandId.EditingFillLeft).Execute();
			} finally {
				IsUpdating = false;
			}
		}
		void InsertDate(DateTime dt)
		{
            // The culture's short date pattern is used as the number format as it stands. The time
            // pattern in InsertTime is first passed through Samples2.NetToExcel.
            Insert(dt, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
		}
		void InsertTime(System.DateTime dt)
		{
			Insert(dt, Samples2.NetToExcel(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
		}

		/// <summary>
		/// Only the top-left cell of the selection is written. Its number format is applied inside
		/// a BeginUpdate/EndUpdate pair before the value is assigned.
		/// </summary>
		void Insert(DateTime dt, string format)
		{
			wview.BeginUpdate();
			wview.Selection[0, 0].NumberFormat = format;
			wview.EndUpdate();
			wview.Selection[0, 0].Value = dt;
		}
		public void InsertDate()
		{
			// The date dialog is shown inside a WindowHider2 scope over the find/replace dialog,
			// which may be null. The chosen date is written only when the dialog returns OK.
			using (new WindowHider2(dlgFindAndReplace))
			{
				InsertDate2 dlgDate = new InsertDate2();
				if (dlgDate.ShowDialog() == DialogResult.OK)
					InsertDate(dlgDate.Date);
			}
		}
		/// <summary>
		/// Refuses on a protected sheet and does nothing while a cell is being edited. Any
		/// exception from clearing the selection is swallowed, so a failed clear is silent.
		/// </summary>
		public void ClearContent()
		{
			if (ActiveWorksheet.IsProtected)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
			if (cellEditMode)
				return;
			try {
				wview.Selection.Clear();
			} catch {
			}
		}

		/// <summary>
		/// Despite its name, this clears every format of the selection through ClearFormats, with
		/// the same protection, edit-mode and exception rules as ClearContent.
		/// </summary>
		public void ClearConditionalFormat()
		{
			if (ActiveWorksheet.IsProtected)
			{
				RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
				return;
			}
			if (cellEditMode)
				return;
			try {
				wview.Selection.ClearFormats();
			} catch {
			}
		}

		public void EnableColumnOperations(bool enable)
		{
			this.enableColumnOperations = enable;
			// The insert-column and delete-columns items are switched together from the stored
			// flag.
			this.mnuInsertSheetColumn.Enabled = this.mnuDeleteSheetColumns.Enabled = enableColumnOperations;
		}

		/// <summary>
		/// Sorting needs exactly one selected area; otherwise SingleAreaIsSelected shows a message.
		/// </summary>
		public void Sort() {
			if (!SingleAreaIsSelected())
				return;
			using (new WindowHider2(dlgFindAndReplace))
			{
				Range range = wview.Selection;
				// When the whole sheet is selected, the used range is sorted instead of every
				// cell.
				if (wview.Selection == wview.ActiveWorksheet.Cells)
					range = GetUsedRange();
				SortDlg2 dlg = new SortDlg2(range, wview);
				// Headers are preset only when the range starts on the first row. For example, a
				// selection starting at B1 (top row index 0) presets headers, and one starting at
				// B2 does not.
				dlg.DataHasHeaders = range.TopRowIndex == 0;
				if (dlg.ShowDialog() == DialogResult.OK)
					DoSort(dlg, range);
        	}
		}

		private void SortAscending() {
			wview.CreateCommand(SpreadsheetCommandId.DataSortAscending).Execute();
		}

		public void SortDescending() {
			wview.CreateCommand(SpreadsheetCommandId.DataSortDescending).Execute();
		}

		/// <summary>
		/// Nothing happens when the dialog returns no sort fields.
		/// </summary>
		void DoSort(SortDlg2 dlg, Range range) {
			if (dlg.SortFields.Count == 0)
				return;

			Range r = range;
			if (dlg.DataHasHeaders)  {			//  start below header row
				// The header row is cut off the range. For example, A1:C10 with headers sorts
				// A2:C10 and leaves row 1 in place.
				r = range.Exclude(ActiveWorksheet.Range.FromLTRB(range.LeftColumnIndex, range.TopRowIndex, range.RightColumnIndex, range.TopRowIndex));
			}
			ActiveWorksheet.Sort(r, dlg.SortFields);
		}
		private bool CheckSelection() {
			// Compares the selected cell count against CELL_LIMIT and shows CELL_LIMIT_MSG without
			// an owner window.
			if (SelectedCellsCount > CELL_LIMIT) {
				RuntimeUserMessage.DisplayErrorMessage(null, CELL_LIMIT_MSG);
				return false;
			}
			return true;
		}
		private bool SingleAreaIsSelected() {
			if (wview.Selection.Areas.Count == 1) {
				return true;
			}
			// The resource text is formatted with Environment.NewLine as its argument, then shown
			// over the session's main window.
			RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, string.Format(Resources.Command_you_chose_cannot_be_pe, Environment.NewLine));
			return false;
		}

		/// <summary>
		/// The first call creates the dialog, subscribes to it and shows it modeless with this
		/// control as owner. Later calls while it is open reuse it and pass the replace flag to
		/// Activate.
		/// </summary>
		private void FindAndReplace(bool replace) {
			if (dlgFindAndReplace == null) {
				dlgFindAndReplace = new FindReplace2(replace, wview);
				dlgFindAndReplace.DataReplaced += new System.EventHandler(dlg_DataReplaced);
				dlgFindAndReplace.FormClosed += new FormClosedEventHandler(dlgFindAndReplace_FormClosed);
				dlgFindAndReplace.Show(this);
			} else
				dlgFindAndReplace.Activate(replace);
		}

		void dlgFindAndReplace_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Unsubscribing and clearing the field lets the next FindAndReplace call build a fresh
			// dialog.
			dlgFindAndReplace.DataReplaced -= new EventHandler(dlg_DataReplaced);
			dlgFindAndReplace = null;
		}

		void dlg_DataReplaced(object sender, EventArgs e)
		{
			// Replacements made in the dialog are reported to listeners as sheet changes.
			OnSheetChanged();
		}

		#region Main menu
		private void mnuDeleteSheetColumns_ItemClick(object sender, ItemClickEventArgs e)
		{
			wview.CreateCommand(SpreadsheetCommandId.RemoveSheetColumns).Execute();
		}


		private void mnuDeleteSheetRows_ItemClick(object sender, ItemClickEventArgs e)
		{
			wview.CreateCommand(SpreadsheetCommandId.RemoveSheetRows).Execute();
		}

		private void mnuInsertSheetColumn_ItemClick(object sender, ItemClickEventArgs e)
		{
			wview.CreateCommand(SpreadsheetCommandId.InsertSheetColumns).Execute();
		}

		private void mnuInsertSheetRows_ItemClick(object sender, ItemClickEventArgs e)
		{
			wview.CreateCommand(SpreadsheetCommandId.InsertSheetRows).Execute();
		}

		private void mnuInsertSheetCells_ItemClick(object sender, ItemClickEventArgs e)
		{
			InsertCells();
		}



		public void SetFocus() {
			// SetFocus and ActivateFocus both set setFocus, but only SetFocus moves focus to the
			// grid immediately.
			setFocus = true;
			wview.Focus();
		}

		public void ActivateFocus() {
			setFocus = true;
		}
		private void SetFormat(Category2 category, int decPos, bool absPosition) {
			// FormatChangeMode stays set while FormatCells2 applies the category and is reset in
			// the finally block. The combo text is refreshed only after the flag is cleared.
			FormatChangeMode = true;
			try
			{
				FormatCells2.Format(wview, category, decPos, absPosition);
				wview.Focus();
			}
			finally
			{
				FormatChangeMode = false;
			}
			SetQuickFormat();
		}

		private void mnuQuickFormat_EditValueChanged(object sender, EventArgs e)
		{
			// SetQuickFormat sets EditValue to null. If that raises this event, this guard keeps
			// the reset from applying a format.
			if (mnuQuickFormat.EditValue == null)
				return;
			// The combo's edit value is a boxed int, cast to the format category.
			SetFormat((Category2)(int)mnuQuickFormat.EditValue, 0, false);
		}

		private void formatAsGeneralToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetFormat(Category2.General, 0, false);
		}

		private void menuFmtPercentage_Click(object sender, System.EventArgs e)
		{
			SetFormat(Category2.Percentage, 0, true);
		}

		private void menuFmtScientific_Click(object sender, System.EventArgs e)
		{
			SetFormat(Category2.Scientific, 2, true);
		}

		private void menuFmtDate_Click(object sender, System.EventArgs e)
		{
			SetFormat(Category2.Date, 0, true);
		}

		private void menuFmtTime_Click(object sender, System.EventArgs e)
		{
			SetFormat(Category2.Time, 0, true);
		}

		private void menuFmtNumber_Click(object sender, System.EventArgs e)
		{
			// Applies a fixed thousands-separated, two-decimal format. A failure is reported in a
			// message box instead of being thrown.
			FormatChangeMode = true;
			try
			{
				try
				{
					wview.Selection.NumberFormat = "#,##0.00";
				}
				catch (System.Exception err)
				{
					MessageBox.Show(err.Message);
				}
				wview.Focus();
			}
			finally
			{
				FormatChangeMode = false;
			}
			SetQuickFormat();
		}

		private void menuFntCurrency_Click(object sender, System.EventArgs e)
		{
			SetFormat(Category2.Currency, -2, true);
		}


		/// <summary>
		/// Only 1 and -1 run a command; any other value still refreshes the combo and refocuses the
		/// grid.
		/// </summary>
		private void SetFormat(int IncDec) {
			FormatChangeMode = true;
			if (IncDec == 1)
				wview.CreateCommand(SpreadsheetCommandId.FormatNumberIncreaseDecimal).Execute();

			if (IncDec == -1)
				wview.CreateCommand(SpreadsheetCommandId.FormatNumberDecreaseDecimal).Execute();

			FormatChangeMode = false;
			SetQuickFormat();
			wview.Focus();
		}

		private void mnuIncDec_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetFormat(1);
		}

		private void mnuDecDec_ItemClick(object sender, ItemClickEventArgs e)
		{
			SetFormat(-1);
		}
		#endregion

		#region Format
		void mnuDatasheetFormatting_ItemClick(object sender, ItemClickEventArgs e)
		{
			Format();
		}
		#endregion

		#region Edit

		void mnuCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Edit bar items act only while the grid has focus. Some context-menu handlers below,
			// such as menu2Copy and menu2Paste, call straight through without this check.
			if (wview.Focused)
				Cut();
		}

		void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (wview.Focused)
				Copy();
		}

		void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (wview.Focused)
				Paste();
		}

		void mnuPasteValue_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (wview.Focused)
				PasteValue();
		}

		void mnuPasteSpecial_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (wview.Focused)
				PasteSpecial();
		}

		void mnuDeleteSheetCells_ItemClick(object sender, ItemClickEventArgs e)
		{
			DeleteCells();
		}

		void mnuCopyRight_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyRight();
		}

		void mnuCopyDown_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyDown();
		}

		void menuFind_Click(object sender, System.EventArgs e)
		{
			FindAndReplace(false);
		}

		void mnuFind_ItemClick(object sender, ItemClickEventArgs e)
		{
			FindAndReplace(false);
		}

		void mnuReplace_ItemClick(object sender, ItemClickEventArgs e)
		{
			FindAndReplace(true);
		}

		void menuReplace_Click(object sender, System.EventArgs e) {
			FindAndReplace(true);
		}
		void mnuSort_ItemClick(object sender, ItemClickEventArgs e)
		{
			Sort();

		}

		void mnuSortAsc_ItemClick(object sender, ItemClickEventArgs e)
		{
			SortAscending();
		}
		void mnuSortDesc_ItemClick(object sender, ItemClickEventArgs e)
		{
			SortDescending();
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				Cut();
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				Copy();
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				Paste();
		}

		private void menuPasteSpecial_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				PasteSpecial();
		}

		private void menuPasteValue_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				PasteValue();
		}

		private void menuDeleteCells_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				DeleteCells();
		}

		private void menuInsertCells_Click(object sender, System.EventArgs e)
		{
			if (wview.Focused)
				InsertCells();
		}

		private void menuFormat_Click(object sender, System.EventArgs e)
		{
			Format();
		}

		private void menuCopyRight_Click(object sender, System.EventArgs e)
		{
			CopyRight();
		}

		private void menuCopyDown_Click(object sender, System.EventArgs e)
		{
			CopyDown();
		}

		private void menuInsertDate_Click(object sender, System.EventArgs e)
		{
			InsertDate();
		}

		private void menuInsertToday_Click(object sender, System.EventArgs e)
		{
			InsertDate(DateTime.Today);
		}

		private void menuInsertTime_Click(object sender, System.EventArgs e)
		{
			// The date part comes from fixed values in the code, so the inserted value carries
			// only the current time of day, down to milliseconds.
			System.DateTime now = DateTime.Now;
			DateTime time = new DateTime(1900, 1, 1, now.Hour, now.Minute, now.Second, now.Millisecond);
			InsertTime(time);
		}

		private void menuClearContent_Click(object sender, System.EventArgs e)
		{
			ClearContent();
		}

		void menuClearConditionalFormat_Click(object sender, EventArgs e)
		{
			ClearConditionalFormat();
		}

		private void menu2Copy_Click(object sender, System.EventArgs e)
		{
			Copy();
		}

		private void menu2Paste_Click(object sender, System.EventArgs e)
		{
			Paste();

		}
		void mnuInsertDate_ItemClick(object sender, ItemClickEventArgs e)
		{
			InsertDate();
		}

		void mnuClearContent_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (wview.Focused)
				ClearContent();
		}

		void menuSort_Click(object sender, System.EventArgs e)
		{
			Sort();

		}

		void menuSortAsc_Click(object sender, System.EventArgs e)
		{
			SortAscending();
		}
		void menuSortDesc_Click(object sender, System.EventArgs e)
		{
			SortDescending();
		}
		#endregion



		private void wview_SelectionChanged(object sender, System.EventArgs e)
		{
			SetQuickFormat();
		}

		private void SetQuickFormat() {
			// The category of the current selection is shown as the combo's NullText. EditValue is
			// cleared so that this text is what the combo displays.
			ricmbFormat.NullText = FormatCells2.GetCategory(wview.Selection).GetDescription();
			mnuQuickFormat.EditValue = null;
		}
		public event System.EventHandler SheetChanged;

		/// <summary>
		/// Listeners are raised first, then the grid's Modified flag is reset.
		/// </summary>
		void OnSheetChanged() {
			if (SheetChanged != null)
				SheetChanged(this, new EventArgs());
			wview.Modified = false;
		}

		private void menuEdit_Click(object sender, System.EventArgs e)
		{
			cellContextMenu.Show(Cursor.Position);
		}

		/// <summary>
		/// Branches compare the modifier set exactly, so a key chord is matched only when its
		/// modifiers are exactly those listed. For example, Ctrl+Shift+C reaches none of the Ctrl
		/// cases.
		/// </summary>
		private void wview_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Modifiers == (Keys.Shift | Keys.Alt) && e.KeyCode == Keys.Space) {
				// The selection chords (Shift+Alt+Space, Alt+Space and Shift+Space) act only when
				// the control sits in a PanelControl.
				if (this.Parent is PanelControl) {
					wview.CreateCommand(SpreadsheetCommandId.SelectAll).Execute();
				}
			} else if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Space) {
				if (this.Parent is PanelControl) {
					wview.CreateCommand(SpreadsheetCommandId.SelectActiveColumn).Execute();
				}
			} else if (e.Modifiers == Keys.Shift && e.KeyCode == Keys.Space) {
				if (this.Parent is PanelControl) {
					wview.CreateCommand(SpreadsheetCommandId.SelectActiveRow).Execute();
				}
			} else if (e.Modifiers == Keys.Control) {
				switch (e.KeyCode) {
					case Keys.F:
						FindAndReplace(false);
						break;
					case Keys.H:
						FindAndReplace(true);
						break;
					case Keys.X:
						Cut();
						break;
					case Keys.C:
					case Keys.Insert:
						Copy();
						break;
					case Keys.V:
						Paste();
						break;
					case Keys.Z:
						// Undo and redo go through Session rather than the grid's own undo.
						Session.ChartPolicyUndo("Undo");
						break;
					case Keys.Y:
						Session.ChartPolicyRedo("Redo");
						break;
					case Keys.L:
						CopyLeft();
						break;
					case Keys.R:
						CopyRight();
						break;
					case Keys.U:
						CopyUp();
						break;
					case Keys.D:
						CopyDown();
						break;
					case Keys.D1:
					case Keys.NumPad1:
						Format();
						break;
					case Keys.OemMinus:
					case Keys.Subtract:
						DeleteCells();
						break;
				}
			} else if (e.Modifiers == Keys.Shift) {
				if (e.KeyCode == Keys.Insert) {
					Paste();
				} else if (e.KeyCode == Keys.Delete) {
					// Shift+Delete sets SkipCut on the command factory before clearing formats.
					commandFactory.SkipCut = true;
					ClearConditionalFormat();
				}
			} else if (e.Modifiers == (Keys.Control | Keys.Alt)) {
				if (e.KeyCode == Keys.V) {
					PasteSpecial();
				} else if (e.KeyCode == Keys.OemSemicolon) {
					InsertDate();
				}
			} else if (e.Modifiers == (Keys.Shift | Keys.Control)) {
				if (e.KeyCode == Keys.V) {
					PasteValue();
				} else if (e.KeyCode == Keys.Oemplus) {
					InsertCells();
				} else if (e.KeyCode == Keys.OemSemicolon) {
					menuInsertToday_Click(null, null);
				} else if (e.KeyCode == Keys.E) {
					OnEditInExcel();
				} else if (e.KeyCode == Keys.S) {
					Sort();
				} else if (e.KeyCode == Keys.A) {
					SortAscending();
				} else if (e.KeyCode == Keys.Z) {
					SortDescending();
				}
			} else if (e.KeyCode == Keys.Escape) {
				// Escape raises CloseClicked and closes the hosting form, if there is one.
				OnCloseClicked();
			} else if (e.KeyCode == Keys.F9) {
				Calculate();
				// F9 recalculates and marks the key handled.
				e.Handled = true;
			} else if (e.KeyCode == Keys.Return) {
				// first see if clipboard
				try {
					// Enter pastes only when the clipboard offers plain text. The clipboard is
					// then cleared, so a second Enter does not paste again. Any failure, including
					// a missing data object, is swallowed, and the key is left unhandled.
					IDataObject currentCb = Clipboard.GetDataObject();
					currentCb.GetFormats();
					ArrayList arrayList = new ArrayList(currentCb.GetFormats());
					if (arrayList.Contains(DataFormats.Text)) {
						Paste();
						e.Handled = true;
						Clipboard.Clear();
					}
				} catch {
				}
			} else if (e.KeyCode == Keys.Delete) {
				ClearContent();
			} else if (e.KeyCode == Keys.Back) {	//	backspace so you can type
				// Backspace clears the selection, then opens the in-place editor so typing can
				// start at once.
				ClearContent();
				wview.CreateCommand(SpreadsheetCommandId.InplaceBeginEdit).Execute();
			}
		}

		private void menuShowFormulaValue_Click(object sender, System.EventArgs e)
		{
		}

		private void menuFillSeries_Click(object sender, System.EventArgs e)
		{
		}

		private void wview_Enter(object sender, EventArgs e)
		{
			// The Clear Content item is enabled only while the grid holds focus, and is disabled
			// again on Leave.
			mnuClearContent.Enabled = true;
		}

		private void wview_Leave(object sender, EventArgs e)
		{
			mnuClearContent.Enabled = false;
		}
		public event System.EventHandler EditInExcel;

		private void OnEditInExcel() {
			if (EditInExcel != null)
				EditInExcel(this, new EventArgs());
		}

		private void mnuEditInExcel_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.OnEditInExcel();
		}

		private void menuEditInExcel_Click(object sender, System.EventArgs e)
		{
			this.OnEditInExcel();
		}
		/// <summary>
		/// Joins the areas in reverse order into one comma-separated reference and selects it. For
		/// example, "A1" and "B2:C3" become "B2:C3,A1". An empty list selects nothing.
		/// </summary>
		public void SetSelection(System.Collections.Generic.List<string> SelectionAreas) {
			string theSel = "";
			for (int i = SelectionAreas.Count - 1; i >= 0; i--) {
				if (theSel.Length > 0)
					theSel += ",";
				theSel += SelectionAreas[i];
			}
			if (theSel != "")
				ActiveWorksheet.Cells[theSel].Select();
		}

		public bool EnableEditInExcel { get { return mnuEditInExcel.Enabled; }  set { mnuEditInExcel.Enabled = value; } }


		private void menuCopyLeft_Click(object sender, EventArgs e)
		{
			CopyLeft();
		}

		private void menuCopyUp_Click(object sender, EventArgs e)
		{
			CopyUp();
		}

		private void mnuCopyUp_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyUp();
		}

		private void mnuCopyLeft_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyLeft();
		}
		public void EndEdit(IntPtr lParam)
		{
			// The current hasError is saved and cleared, so that only an error raised while the
			// editor closes is detected. Any exception from closing is swallowed.
			bool x = this.hasError;
			this.hasError = false;
			try
			{
				if (wview.IsCellEditorActive)
					wview.CloseCellEditor(CellEditorEnterValueMode.Default);
			}
			catch
			{
				;
			}
			// If closing the editor set hasError, listeners are told the control is back in
			// cell-edit mode. The saved value is then restored either way.
			if (this.hasError)
				OnCellEditModeChanged(true);
			this.hasError = x;
		}

		public ShowHideDelegate ShowHideMethod { get;set; }

		/// <summary>
		/// Forwards to ShowHideMethod only when one is assigned.
		/// </summary>
		internal void ShowHide(bool show) {
			if (ShowHideMethod != null)
				ShowHideMethod(show);
		}
		public event EventHandler<EventArgs> CloseClicked;

		private void menuClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.OnCloseClicked();
		}

		/// <summary>
		/// Listeners are raised before the parent is closed. When the parent is not a Form, for
		/// example a panel, only the event fires.
		/// </summary>
		public void OnCloseClicked() {
			if (CloseClicked != null)
				CloseClicked(this, new EventArgs());
			if (this.Parent is Form)
				(this.Parent as Form).Close();
		}

		private void mnuUndo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Session.ChartPolicyUndo("Undo");
		}

		private void mnuRedo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Session.ChartPolicyRedo("Redo");
		}

		private void menuUndo_Click(object sender, EventArgs e)
		{
			Session.ChartPolicyUndo("Undo");
		}

		private void menuRedu_Click(object sender, EventArgs e)
		{
			Session.ChartPolicyRedo("Redo");
		}


		/// <summary>
		/// When disposing, the handler is detached from Session.UndoStackChanged and
		/// SpreadSheetManager is cleared before the designer components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Session.UndoStackChanged -= Session_UndoStackChanged;
				SpreadSheetManager = null;
			}
			if (disposing && (this.components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
