/*
 * Lays out header cells for two sheet modes and routes the context-menu edit commands (cut, copy,
 * paste, paste special, paste values, format, insert cells) to the spreadsheet view wview. Most
 * commands first check CanModifySelection, and several also check IsSheetActive, before touching
 * the view. Header setup wraps its work in SessionUI.MakeThreadLocal and restores the returned
 * culture with ResumeThreadLocal. Paste and PasteSpecial clear conditionsShown before calling the
 * view, then raise PasteConditionalFormat if the flag is set once the call returns. Dialogs run
 * inside a FindReplaceScope.Guard on findReplace.
 */
using System;
using System.Windows.Forms;
using SpreadsheetGear;
using SYROREL.RenreTra;
using SYROREL.UserInterface;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using SYROREL.ExchangeEngine;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using SpreadsheetGear.Windows.Forms;
using System.Drawing;
using MG.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.Serialization.Formatters.Soap;
using System.Globalization;
using OperatingSystem = SYROREL.RenreTra.OperatingSystem;

namespace Wizard2004
{
	public partial class SheetControl : UserControl
	{
		#region Spider

        /// <summary>
        /// Splits the parent's width evenly across the first 11 columns. With a width of 885, the
        /// integer division gives 80, and each ColumnWidth becomes 80 / 7.59, about 10.54.
        /// </summary>
        public void SetupSpiderHeaders()
        {
            CultureInfo c = SessionUI.MakeThreadLocal();

            DisableRowColumnHeaders(1, 1);

            HideSpreadsheetColumns(11, true);
            try
            {
                // If Parent is null or a cell access throws, the exception is logged and the
                // widths stay as they were.
                var size = Parent.Size;
                float width = size.Width / 11;
                // When RetainLayout is set, the widths are left alone and only the header and
                // column setup above runs.
                if (!RetainLayout)
                {
                    for (int i = 0; i < 11; i++)
                        wview.ActiveWorksheet.Cells.Cells[0, i].ColumnWidth = width / 7.59;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetupSpiderHeaders", e);
            }

            // Restores the culture captured by MakeThreadLocal at the start of the method.
            SessionUI.ResumeThreadLocal(c);
        }
		#endregion Spider

		#region Job Aid

        /// <summary>
        /// IsUpdating and BeginUpdate are paired with resets in the finally block, so the early
        /// return below still ends the update and restores the culture.
        /// </summary>
        public void SetupBarHeaders()
        {
            CultureInfo threadLocal = SessionUI.MakeThreadLocal();
            IsUpdating = true;
            BeginUpdate();
            try
            {
                string headerText = "";
                IRange selection = wview.ActiveWorksheet.Cells[0, 0];
                // If cell [0,0] already shows headerText, the header is treated as set up and
                // nothing else changes.
                if (selection.Text.Equals(headerText))
                {
                    return;
                }

                // do not manipulate the header if we are retaining layout
                if (!RetainLayout)
                {
                    HideSpreadsheetColumns(0, false);
                    selection.ColumnWidth = 26.75;
                }

                selection.Value = "";

                // add lines to bar columns from 0 to 3
                for (int i = 0; i < 4; i++)
                    FormatBarHeaderCell(i);

                DisableRowColumnHeaders(1, 1);
            }
            finally
            {
                IsUpdating = false;
                EndUpdate();
                SessionUI.ResumeThreadLocal(threadLocal);
            }
        }

        /// <summary>
        /// Gives one row-0 cell a light cyan fill and thin light-gray borders.
        /// </summary>
        private void FormatBarHeaderCell(int column)
        {
            // create a temp format range
            IRange c = wview.ActiveWorksheet.Cells[0, column];

            // set the interior color, the line weight and the outside line color
            c.Interior.Color = Color.FromArgb(204, 255, 255);
            c.Borders.Weight = BorderWeight.Thin;
            c.Borders.Color = System.Drawing.Color.LightGray;
        }
        #endregion Job Aid

        #region Edit

        /// <summary>
        /// The image indexes refer to positions in the shared imageList, so reordering that list
        /// changes which icon each item shows.
        /// </summary>
        private void FormSheetControl_Load(object sender, EventArgs e)
        {
            // Set ContextMenuStrip images...
            cellContextMenu.ImageList = imageList;
            chartContextMenu.ImageList = imageList;

            cutMenuItem.ImageIndex = 0;
            copyMenuItem.ImageIndex = 1;
            pasteMenuItem.ImageIndex = 2;
            pasteSpecialMenuItem.ImageIndex = 3;
            pasteValueMenuItem.ImageIndex = 4;
            fontMenuItem.ImageIndex = 5;
            insertTimeMenuItem.ImageIndex = 16;
            deleteCellsMenuItem.ImageIndex = 10;
            insertCellsMenuItem.ImageIndex = 11;
            copyDownMenuItem.ImageIndex = 12;
            copyRightMenuItem.ImageIndex = 13;
            copyUpMenuItem.ImageIndex = 14;
            copyLeftMenuItem.ImageIndex = 15;
            sortMenuItem.ImageIndex = 18;
            sortAscendingMenuItem.ImageIndex = 19;
            sortDescendingMenuItem.ImageIndex = 20;

            // Add the Go... menu item as the last one
            ToolStripMenuItem GotoMenuItem = wview.ContextMenuStrip.Items[langGWFB.TP7Ar1B5Wvj(19387)] as ToolStripMenuItem;
            GotoMenuItem.ShortcutKeys = Keys.G | Keys.Control;
            cellContextMenu.Items.Add(GotoMenuItem);

            // Set this active ContextMenuStrip
            wview.ContextMenuStrip = cellContextMenu;
        }

        /// <summary>
        /// Custom accessors store subscribers in the pasteConditionalFormatHandler field, which
        /// OnPasteConditionalFormat invokes.
        /// </summary>
        public event EventHandler PasteConditionalFormat
        {
            add { pasteConditionalFormatHandler += value; }
            remove { pasteConditionalFormatHandler -= value; }
        }

        private void OnPasteConditionalFormat()
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot cause a null invocation.
            var handler = pasteConditionalFormatHandler;
            if (handler != null) handler(this, new EventArgs());
        }

