/*
 * Hosts a SpreadsheetGear workbook view (wview) and keeps the rest of the control in step with it.
 * When a new workbook is assigned, the old one is closed and the prior cell address is selected
 * again. The new workbook's styles then get either the configured font or a fallback for fonts
 * that are not installed. Pane scroll positions can be captured into a WBLayout and later
 * restored. The begin, end and cancel cell-edit events all go through CellEditModeChange, which
 * toggles menus and raises cellEditModeChangedHandler. Error messages from the view are rewritten
 * before they are shown, and errorShown is set.
 */
#region Using directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RenreTra.Engine;
using RenreTra.Exceptions;
using MGSkins;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Linq;
using Clipboard = System.Windows.Forms.Clipboard;
using System.Threading;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System.Runtime.Serialization.Formatters.Soap;

#endregion

namespace Wizard2004
{
  public partial class SheetControl : UserControl
  {
    //Enables the user to virtualize the active WorkSheet control
    public IWorkbook ActiveWorkbook
    {
      get { return wview.ActiveWorkbook; }
      set
      {
        using (new ChangeCursor())
        {
          // Make sure the active cell selection is in the current range of the
          // workbook being closed.
          string address = wview.RangeSelection.Address;

          // The address was read before Close so it can be reapplied to the incoming workbook. For
          // example, if "B3" was selected, B3 is selected on the new active sheet.
          wview.ActiveWorkbook.Close();
          wview.ActiveWorkbook = value;

          wview.ActiveWorksheet.Cells[address].Select();

          //Change default font for ALL styles
          if (!string.IsNullOrEmpty(fontName))
            foreach (IStyle s in wview.ActiveWorkbook.Styles)
            {
              s.Font.Name = fontName;
              s.Font.Size = fontSize;
            }
          else
          {
            // The list is cleared first because it holds style indices from the previous workbook.
            // CheckAndUpdateFonts must fill it before ResetRegularFonts reads it.
            missingFontStyles.Clear();
            CheckAndUpdateFonts();
            ResetRegularFonts();
          }
        }

        // These settings are reapplied after every workbook swap: calculation is automatic, and
        // saving does not trigger a recalculation.
        wview.ActiveWorkbookSet.Calculation = Calculation.Automatic;
        wview.ActiveWorkbookSet.CalculateBeforeSave = false;
      }
    }

    void view_CellCancelEdit(object sender, CellCancelEditEventArgs e)
   {
      CellEditModeChange(false);
    }
    void view_CellEndEdit(object sender, CellEndEditEventArgs e)
    {
      CellEditModeChange(false);
    }

    void view_CellBeginEdit(object sender, CellBeginEditEventArgs e)
   {
      CellEditModeChange(true);
   }

    void CellEditModeChange(bool editMode)
    {
      // When editMode is true, every item below is disabled. They are re-enabled when an end or
      // cancel event passes false.
      clearContentButton.Enabled = !editMode;        //Disable mnu Paste while editing
      clearContentMenuItem.Enabled = !editMode;
      isEditing = editMode;

      foreach (BarItemLink link in cellEditBar.ItemLinks)        //Disable Edit and Format menu dropdowns while editing
        link.Item.Enabled = !editMode;

      foreach (ToolStripItem item in cellContextMenu.Items)        //Disable context menu items while editing
        item.Enabled = !editMode;

      foreach (ToolStripItem item in chartContextMenu.Items)        //Disable context menu items while editing
        item.Enabled = !editMode;

      // The null test is needed because the event field is null when nobody has subscribed.
      if (cellEditModeChangedHandler != null)                            // If anyone listening for this event, send the message
        cellEditModeChangedHandler(this, editMode);
    }

    //Invoke the SpreadsheetGear Spreadsheet's lock/release member functions
    void Lock()
    {
      wview.GetLock();
    }
    void Release()
    {
      wview.ReleaseLock();
    }

