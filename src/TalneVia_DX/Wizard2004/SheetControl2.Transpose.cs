/*
 * Connects the spreadsheet's ribbon and bar commands to the sheet's editing operations, switches
 * the sheet between read-only and editable states, and turns menu clicks into public events for
 * the owning form. Ribbon items are routed by item name to the clipboard, cell, formatting and
 * sort methods. Read-only mode protects the active worksheet, disables most bar items and shows an
 * enable-editing banner whose caption depends on the control's Tag. Panel navigation and transpose
 * requests are only raised as events, so subscribers carry out the actual work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraBars;

namespace Wizard2004
{
	public partial class SheetControl2 : System.Windows.Forms.UserControl, ISheetControl
    {
        /// <summary>
        /// Passing true attaches tbSeries as the context menu's ribbon toolbar, so it appears with
        /// the popup menu; false sets it to null and the menu opens without it.
        /// </summary>
        public void EnableMiniToolbar(bool enable)
        {
            sheetPopupMenu.RibbonToolbar = enable ? tbSeries : null;
        }

        private void barManager1_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Routes by the clicked item's Name; a name with no matching case does nothing, so a new
        /// ribbon item needs a case with exactly its Name.
        /// </summary>
        private void ribbonControl1_ItemClick(object sender, ItemClickEventArgs e)
        {
          switch (e.Item.Name)
            {
                case "uxCut":
                 Cut();
                    break;
                case "uxCopy":

                  Copy();
                    break;

                case "uxPaste":
                 Paste();
                  break;

                case "uxPasteSpecial":
                  PasteSpecial();
                 break;

                case "uxInsert":
                 InsertCells();
                 break;
                case "uxDelete":
                   DeleteCells();
                 break;


                case "uxClearConditionalFormat":
                    ClearConditionalFormat();
                 break;
                case "uxClearContent":
                    ClearContent();
                    break;
               case "uxFormatCells":
                 
                   Format();
                  break;

                case "uxSort":
                    Sort();
                    break;

                case "uxSortAZ":
                    SortAscending();
                    break;

                case "uxSortZA":
                
                   SortDescending();
                 break;
            }
        }

      public void MakeReadonly(bool isReadonly)
      {

        // The sheet is unprotected only if it is currently protected, so calling with false on an
        // editable sheet changes nothing here.
        if (isReadonly)
        {
          ActiveWorksheet.Protect("password",
                               WorksheetProtectionPermissions.Objects |
                               WorksheetProtectionPermissions.Scenarios);

        }
        else if (ActiveWorksheet.IsProtected)
          ActiveWorksheet.Unprotect("password");
        
        // Items tagged "COPY" and menuClose keep their current state, so copying and closing stay
        // usable while every other bar item follows the read-only flag.
        foreach (BarItem xItem in barManager.Items)
        {
          if ("COPY".Equals(xItem.Tag)) continue;
          if (xItem == menuClose) continue;
          xItem.Enabled = !isReadonly;
        }


        // A non-string Tag gives null and skips this block. The first character picks the banner
        // caption and is then stripped and written back. For example, Tag "LF" shows the protected
        // caption and leaves "F", so the next read-only call shows the formatting warning and
        // leaves "".
        string tag = Tag as string;

        if (isReadonly && tag != null)
        {
          if (tag.StartsWith("L"))
          {
            staticEnabledEditing.Caption = Resources.ProtectedSpreadsheet;
          }
          else if (tag.StartsWith("F"))
          {
            staticEnabledEditing.Caption = Resources.ConditionalFormattingWarning;
           
            mnuEditInExcel.Enabled = true;
          }

          if (tag.Length > 0) tag = tag.Substring(1);
          Tag = tag;
        }

        // The enable-editing button and its caption are visible only while read-only and hidden
        // otherwise.
        if (isReadonly)
        {
          btnEnableEditing.Visibility = BarItemVisibility.Always;
          btnEnableEditing.Enabled = true;
          staticEnabledEditing.Enabled = true;
        }
        else
        {
          btnEnableEditing.Visibility = BarItemVisibility.Never;
        }


        if (isReadonly)
        {
          staticEnabledEditing.Visibility = BarItemVisibility.Always;
          btnEnableEditing.Enabled = true;
          staticEnabledEditing.Enabled = true;
        }
        else
        {
          staticEnabledEditing.Visibility = BarItemVisibility.Never;
        }
      }

      private void btnNoAutoUpdate_Click(object sender, EventArgs e)
        {
           
        }

        private void btnEnableEditing_ItemClick(object sender, ItemClickEventArgs e)
      {
        // Passes true to any EnablerDisabler subscriber; with none attached, the click has no
        // effect.
        if (EnablerDisabler != null)
          EnablerDisabler(this, true);
      }

      private void menuNextPanel_Click(object sender, EventArgs e)
        {
            MoveToPanel(true);
        }

        private void menuPrevPanel_Click(object sender, EventArgs e)
        {
            MoveToPanel(false);
        }

        public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

        /// <summary>
        /// A true argument asks for the next task pane and false for the previous one; nothing is
        /// raised without subscribers.
        /// </summary>
        protected void MoveToPanel(bool next)
        {
            if (MoveToTaskPaneRequest != null)
                MoveToTaskPaneRequest(this, new MoveToTaskPaneRequestEventArgs(next));
        }

        private void mnuTransposeDataOnly_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            OnTransposeDataOnly();
        }

        public event EventHandler TransposeData;

        private void OnTransposeDataOnly()
        {
            TransposeData(this, new EventArgs());
        }

        public event EventHandler SwitchRowsColumns;

        /// <summary>
        /// The event carries empty arguments, so subscribers can read the check state through
        /// TransposePartiallyState.
        /// </summary>
        private void OnTransposePartially(bool toTranspose)
        {
           if (SwitchRowsColumns != null)
              SwitchRowsColumns(this, new EventArgs());
        }

        /// <summary>
        /// Exposes the check state of mnuTransposePartially so owners can read it or set it from
        /// code.
        /// </summary>
        public bool TransposePartiallyState
        {
            get { return mnuTransposePartially.Checked; }
            set { mnuTransposePartially.Checked = value; }

        }

        private void mnuTransposePartially_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnTransposePartially(mnuTransposePartially.Checked);
        }

        private void mnuTransposeChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnTransposeChart();
        }

        public event EventHandler TransposeChart;

        /// <summary>
        /// Raises TransposeChart with empty arguments only when a handler is attached.
        /// </summary>
        private void OnTransposeChart()
        {
            if (TransposeChart != null)
                TransposeChart(this, new EventArgs());
        }

        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void ribbonControl1_Click(object sender, EventArgs e)
        {

        }
    }
}
