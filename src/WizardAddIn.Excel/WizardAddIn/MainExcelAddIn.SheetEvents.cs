/*
 * Reacts to Excel application and sheet events for the add-in: switching it on or off, sheet
 * activation, workbook save and close, cell edits and pivot table refreshes. Cell edits and pivot
 * refreshes both feed ExecutePriravioRangesChanges, which turns range keys into GUIDs and walks
 * every worksheet of every open workbook to redraw the marked shapes that use a changed range. An
 * open chart editor is saved and closed before a workbook is saved or closed, and when another
 * sheet is activated while the editor belongs to a different sheet. PriravioOn and passiveMode
 * gate most handlers, and most exceptions are swallowed so that Excel's event dispatch goes on.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Permissions;
using System.Threading;
using Wizard2004;
using WizardAddin;
using DevExpress.XtraBars;
using System.Windows.Forms;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using ListObject = Microsoft.Office.Interop.Excel.ListObject;
using Shape = Microsoft.Office.Interop.Excel.Shape;

namespace WizardAddin
{
    /// <summary>
    /// MAIN PRIRAVIO EXCEL ADD-IN CLASS
    /// </summary>
    [StartupObjectAttribute(0)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class MainExcelAddIn : Microsoft.Office.Tools.AddInBase
    {
        #region Public functions

        /// <summary>
        /// Handle the sub-classing of the sheet, enable and disable EventHandlers, 
        /// enable or disable the Priravio Excel Toolbar.
        /// 
        /// Toggle between on and off and on again.
        /// </summary>
        public void PriravioOnOff(bool TrySubclass = true)
        {
            // PriravioOn is not changed here; its current value is applied to the event handlers,
            // the sheet window hookup and the ribbon.
            if (PriravioOn)
            {
                StartEventHandlers();
                if (TrySubclass)
                {
                    // The active sheet is released in finally even when the handle or subclass
                    // step throws, and the swallowed exception still lets the ribbon be toggled
                    // below.
                    Worksheet w = apEx.ActiveSheet;
                    try
                    {
                        SetSheetHandle(w);
                        TrySubclassSheetWindow();
                    }
                    catch { } 
                    finally 
                    {
                        PriravioExcelRibbon.ForceReleaseComObject(w);
                    }
                }
            }
            else
            {

                // Turning off the Priravio stuff so save and close the editform.
                try
                {
                    // The editor is saved before the handlers stop, and a failure is ignored so
                    // that StopEventHandlers still runs.
                    SaveAnClose();
                }
                catch { }

                StopEventHandlers();
            }

            //
            // Toggle the toolbar button.
            //
            Globals.MainExcelAddIn.theRibbon.SetRibbonEnabled(PriravioOn);
        }

        //
        // Called from main ribbon when starting up and from InitPriravio to set the Priravio menus
        //
        public void SetPriravioUICulture()
        {

            // A value of -1 leaves the thread culture alone, 0 takes the Office UI language ID,
            // and any other value is passed to CultureInfo as a culture identifier.
            int forcedCode = Settings.Current.ForcedUILanguage;
            if(forcedCode != -1)
            {
                // -1 mean don't force anything
                
                if(forcedCode == 0)
                {
                    // 0 means force based on office culture
                    forcedCode = Application.LanguageSettings.get_LanguageID(
                            MsoAppLanguageID.msoLanguageIDUI);
                }

                // Language number
                try
                {
                    // An identifier that CultureInfo rejects throws, so the docs path and help
                    // file are refreshed only after the culture change succeeds.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(forcedCode);
                    Settings.Current.DocsPath = Settings.Current.GetDocsPath();
                    Wizard2004.SessionUI.SetHelpFile();
                }
                catch { }
            }
        }
        #endregion

        #region Main add-in eventhandlers


        private void Application_SheetActivate(object Sh)
        {

            if (!PriravioOn) return;
            try
            {
                if (!passiveMode)
                {
                    if (Sh is Worksheet)
                    {
                        // While the chart editor is in range-editing mode, sheet switches are
                        // ignored, so the sheet handle stays on the previous sheet.
                        if ((chartEditor != null) && ChartEditor.RangeEditing) return;
                        Worksheet w = Sh as Worksheet;
                        SetSheetHandle(w);
                        if ((chartEditor != null) && chartEditor.IsFormOpened())
                        {
                            // If the editor is open on a different sheet, saving, closing and
                            // re-subclassing are handed to ThreadEntry.ExecuteMethod with
                            // ap_SheetActivateDo as the callback instead of running inline. If the
                            // editor belongs to this sheet, only the ribbon refresh follows.
                            if (chartEditor.ParentSheet != (Sh as Worksheet))
                            {
                                ThreadEntry.ExecuteMethodDelegate mystate = ThreadEntry.ExecuteMethod;
                                mystate(new InvokeCommandDelegateParams(ap_SheetActivateDo), null, new object[] { Sh });
                            }
                        }
                        else
                        {
                            TrySubclassSheetWindow();
                        }
                        theRibbon.RefreshRibbon();
                    }
                }
            }
            catch { }
            finally
            {
                // Sh is released on every path that reaches the try, including the early return
                // during range editing. When the add-in is off, the method returns before this
                // point.
                PriravioExcelRibbon.ForceReleaseComObject(Sh);
            }
        }

        /// <summary>
        /// Treat transitions from one sheet to another. SheetActivate occurs before the first cell is selected on a new sheet.
        /// </summary>
        public void ap_SheetActivateDo(IRibbonControl control, object[] prms)
        {
            try
            {
                SaveAnClose();
            }
            catch { }
            // Subclassing the new sheet window still runs when saving the editor fails.
            TrySubclassSheetWindow();
        }

        private void Application_WorkbookBeforeClose(Workbook Wb, ref bool Cancel)
        {
            // In passive mode the editor is not closed, and neither is the window hookup.
            if (passiveMode) return;
            if ((chartEditor != null) && chartEditor.IsFormOpened())
            {
                SaveAnClose();
            }
            // The sheet window hookup is given a zero handle before the workbook goes away.
            SubclassSheetWindowClass(IntPtr.Zero);

            // An unsaved workbook gets the same after-save processing that BeforeSave runs, so its
            // range changes are handled even when the user closes without saving.
            if (!Wb.Saved)
            {
                Application_WorkbookAfterSave(Wb, true);
            }
        }

        private void Application_WorkbookBeforeSave(Workbook Wb, bool SaveAsUI, ref bool Cancel)
        {
            // Unlike the close handler, the editor save and the range reload run even in passive
            // mode.
            if ((chartEditor != null) && chartEditor.IsFormOpened())
                SaveAnClose();

            // Make sure we have the ranges and names still intact in the workbook.
            PriravioRangeManager.FillPriravioRangeManager(Wb);

            if (!passiveMode)
            {
                // This also happens even if file save is canceled
                //   So we do it in BeforeSave just to record the mekkorange changes
                if ((!Wb.IsInplace) && (!SaveAsUI))
                {
                    // In-place workbooks and saves through the Save As dialog skip this step.
                    Application_WorkbookAfterSave(Wb, true);
                }
            }
            // Wb is released with the flag set to true as the last step, and the handler does not
            // touch it again.
            SessionUI.ForceReleaseComObject((object)Wb, true);

        }
        private void Sheet_BeforeRightClick(Range Target, ref bool Cancel)
        {
            // Leaving Cancel false lets Excel show its own context menu.
            Cancel = false;
        }

        private void Sheet_Change(Range Target)
        {
            // An active undoGates flag or range-editing mode suppresses change handling entirely.
            if (undoGates) return;
            if((chartEditor != null) && ChartEditor.RangeEditing) return;

            // The active sheet is used, not the sheet that owns Target.
            Worksheet w = apEx.ActiveSheet;
            SheetChangeCommon(w, Target);
        }

        private void SheetChangeCommon(Worksheet curSheet, Range Target)
        {
            List<string> rangesWithDataChanges, rangesWithDefChanges;

            // RefreshPriravioRanges in checkValues mode returns one list for data changes and one
            // for definition changes. Either list may be null, so both are checked.
            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkValues, Globals.MainExcelAddIn.Application.ActiveWorkbook, curSheet, null,
                out rangesWithDataChanges, out rangesWithDefChanges);

            if(rangesWithDataChanges != null && rangesWithDataChanges.Count > 0)
            {
                Globals.MainExcelAddIn.ExecutePriravioRangesChanges(rangesWithDataChanges);
            }

            if(rangesWithDefChanges != null && rangesWithDefChanges.Count > 0)
            {
                // Both lists go through the same call, so a range listed in both is redrawn once
                // for each list.
                Globals.MainExcelAddIn.ExecutePriravioRangesChanges(rangesWithDefChanges);
            }
            
        }

        public void ExecutePriravioRangesChanges(List<string> rangesWithDataChanges)
        {
            List<string> changedGUIDs = new List<string>();

            // Collect the GUID for all ranges whose data has changed.
            foreach (string key in rangesWithDataChanges)
            {
                // Each key is split on "~~". Keys with fewer than five parts are skipped, and a
                // key with six parts uses only its first five to build the ExcelData whose GUID is
                // collected.
                string[] ss = key.SplitSpecial("~~"); 
                if (ss.Length >= 5)
                {
                    Wizard2004.ExcelData ecd = new ExcelData(ss[0], ss[1], ss[2], ss[3], ss[4]); 
                    changedGUIDs.Add(ecd.ExcelRangeGUID.ToString());
                }
            }

            // The active sheet is captured so it can be re-selected if redrawing leaves another
            // sheet active.
            Worksheet curSheet = apEx.ActiveSheet;
            
            Workbook wb = apEx.ActiveWorkbook;

            // Iterate through every shape on every sheet to update only the charts with changed ranges.
            foreach (Workbook wb1 in apEx.Workbooks)
            {
                foreach (Worksheet sheet1 in wb1.Sheets.OfType<Worksheet>())
                {
                    // Sheets with at least MaxExcelShapesPerWorkSheet shapes are skipped. With a
                    // limit of 500, a sheet holding exactly 500 shapes is not scanned.
                    if (sheet1.Shapes.Count < Settings.Current.MaxExcelShapesPerWorkSheet)
                    {
                        foreach (Shape shape2 in sheet1.Shapes)
                        {
                            try
                            {
                                // Only shapes whose alternative text contains the marker are read,
                                // and an error on one shape is swallowed so the loop continues.
                                if (shape2.AlternativeText.Contains("mkkoexcel"))
                                {
                                    ExcelData exData = ChartEditor.getExcelDataFromShape(shape2);
                                    // GUIDs are compared as strings, matching how changedGUIDs was
                                    // filled.
                                    if ((exData != null) && changedGUIDs.Contains(exData.ExcelRangeGUID.ToString()))
                                        try
                                        {
                                            RecalculateShapeDo(shape2, exData, sheet1);
                                        }
                                        catch { }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            if (!curSheet.Equals(apEx.ActiveSheet))
            {
                // apEx.Worksheets is the active workbook's collection, so the sheet is found by
                // name there.
                apEx.Worksheets[curSheet.Name].Select();
            }
        }

        /// <summary>
        /// The flag is true only while RecalculateShapeDo runs a shape update.
        /// </summary>
        private bool datachanging = false;

        /// <summary>
        /// Recalculate a shape with a new ExcelData definition.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="exData"></param>
        public void RecalculateShapeDo(Shape shape, ExcelData exData, Worksheet sheet, bool UpdateExcelLinks = true)
        {
            datachanging = true;
            try
            {
                // Because shape is passed by ref, UpdateShapeExcelData may replace this local
                // parameter, but the caller's variable keeps the old reference. The finally block
                // clears datachanging even when the update throws.
                Globals.MainExcelAddIn.chartEditor.UpdateShapeExcelData(
                    ref shape,
                    exData,
                    sheet,
                    UpdateExcelLinks);
            }
            finally
            {
                datachanging = false;
            }
        }

        public static Range GetPriravioPivotTableRange(PivotTable myTable)
        {
            Range rx = null;
            try
            {
                if (myTable != null)
                {
                    // Offset keeps the size, so a body at C5:F10 becomes B4:E9, taking in the
                    // header row and label column but losing the body's last row.
                    rx = myTable.DataBodyRange.Offset[-1, -1];

                    // add the field header stuff
                    if (!myTable.ColumnGrand)
                    {
                        // Without a grand-total row, one row is added back, so B4:E9 becomes
                        // B4:E10.
                        rx = rx.Resize[rx.Rows.Count + 1, rx.Columns.Count];
                    }

                    if (myTable.RowGrand)
                    {
                        int jmax = 0;
                        // For example, two data fields give jmax 2, which turns a width of 4 into
                        // 3.
                        foreach (PivotField g in myTable.get_DataFields())
                        {
                            if (g.Name.ToUpper() != "VALUES")
                            {
                                jmax += 1;
                            }
                        }
                        // The count of non-"VALUES" data fields is the width of the row grand
                        // total, and that many columns minus one are cut from the right to drop
                        // the row grand total.
                        rx = rx.Resize[rx.Rows.Count, rx.Columns.Count + 1 - jmax];
                    }
                }
            }
            catch { }
            // On an exception, whatever rx held at that point is returned, which is null if
            // DataBodyRange failed.
            return rx;
        }

        public static Range GetPriravioTableRange(ListObject myOb)
        {
            // ListObject.Range covers the whole table, header row included.
            return myOb.Range;
        }

        private void Application_PivotTableUpdate(object oWs, PivotTable PT)
        {
            // Recognition for priravio ranges update. Most relevant for pivot tables.
            if (bRestructingPivot) return;

            try
            {
                // The range manager is rebuilt from the workbook that owns the refreshed pivot
                // sheet.
                Worksheet wsh = (Worksheet)oWs;
                Workbook wb = wsh.Parent;
                Range rx = GetPriravioPivotTableRange(PT);

                List<string> changedPriravioRanges = new List<string>();
                foreach (PriravioRange mkr in PriravioRangeManager.FillPriravioRangeManager(wb).PriravioRanges.Values)
                {
                    try
                    {
                        // Only ranges whose named range overlaps the pivot area are considered,
                        // and failures are caught per range.
                        if (Globals.MainExcelAddIn.apEx.Intersect(mkr.NameObject.RefersToRange, rx) != null)
                        {
                            Name nx = mkr.NameObject;
                            string s = nx.Comment;
                            // The comment is rewritten only when the marker sits after position 0
                            // and "Location" follows it. The text from "Location" up to "Last
                            // Changed " is replaced with the new address and the "~~\n" separator.
                            int pos_priravio = s.IndexOf("~MGGRH");
                            if (pos_priravio > 0)
                            {
                                int pos_loc = s.IndexOf("Location", pos_priravio);
                                if (pos_loc > 0)
                                {
                                    int pos_date = s.IndexOf("Last Changed ", pos_loc);
                                    // The name is retargeted to the whole pivot range before the
                                    // comment is rebuilt, so RefersToLocal already gives the new
                                    // address.
                                    nx.RefersTo = rx;
                                    s = s.Substring(0, pos_loc) + "Location " + nx.RefersToLocal + "~~\n" + s.Substring(pos_date, s.Length - pos_date);
                                    nx.Comment = s;
                                    changedPriravioRanges.Add(mkr.ToExtendedString());
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (changedPriravioRanges.Count > 0)
                {
                    // Only the ranges whose names were retargeted are passed on for shape
                    // redrawing.
                    Globals.MainExcelAddIn.ExecutePriravioRangesChanges(changedPriravioRanges);
                }
            }
            catch { }
        }

        #endregion
    }
}
