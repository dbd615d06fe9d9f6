/*
 * Sets the spreadsheet function from a menu click and builds the DevExpress SuperToolTips shown on
 * the sheet's bar items. The click handler turns the clicked item's Name into a
 * SpreadsheetFunctionTypeEnum value and stores it in SystemOptions.FunctionType. It then asks
 * SessionUI.SpreadSheet to recalculate and passes the same Name to SetCheckedFunctionItem, in that
 * order, so the new setting is stored before both calls. SetSuperToolTips creates new tooltip
 * objects on every call and assigns them to the ux… and mnu… bar items, so those fields must
 * already hold instances when it runs. It also subscribes uxInsertSheetRows_ItemClick, which makes
 * it a one-time setup step rather than something to re-run freely.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;

namespace Wizard2004
{
    public partial class SheetControl : UserControl
    {

        #region Spreadsheet Functions

        /// <summary>
        /// Handles the function menu's ItemClicked event; its work is all side effects: the stored
        /// function type, a recalculation and the checked menu item.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;

            // Maps each FunctionMenuItems constant to a switch index from 0 to 6. It is rebuilt on
            // every click, and the seven constants must be distinct strings, since the collection
            // initializer calls Add and a duplicate key throws ArgumentException.
            Dictionary<string, int> dict = new Dictionary<string, int>
            {
                { FunctionMenuItems.Minimum, 0 },
                { FunctionMenuItems.Maximum, 1 },
                { FunctionMenuItems.Sum, 2 },
                { FunctionMenuItems.Average, 3 },
                { FunctionMenuItems.Count, 4 },
                { FunctionMenuItems.Check, 5 },
                { FunctionMenuItems.AllOff, 6 }
            };

            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // on a null key. A name that is not in the map leaves FunctionType unchanged, but the
            // recalculation and SetCheckedFunctionItem below still run.
            if (name != null && dict.TryGetValue(name, out int num3))
            {
                // Translates the index into the enum value. For example, clicking the item named
                // FunctionMenuItems.Sum looks up 2 and stores SpreadsheetFunctionTypeEnum.SUM. An
                // index outside 0 to 6 cannot occur because the map holds only those values.
                switch (num3)
                {
                    case 0:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.MINIMUM;
                        break;
                    case 1:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.MAXIMUM;
                        break;
                    case 2:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.SUM;
                        break;
                    case 3:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Average;
                        break;
                    case 4:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Count;
                        break;
                    case 5:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.Check;
                        break;
                    case 6:
                        SystemOptions.FunctionType = SpreadsheetFunctionTypeEnum.AllOff;
                        break;
                }
            }

            // Runs on every click after the optional assignment. For an unmatched name it runs
            // with whatever FunctionType was already stored.
            SessionUI.SpreadSheet.CalculateSpreadsheetFunction();

            // Receives the raw clicked Name, read again from the event args rather than from the
            // local, including names that matched nothing in the map.
            SetCheckedFunctionItem(e.ClickedItem.Name);
        }

        #endregion

        #region SuperToolTips Settings


        /// <summary>
        /// Builds one SuperToolTip per bar item. Every tooltip gets a ToolTipTitleItem (a bold
        /// heading), a ToolTipItem (body text), or both, filled from Resources strings. Items are
        /// added title first, then body, and each SuperToolTip is assigned to the item's SuperTip
        /// property. Every call creates new objects and replaces whatever tooltip each item held
        /// before. All declarations come first and all wiring afterwards, so the order of the
        /// declarations has no effect.
        /// </summary>
        private void SetSuperToolTips()
        {
            // ### Insert and Delete Context Menu ### //
            DevExpress.Utils.SuperToolTip sttDeleteSheetColumn = new DevExpress.Utils.SuperToolTip();
            // Insert and delete for whole sheet columns and rows use only a title item, with no
            // body text.
            DevExpress.Utils.ToolTipTitleItem tttiDeleteSheetColumn = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttInsertSheetColumn = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiInsertSheetColumn = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttDeleteSheetRow = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiDeleteSheetRow = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttInsertSheetRow = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiInsertSheetRow = new DevExpress.Utils.ToolTipTitleItem();

            // The rows/columns/cells pair has both a title and a body item, so these tooltips show
            // a heading with an indented description under it.
            DevExpress.Utils.SuperToolTip sttDeleteRowsColumnsCells = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiDeleteRowsColumnsCells = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiDeleteRowsColumnsCells = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttInsertRowsColumnsCells = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiInsertRowsColumnsCells = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiInsertRowsColumnsCells = new DevExpress.Utils.ToolTipItem();

            // ### Cut, Copy, Paste ### //
            DevExpress.Utils.SuperToolTip sttCut = new DevExpress.Utils.SuperToolTip();
            // Cut, copy and the three paste variants all follow the two-item pattern, with the
            // shortcut carried in the title resource.
            DevExpress.Utils.ToolTipTitleItem tttiCut = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiCut = new DevExpress.Utils.ToolTipItem();


            DevExpress.Utils.SuperToolTip sttCopy = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiCopy = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiCopy = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttPaste = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiPaste = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiPaste = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttPasteSpecial = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiPasteSpecial = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiPasteSpecial = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttPasteValue = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiPasteValue = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiPasteValue = new DevExpress.Utils.ToolTipItem();
            // ### Cut, Copy, Paste ### ///

            // ### Fill ### //
            DevExpress.Utils.SuperToolTip sttFillRight = new DevExpress.Utils.SuperToolTip();
            // The four fill directions each have a title and body; the left and up ones are wired
            // at the end of the method, after the chart items.
            DevExpress.Utils.ToolTipTitleItem tttiFillRight = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiFillRight = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttFillDown = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiFillDown = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiFillDown = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttInsert = new DevExpress.Utils.SuperToolTip();
            // The date-insert tooltip is title-only; it is assigned to uxInsertDate despite the
            // variable's shorter name.
            DevExpress.Utils.ToolTipTitleItem tttiInsert = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttFillLeft = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiFillLeft = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiFillLeft = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttFillUp = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiFillUp = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiFillUp = new DevExpress.Utils.ToolTipItem();
            // ### Fill ### //

            // ### Sorting ### //
            DevExpress.Utils.SuperToolTip sttSortCustom = new DevExpress.Utils.SuperToolTip();
            // Only custom sort has a body item; ascending and descending sort are title-only.
            DevExpress.Utils.ToolTipTitleItem tttiSortCustom = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiSortCustom = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttSortAsc = new DevExpress.Utils.SuperToolTip();
            // This title item uses the tsti prefix instead of ttti; it is still a ToolTipTitleItem
            // and is attached to uxSortAscending.
            DevExpress.Utils.ToolTipTitleItem tstiSortAsc = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttSortDesc = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiSortDesc = new DevExpress.Utils.ToolTipTitleItem();
            // ### Sorting ### //

            // ### Find and Replace ### //
            DevExpress.Utils.SuperToolTip sttFind = new DevExpress.Utils.SuperToolTip();
            // Find and replace tooltips are title-only.
            DevExpress.Utils.ToolTipTitleItem tttiFind = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttReplace = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiReplace = new DevExpress.Utils.ToolTipTitleItem();
            // ### Find and Replace ### //

            // ### Number Format ### //
            DevExpress.Utils.SuperToolTip sttFormatCells = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiFormatCells = new DevExpress.Utils.ToolTipTitleItem();

            DevExpress.Utils.SuperToolTip sttNumberFormat = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiNumberFormat = new DevExpress.Utils.ToolTipTitleItem();
            // Number format and both decimal tooltips have body text built by joining or
            // formatting resources below; format cells is title-only.
            DevExpress.Utils.ToolTipItem ttiNumberFormat = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttDecimalIncrease = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiDecimalIncrease = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiDecimalIncrease = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttDecimalDecrease = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiDecimalDecrease = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ttiDecimalDecrease = new DevExpress.Utils.ToolTipItem();
            // ### Number Format ### //

            // ### Chart Context Menu ### //
            DevExpress.Utils.SuperToolTip sttBarWidths = new DevExpress.Utils.SuperToolTip();
            // Chart context-menu tooltips hold only a body ToolTipItem with no title, so their
            // text is shown without a heading.
            DevExpress.Utils.ToolTipItem ttiBarWidths = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttPlotOn2Y = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiPlotOn2Y = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttShowAsCAGR = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiShowAsCAGR = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttIsPlaceholder = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiIsPlaceholder = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttTotalCascade = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiTotalCascade = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttIncludeInSort = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiIncludeInSort = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttShowBarLabel = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiShowBarLabel = new DevExpress.Utils.ToolTipItem();

            DevExpress.Utils.SuperToolTip sttBar100Percent = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem ttiBar100Percent = new DevExpress.Utils.ToolTipItem();

            // Edit in Excel is the one chart entry with a title as well as a body; the item is
            // declared before its SuperToolTip, which does not matter because nothing is wired
            // until later.
            DevExpress.Utils.ToolTipItem ttiEditInExcel = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip sttEditInExcel = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem tttiEditInExcel = new DevExpress.Utils.ToolTipTitleItem();
            // ### Chart Context Menu ### //

            tttiDeleteSheetColumn.Text = Resources.Delete_Sheet_Columns;
            // Items.Add order sets display order, so a title must be added before its body item to
            // appear above it.
            sttDeleteSheetColumn.Items.Add(tttiDeleteSheetColumn);
            uxDeleteSheetColumns.SuperTip = sttDeleteSheetColumn;

            tttiInsertSheetColumn.Text = Resources.Insert_Sheet_Column;
            sttInsertSheetColumn.Items.Add(tttiInsertSheetColumn);
            uxInsertSheetColumns.SuperTip = sttInsertSheetColumn;

            tttiDeleteSheetRow.Text = Resources.Delete_Sheet_Rows;
            sttDeleteSheetRow.Items.Add(tttiDeleteSheetRow);
            uxDeleteSheetRows.SuperTip = sttDeleteSheetRow;

            tttiInsertSheetRow.Text = Resources.Insert_Sheet_Rows;
            sttInsertSheetRow.Items.Add(tttiInsertSheetRow);
            uxInsertSheetRows.SuperTip = sttInsertSheetRow;
            // The handler is subscribed inside tooltip setup. C# events do not drop duplicates, so
            // each extra call of SetSuperToolTips adds another subscription and
            // uxInsertSheetRows_ItemClick then runs once per subscription on a single click.
            uxInsertSheetRows.ItemClick += new ItemClickEventHandler(uxInsertSheetRows_ItemClick);

            tttiDeleteRowsColumnsCells.Text = Resources.Delete_cells_Ctrl;
            // A LeftIndent of 6 shifts the body text right of the title; the same value is used
            // for every body item that sits under a title.
            ttiDeleteRowsColumnsCells.LeftIndent = 6;
            ttiDeleteRowsColumnsCells.Text = Resources.Delete_rows_columns_or_cells;
            // Title then description; the finished tooltip goes on uxDeleteCells.
            sttDeleteRowsColumnsCells.Items.Add(tttiDeleteRowsColumnsCells);
            sttDeleteRowsColumnsCells.Items.Add(ttiDeleteRowsColumnsCells);
            uxDeleteCells.SuperTip = sttDeleteRowsColumnsCells;

            tttiInsertRowsColumnsCells.Text = Resources.Insert_Rows__Columns__or_Cells;
            ttiInsertRowsColumnsCells.LeftIndent = 6;
            ttiInsertRowsColumnsCells.Text = Resources.Add_new_rows_columns_or_cells;
            sttInsertRowsColumnsCells.Items.Add(tttiInsertRowsColumnsCells);
            sttInsertRowsColumnsCells.Items.Add(ttiInsertRowsColumnsCells);
            // Uses the same two-item layout as the delete tooltip, attached to uxInsertCells.
            uxInsertCells.SuperTip = sttInsertRowsColumnsCells;


            tttiCut.Text = Resources.Cut_Ctrl_X;
            ttiCut.LeftIndent = 6;
            ttiCut.Text = Resources.Cut_the_selection_from_documen;
            sttCut.Items.Add(tttiCut);
            sttCut.Items.Add(ttiCut);
            // Each clipboard tooltip below repeats this layout: shortcut title, indented
            // description, then assignment to the matching ux item.
            uxCut.SuperTip = sttCut;


            tttiCopy.Text = Resources.Copy_Ctrl_C;
            ttiCopy.LeftIndent = 6;
            ttiCopy.Text = Resources.Copy_the_selection_from_docume;
            sttCopy.Items.Add(tttiCopy);
            sttCopy.Items.Add(ttiCopy);
            uxCopy.SuperTip = sttCopy;


            tttiPaste.Text = Resources.Paste_Ctrl_V;
            ttiPaste.LeftIndent = 6;
            ttiPaste.Text = Resources.Paste_the_contents_of_the_Clip;
            sttPaste.Items.Add(tttiPaste);
            sttPaste.Items.Add(ttiPaste);
            uxPaste.SuperTip = sttPaste;


            tttiPasteSpecial.Text = Resources.Paste_Special_Ctrl_Alt_V;
            ttiPasteSpecial.LeftIndent = 6;
            ttiPasteSpecial.Text = Resources.Invoke_Paste_Special_dialog;
            sttPasteSpecial.Items.Add(tttiPasteSpecial);
            sttPasteSpecial.Items.Add(ttiPasteSpecial);
            // The Paste Special dialog tooltip uses a resource whose title carries a three-key
            // shortcut.
            uxPasteSpecial.SuperTip = sttPasteSpecial;


            tttiPasteValue.Text = Resources.Paste_Value_Ctrl_Shift_V;
            ttiPasteValue.LeftIndent = 6;
            ttiPasteValue.Text = Resources.Same_as_Paste_Special_but_goes;
            sttPasteValue.Items.Add(tttiPasteValue);
            sttPasteValue.Items.Add(ttiPasteValue);
            // The paste-value description is a separate resource from the paste-special one,
            // though both follow the same layout.
            uxPasteValue.SuperTip = sttPasteValue;


            tttiFillRight.Text = Resources.Fill_Right;
            ttiFillRight.LeftIndent = 6;
            ttiFillRight.Text = Resources.Copy_pattern_from_leftmost_sel;
            sttFillRight.Items.Add(tttiFillRight);
            sttFillRight.Items.Add(ttiFillRight);
            // The fill descriptions name the edge of the selection the pattern is copied from,
            // matching the direction of the fill.
            uxFillRight.SuperTip = sttFillRight;

            tttiFillDown.Text = Resources.Fill_Down_Ctrl_D;
            ttiFillDown.LeftIndent = 6;
            ttiFillDown.Text = Resources.Copy_pattern_from_topmost_sele;
            sttFillDown.Items.Add(tttiFillDown);
            sttFillDown.Items.Add(ttiFillDown);
            uxFillDown.SuperTip = sttFillDown;


            tttiInsert.Text = Resources.Insert_Date_Ctrl_Alt;
            sttInsert.Items.Add(tttiInsert);
            uxInsertDate.SuperTip = sttInsert;


            tttiSortCustom.Text = Resources.Custom_Sort;
            ttiSortCustom.LeftIndent = 6;
            // The description is split across two resources and joined here with no separator, so
            // any space between the parts must be inside the resources. string.Concat treats a
            // null part as empty instead of throwing.
            ttiSortCustom.Text = string.Concat(Resources.Invokes_Custom_Sort_dialog_whi, Resources._be_applied_to_selected_cells);
            sttSortCustom.Items.Add(tttiSortCustom);
            sttSortCustom.Items.Add(ttiSortCustom);
            uxSortCustom.SuperTip = sttSortCustom;

            // Sort ascending and descending show only a title, which carries the shortcut text.
            tstiSortAsc.Text = Resources.Sort_Smallest_to_Largest_Ctrl_;
            sttSortAsc.Items.Add(tstiSortAsc);
            uxSortAscending.SuperTip = sttSortAsc;

            tttiSortDesc.Text = Resources.Sort_Largest_to_Smallest_Ctrl_;
            sttSortDesc.Items.Add(tttiSortDesc);
            uxSortDescending.SuperTip = sttSortDesc;


            tttiFind.Text = Resources.Find_Ctrl_F;
            sttFind.Items.Add(tttiFind);
            uxFind.SuperTip = sttFind;

            tttiReplace.Text = Resources.Replace_Ctrl_H;
            sttReplace.Items.Add(tttiReplace);
            // Find and replace are attached as title-only tooltips.
            uxReplace.SuperTip = sttReplace;


            tttiFormatCells.Text = Resources.Format_Cells_Ctrl_1;
            sttFormatCells.Items.Add(tttiFormatCells);
            // The format-cells title holds its shortcut and has no body.
            uxFormatCells.SuperTip = sttFormatCells;

            tttiNumberFormat.Text = Resources.Number_Format;
            ttiNumberFormat.LeftIndent = 6;
            // Two resources are joined into one description, as for custom sort, with no separator
            // added.
            ttiNumberFormat.Text = string.Concat(Resources.Choose_how_values_in_cells_are, Resources.from_the_default__General_type_);
            sttNumberFormat.Items.Add(tttiNumberFormat);
            sttNumberFormat.Items.Add(ttiNumberFormat);
            uxNumberFormat.SuperTip = sttNumberFormat;
            // Sets a layout width, unrelated to the tooltip, on the number-format item. Any later
            // width assignment elsewhere would override it.
            uxNumberFormat.Width = 85;

            tttiDecimalIncrease.Text = Resources.Increase_Decimal;
            ttiDecimalIncrease.LeftIndent = 6;
            // string.Format puts Environment.NewLine into the resource's {0} placeholder, so the
            // description breaks onto a new line at that point. A resource with no {0} drops the
            // newline, and one with a higher index such as {1} throws FormatException.
            ttiDecimalIncrease.Text = string.Format(Resources.Show_more_precise_values_by_0_, System.Environment.NewLine);
            sttDecimalIncrease.Items.Add(tttiDecimalIncrease);
            sttDecimalIncrease.Items.Add(ttiDecimalIncrease);
            uxIncreaseDecimal.SuperTip = sttDecimalIncrease;

            tttiDecimalDecrease.Text = Resources.Decrease_Decimal;
            ttiDecimalDecrease.LeftIndent = 6;
            // Same newline substitution as the increase tooltip, using the matching "less precise"
            // resource.
            ttiDecimalDecrease.Text = string.Format(Resources.Show_less_precise_values_by_0_, System.Environment.NewLine);
            sttDecimalDecrease.Items.Add(tttiDecimalDecrease);
            sttDecimalDecrease.Items.Add(ttiDecimalDecrease);
            uxDecreaseDecimal.SuperTip = sttDecimalDecrease;


            // Chart tooltips from here on add a single body item with the default indent, since
            // there is no title for the text to sit under.
            ttiBarWidths.Text = Resources.Set_as_Bar_Width;
            sttBarWidths.Items.Add(ttiBarWidths);
            uxBarWidths.SuperTip = sttBarWidths;

            ttiPlotOn2Y.Text = Resources.Plot_on_2Y_Axis;
            sttPlotOn2Y.Items.Add(ttiPlotOn2Y);
            // Attached to the plot-on-second-axis item.
            uxPlotOn2YAxis.SuperTip = sttPlotOn2Y;

            ttiShowAsCAGR.Text = Resources.Bar_as_CAGR_Column;
            sttShowAsCAGR.Items.Add(ttiShowAsCAGR);
            uxShowAsCAGR.SuperTip = sttShowAsCAGR;

            ttiIsPlaceholder.Text = Resources.Set_as_Placeholder_Bar;
            sttIsPlaceholder.Items.Add(ttiIsPlaceholder);
            // Placeholder, total-cascade and include-in-sort items each get a one-line body
            // tooltip in the same way.
            uxIsPlaceholderBar.SuperTip = sttIsPlaceholder;

            ttiTotalCascade.Text = Resources.Set_as_Total_Cascade_Bar;
            sttTotalCascade.Items.Add(ttiTotalCascade);
            uxIsTotalCascadeBar.SuperTip = sttTotalCascade;

            ttiIncludeInSort.Text = Resources.Include_in_Sort;
            sttIncludeInSort.Items.Add(ttiIncludeInSort);
            uxIncludeInSort.SuperTip = sttIncludeInSort;

            ttiShowBarLabel.Text = Resources.Show_Bar_Label;
            sttShowBarLabel.Items.Add(ttiShowBarLabel);
            // Bar label and 100-percent items follow the same single-item pattern.
            uxShowBarLabel.SuperTip = sttShowBarLabel;

            ttiBar100Percent.Text = Resources.Set_as_100_Percent;
            sttBar100Percent.Items.Add(ttiBar100Percent);
            uxSerie100Percent.SuperTip = sttBar100Percent;

            // The Edit in Excel tooltip goes to mnuEditInExcel, not a ux item, and uses the
            // titled, indented layout.
            tttiEditInExcel.Text = Resources.Edit_in_Excel_Ctrl_Shift_E;
            ttiEditInExcel.LeftIndent = 6;
            ttiEditInExcel.Text = Resources.Opens_MS_Excel_to_edit_chart_d;
            sttEditInExcel.Items.Add(tttiEditInExcel);
            sttEditInExcel.Items.Add(ttiEditInExcel);
            mnuEditInExcel.SuperTip = sttEditInExcel;


            // Fill left and fill up are wired last; since each tooltip is independent, where they
            // are set in the method does not change the result.
            tttiFillLeft.Text = Resources.Fill_Left;
            ttiFillLeft.LeftIndent = 6;
            ttiFillLeft.Text = Resources.Copy_pattern_from_rightmost_se;
            sttFillLeft.Items.Add(tttiFillLeft);
            sttFillLeft.Items.Add(ttiFillLeft);
            uxFillLeft.SuperTip = sttFillLeft;

            tttiFillUp.Text = Resources.Fill_Up;
            ttiFillUp.LeftIndent = 6;
            ttiFillUp.Text = Resources.Copy_pattern_from_bottommost_s;
            sttFillUp.Items.Add(tttiFillUp);
            sttFillUp.Items.Add(ttiFillUp);
            // Completes the fill-up tooltip with the same title, indented body and assignment used
            // for fill right and fill down.
            uxFillUp.SuperTip = sttFillUp;

        }
        #endregion
    }
}
