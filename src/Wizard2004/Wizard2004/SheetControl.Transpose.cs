/*
 * Extends SheetControl with a routine that rebuilds a workbook's color palette, a switch between
 * read-only and editable modes, and a set of toolbar click handlers. Most handlers do no work
 * themselves: each raises a public event whose accessors store subscribers in a private handler
 * field. Raising code checks that field for null first, so a click with no subscriber does
 * nothing. Panel moves carry a next or previous flag in their event arguments. The transpose and
 * switch events pass empty arguments, so a subscriber reads extra state such as
 * TransposePartiallyState from the control itself.
 */
namespace Wizard2004 {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;
    using SpreadsheetGear;
    using DevExpress.XtraBars;
    
    public partial class SheetControl : UserControl {

        
        #region SpreadSheetGear

        /// <summary>
        /// Fills the palette in three passes, stopping once every slot is set. Example: with 56
        /// slots, 10 standard colors and 30 wizard colors, slots 0–9 take the standard colors,
        /// slots 10–39 take the wizard colors in sorted order, and slots 40–55 take the filler
        /// color.
        /// </summary>
        public static void ResetConditionalFormatColors(IWorkbook wb) {
            WizColor[] wizardColors = WizardColors.Current.SortedItemList;
            Color[] standardColors = Settings.Current.StandardColors;
            int colorCount = (wb.Colors.Count);
            int nextIndex = 0;
            for (int i = 0; (i < standardColors.Length); i++) {
                // A standard list longer than the palette is cut off at the last slot.
                if ((i > (colorCount - 1))) {
                    break;
                }
                wb.Colors[i] = ((SpreadsheetGear.Drawing.Color)(standardColors[i]));
                nextIndex = (nextIndex + 1);
            }
            // At this point nextIndex already equals the palette size, so nothing is left to fill.
            if ((standardColors.Length >= colorCount)) {
                return;
            }
            for (int j = 0; (j <= (wizardColors.Length - 1)); j++) {
                if ((nextIndex > (colorCount - 1))) {
                    break;
                }
                wb.Colors[nextIndex++] = ((SpreadsheetGear.Drawing.Color)(wizardColors[j].Color));
            }
            if ((nextIndex < colorCount)) {
                for (int k = nextIndex; (k < colorCount); k++) {
                    // FromArgb with three components gives full alpha, so the filler is
                    // Transparent's RGB drawn opaque, not a transparent color.
                    wb.Colors[k] = ((SpreadsheetGear.Drawing.Color)(Color.FromArgb(Color.Transparent.R, Color.Transparent.G, Color.Transparent.B)));
                }
            }
        }

        #endregion SpreadSheetGear

        /// <exclude />
        public void MakeReadonly(bool isReadonly) {
            // Protects the sheet and then disables every bar item except those tagged "NoDisable"
            // and menuClose. Unprotecting re-enables the same items.
            this.ActiveWorksheet.ProtectContents = (isReadonly);
            foreach (BarItem item in barManager.Items) {
                if (("NoDisable".Equals(item.Tag) || (item == this.menuClose))) {
                    continue;
                }
                item.Enabled = (!(isReadonly));
            }
            // The first character of the control's Tag picks the status message. That character is
            // then removed and the rest stored back, so a later read-only call acts on the
            // remaining text. For example, "C12" shows the conditional formatting warning and
            // leaves "12" in Tag.
            String tag = (this.Tag as String);
            if ((isReadonly && (tag != null))) {
                if (tag.StartsWith("F")) {
                    positionStatusItem.Caption = Resources.ProtectedSpreadsheet;
                }
                else if (tag.StartsWith("C")) {
                    positionStatusItem.Caption = Resources.ConditionalFormattingWarning;
                    // This has to come after the loop, which would otherwise disable it again.
                    mnuEditInExcel.Enabled = true;
                }
                if ((tag.Length > 0)) {
                    tag = tag.Substring(1);
                }
                this.Tag = tag;
            }
            // In read-only mode the close button is shown and enabled after the loop has run. In
            // editable mode it is hidden.
            if (isReadonly) {
                closeButton.Visibility = BarItemVisibility.Always;
                closeButton.Enabled = true;
                positionStatusItem.Enabled = true;
            }
            else {
                closeButton.Visibility = BarItemVisibility.Never;
            }
            // The status item follows the same rule, so its caption is only visible while the
            // sheet is read-only.
            if (isReadonly) {
                positionStatusItem.Visibility = BarItemVisibility.Always;
                closeButton.Enabled = true;
                positionStatusItem.Enabled = true;
            }
            else {
                positionStatusItem.Visibility = BarItemVisibility.Never;
            }
        }