        public void PasteSpecial()
        {
            if (!CanModifySelection()) return;

            using (new FindReplaceScope.Guard(findReplace))
            {
				PasteSpecial form = new PasteSpecial();
			    form.StartPosition = FormStartPosition.CenterParent;
				// Only an OK result pastes. Cancelling the dialog leaves the sheet and
				// conditionsShown as they were.
				if (form.ShowDialog() == DialogResult.OK)
				{
                    conditionsShown = false;
					wview.PasteSpecial(form.PasteType, form.PasteOperation, 
						form.SkipBlanksCells, form.TransposeCells);

                    if (conditionsShown)
                    {
                        OnPasteConditionalFormat();
                        conditionsShown = false;
                    }
				}
			}
        }

        /// <summary>
        /// Returns true only when the clipboard has no Excel range or the range fits the 256-column
        /// by 65536-row grid. Every other path returns false, so Paste never hands oversized
        /// content to the view.
        /// </summary>
        private bool CanPasteClipboard()
        {
            try
            {
                var excelRange = ExcelClipboard.GetRange();

                // For example, a range starting at column 250 with 10 columns gives 260 > 256, so
                // it counts as too big.
                bool clipboardIsTooBig = excelRange != null && 
                    (excelRange.Column + excelRange.Columns.Count > 256
                    || excelRange.Row + excelRange.Rows.Count > 65536);

                if (! clipboardIsTooBig) return true;

                DialogResult result = RuntimeUserMessage.DisplayUserMessage(
                    Resources.Paste256.ReplaceNewLine(),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Error);

                if (result == DialogResult.Cancel) return false;

                // Choosing No replaces the clipboard contents, and the paste still stops.
                if (result == DialogResult.No)
                {
                    ReplaceClipboard();
                    return false;
                }

                // Choosing Yes writes the clipboard text cell by cell under the view lock.
                // EndUpdate and ReleaseLock run in the finally block even if writing fails.
                this.wview.GetLock();
                try
                {
                    this.wview.BeginUpdate();
                    var selectRange = wview.RangeSelection[0, 0];
                    // Builds a block the size of the Excel range, anchored at the selection's
                    // top-left cell. A 3-row, 2-column range gives [0, 0, 2, 1], and its formats
                    // and formulas are cleared first.
                    var fitRange = selectRange[0, 0,
                            excelRange.Rows.Count - 1,
                            excelRange.Columns.Count - 1];
                    fitRange.ClearFormats();
                    fitRange.Formula = "";
                    // Rows are split on CRLF and cells on tab. Text ending in CRLF yields a final
                    // empty row, which writes one empty value into its first column.
                    var pastedRows = Clipboard.GetText().Split(
                        new string[] { "\r\n" }, 
                        StringSplitOptions.None);
                    for (int i = 0; i < pastedRows.Length; ++i)
                    {
                        var values = pastedRows[i].Split(
                            new string[] { "\t" }, 
                            StringSplitOptions.None);
                        for (int j = 0; j < values.Length; ++j)
                        {
                            selectRange[i, j].Value = values[j];
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors while writing are shown to the user instead of being rethrown. The
                    // method still returns false afterwards.
                    Shell.SysMessage.DisplayErrorMessage(e, null);
                }
                finally
                {
                    this.wview.EndUpdate();
                    this.wview.ReleaseLock();
                }
                
                return false;
            }
            catch
            {
                return false;
            }
        }

        public void Paste()
        {
            if (!IsSheetActive()) return;

            if (!CanModifySelection()) return;

            // A false result, including Cancel, ends the paste here. The view's own Paste is never
            // run on clipboard content that is too big.
            if (! CanPasteClipboard())
            {
                return;
            }

            // The flag is cleared before the view pastes so that only this paste can trigger the
            // event. It is cleared again afterwards so that later pastes start fresh.
            conditionsShown = false;
            wview.Paste();

            if (!conditionsShown) return;

            OnPasteConditionalFormat();
            conditionsShown = false;
        }

		/// <summary>
		/// Copy, like Cut, requires a modifiable selection, so it is refused wherever editing is
		/// refused.
		/// </summary>
		public void Cut()
		{
			if (IsSheetActive())
			{
				if (CanModifySelection())
				{
                    wview.Cut();
				}
			}
		}

		public void Copy()
		{
			if (IsSheetActive())
			{
				if (CanModifySelection())
				{
                    wview.Copy();
				}
			}
		}

        public void Format()
        {
            // Protected sheets are rejected before FormatChangeMode is set, so that flag is never
            // left on.
            if (ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            FormatChangeMode = true;
            using (new FindReplaceScope.Guard(findReplace))
            {
                try
                {
                    FormatCells form = new FormatCells(wview);
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                    // Subscribers get the applied-format count, positive on OK and negated
                    // otherwise. Three applies followed by Cancel report -3.
                    if (this.formatChangesCompleted != null)
                        this.formatChangesCompleted(this, form.DialogResult == DialogResult.OK ? form.ApplyFormatCount : -form.ApplyFormatCount);
                }
                finally
                {
                    // Runs even if the dialog throws, so FormatChangeMode is always reset and the
                    // cursor is put back.
                    FormatChangeMode = false;
                    PutCursorUponRectangle();
                }
            }
        }

        /// <summary>
        /// Counts as the whole sheet only when the selection covers entire rows and entire columns
        /// at the same time.
        /// </summary>
        private bool CheckNotWholeSheetSelected()
        {
            if (wview.RangeSelection.IsEntireRows && wview.RangeSelection.IsEntireColumns)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.Command_cannot_be_used_when_al);
                return false;
            }

            return true;
        }

        public void InsertCells()
        {
            // The checks run in order: modifiable selection, not the whole sheet, then sheet not
            // protected. Each failure returns before anything is inserted.
            if (!CanModifySelection()) return;

            if (!CheckNotWholeSheetSelected()) return;

            if (ActiveWorksheet.ProtectContents)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.ProtectedSpreadsheet);
                return;
            }