    void CheckAndUpdateFonts()
    {
      // For each style index, the font name is compared by exact string equality with every
      // installed family name. Indices with no match are appended. For example, if styles 0 and 3
      // use fonts that are not installed, the list becomes [0, 3]. The indices are only meaningful
      // for the workbook that was active when the list was filled.
      InstalledFontCollection fList = new InstalledFontCollection();
      IStyle style;
      for (int i = 0; i < wview.ActiveWorkbook.Styles.Count; i++)
      {
        bool found = false;
        style = wview.ActiveWorkbook.Styles[i];

        foreach (FontFamily f in fList.Families)
          if (style.Font.Name == f.Name)
          {
            found = true;
            break;
          }
        if (!found)
          missingFontStyles.Add(i);
      }
    }

    void ResetRegularFonts()
    {
        // Each recorded style is forced to Arial at size 10. Styles whose fonts were found are
        // left as they are.
        foreach (int index in missingFontStyles)
        {
            IStyle s = wview.ActiveWorkbook.Styles[index];
            s.Font.Name = "Arial";
            s.Font.Size = 10;
        }
    }

    public WBLayout Layout
    {
      get
      {
        // Builds a snapshot of each pane's scroll column and row, keyed by pane.Index. It also
        // records one width per column of the used range, read from that range's first row. For
        // example, a used range of B2:D5 gives three widths, for B, C and D.
        WBLayout w = new WBLayout();
        IRange rr;
        using (new ChangeCursor())
        {
          for (int p = 0; p < wview.ActiveWorksheetWindowInfo.Panes.Count; p++)
          {
            IPane pane = wview.ActiveWorksheetWindowInfo.Panes[p];
            w.ScrollPos.Add(pane.Index, new Point(pane.ScrollColumn, pane.ScrollRow));
          }

          rr = wview.ActiveWorksheet.UsedRange;
          for (int i = 0; i < rr.ColumnCount; i++)
            w.ColumnWidths.Add(rr[0, i].ColumnWidth);
        }
        return w;
      }
      set
      {
        // A null layout is ignored, and the current view stays unchanged.
        if (value != null)
          SetLayout(value);
      }
    }

    void SetLayout(WBLayout layout)
    {
      // Scroll positions are applied only when the pane count matches the saved count. On a
      // mismatch, the passed-in layout's saved positions are cleared instead.
      if (wview.ActiveWorksheetWindowInfo.Panes.Count == layout.ScrollPos.Count)
        using (new ChangeCursor())
          for (int i = 0; i < layout.ScrollPos.Count; i++)
          {
            wview.ActiveWorksheetWindowInfo.Panes[i].ScrollColumn = layout.ScrollPos[i].X;
            wview.ActiveWorksheetWindowInfo.Panes[i].ScrollRow = layout.ScrollPos[i].Y;
          }
      else
        layout.ScrollPos.Clear();
    }

    public bool RetainLayout
    {
      get { return retainLayout; }
      set { retainLayout = value; }
    }

    void UndoStack_Changed(object sender, EventArgs e)
    {
      EnableDisableUndoOptions();
    }

    //Update the undo/redo options on the corresponding menus
    public void EnableDisableUndoOptions()
    {
      bool canUndo, canRedo;
      string strUndo, strRedo;

      // The captions come from Resources, while the hints show the stack's own description of the
      // next undo or redo operation.
      if (Session.UndoStack != null)     //When loading a new spreadsheet from the ribbon, it can sometimes be null
      {
        canUndo = Session.UndoStack.CanUndo;

        strUndo = canUndo ? Resources.Undo : Resources.Can_t_Undo;

        mnuUndo.Caption = strUndo;
        mnuUndo.Hint = Session.UndoStack.UndoOpDescription;
        mnuUndo.Enabled = canUndo;
        menuUndo.Enabled = canUndo;

        canRedo = Session.UndoStack.CanRedo;

        strRedo = canRedo ? Resources.Redo : Resources.Can_t_Redo;

        mnuRedo.Caption = strRedo;
        mnuRedo.Hint = Session.UndoStack.RedoOpDescription;
        mnuRedo.Enabled = canRedo;
        menuRedo.Enabled = canRedo;
      }
    }