        private void mnuSwitchRowsColumnsTask_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Passes true to the enable/disable callback, if one is set.
        /// </summary>
        private void menuEditModeConvert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if ((enablerDisablerHandler != null)) {
                enablerDisablerHandler(this, true);
            }
        }

        
        #region Panel Transition LAN-2431 and others

        
        private void barButtonNextInputOutput_ItemClick(object sender, EventArgs e) {
            // Asks subscribers to move to the next task pane. The handler below asks for the
            // previous one.
            this.MoveToPanel(true);
        }
        
        private void barButtonPreviousInputOutput_ItemClick(object sender, EventArgs e) {
            this.MoveToPanel(false);
        }

        /// <exclude />
        public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest {
            add 
            {
                // Subscribers go into moveToTaskPaneHandlers, which MoveToPanel invokes directly.
                moveToTaskPaneHandlers += value;
            }
            remove 
            {
                moveToTaskPaneHandlers -= value;
            }
        }

        /// <exclude />
        protected void MoveToPanel(bool next) {
            if ((moveToTaskPaneHandlers != null)) {
                // The boolean travels in the event arguments, so the subscriber decides what
                // "next" means.
                moveToTaskPaneHandlers(this, new MoveToTaskPaneRequestEventArgs(next));
            }
        }

        #endregion


        
        #region Transposition

        private void barButtonTransposeData_ItemClick(object sender, ItemClickEventArgs e) {
            // Raises TransposeData with empty arguments.
            this.ExecTransposeDataChart();
        }

        /// <summary>Occurs when the user wants to transpose data.</summary>
        /// <exclude />
        public event EventHandler TransposeData {
            add 
            {
                transposeDataHandler += value;
            }
            remove 
            {
                transposeDataHandler -= value;
            }
        }

        private void ExecTransposeDataChart() {
            if ((transposeDataHandler != null)) {
                // Any subscriber registered through TransposeData is called here with the control
                // as sender.
                transposeDataHandler(this, new System.EventArgs());
            }
        }

        
        /// <summary>Occurs when the user wants to switch rows and columns.</summary>
        /// <exclude />
        public event EventHandler SwitchRowsColumns {
            add 
            {
                switchRowsColumnsHandler += value;
            }
            remove 
            {
                switchRowsColumnsHandler -= value;
            }
        }

        private void ExecSwitchRowsColumns(bool transposePartially) {
            if ((switchRowsColumnsHandler != null)) {
                // Subscribers get empty arguments and can read TransposePartiallyState to learn
                // the checkbox setting.
                switchRowsColumnsHandler(this, new System.EventArgs());
            }
        }

        ///<exclude />
        public bool TransposePartiallyState 
        {
            get
            {
                // Reflects the current check state of the partial-transpose menu item.
                return mnuTransposePartially.Checked;
            }
            set
            {
                // Sets the check through SetCheckedSilent rather than by assigning Checked.
                mnuTransposePartially.SetCheckedSilent(value);
            }
        }

        /// <exclude />
        private void mnuSwitchRowsColumns_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // The check state is read at click time.
            this.ExecSwitchRowsColumns(mnuTransposePartially.Checked);
        }

        #endregion


        
        #region TransposeChart

        
        private void barButtonTransposeChart_ItemClick(object sender, ItemClickEventArgs e) {
            this.ExecuteTransposeChartImpl();
        }

        /// <summary>Occurs when the user wants to transpose the chart.</summary>
        /// <exclude />
        public event EventHandler TransposeChart {
            add 
            {
                transposeChartHandlers += value;
            }
            remove 
            {
                transposeChartHandlers -= value;
            }
        }

        private void ExecuteTransposeChartImpl() {
            if ((transposeChartHandlers != null)) {
                // Follows the same null-check-then-invoke pattern as the other events.
                transposeChartHandlers.Invoke(this, new EventArgs());
            }
        }

        #endregion


        
        private void mnuClose_ItemClick(object sender, CancelEventArgs e) {
        }
    }
}
