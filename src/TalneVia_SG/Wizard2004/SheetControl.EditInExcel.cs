/*
 * Part of the SheetControl user control that wires keyboard shortcuts, popup and ribbon menu items
 * and undo/redo commands to the sheet's editing operations, with most workbook access wrapped in a
 * WorkbookLockGuard scope. Key presses and item clicks arrive in the handlers here and are routed
 * to methods such as Paste, CopyUp, SortRange or RecalculateWorkbook, or turned into the
 * EditInExcel and CloseClicked events. Those two events keep their subscribers in private delegate
 * fields that are updated with a compare-exchange loop. Disposal detaches the control from the
 * session's undo-stack notifications, and a static helper rebuilds a workbook's color palette from
 * configured colors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Threading;
using SpreadsheetGear;
using Wizard2004;
using DevExpress.XtraEditors;
using Guard;

namespace Wizard2004
{
    public partial class SheetControl : UserControl, ISheetControl
    {
        #region Implemenation of IDisposable
        /// <summary>
        /// When called from Dispose rather than from a finalizer, this detaches from
        /// Session.UndoStackChanged so the session no longer calls OnSheetStateChanged on a
        /// disposed control. It then clears SpreadSheetManager and disposes the designer components
        /// before the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Session.UndoStackChanged -= OnSheetStateChanged;
                SpreadSheetManager = null;
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region ISheetControl
        /// <summary>
        /// Handles sheet shortcuts. Shift+Alt+Space and Alt+Space act only when the control sits in
        /// a PanelControl. Escape closes, F9 recalculates, and Return pastes when the clipboard
        /// holds spreadsheet XML. Any other key falls through without being marked handled.
        /// </summary>
        private void HandleKeyDown(object e, KeyEventArgs o)
        {
            if (o.Modifiers == (Keys.Shift | Keys.Alt))
            {
                if (o.KeyCode == Keys.Space && this.Parent is PanelControl)
                {
                    using (new WorkbookLockGuard())
                    {
                        if (WorkbookView.RangeSelection != null)
                        {
                            // The row expansion reads RangeSelection again, so it applies to the
                            // column-wide range the previous line just selected, not to the
                            // original cells.
                            WorkbookView.RangeSelection.EntireColumn.Select();
                            WorkbookView.RangeSelection.EntireRow.Select();
                        }
                    }
                }
            }
            else if (o.Modifiers == (Keys.Alt) && o.KeyCode == Keys.Space)
            {
                if (this.Parent is PanelControl)
                {
                    using (new WorkbookLockGuard())
                    {
                        if (WorkbookView.RangeSelection != null)
                        {
                            WorkbookView.RangeSelection.EntireColumn.Select();
                        }
                    }
                }
                // Alt+Space ends here whether or not anything was selected, so it never reaches
                // the Escape, F9 or Return checks.
                return;
            }

            if (o.KeyCode == Keys.ControlKey) return;
            if (o.KeyCode == Keys.Escape)
            {
                OnCloseClicked();
                return;
            }
            if (o.KeyCode == Keys.F9)
            {
                RecalculateWorkbook();
                o.Handled = true;
                return;
            }
            // Only Return continues. Shift+Alt+Space also reaches this point and leaves here.
            if (o.KeyCode != Keys.Return) return;

            // Any exception here is swallowed, including one from a null data object or a
            // clipboard that cannot be opened, so Return then simply does nothing.
            try
            {
                IDataObject data = Clipboard.GetDataObject();
                data.GetFormats();
                ArrayList DataFormats = new ArrayList(data.GetFormats());
                // Pastes only when the clipboard offers the "XML Spreadsheet" format. Any other
                // clipboard content leaves Return unhandled.
                if (DataFormats.Contains("XML Spreadsheet"))
                { 
                    Paste();
                    o.Handled = true;
                    // The clipboard no longer offers the XML format after this, so a second Return
                    // does not paste the same data again.
                    Clipboard.Clear();
                }
            }
            catch
            {
            }
        }

        private void OnToggleFormulasClicked(object e, EventArgs o)
        {
            using (new WorkbookLockGuard())
            {
                // Flips between showing formulas and showing values for the active worksheet
                // window only.
                WorkbookView.ActiveWorksheetWindowInfo.DisplayFormulas = !WorkbookView.ActiveWorksheetWindowInfo.DisplayFormulas;
            }
        }

        private void OnMenuBeforePopup(object e, EventArgs o)
        {
        }

        /// <summary>
        /// Enables the clear-content button; DisableRangeItem turns it off again.
        /// </summary>
        private void EnableRangeItem(object e, EventArgs o)
        {
            clearContentButton.Enabled = true;
        }

        private void DisableRangeItem(object e, EventArgs o)
        {
            clearContentButton.Enabled = false;
        }

        /// <summary>
        /// The event stores its handlers in contentChanged. Each accessor reads the field, builds
        /// the combined or reduced delegate, and swaps it in with Interlocked.CompareExchange. If
        /// another thread changed the field in the meantime, the exchange returns that newer value
        /// and the loop retries on it, so no concurrent subscription is lost.
        /// </summary>
        public event EventHandler EditInExcel
        {
            add
            {
                EventHandler eventHandler = contentChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref contentChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = contentChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref contentChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// Called from both the menu item handler and a plain event handler; it does nothing when
        /// no one has subscribed to EditInExcel.
        /// </summary>
        private void RaiseEditInExcel()
        {
            if (contentChanged != null)
            {
                contentChanged(this, new EventArgs());
            }
        }

        private void OnEditInExcelItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            RaiseEditInExcel();
        }
        private void OnEditInExcelEvent(object e, EventArgs o)
        {
            RaiseEditInExcel();
        }
        #endregion

        /// <summary>
        /// Joins the areas in reverse order with commas into one range reference, so ["A1",
        /// "B2:C3"] selects "B2:C3,A1". An empty list builds an empty string and leaves the
        /// selection unchanged; a null list throws at the Count read.
        /// </summary>
        public void SetSelection(List<string> SelectionAreas)
        {
            string selection = "";

            for (int i = SelectionAreas.Count - 1; i >= 0; i--)
            {
                if (selection.Length > 0) selection += ",";
                selection += SelectionAreas[i];
            }

            using (new WorkbookLockGuard())
            {
                if (selection != "")
                {
                    ActiveWorksheet.Cells[selection].Select();

                }
            }
        }
        /// <summary>
        /// Mirrors the Edit in Excel menu item's enabled state directly, with no separate backing
        /// field.
        /// </summary>
        public bool EnableEditInExcel { get { return mnuEditInExcel.Enabled; } set { mnuEditInExcel.Enabled = value; } }

        /// <summary>
        /// The button and menu-item variants of each copy command route to the same method,
        /// CopyLeft here and CopyUp for the pair below.
        /// </summary>
        private void OnCopyLeftClicked(object e, EventArgs o)
        {
            CopyLeft();
        }

        private void OnCopyUpClicked(object e, EventArgs o)
        {
            CopyUp();
        }

        private void OnCopyUpItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            CopyUp();
        }



        private void OnCopyLeftItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            CopyLeft();
        }

        /// <summary>
        /// Commits the cell edit in progress. While a change is being handled, a call whose lParam
        /// equals the handle of the control two levels above symbolsMap's parent is ignored.
        /// errorShown is saved and cleared so the method can tell whether WorkbookView.EndEdit set
        /// it. If it did, editing resumes with SetEditing(true), and the caller's value is restored
        /// afterwards.
        /// </summary>
        public void EndEdit(nint lParam)
        {
            if (isHandlingChange)
            {
                Control host = symbolsMap.Parent;
                if (host != null && host.Parent != null && host.Parent.Parent != null && host.Parent.Parent.Handle == lParam) return;
            }
            bool previousErrorShown = errorShown;
            errorShown = false;
            WorkbookView.EndEdit();
            if (errorShown) SetEditing(true);
            errorShown = previousErrorShown;
        }

        #region ShowHide
        public ShowHideDelegate ShowHideMethod { get => this.showHideHandler; set => this.showHideHandler = value; }

        /// <summary>
        /// Does nothing when no ShowHideMethod is assigned; otherwise it passes the show flag
        /// straight to that delegate.
        /// </summary>
        internal void InvokeShowHide(bool show)
        {
            if (ShowHideMethod != null)
            {
                ShowHideMethod(show);
            }
        }
        #endregion

        /// <summary>
        /// Uses the same compare-exchange subscription scheme as EditInExcel, backed by
        /// closeClickedHandler.
        /// </summary>
        public event System.EventHandler<System.EventArgs> CloseClicked
        {
            add
            {
                EventHandler<EventArgs> eventHandler = closeClickedHandler;
                EventHandler<EventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref closeClickedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<EventArgs> eventHandler = closeClickedHandler;
                EventHandler<EventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref closeClickedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }
        private void OnCloseItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            OnCloseClicked();
        }

        /// <summary>
        /// Subscribers are notified before the parent form is closed, and only when the control is
        /// hosted directly in a Form. In any other container the method only raises the event.
        /// </summary>
        public void OnCloseClicked()
        {
            if (closeClickedHandler != null)
                closeClickedHandler(this, new System.EventArgs());

            if (Parent is Form)
            {
                (Parent as Form).Close();
            }
        }

        private void OnChartUndoItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            // Each undo and redo entry point passes its own ResourceStrings value to the session;
            // the menu items and the undo-stack handlers use different ones.
            Session.ChartPolicyUndo(ResourceStrings.Strings.TBTsuX3KLA(23686));
        }

        private void OnChartRedoItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            Session.ChartPolicyRedo(ResourceStrings.Strings.TBTsuX3KLA(23698));
        }

        private void OnUndoStackUndo(object e, EventArgs o)
        {
            Session.ChartPolicyUndo(ResourceStrings.Strings.TBTsuX3KLA(23710));
        }

        private void OnUndoStackRedo(object e, EventArgs o)
        {
            Session.ChartPolicyRedo(ResourceStrings.Strings.TBTsuX3KLA(23722));
        }

        /// <summary>
        /// Passing false detaches the tbSeries mini toolbar from the sheet popup menu by setting
        /// the property to null.
        /// </summary>
        public void EnableMiniToolbar(bool enable)
        {
            sheetPopupMenu.RibbonToolbar = enable ? tbSeries : null;
        }

        private void OnEmptyItemClicked(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
        }

        /// <summary>
        /// Dispatches ribbon and menu commands by comparing the clicked item's Name against
        /// ResourceStrings values in order. The first match runs, and an unmatched name does
        /// nothing.
        /// </summary>
        private void HandleRibbonCommand(object e, DevExpress.XtraBars.ItemClickEventArgs o)
        {
            string name = o.Item.Name;

            if (name == ResourceStrings.Strings.TBTsuX3KLA(23734)) Cut();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23748)) Copy();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23764)) Paste();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23782)) this.PasteSpecial();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23814)) this.InsertCells();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23834)) this.DeleteCells();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23854)) ClearConditionalFormat();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23906)) ClearContent();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23938)) Format();
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23968))
            {
                Sort();
            }
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(23984))
            {
                SortRange(SpreadsheetGear.SortOrder.Ascending);
            }
            else if (name == ResourceStrings.Strings.TBTsuX3KLA(24004))
            {
                SortRange(SpreadsheetGear.SortOrder.Descending);
            }
        }

        public void ResetConditionalFormatColors()
        {
            ResetConditionalFormatColors(ActiveWorkbook);
        }

        /// <summary>
        /// Overwrites the workbook palette in three passes: the standard colors from Settings
        /// first, then the sorted WizardColors, then filler for any slots left. With a 56-slot
        /// palette, 16 standard colors and 30 wizard colors, slots 0-15 get the standard colors,
        /// 16-45 the wizard colors and 46-55 the filler.
        /// </summary>
        public static void ResetConditionalFormatColors(IWorkbook wb)
        {
            using (new WorkbookLockGuard())
            {
                WizColor[] wizardColors = WizColor.WizardColors.SortedItemList;
                Color[] standardColors = Settings.Current.StandardColors;
                int count = wb.Colors.Count;
                int next = 0;

                for (int i = 0; i < standardColors.Length; i++)
                {
                    // Stops once the palette is full, so any extra standard colors are ignored.
                    if (i > count - 1) break;
                    wb.Colors[i] = (SpreadsheetGear.Drawing.Color)standardColors[i];
                    next++;
                }

                // When the standard colors alone fill the palette, the wizard colors would have no
                // slot, so the method ends here.
                if (standardColors.Length >= count) return;

                for (int i = 0; i < wizardColors.Length; i++)
                {
                    // next continues from the last standard slot, so the wizard colors never
                    // overwrite a standard one.
                    if (next > count - 1) break;
                    wb.Colors[next++] = (SpreadsheetGear.Drawing.Color)wizardColors[i].Color;
                }

                if (next >= count) return;

                for (int i = next; i < count; i++)
                {
                    // The three-argument FromArgb sets alpha to 255, so the filler is opaque
                    // white, which is the RGB of Color.Transparent, rather than a transparent
                    // color.
                    wb.Colors[i] = (SpreadsheetGear.Drawing.Color)Color.FromArgb(Color.Transparent.R, Color.Transparent.G, Color.Transparent.B);
                }
            }
        }
    }

}