            try
            {
                using (new WaitScope.Guard())
                {
                    // An entire-row selection inserts rows directly. An entire-column selection
                    // inserts columns directly only when allowColumnInsert is set; otherwise it falls
                    // through to the dialog.
                    if (wview.RangeSelection.IsEntireRows)
                        wview.RangeSelection.EntireRow.Insert();
                    else if (wview.RangeSelection.IsEntireColumns && allowColumnInsert)
                        wview.RangeSelection.EntireColumn.Insert();
                    else
                    {
                        using (new FindReplaceScope.Guard(findReplace))
                        {
                            InsertCells form = new InsertCells(allowColumnInsert);
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // A dialog result that matches none of the four options inserts
                                // nothing.
                                if (form.GetInsertOption() == InsertOption.EntireRow)
                                    wview.RangeSelection.EntireRow.Insert();
                                else if (form.GetInsertOption() == InsertOption.EntireColumn)
                                    wview.RangeSelection.EntireColumn.Insert();
                                else if (form.GetInsertOption() == InsertOption.ShiftCellsRight)
                                    wview.RangeSelection.Insert(InsertShiftDirection.Right);
                                else if (form.GetInsertOption() == InsertOption.ShiftCellsDown)
                                    wview.RangeSelection.Insert(InsertShiftDirection.Down);
                            }
                        }
                    }

                    // After any insert path, cell [1,0] gets a transparent fill, with IsUpdating
                    // set around the change.
                    IsUpdating = true;
                    ((SpreadsheetGear.IRange)wview.ActiveWorksheet.Cells[1, 0]).Interior.Color = Color.Transparent;
                    IsUpdating = false;
                }
            }
            catch (Exception e)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, e.Message);
            }
        }

        #endregion Edit

        /// <summary>
        /// Pastes values only, with no arithmetic operation, no blank skipping and no transposing.
        /// Unlike Paste, it neither checks the clipboard size nor raises PasteConditionalFormat.
        /// </summary>
        public void PasteValue()
        {
            if (IsSheetActive())
            {
                if (CanModifySelection())
                {
                    wview.PasteSpecial(PasteType.Values, PasteOperation.None, false, false);
                }
            }
        }
    }
}