    void view_ShowError(object sender, ShowErrorEventArgs se)
    {
      se.Caption = Resources.Priravio_Graphics;

      // The message is compared against strings returned by the p2w call, and the tests run in
      // order so only the first match applies. An exact match becomes CELL_LIMIT_MSG. A substring
      // match has one fragment replaced by another. A lowercased match on either of the last two
      // strings becomes the protected-spreadsheet text. Any other message passes through
      // unchanged, but the caption is always replaced.
      if (se.Message == p2w.ss.exception.B9SIone9WZM4o6OgV3d.o60t6BtTOr9Fe9aN9P6("OsD8iesIS0QH52hz9Pbw%3d%3d%261D2tJ"))
        se.Message = CELL_LIMIT_MSG;
      else if (se.Message.Contains(p2w.ss.exception.B9SIone9WZM4o6OgV3d.o60t6BtTOr9Fe9aN9P6("Sr4NPFxHXD9cD7CjaM7dx9krDfeEYGKh")))
        se.Message = se.Message.Replace(p2w.ss.exception.B9SIone9WZM4o6OgV3d.o60t6BtTOr9Fe9aN9P6("JMtqT9m5myYPfDleDmxl"), p2w.ss.exception.B9SIone9WZM4o6OgV3d.o60t6BtTOr9Fe9aN9P6("YlVr6rpYUpg%3d%261D2tJ"));
      else if (se.Message.ToLower().Contains(p2w.ss.exception.B9SIone9WZM4o6OgV3d.o60t6BtTOr9Fe9aN9P6("Q4QwU8JBvTs%3d%261D2tJ"))
            || se.Message.ToLower().Contains(p2w.ss.exception.B9SIone9WZM4o6OgV3d.o60t6BtTOr9Fe9aN9P6("rVcvu9dPrrw%3d%261D2tJ")))
        se.Message = Resources.ProtectedSpreadsheet;

      // This is set every time the view reports an error, whether or not the message was
      // rewritten.
      errorShown = true;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
    }

    //Add handlers to the SpreadsheetGear view control
    public void InitializeEventHandlers(CalculateEventHandler calculateEventHandler, RangeSelectionChangedEventHandler rangeSelectionChangedEventHandler, RangeChangedEventHandler rangeChangedEventHandler)
    {
      // The handlers are added with +=, so calling this twice subscribes each handler twice.
      wview.Calculate += calculateEventHandler;
      wview.RangeSelectionChanged += rangeSelectionChangedEventHandler;
      wview.RangeChanged += rangeChangedEventHandler;
    }

    void RegisterCustomFunctions()
    {
        {
            // Registering these on the workbook set lets formulas in any workbook of that set call
            // the five custom functions.
            wview.ActiveWorkbookSet.Add(PERCENT_CHANGEFunction.GetFunction);
            wview.ActiveWorkbookSet.Add(RMSFunction.GetFunction);
            wview.ActiveWorkbookSet.Add(WEIGHTED_AVGFunction.GetFunction);
            wview.ActiveWorkbookSet.Add(INFLATIONFunction.GetFunction);
            wview.ActiveWorkbookSet.Add(CagrFunction.GetFunction);
        }
    }

    //Mark: Class members

    public bool CalcIsManual
    {
      // Returns false for every mode other than Manual, including Automatic.
      get { return wview.ActiveWorkbookSet.Calculation == Calculation.Manual; }
    }

    internal void Recalculate()
    {
      // While IsUpdating is true the method does nothing at all, not merely skipping the cursor.
      // Otherwise isCalculating is raised and the whole workbook set is calculated under a wait
      // cursor.
      if (!IsUpdating) //Only show the wait cursor if we are NOT actually loading the data from the file.
      {
        using (new ChangeCursor())
        {
          isCalculating = true;

          wview.ActiveWorkbookSet.Calculate();
        }
      }
    }

    public IWorksheet ActiveWorksheet { get { return wview.ActiveWorksheet; } }
    public IRange Selection { get { return wview.ActiveWorksheetWindowInfo.RangeSelection; } }

    /// --------------------------------------------------------------------------------
    /// <summary>
    /// Maitain visible checkbox
    /// </summary>
    /// --------------------------------------------------------------------------------
    void CheckMenuItem(string name)
    {
      // Items that are not menu items are skipped. Every menu item whose name ends with the given
      // text is checked, and all the others are unchecked. For example, "Hidden" checks both
      // "mnuHidden" and "rowHidden".
      foreach (ToolStripItem item in rowHeaderContextMenu.Items)
        if (item is ToolStripMenuItem)
          (item as ToolStripMenuItem).Checked = item.Name.EndsWith(name);
    }
  }
}
