/*
 * Supplies the spreadsheet control's command tooltips, menu check and enabled states, cell
 * edit-mode switching, custom formula registration, font fallback for styles, layout snapshots,
 * and access to the selection and active workbook. Edits on the embedded DevExpress spreadsheet
 * (wview) move through its events: undo stack changes refresh the undo and redo captions, and the
 * begin, end and cancel edit events toggle every command menu through OnCellEditModeChanged.
 * ValidateFontNames and SubstitueFonts share the stylesIndexes list: the first appends indexes of
 * styles whose font is not installed, and the second rewrites only those styles, so the second
 * must run after the first. The Layout getter records the split position and the used-column
 * widths, while its setter restores only the split position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using SYROREL.Utils.Debugging;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.Services;

namespace Wizard2004
{
	public partial class SheetControl2 : UserControl, ISheetControl
	{		
		#region Tooltips

		/// <summary>
		/// Builds one SuperToolTip per command item, with all text taken from Resources. Items with
		/// a shortcut or a longer explanation get a ToolTipTitleItem and, for most, a ToolTipItem
		/// below it. The chart-bar toggles (the ux items) get a single ToolTipItem and no title.
		/// Each Text is set after the tooltip is assigned to SuperTip, which still works because
		/// the item objects are shared by reference.
		/// </summary>
		private void SetFormTooltips()
		{
			// The first four tooltips, for deleting and inserting columns and rows, are title
			// only.
			SuperToolTip superToolTip1 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
			superToolTip1.Items.Add(toolTipTitleItem1);
			this.mnuDeleteSheetColumns.SuperTip = superToolTip1;
			toolTipTitleItem1.Text = Resources.Delete_Sheet_Columns;
			SuperToolTip superToolTip2 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
			superToolTip2.Items.Add(toolTipTitleItem2);
			this.mnuInsertSheetColumn.SuperTip = superToolTip2;
			toolTipTitleItem2.Text = Resources.Insert_Sheet_Column;
			SuperToolTip superToolTip3 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
			superToolTip3.Items.Add(toolTipTitleItem3);
			this.mnuDeleteSheetRows.SuperTip = superToolTip3;
			toolTipTitleItem3.Text = Resources.Delete_Sheet_Rows;
			SuperToolTip superToolTip4 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
			superToolTip4.Items.Add(toolTipTitleItem4);
			this.mnuInsertSheetRows.SuperTip = superToolTip4;
			toolTipTitleItem4.Text = Resources.Insert_Sheet_Rows;
			SuperToolTip superToolTip5 = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
			ToolTipItem toolTipItem5 = new ToolTipItem();
            // Items are shown in the order they are added, so the title is added before the
            // description.
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.mnuDeleteSheetCells.SuperTip = superToolTip5;
			toolTipTitleItem5.Text = Resources.Delete_cells_Ctrl;
			// LeftIndent 6 moves the description text in from the title. Every two-part tooltip
			// below uses the same value.
			toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = Resources.Delete_rows_columns_or_cells;
            ToolTipTitleItem toolTipTitleItem6 = new ToolTipTitleItem();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.mnuInsertSheetCells.SuperTip = superToolTip6;
			toolTipTitleItem6.Text = Resources.Insert_Cells_Ctrl_Shift;
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = Resources.Add_new_rows_columns_or_cells;
			ToolTipTitleItem toolTipTitleItem7 = new ToolTipTitleItem();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip7 = new SuperToolTip();
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.mnuCut.SuperTip = superToolTip7;
			toolTipTitleItem7.Text = Resources.Cut_Ctrl_X;
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = Resources.Cut_the_selection_from_documen;
			ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.mnuCopy.SuperTip = superToolTip8;
			toolTipTitleItem8.Text = Resources.Copy_Ctrl_C;
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = Resources.Copy_the_selection_from_docume;
			ToolTipTitleItem toolTipTitleItem9 = new ToolTipTitleItem();
            ToolTipItem toolTipItem9 = new ToolTipItem();
            SuperToolTip superToolTip9 = new SuperToolTip();
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.mnuPaste.SuperTip = superToolTip9;
			toolTipTitleItem9.Text = Resources.Paste_Ctrl_V;
			toolTipItem9.LeftIndent = 6;
			toolTipItem9.Text = Resources.Paste_the_contents_of_the_Clip;
			ToolTipTitleItem toolTipTitleItem10 = new ToolTipTitleItem();
            ToolTipItem toolTipItem10 = new ToolTipItem();
            SuperToolTip superToolTip10 = new SuperToolTip();
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.mnuPasteSpecial.SuperTip = superToolTip10;
			toolTipTitleItem10.Text = Resources.Paste_Special_Ctrl_Alt_V;
			toolTipItem10.LeftIndent = 6;
			toolTipItem10.Text = Resources.Invoke_Paste_Special_dialog;
			ToolTipTitleItem toolTipTitleItem11 = new ToolTipTitleItem();
            ToolTipItem toolTipItem11 = new ToolTipItem();
            SuperToolTip superToolTip11 = new SuperToolTip();
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.mnuPasteValue.SuperTip = superToolTip11;
			toolTipTitleItem11.Text = Resources.Paste_Value_Ctrl_Shift_V;
			toolTipItem11.LeftIndent = 6;
			toolTipItem11.Text = Resources.Paste_the_values_from_the_Clip;
			ToolTipTitleItem toolTipTitleItem12 = new ToolTipTitleItem();
            ToolTipItem toolTipItem12 = new ToolTipItem();
            SuperToolTip superToolTip12 = new SuperToolTip();
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.mnuCopyRight.SuperTip = superToolTip12;
			toolTipTitleItem12.Text = Resources.Fill_Right_Ctrl_R;
			toolTipItem12.LeftIndent = 6;
			toolTipItem12.Text = Resources.Copy_pattern_from_leftmost_sel;
			ToolTipTitleItem toolTipTitleItem13 = new ToolTipTitleItem();
            ToolTipItem toolTipItem13 = new ToolTipItem();
            SuperToolTip superToolTip13 = new SuperToolTip();
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.mnuCopyDown.SuperTip = superToolTip13;
			toolTipTitleItem13.Text = Resources.Fill_Down_Ctrl_D;
			toolTipItem13.LeftIndent = 6;
			toolTipItem13.Text = Resources.Copy_pattern_from_topmost_sele;
			ToolTipTitleItem toolTipTitleItem14 = new ToolTipTitleItem();
            SuperToolTip superToolTip14 = new SuperToolTip();
            superToolTip14.Items.Add(toolTipTitleItem14);
            this.mnuInsertDate.SuperTip = superToolTip14;
			toolTipTitleItem14.Text = Resources.Insert_Date_Ctrl_Alt;
			ToolTipTitleItem toolTipTitleItem15 = new ToolTipTitleItem();
            ToolTipItem toolTipItem15 = new ToolTipItem();
            SuperToolTip superToolTip15 = new SuperToolTip();
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this.mnuSort.SuperTip = superToolTip15;
			toolTipTitleItem15.Text = Resources.Custom_Sort_Ctrl_Shift_S;
			toolTipItem15.LeftIndent = 6;
			// Two resource strings are joined into one description. Any spacing between them has
			// to come from the resources themselves.
			toolTipItem15.Text = Resources.Invokes_Custom_Sort_dialog_whi + Resources._be_applied_to_selected_cells;
			ToolTipTitleItem toolTipTitleItem16 = new ToolTipTitleItem();
            SuperToolTip superToolTip16 = new SuperToolTip();
            superToolTip16.Items.Add(toolTipTitleItem16);
            this.mnuSortAsc.SuperTip = superToolTip16;
			toolTipTitleItem16.Text = Resources.Sort_Smallest_to_Largest_Ctrl_;
			ToolTipTitleItem toolTipTitleItem17 = new ToolTipTitleItem();
            SuperToolTip superToolTip17 = new SuperToolTip();
            superToolTip17.Items.Add(toolTipTitleItem17);
            this.mnuSortDesc.SuperTip = superToolTip17;
			toolTipTitleItem17.Text = Resources.Sort_Largest_to_Smallest_Ctrl_;
			ToolTipTitleItem toolTipTitleItem18 = new ToolTipTitleItem();
            SuperToolTip superToolTip18 = new SuperToolTip();
            superToolTip18.Items.Add(toolTipTitleItem18);
            this.mnuFind.SuperTip = superToolTip18;
			toolTipTitleItem18.Text = Resources.Find_Ctrl_F;
			ToolTipTitleItem toolTipTitleItem19 = new ToolTipTitleItem();
            SuperToolTip superToolTip19 = new SuperToolTip();
            superToolTip19.Items.Add(toolTipTitleItem19);
            this.mnuReplace.SuperTip = superToolTip19;
			toolTipTitleItem19.Text = Resources.Replace_Ctrl_H;
			ToolTipTitleItem toolTipTitleItem20 = new ToolTipTitleItem();
            SuperToolTip superToolTip20 = new SuperToolTip();
            superToolTip20.Items.Add(toolTipTitleItem20);
            this.mnuDatasheetFormatting.SuperTip = superToolTip20;
			toolTipTitleItem20.Text = Resources.Format_Cells_Ctrl_1;
			ToolTipTitleItem toolTipTitleItem21 = new ToolTipTitleItem();
            ToolTipItem toolTipItem21 = new ToolTipItem();
            SuperToolTip superToolTip21 = new SuperToolTip();
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this.mnuQuickFormat.SuperTip = superToolTip21;
			toolTipTitleItem21.Text = Resources.Number_Format;
			toolTipItem21.LeftIndent = 6;
			toolTipItem21.Text = Resources.Choose_how_values_in_cells_are + Resources._or_time_etc;
            // The width of the number-format item is set here next to its tooltip.
            this.mnuQuickFormat.Width = 85;
            ToolTipTitleItem toolTipTitleItem22 = new ToolTipTitleItem();
            ToolTipItem toolTipItem22 = new ToolTipItem();
            SuperToolTip superToolTip22 = new SuperToolTip();
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            this.mnuIncDec.SuperTip = superToolTip22;
			toolTipTitleItem22.Text = Resources.Increase_Decimal;
			toolTipItem22.LeftIndent = 6;
			// string.Format puts Environment.NewLine into the resource's {0} placeholder, so the
			// description breaks onto a second line. The Decrease Decimal tooltip below works the
			// same way.
			toolTipItem22.Text = string.Format(Resources.Show_more_precise_values_by_0_, Environment.NewLine);
			ToolTipTitleItem toolTipTitleItem23 = new ToolTipTitleItem();
            ToolTipItem toolTipItem23 = new ToolTipItem();
            SuperToolTip superToolTip23 = new SuperToolTip();
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.mnuDecDec.SuperTip = superToolTip23;
			toolTipTitleItem23.Text = Resources.Decrease_Decimal;
			toolTipItem23.LeftIndent = 6;
			toolTipItem23.Text = string.Format(Resources.Show_less_precise_values_by_0_, Environment.NewLine);
            // The bar-property toggles, from uxBarWidths through uxSerie100Percent, use a body
            // item only, with no title and no indent.
            SuperToolTip superToolTip24 = new SuperToolTip();
            ToolTipItem toolTipItem24 = new ToolTipItem();
            superToolTip24.Items.Add(toolTipItem24);
            this.uxBarWidths.SuperTip = superToolTip24;
			toolTipItem24.Text = Resources.Set_as_Bar_Width;
			SuperToolTip superToolTip25 = new SuperToolTip();
            ToolTipItem toolTipItem25 = new ToolTipItem();
            superToolTip25.Items.Add(toolTipItem25);
            this.uxPlotOn2YAxis.SuperTip = superToolTip25;
			toolTipItem25.Text = Resources.Plot_on_2Y_Axis;
			SuperToolTip superToolTip26 = new SuperToolTip();
            ToolTipItem toolTipItem26 = new ToolTipItem();
            superToolTip26.Items.Add(toolTipItem26);
            this.uxShowAsCAGR.SuperTip = superToolTip26;
			toolTipItem26.Text = Resources.Bar_as_CAGR_Column;
			SuperToolTip superToolTip27 = new SuperToolTip();
            ToolTipItem toolTipItem27 = new ToolTipItem();
            superToolTip27.Items.Add(toolTipItem27);
            this.uxIsPlaceholderBar.SuperTip = superToolTip27;
			toolTipItem27.Text = Resources.Set_as_Placeholder;
			SuperToolTip superToolTip28 = new SuperToolTip();
            ToolTipItem toolTipItem28 = new ToolTipItem();
            superToolTip28.Items.Add(toolTipItem28);
            this.uxIsTotalCascadeBar.SuperTip = superToolTip28;
			toolTipItem28.Text = Resources.Set_as_Total_Cascade_Bar;
			SuperToolTip superToolTip29 = new SuperToolTip();
            ToolTipItem toolTipItem29 = new ToolTipItem();
            superToolTip29.Items.Add(toolTipItem29);
            this.uxIncludeInSort.SuperTip = superToolTip29;
			toolTipItem29.Text = Resources.Include_in_Sort;
			SuperToolTip superToolTip30 = new SuperToolTip();
            ToolTipItem toolTipItem30 = new ToolTipItem();
            superToolTip30.Items.Add(toolTipItem30);
            this.uxShowBarLabel.SuperTip = superToolTip30;
			toolTipItem30.Text = Resources.Show_Bar_Label;
			SuperToolTip superToolTip31 = new SuperToolTip();
            ToolTipItem toolTipItem31 = new ToolTipItem();
            superToolTip31.Items.Add(toolTipItem31);
            this.uxSerie100Percent.SuperTip = superToolTip31;
			toolTipItem31.Text = Resources.Set_as_100_Percent;
			// Edit in Excel, Fill Left and Fill Up go back to the title-plus-indented-description
			// pattern.
			ToolTipTitleItem toolTipTitleItem32 = new ToolTipTitleItem();
            ToolTipItem toolTipItem32 = new ToolTipItem();
            SuperToolTip superToolTip32 = new SuperToolTip();
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            this.mnuEditInExcel.SuperTip = superToolTip32;
			toolTipTitleItem32.Text = Resources.Edit_in_Excel_Ctrl_Shift_E;
			toolTipItem32.LeftIndent = 6;
			toolTipItem32.Text = Resources.Opens_MS_Excel_to_edit_chart_d;
			ToolTipTitleItem toolTipTitleItem33 = new ToolTipTitleItem();
            ToolTipItem toolTipItem33 = new ToolTipItem();
            SuperToolTip superToolTip33 = new SuperToolTip();
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem33);
            this.mnuCopyLeft.SuperTip = superToolTip33;
			toolTipTitleItem33.Text = Resources.Fill_Left;
			toolTipItem33.LeftIndent = 6;
			toolTipItem33.Text = Resources.Copy_pattern_from_rightmost_se;
			ToolTipTitleItem toolTipTitleItem34 = new ToolTipTitleItem();
            ToolTipItem toolTipItem34 = new ToolTipItem();
            SuperToolTip superToolTip34 = new SuperToolTip();
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            this.mnuCopyUp.SuperTip = superToolTip34;
			toolTipTitleItem34.Text = Resources.Fill_Up;
			toolTipItem34.LeftIndent = 6;
			toolTipItem34.Text = Resources.Copy_pattern_from_bottommost_s;
		}

		#endregion //Tooltips

		#region Menu Functions

		/// <summary>
		/// Puts a check mark on each function menu item whose Name ends with functionName and
		/// clears it on every other item. Only ToolStripMenuItem entries are touched, so separators
		/// are skipped. An empty functionName matches every name and checks them all. A null
		/// functionName makes EndsWith throw.
		/// </summary>
		private void SetFunctionMenu(string functionName)
		{
			foreach (ToolStripItem yItem in ctxmenuFunction.Items)
			{
				if (yItem is ToolStripMenuItem)
				{
					(yItem as ToolStripMenuItem).Checked = (yItem.Name.EndsWith(functionName));
				}
			}
		}

		#endregion //Menu Functions

		#region Undo & Redo

		/// <summary>
		/// Re-reads the undo stack each time it changes, so the menu captions and enabled states
		/// follow every push, undo and redo.
		/// </summary>
		private void Session_UndoStackChanged(object sender, EventArgs e)
		{
			EnableDisableUndoOptions();
		}

        /// <summary>
        /// Keeps two sets of undo and redo commands in step: the bar items (mnuUndo and mnuRedo,
        /// which also get a caption and a hint) and the menuUndo and menuRedo items, which only get
        /// Enabled. If there is no undo stack yet, it returns and leaves the items as they were.
        /// </summary>
        public void EnableDisableUndoOptions()
        {
			if (Session.UndoStack == null)
				return;

            bool undo = Session.UndoStack.CanUndo;
            string s = undo ? Resources.Undo : Resources.Can_t_Undo;
			mnuUndo.Caption = s;
			// The hint shows the description of the operation that would be undone. The redo hint
			// below shows the operation that would be redone.
			mnuUndo.Hint = Session.UndoStack.UndoOpDescription;
			mnuUndo.Enabled = undo;
			menuUndo.Enabled = undo;

			bool redo = Session.UndoStack.CanRedo;
            s = redo ? Resources.Redo : Resources.Can_t_Redo;
			mnuRedo.Caption = s;
			mnuRedo.Hint = Session.UndoStack.RedoOpDescription;
			mnuRedo.Enabled = redo;
			menuRedo.Enabled = redo;
		}

		#endregion //Undo & Redo

		#region Event Handlers & Editing Functions

		/// <summary>
		/// Logs any exception the spreadsheet control did not handle. Setting Handled tells the
		/// control the exception has been dealt with, so the error is only logged instead of going
		/// further.
		/// </summary>
		private void wview_UnhandledException(object sender, SpreadsheetUnhandledExceptionEventArgs e)
		{
			Logger.LogError("DevExpress Spreadsheet", e.Exception);
			e.Handled = true;
		}

		/// <summary>
		/// Registers five custom worksheet functions with the loaded document, each taken from its
		/// class's GetFunction. Formulas that use these functions can only be evaluated after this
		/// has run for the current document.
		/// </summary>
		private void AddCustomFunctions()
		{
			wview.Document.CustomFunctions.Add(CagrFunction2.GetFunction);
			wview.Document.CustomFunctions.Add(PERCENT_CHANGEFunction2.GetFunction);
			wview.Document.CustomFunctions.Add(RMSFunction2.GetFunction);
			wview.Document.CustomFunctions.Add(WEIGHTED_AVGFunction2.GetFunction);
			wview.Document.CustomFunctions.Add(INFLATIONFunction2.GetFunction);
		}

		/// <summary>
		/// For each document style, compares its font name with the names of the installed font
		/// families using exact, case-sensitive string equality. The index of each style with no
		/// match is appended to stylesIndexes. For example, if style 3 names a font that is not
		/// installed, 3 is appended. The method only appends and does nothing else to the list.
		/// </summary>
		private void ValidateFontNames()
		{
			System.Drawing.Text.InstalledFontCollection col = new System.Drawing.Text.InstalledFontCollection();

			for (int i = 0; i < wview.Document.Styles.Count; i++)
			{
				bool hasFont = false;
				Style style = wview.Document.Styles[i];
				foreach (FontFamily ff in col.Families)
				{
					if (style.Font.Name == ff.Name)
					{
						hasFont = true;
						break;
					}
				}
				if (!hasFont)
				{
					stylesIndexes.Add(i);
				}
			}
		}

		/// <summary>
		/// Resets every style listed in stylesIndexes to Arial at size 10. If ValidateFontNames
		/// found no missing fonts, the list is empty and nothing changes. The indexes are positions
		/// in wview.Document.Styles, so they must be used on the same document they were collected
		/// from.
		/// </summary>
		private void SubstitueFonts()
		{
			foreach (int styleIndex in stylesIndexes)
			{
				Style style = wview.Document.Styles[styleIndex];
				style.Font.Name = "Arial";
				style.Font.Size = 10;
			}
		}

		#endregion //Event Handlers & Editing Functions

		#region ISheetControl Members

		/// <summary>
		/// Each get builds a new snapshot. ScrollPos entry 0 holds the active sheet's split
		/// position as a Point, with X as the split-left value and Y as the split-top value.
		/// ColumnWidths holds the widths of the used columns. A null value given to the setter is
		/// ignored. Otherwise only the split position is applied, through RestoreScrollPos.
		/// </summary>
		public WBLayout2 Layout
		{
			get
			{
				WBLayout2 layout = new WBLayout2();

				layout.ScrollPos.Add(0, new Point(wview.ActiveWorksheet.SplitLeftPosition, wview.ActiveWorksheet.SplitTopPosition));

				// GetUsedRange covers only the populated region of the sheet, so columns outside
				// it get no stored width.
				Range usedrange = wview.ActiveWorksheet.GetUsedRange();
				for (int i = 0; i < usedrange.ColumnCount; i++)
				{
					// usedrange[0, ...] indexes relative to the used range, so list entry 0 belongs
					// to the first used column. One width is stored per used column, in
					// left-to-right order.
					layout.ColumnWidths.Add(usedrange[0, i].ColumnWidth);
				}

				return layout;
			}
			set
			{
				if (value != null)
				{
					RestoreScrollPos(value);
				}
			}
		}

		/// <summary>
		/// Reads ScrollPos entry 0, the one written by the Layout getter, and passes X and Y to
		/// FreezPanels in that order.
		/// </summary>
		private void RestoreScrollPos(WBLayout2 Layout)
		{
			FreezPanels(Layout.ScrollPos[0].X, Layout.ScrollPos[0].Y);
		}

		public bool RetainLayout { get; set; }

		/// <summary>
		/// Returns the document object held by wview itself, so changes made through this reference
		/// act directly on the displayed workbook.
		/// </summary>
		public IWorkbook ActiveWorkbook
		{
			get { return this.wview.Document; }
			set
			{
			}
		}

		#endregion

		#region Cell Operations Events

		/// <summary>
		/// Cancelling an edit and ending one both leave edit mode, so menus are re-enabled either
		/// way.
		/// </summary>
		private void wview_CellCancelEdit(object sender, SpreadsheetCellCancelEditEventArgs e)
		{
			OnCellEditModeChanged(false);
		}

		private void wview_CellEndEdit(object sender, SpreadsheetCellValidatingEventArgs e)
		{
			OnCellEditModeChanged(false);
		}

		/// <summary>
		/// Entering a cell editor disables the commands until one of the two leave events fires.
		/// </summary>
		private void wview_CellBeginEdit(object sender, SpreadsheetCellCancelEventArgs e)
		{
			OnCellEditModeChanged(true);
		}

		/// <summary>
		/// Switches every command between editing and idle. While editing, the clear-content items,
		/// each bar2 item, and each item of the cell and sort context menus are disabled. On
		/// leaving edit mode, all of them are set back to enabled, whatever their state was before.
		/// cellEditMode is stored before CellEditModeChanged is raised, so a subscriber that reads
		/// this control already sees the new mode.
		/// </summary>
		private void OnCellEditModeChanged(bool editMode)
		{
			this.mnuClearContent.Enabled = !editMode;
			this.menuClearContent.Enabled = !editMode;

			this.cellEditMode = editMode;

			foreach (BarItemLink item in this.bar2.ItemLinks)
				item.Item.Enabled = !editMode;
			foreach (ToolStripItem item in this.cellContextMenu.Items)
				item.Enabled = !editMode;
			foreach (ToolStripItem item in this.sortContextMenu.Items)
				item.Enabled = !editMode;

			// The event is only raised when something is subscribed to it.
			if (CellEditModeChanged != null)
				CellEditModeChanged(this, editMode);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}

		#endregion //Cell Operations Events

		#region Additional Functions

		/// <summary>
		/// Attaches the caller's handlers to the control's selection-changed and content-changed
		/// events. Each call adds the handlers again, so calling it twice makes each handler run
		/// twice per event.
		/// </summary>
		public void InitializeEventHandlers(System.EventHandler rangeSelectionChangedEventHandler, System.EventHandler rangeChangedEventHandler)
		{
			this.wview.SelectionChanged += rangeSelectionChangedEventHandler;
			this.wview.ContentChanged += rangeChangedEventHandler;
		}

		/// <summary>
		/// Does nothing while IsUpdating is set. Otherwise it sets isCalculating before starting a
		/// full recalculation of the document. The flag is not cleared in this method.
		/// </summary>
		internal void Calculate()
		{
			if (!IsUpdating)
			{
				isCalculating = true;
				wview.Document.Calculate();
			}
		}

        public DevExpress.Spreadsheet.Worksheet ActiveWorksheet
        {
            get { return wview.ActiveWorksheet; }
        }

        /// <summary>
        /// Returns the active worksheet's current selection range.
        /// </summary>
        public Range Selection
        {
            get { return wview.ActiveWorksheet.Selection; }
        }

		/// <summary>
		/// Gives the number of cells in the current selection as rows times columns. Both counts
		/// are widened to 64 bits before they are multiplied. For example, 100,000 rows times
		/// 30,000 columns gives 3,000,000,000, which is larger than int.MaxValue but still fits in
		/// a long. Any exception while reading the selection makes it return 0.
		/// </summary>
		public long SelectedCellsCount
		{
			get
			{
				try
				{
					return Convert.ToInt64(wview.Selection.RowCount) * Convert.ToInt64(wview.Selection.ColumnCount);
				}
				catch { }
				return 0;
			}
		}
		#endregion //Additional Functions
	}
}
