/*
 * Wires the sheet view's menu items, bar items and key presses to sheet actions defined elsewhere
 * in the class, such as cut, copy, paste, sort, clear, recalculation and copy left or up. It
 * raises the SheetChanged, EditInExcel and CloseClicked events through backing handler fields,
 * each checked for null before it is invoked. The view's RangeChanged event sets isDirty.
 * _wview_KeyDown routes Escape to closing, F9 to recalculation and Return to a paste when the
 * clipboard holds a particular format. Dispose detaches the control from Session's
 * UndoStackChanged event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using DevExpress.XtraEditors;
using Priravio;
using Utilities;

namespace Wizard2004
{
    public partial class SheetControl : UserControl
	{
		public event EventHandler SheetChanged
		{
			add { sheetChangedHandler += value; }
			remove { sheetChangedHandler -= value; }
		}

		private void OnSheetChanged()
		{
			// With no subscribers the handler field is null, and invoking it without this check
			// would throw.
			if (sheetChangedHandler != null)
			{
				sheetChangedHandler(this, new EventArgs());
			}
		}

		private void miInsertDate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			InsertDate();
		}

		private void miClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Clearing runs only when the workbook view has focus, so the menu item does nothing
			// while focus is elsewhere.
			if (this.wview.Focused)
			{
				ClearContent();
			}
		}

		private void miSort_Click(object sender, EventArgs e)
		{
			Sort();
		}

		private void miAscending_Click(object sender, EventArgs e)
		{
			Sort(SpreadsheetGear.SortOrder.Ascending);
		}

		private void miDescending_Click(object sender, EventArgs e)
		{
			Sort(SpreadsheetGear.SortOrder.Descending);
		}

		private void _wview_RangeSelectionChanged(object sender, RangeSelectionChangedEventArgs e)
		{
		}

		private void UpdateBarItemFormatting()
		{
			using (new WaitCursor())
			{
				// The selection's format summary becomes the combo's placeholder text, and
				// clearing EditValue makes that placeholder the text that is shown.
				categoryComboRepository.NullText = TextHelper.SameIfNotBlankVal(FormatCells.GetRangeResume(wview.RangeSelection));
				categoryEditItem.EditValue = null;
			}
		}

		private void _wview_RangeChanged(object sender, RangeChangedEventArgs e)
		{
			// Every cell change marks the sheet as having unsaved changes.
			isDirty = true;
		}

		private void ShowContextMenuAtCursor(object sender, EventArgs e)
		{
			cellContextMenu.Show(Cursor.Position);
		}

		private void _wview_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift+Alt+Space first selects the selection's whole columns; the second call then
			// takes the whole rows of that full-height selection, which selects the entire sheet.
			// Afterwards the key reaches none of the later branches and the method returns.
			if (e.Modifiers == (Keys.Shift | Keys.Alt))
			{
				if (e.KeyCode == Keys.Space && this.Parent is PanelControl)
				{
					using (new WaitCursor())
					{
						if (wview.RangeSelection != null)
						{
							wview.RangeSelection.EntireColumn.Select();
							wview.RangeSelection.EntireRow.Select();
						}
					}
				}
			}
			// Alt+Space returns here even when the parent is not a PanelControl, so it never
			// reaches the Escape, F9 or Return handling below.
			if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Space)
			{
				if (this.Parent is PanelControl)
				{
					using (new WaitCursor())
					{
						if (wview.RangeSelection != null)
						{
							wview.RangeSelection.EntireColumn.Select();
						}
					}
				}
				return;
			}
			if (e.KeyCode == Keys.ControlKey)
				return;
			if (e.KeyCode == Keys.Escape)
			{
				OnCloseClicked();
				return;
			}
			if (e.KeyCode == Keys.F9)
			{
				Recalculate();
				e.Handled = true;
				return;
			}
			// Past this point only the Return key is handled.
			if (e.KeyCode != Keys.Return)
				return;
			try
			{
				// When the clipboard carries the "CLIPBOARD_FORMAT" format, Return pastes it and
				// then empties the clipboard, so a second Return does not paste again. Any
				// clipboard error is swallowed so the key press goes on normally.
				IDataObject dataObject = Clipboard.GetDataObject();
				dataObject.GetFormats();
				ArrayList formats = new ArrayList(dataObject.GetFormats());
				if (formats.Contains("CLIPBOARD_FORMAT"))
				{
					Paste();
					e.Handled = true;
					Clipboard.Clear();
				}
			}
			catch
			{
			}
		}

		private void miDisplayFormulaText_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				wview.ActiveWorksheetWindowInfo.DisplayFormulas = !wview.ActiveWorksheetWindowInfo.DisplayFormulas;
			}
		}

		private void barButtonItem3_ItemClick(object sender, EventArgs e)
		{
		}

		private void popupMenu1_Popup(object sender, EventArgs e)
		{
			// The clear button is enabled only while the popup menu is open.
			clearContentButton.Enabled = true;
		}

		private void popupMenu1_CloseUp(object sender, EventArgs e)
		{
			clearContentButton.Enabled = false;
		}

		public event EventHandler EditInExcel
		{
			add { editInExcelHandler += value; }
			remove { editInExcelHandler -= value; }
		}

		private void OnEditInExcel()
		{
			if (editInExcelHandler != null)
			{
				editInExcelHandler(this, new EventArgs());
			}
		}

		private void mnuEditInExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			OnEditInExcel();
		}

		private void miEditInExcel_Click(object sender, EventArgs e)
		{
			OnEditInExcel();
		}

		/// <summary>
		/// To initiate a sheet level selection using an array of ranges
		/// </summary>
		public void SetSelection(List<String> SelectionAreas)
		{
			// Areas are joined in reverse order with commas, so ["A1","B2:C3"] becomes "B2:C3,A1".
			// An empty list leaves the string blank and changes no selection.
			String selectionAreasStr = "";
			for (int i = SelectionAreas.Count - 1; i >= 0 ; i--)
			{
				if (selectionAreasStr.Length > 0)
					selectionAreasStr += ",";
				selectionAreasStr += SelectionAreas[i];
			}
			using (new WaitCursor())
			{
				if (selectionAreasStr != "")
					ActiveWorksheet.Cells[selectionAreasStr].Select();
			}
		}

		public bool EnableEditInExcel
		{
			// Reads and writes the Edit in Excel menu item's enabled state directly.
			get { return mnuEditInExcel.Enabled; }
			set { mnuEditInExcel.Enabled = value; }
		}

		#region Copy and Paste between Grid (Table inserters) and Sheets

		private void miCopyLeft_ItemClick(object sender, EventArgs e)
		{
			CopyLeft();
		}
		private void miCopyUp_ItemClick(object sender, EventArgs e)
		{
			CopyUp();
		}
		private void mnuCopyUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CopyUp();
		}

		private void mnuCopyLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CopyLeft();
		}
		#endregion

		public void EndEdit()
		{
			// errorShown is reset first so that an error reported during wview.EndEdit can be
			// detected; in that case the sheet becomes read-only. The previous value is restored
			// afterwards.
			bool _readOnlyOldValue = errorShown;
			errorShown = false;
			wview.EndEdit();
			if (errorShown)
				SetReadOnly(true);
			errorShown = _readOnlyOldValue;
		}

		internal void InvokeShowHideMethod(bool show)
		{
			// Nothing happens when no show/hide callback has been assigned.
			if (this.ShowHideMethod != null)
			{
				this.ShowHideMethod(show);
			}
		}

		#region UI U/R

		public event EventHandler<EventArgs> CloseClicked
		{
			add { closeClickedHandler += value; }
			remove { closeClickedHandler -= value; }
		}

		private void mnuCloseFrm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			OnCloseClicked();
		}

		public void OnCloseClicked()
		{
			if (closeClickedHandler != null)
			{
				closeClickedHandler(this, new EventArgs());
			}
			// After the CloseClicked subscribers run, a Form that hosts the control directly is
			// closed; a control placed in any other parent stays open.
			if (base.Parent is System.Windows.Forms.Form)
				(base.Parent as System.Windows.Forms.Form).Close();
		}
		
		private void mnuWizardInfo_ClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// This handler and miChartPolicy_ClickAsync undo, while the other two handlers redo.
			// All four calls run synchronously.
			Session.ChartPolicyUndo("WizardInfo_Undo");
		}

		private void mnuWizardChart_ClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Session.ChartPolicyRedo("WizardInfo_Redo");
		}

		private void miChartPolicy_ClickAsync(object sender, EventArgs e)
		{
			Session.ChartPolicyUndo("WizardInfo_Undo");
		}

		private void miInfoField_ClickAsync(object sender, EventArgs e)
		{
			Session.ChartPolicyRedo("WizardInfo_Redo");
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching here stops Session from keeping a reference to, and raising events on,
				// a disposed control.
				Session.UndoStackChanged -= Session_UndoStackChanged;
			}
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		public void EnableMiniToolbar(bool enable)
		{
			// Passing false sets the popup's toolbar to null, which removes the mini toolbar.
			this.popupMenu1.RibbonToolbar = enable ? tbSeries : null;
		}
		
		private void miShowMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}
		
		private void menuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Items are matched by their designer Name, so renaming an item silently disconnects
			// it; unknown names are ignored.
			switch (e.Item.Name)
			{
				case "miCut":
					this.Cut();
					break;
				case "miCopy":
					this.Copy();
					break;
				case "miPaste":
					this.Paste();
					break;
				case "miPasteSpecial":
					this.PasteSpecial();
					break;
				case "miInsertCells":
					this.InsertCells();
					break;
				case "miDeleteCells":
					this.DeleteCells();
					break;
				case "miClearConditionalFormat":
					this.ClearConditionalFormat();
					break;
				case "miClearContent":
					this.ClearContent();
					break;
				case "miFormat":
					this.Format();
					break;
				case "miSort":
					this.Sort();
					break;
				case "miAscending":
					this.Sort(SpreadsheetGear.SortOrder.Ascending);
					break;
				case "miDescending":
					this.Sort(SpreadsheetGear.SortOrder.Descending);
					break;
				default:
					break;
			}
		}

		public void ResetConditionalFormatColors()
		{
			// Applies the workbook-level reset to the active workbook.
			ResetConditionalFormatColors(this.ActiveWorkbook);
		}
	}
}
