/*
 * Attaches DevExpress super tooltips to the sheet control's toolbar buttons, number-format editor,
 * chart-bar option items and the Edit in Excel menu item, keeps the undo options in step with
 * sheet state changes, and sets check marks in the row-header context menu. BuildSuperTips reads
 * many control fields of this partial class, so it has to run after those controls have been
 * created; a null field there would throw a NullReferenceException partway through and leave the
 * remaining controls without tips. The three methods share no state of their own, only the
 * controls they write to.
 */
#region Using Statements

using System;
using System.Windows.Forms;

using DevExpress.Utils;


using RenreTra;

#endregion Using Statements

namespace Wizard2004
{
	public partial class SheetControl : UserControl, ISheetControl
	{
		/// <summary>
		/// Handler for sheet state change notifications: it ignores sender and e and re-evaluates
		/// the undo options on every raise, so their enabled state follows the sheet after each
		/// change.
		/// </summary>
		private void OnSheetStateChanged(object sender, EventArgs e)
		{
			EnableDisableUndoOptions();
		}

		/// <summary>
		/// Builds a fresh SuperToolTip for each control and assigns it to that control's SuperTip.
		/// Tips take one of three shapes: a title alone, a title followed by an indented
		/// description, or a single plain item with no title. No tip or item object is shared
		/// between controls. Calling the method again replaces every tip with new instances and
		/// resets the category editor's width.
		/// </summary>
		private void BuildSuperTips()
		{
			// All tip objects are created up front and each variable is used exactly once below.
			// To add a tip, declare its objects here and add a matching block of assignments
			// below.
			SuperToolTip deleteColumnsTip = new SuperToolTip();
			ToolTipTitleItem deleteColumnsTitle = new ToolTipTitleItem();
			SuperToolTip insertColumnTip = new SuperToolTip();
			ToolTipTitleItem insertColumnTitle = new ToolTipTitleItem();
			SuperToolTip deleteRowsTip = new SuperToolTip();
			ToolTipTitleItem deleteRowsTitle = new ToolTipTitleItem();
			SuperToolTip insertRowsTip = new SuperToolTip();
			ToolTipTitleItem insertRowsTitle = new ToolTipTitleItem();
			SuperToolTip deleteCellsTip = new SuperToolTip();
			ToolTipTitleItem deleteCellsTitle = new ToolTipTitleItem();
			ToolTipItem deleteCellsDescription = new ToolTipItem();
			SuperToolTip insertCellsTip = new SuperToolTip();
			ToolTipTitleItem insertCellsTitle = new ToolTipTitleItem();
			ToolTipItem insertCellsDescription = new ToolTipItem();
			SuperToolTip cutTip = new SuperToolTip();
			ToolTipTitleItem cutTitle = new ToolTipTitleItem();
			ToolTipItem cutDescription = new ToolTipItem();
			SuperToolTip copyTip = new SuperToolTip();
			ToolTipTitleItem copyTitle = new ToolTipTitleItem();
			ToolTipItem copyDescription = new ToolTipItem();
			SuperToolTip pasteTip = new SuperToolTip();
			ToolTipTitleItem pasteTitle = new ToolTipTitleItem();
			ToolTipItem pasteDescription = new ToolTipItem();
			SuperToolTip pasteSpecialTip = new SuperToolTip();
			ToolTipTitleItem pasteSpecialTitle = new ToolTipTitleItem();
			ToolTipItem pasteSpecialDescription = new ToolTipItem();
			SuperToolTip pasteValuesTip = new SuperToolTip();
			ToolTipTitleItem pasteValuesTitle = new ToolTipTitleItem();
			ToolTipItem pasteValuesDescription = new ToolTipItem();
			SuperToolTip fillRightTip = new SuperToolTip();
			ToolTipTitleItem fillRightTitle = new ToolTipTitleItem();
			ToolTipItem fillRightDescription = new ToolTipItem();
			SuperToolTip fillDownTip = new SuperToolTip();
			ToolTipTitleItem fillDownTitle = new ToolTipTitleItem();
			ToolTipItem fillDownDescription = new ToolTipItem();
			SuperToolTip insertDateTip = new SuperToolTip();
			ToolTipTitleItem insertDateTitle = new ToolTipTitleItem();
			SuperToolTip customSortTip = new SuperToolTip();
			ToolTipTitleItem customSortTitle = new ToolTipTitleItem();
			ToolTipItem customSortDescription = new ToolTipItem();
			SuperToolTip sortAscendingTip = new SuperToolTip();
			ToolTipTitleItem sortAscendingTitle = new ToolTipTitleItem();
			SuperToolTip sortDescendingTip = new SuperToolTip();
			ToolTipTitleItem sortDescendingTitle = new ToolTipTitleItem();
			SuperToolTip findTip = new SuperToolTip();
			ToolTipTitleItem findTitle = new ToolTipTitleItem();
			SuperToolTip replaceTip = new SuperToolTip();
			ToolTipTitleItem replaceTitle = new ToolTipTitleItem();
			SuperToolTip formatTip = new SuperToolTip();
			ToolTipTitleItem formatTitle = new ToolTipTitleItem();
			SuperToolTip categoryTip = new SuperToolTip();
			ToolTipTitleItem categoryTitle = new ToolTipTitleItem();
			ToolTipItem categoryDescription = new ToolTipItem();
			SuperToolTip increaseDecimalTip = new SuperToolTip();
			ToolTipTitleItem increaseDecimalTitle = new ToolTipTitleItem();
			ToolTipItem increaseDecimalDescription = new ToolTipItem();
			SuperToolTip decreaseDecimalTip = new SuperToolTip();
			ToolTipTitleItem decreaseDecimalTitle = new ToolTipTitleItem();
			ToolTipItem decreaseDecimalDescription = new ToolTipItem();
			SuperToolTip barWidthsTip = new SuperToolTip();
			ToolTipItem barWidthsItem = new ToolTipItem();
			SuperToolTip plotOn2YAxisTip = new SuperToolTip();
			ToolTipItem plotOn2YAxisItem = new ToolTipItem();
			SuperToolTip showAsCagrTip = new SuperToolTip();
			ToolTipItem showAsCagrItem = new ToolTipItem();
			SuperToolTip placeholderBarTip = new SuperToolTip();
			ToolTipItem placeholderBarItem = new ToolTipItem();
			SuperToolTip totalCascadeBarTip = new SuperToolTip();
			ToolTipItem totalCascadeBarItem = new ToolTipItem();
			SuperToolTip includeInSortTip = new SuperToolTip();
			ToolTipItem includeInSortItem = new ToolTipItem();
			SuperToolTip showBarLabelTip = new SuperToolTip();
			ToolTipItem showBarLabelItem = new ToolTipItem();
			SuperToolTip serie100PercentTip = new SuperToolTip();
			ToolTipItem serie100PercentItem = new ToolTipItem();
			ToolTipItem editInExcelDescription = new ToolTipItem();
			SuperToolTip editInExcelTip = new SuperToolTip();
			ToolTipTitleItem editInExcelTitle = new ToolTipTitleItem();
			ToolTipItem fillLeftDescription = new ToolTipItem();
			SuperToolTip fillLeftTip = new SuperToolTip();
			ToolTipTitleItem fillLeftTitle = new ToolTipTitleItem();
			ToolTipItem fillUpDescription = new ToolTipItem();
			SuperToolTip fillUpTip = new SuperToolTip();
			ToolTipTitleItem fillUpTitle = new ToolTipTitleItem();

			// Every block follows the same order: set the text, add the items to the tip, then
			// assign the tip to the control. Items render in the order they are added, so the
			// title is always added before its description.
			deleteColumnsTitle.Text = Resources.Delete_Sheet_Columns;
			deleteColumnsTip.Items.Add(deleteColumnsTitle);
			deleteColumnsButton.SuperTip = deleteColumnsTip;
			insertColumnTitle.Text = Resources.Insert_Sheet_Column;
			insertColumnTip.Items.Add(insertColumnTitle);
			insertColumnButton.SuperTip = insertColumnTip;
			deleteRowsTitle.Text = Resources.Delete_Sheet_Rows;
			deleteRowsTip.Items.Add(deleteRowsTitle);
			deleteRowsButton.SuperTip = deleteRowsTip;
			insertRowsTitle.Text = Resources.Insert_Sheet_Rows;
			insertRowsTip.Items.Add(insertRowsTitle);
			insertRowsButton.SuperTip = insertRowsTip;
			deleteCellsTitle.Text = Resources.Delete_cells_Ctrl;
			// The indent of 6 is used for every description in this method; changing it in one
			// place only would misalign that tooltip against the others.
			deleteCellsDescription.LeftIndent = 6;
			deleteCellsDescription.Text = Resources.Delete_rows_columns_or_cells;
			deleteCellsTip.Items.Add(deleteCellsTitle);
			deleteCellsTip.Items.Add(deleteCellsDescription);
			deleteCellsButton.SuperTip = deleteCellsTip;
			insertCellsTitle.Text = Resources.Insert_Cells_Ctrl_Shift;
			insertCellsDescription.LeftIndent = 6;
			insertCellsDescription.Text = Resources.Add_new_rows_columns_or_cells;
			insertCellsTip.Items.Add(insertCellsTitle);
			insertCellsTip.Items.Add(insertCellsDescription);
			insertCellsButton.SuperTip = insertCellsTip;
			cutTitle.Text = Resources.Cut_Ctrl_X;
			cutDescription.LeftIndent = 6;
			cutDescription.Text = Resources.Cut_the_selection_from_documen;
			cutTip.Items.Add(cutTitle);
			cutTip.Items.Add(cutDescription);
			cutButton.SuperTip = cutTip;
			copyTitle.Text = Resources.Copy_Ctrl_C;
			copyDescription.LeftIndent = 6;
			copyDescription.Text = Resources.Copy_the_selection_from_docume;
			copyTip.Items.Add(copyTitle);
			copyTip.Items.Add(copyDescription);
			copyButton.SuperTip = copyTip;
			pasteTitle.Text = Resources.Paste_Ctrl_V;
			pasteDescription.LeftIndent = 6;
			pasteDescription.Text = Resources.Paste_the_contents_of_the_Clip;
			pasteTip.Items.Add(pasteTitle);
			pasteTip.Items.Add(pasteDescription);
			pasteButton.SuperTip = pasteTip;
			pasteSpecialTitle.Text = Resources.Paste_Special_Ctrl_Alt_V;
			pasteSpecialDescription.LeftIndent = 6;
			pasteSpecialDescription.Text = Resources.Invoke_Paste_Special_dialog;
			pasteSpecialTip.Items.Add(pasteSpecialTitle);
			pasteSpecialTip.Items.Add(pasteSpecialDescription);
			pasteSpecialButton.SuperTip = pasteSpecialTip;
			pasteValuesTitle.Text = Resources.Paste_Value_Ctrl_Shift_V;
			pasteValuesDescription.LeftIndent = 6;
			pasteValuesDescription.Text = Resources.Paste_the_values_from_the_Clip;
			pasteValuesTip.Items.Add(pasteValuesTitle);
			pasteValuesTip.Items.Add(pasteValuesDescription);
			pasteValuesButton.SuperTip = pasteValuesTip;
			fillRightTitle.Text = Resources.Fill_Right_Ctrl_R;
			fillRightDescription.LeftIndent = 6;
			fillRightDescription.Text = Resources.Copy_pattern_from_leftmost_sel;
			fillRightTip.Items.Add(fillRightTitle);
			fillRightTip.Items.Add(fillRightDescription);
			fillRightButton.SuperTip = fillRightTip;
			fillDownTitle.Text = Resources.Fill_Down_Ctrl_D;
			fillDownDescription.LeftIndent = 6;
			fillDownDescription.Text = Resources.Copy_pattern_from_topmost_sele;
			fillDownTip.Items.Add(fillDownTitle);
			fillDownTip.Items.Add(fillDownDescription);
			fillDownButton.SuperTip = fillDownTip;
			insertDateTitle.Text = Resources.Insert_Date_Ctrl_Alt;
			insertDateTip.Items.Add(insertDateTitle);
			insertDateButton.SuperTip = insertDateTip;
			customSortTitle.Text = Resources.Custom_Sort_Ctrl_Shift_S;
			customSortDescription.LeftIndent = 6;
			// The two resource strings are joined with no separator added, so any space or line
			// break between them has to be inside the resources themselves.
			customSortDescription.Text = Resources.Invokes_Custom_Sort_dialog_whi
				+ Resources._be_applied_to_selected_cells;
			customSortTip.Items.Add(customSortTitle);
			customSortTip.Items.Add(customSortDescription);
			customSortButton.SuperTip = customSortTip;
			sortAscendingTitle.Text = Resources.Sort_Smallest_to_Largest_Ctrl_;
			sortAscendingTip.Items.Add(sortAscendingTitle);
			sortAscendingButton.SuperTip = sortAscendingTip;
			sortDescendingTitle.Text = Resources.Sort_Largest_to_Smallest_Ctrl_;
			sortDescendingTip.Items.Add(sortDescendingTitle);
			sortDescendingButton.SuperTip = sortDescendingTip;
			findTitle.Text = Resources.Find_Ctrl_F;
			findTip.Items.Add(findTitle);
			findButton.SuperTip = findTip;
			replaceTitle.Text = Resources.Replace_Ctrl_H;
			replaceTip.Items.Add(replaceTitle);
			replaceButton.SuperTip = replaceTip;
			formatTitle.Text = Resources.Format_Cells_Ctrl_1;
			formatTip.Items.Add(formatTitle);
			formatButton.SuperTip = formatTip;
			categoryTitle.Text = Resources.Number_Format;
			categoryDescription.LeftIndent = 6;
			// Like the custom sort text, this description is built by plain concatenation of two
			// resource strings.
			categoryDescription.Text = Resources.Choose_how_values_in_cells_are
				+ Resources._or_time_etc;
			categoryTip.Items.Add(categoryTitle);
			categoryTip.Items.Add(categoryDescription);
			// The category control is an edit item rather than a button. Its width is fixed at 85
			// here alongside its tip.
			categoryEditItem.SuperTip = categoryTip;
			categoryEditItem.Width = 85;
			increaseDecimalTitle.Text = Resources.Increase_Decimal;
			increaseDecimalDescription.LeftIndent = 6;
			// String.Format puts Environment.NewLine at the {0} placeholder of the resource text,
			// so the description breaks at a fixed point. If the resource contained a placeholder
			// index above 0, String.Format would throw a FormatException.
			increaseDecimalDescription.Text = String.Format(Resources.Show_more_precise_values_by_0_, Environment.NewLine);
			increaseDecimalTip.Items.Add(increaseDecimalTitle);
			increaseDecimalTip.Items.Add(increaseDecimalDescription);
			increaseDecimalButton.SuperTip = increaseDecimalTip;
			decreaseDecimalTitle.Text = Resources.Decrease_Decimal;
			decreaseDecimalDescription.LeftIndent = 6;
			// Same formatting as the increase-decimal description, with the line break inserted at
			// {0}.
			decreaseDecimalDescription.Text = String.Format(Resources.Show_less_precise_values_by_0_, Environment.NewLine);
			decreaseDecimalTip.Items.Add(decreaseDecimalTitle);
			decreaseDecimalTip.Items.Add(decreaseDecimalDescription);
			decreaseDecimalButton.SuperTip = decreaseDecimalTip;
			// The chart-bar option controls (the ux* fields) get a plain ToolTipItem and no title
			// item, so their tip is a single line of body text with no bold heading.
			barWidthsItem.Text = Resources.Set_Bar_Widths;
			barWidthsTip.Items.Add(barWidthsItem);
			uxBarWidths.SuperTip = barWidthsTip;
			plotOn2YAxisItem.Text = Resources.Plot_on_2Y_Axis;
			plotOn2YAxisTip.Items.Add(plotOn2YAxisItem);
			uxPlotOn2YAxis.SuperTip = plotOn2YAxisTip;
			showAsCagrItem.Text = Resources.Bar_as_CAGR_Column;
			showAsCagrTip.Items.Add(showAsCagrItem);
			uxShowAsCAGR.SuperTip = showAsCagrTip;
			placeholderBarItem.Text = Resources.Set_as_Placeholder;
			placeholderBarTip.Items.Add(placeholderBarItem);
			uxIsPlaceholderBar.SuperTip = placeholderBarTip;
			totalCascadeBarItem.Text = Resources.Set_as_Total_Cascade_Bar;
			totalCascadeBarTip.Items.Add(totalCascadeBarItem);
			uxIsTotalCascadeBar.SuperTip = totalCascadeBarTip;
			includeInSortItem.Text = Resources.Include_in_Sort;
			includeInSortTip.Items.Add(includeInSortItem);
			uxIncludeInSort.SuperTip = includeInSortTip;
			showBarLabelItem.Text = Resources.Show_Bar_Label;
			showBarLabelTip.Items.Add(showBarLabelItem);
			uxShowBarLabel.SuperTip = showBarLabelTip;
			serie100PercentItem.Text = Resources.Set_as_100_Percent;
			serie100PercentTip.Items.Add(serie100PercentItem);
			uxSerie100Percent.SuperTip = serie100PercentTip;
			// This is the only tip here that goes on a menu item (mnuEditInExcel) rather than a
			// toolbar control. It uses the same title-plus-description layout.
			editInExcelTitle.Text = Resources.Edit_in_Excel_Ctrl_Shift_E;
			editInExcelDescription.LeftIndent = 6;
			editInExcelDescription.Text = Resources.Opens_MS_Excel_to_edit_chart_d;
			editInExcelTip.Items.Add(editInExcelTitle);
			editInExcelTip.Items.Add(editInExcelDescription);
			mnuEditInExcel.SuperTip = editInExcelTip;
			// Fill Left and Fill Up mirror the Fill Right and Fill Down blocks above. Their titles
			// come from resources that, going by the names, carry no shortcut text.
			fillLeftTitle.Text = Resources.Fill_Left;
			fillLeftDescription.LeftIndent = 6;
			fillLeftDescription.Text = Resources.Copy_pattern_from_rightmost_se;
			fillLeftTip.Items.Add(fillLeftTitle);
			fillLeftTip.Items.Add(fillLeftDescription);
			fillLeftButton.SuperTip = fillLeftTip;
			fillUpTitle.Text = Resources.Fill_Up;
			fillUpDescription.LeftIndent = 6;
			fillUpDescription.Text = Resources.Copy_pattern_from_bottommost_s;
			fillUpTip.Items.Add(fillUpTitle);
			fillUpTip.Items.Add(fillUpDescription);
			fillUpButton.SuperTip = fillUpTip;
		}

		/// <summary>
		/// Sets Checked on each menu item of the row-header context menu: an item is checked when
		/// its Name ends with e and unchecked otherwise, so a call both sets new marks and clears
		/// old ones. Because the test is a suffix match, more than one item can end up checked. For
		/// example, with e = "Bar" and items named "mnuBar", "mnuStackedBar" and "mnuLine", the
		/// first two are checked and the third is cleared. A null e makes EndsWith throw
		/// ArgumentNullException. The single-argument EndsWith compares with the current culture.
		/// </summary>
		private void UpdateCheckedState(string e)
		{
			foreach (ToolStripItem x in rowHeaderContextMenu.Items)
			{
				// Entries that are not ToolStripMenuItem, such as separators, have no Checked
				// property and are left unchanged.
				if (!(x is ToolStripMenuItem))
				{
					continue;
				}
				(x as ToolStripMenuItem).Checked = x.Name
					.EndsWith(e);
			}
		}
	}
}
