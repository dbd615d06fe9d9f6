/*
 * Handles Excel application events for the add-in: sheet recalculation and workbook save, open,
 * deactivate and activate. The calculate, save and open handlers ask
 * PriravioRangeManager.RefreshPriravioRanges for changed range names in a mode suited to the
 * event. They then send those names to ExecutePriravioRangesChanges (calculate and save only) and
 * to the PowerPoint add-in object from PowerPointConnector, or to updateTimerList when that call
 * reports inItemsAdded. Most handlers skip their work when passiveMode is set. The calculate and
 * open handlers release the COM objects Excel passed in through SessionUI.ForceReleaseComObject.
 */
using System;
using Wizard2004;
using Microsoft.Office.Tools;
using Excel = Microsoft.Office.Interop.Excel;
using WizardAddin;
using System.Collections.Generic;

namespace  WizardAddin
{
    /// <summary>
    /// Main entry point. Contains Excel Events handling. 
    /// </summary>
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObject(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class MainExcelAddIn : Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// Runs on every sheet recalculation and returns at once if PriravioOn is off, undoGates is
        /// set, the chart editor is editing a range, or another calculation is already being
        /// handled.
        /// </summary>
        private void Application_SheetCalculate(object Sh)
        {
            if (!PriravioOn) return;    
            if (undoGates) return;
            if (this.chartEditor != null && WizardAddin.ChartEditor.RangeEditing) return; //so that manual editing of the range wont mess with TryToKeepRangeValues;
            if (insideCalc) return; //in case of FilterOutAllObjects when you have triple name series in chart will cause triple update

            try
            {
                // Set before any work so that a nested SheetCalculate raised while ranges are
                // updated stops at the insideCalc guard; the finally block clears it even after an
                // exception.
                insideCalc = true;

                if (!passiveMode && Sh != null && Sh is Excel.Worksheet)
                {
                    Excel.Worksheet sheet = (Excel.Worksheet)Sh;

                    Excel.Workbook workbook = null;
                    try
                    {
                        workbook = sheet.Parent as Excel.Workbook;
                        // A workbook being edited in place is skipped, and so is a sheet whose
                        // Parent is not a Workbook.
                        if (workbook != null && workbook.IsInplace == false)
                        {
                            List<string> rangeNames, updateNames =null;

                            // checkValues mode is limited to this sheet; the rest of the handler
                            // acts only on the fifth argument, updateNames.
                            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkValues, workbook, sheet, null, out rangeNames, out updateNames,false, true);

                            try
                            {
                                if (updateNames != null)
                                    if (updateNames.Count > 0)
                                        Globals.MainExcelAddIn.ExecutePriravioRangesChanges(updateNames);
                            }
                            catch { }
                            
                            //updates the ranges in chart..
                            bool inItemsAdded;

                            if (updateNames != null)
                                if (updateNames.Count > 0)
                                {
                                    // When inItemsAdded comes back true the names go to
                                    // updateTimerList instead of the add-in; otherwise the add-in,
                                    // if one is returned, gets them through ExcelUpdateRangeData.
                                    dynamic logic = PowerPointConnector.getPPPriravioAddIn(false, out inItemsAdded);
                                    if (inItemsAdded)
                                        updateTimerList(null, updateNames);
                                    else
                                    {
                                        if (logic != null)
                                            logic.ExcelUpdateRangeData(updateNames);
                                    }
                                }
                        }
                         
                    }
                    catch {}
                    finally
                    {
                        // Released in finally so the reference taken from sheet.Parent is freed
                        // even when the refresh throws; sheet and Sh are released after it.
                        SessionUI.ForceReleaseComObject(workbook,true);
                    }
                    SessionUI.ForceReleaseComObject(sheet, false);
                }


                SessionUI.ForceReleaseComObject(Sh,false);


            }
            catch { }
            finally
            {
                insideCalc = false;
            }

           
        }

        private void Application_WorkbookAfterSave(Excel.Workbook Wb, bool Success)
        {
            if (passiveMode) return;

            List<string> rangesAdd, rangesUpdate;
            // The fourth out list feeds ExcelUpdateRangeNames and the fifth feeds
            // ExcelUpdateRangeData, the same split the calculate handler uses for its fifth list.
            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkWorkbookName, Wb, null, null, out rangesUpdate, out rangesAdd, false, true);


            bool inItemsAdded;
            // If both lists are null or empty, nothing is executed or forwarded.
            if ((rangesUpdate != null && rangesUpdate.Count > 0) || (rangesAdd != null && rangesAdd.Count > 0))
            {
                if (rangesUpdate != null)
                    if (rangesUpdate.Count > 0)
                        Globals.MainExcelAddIn.ExecutePriravioRangesChanges(rangesUpdate);

                if (rangesAdd != null)
                    if (rangesAdd.Count > 0)
                        Globals.MainExcelAddIn.ExecutePriravioRangesChanges(rangesAdd);

                dynamic logic = PowerPointConnector.getPPPriravioAddIn(false, out inItemsAdded);
                // Both lists are queued together, keeping their update and add positions.
                if (inItemsAdded)
                    updateTimerList(rangesUpdate, rangesAdd);
                else
                {

                    if (logic != null)
                    {
                        if (rangesUpdate != null && rangesUpdate.Count > 0)
                            logic.ExcelUpdateRangeNames(rangesUpdate);
                        if (rangesAdd != null && rangesAdd.Count > 0)
                            logic.ExcelUpdateRangeData(rangesAdd);
                    }

                }
            }
        }

        private void Application_WorkbookOpen(Excel.Workbook Wb)
        {
            if (!passiveMode)
                TrySubclassSheetWindow(null);

            
            bool inItemsAdded;
            if (Wb != null)
            {
                try
                {
                    // Drops any range manager stored under this workbook's full path, so the
                    // refresh below starts without it; an exception here is ignored.
                    PriravioRangeManager.RemoveRangeManager(Wb.FullName);
                }
                catch { }
            }
            List<string> listToUpdate, rangesAdd;
            // The refresh runs even in passive mode; only forwarding to PowerPoint depends on
            // passiveMode.
            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.getAllWorkbookRanges, Wb, null, null, out listToUpdate, out rangesAdd,false,true);
            if (listToUpdate != null)
            if (listToUpdate.Count > 0 && !passiveMode)
            {
                dynamic logic = PowerPointConnector.getPPPriravioAddIn(false, out inItemsAdded);
                if (inItemsAdded)
                    updateTimerList(listToUpdate, null);

                else if (logic != null)
                    logic.ExcelUpdateRangeNames(listToUpdate);
            }

            // This only logs: the workbook still opens when its name count is over the
            // MaxExcelNames setting.
            if (this.HasTooManyNames && WorkBookContainsPriravio(Wb))
            {
                SYROREL.Utils.Debugging.Logger.LogInfo("WorkbookOpen", "Workbook " + Wb.Name + " has priravio chart and " + NumberOfNamedRanges + " Names. Settings max is set to " + Wizard2004.Settings.Current.MaxExcelNames + ". Chart will not be automatically updated.");
            }
            SessionUI.ForceReleaseComObject(Wb, true); 

        }

        private void Application_WorkbookDeactivate(Excel.Workbook Wb)
        {
            try
            {
                if (!passiveMode && chartEditor != null)
                {
                    // Saves and closes the chart editor only when its form is open and its
                    // ParentSlide is the workbook losing focus; any exception is swallowed.
                    if (chartEditor.IsFormOpened() && chartEditor.ParentSlide.Equals(Wb))
                    {
                        SaveAnClose();

                    }
                }
                
            }
            catch { }
        }

        private void Application_WorkbookActivate(Excel.Workbook Wb)
        {
            try
            {
                // Each activation subclasses the formula edit and the sheet window again, unless
                // passiveMode is set.
                if (!passiveMode)
                {
                    TrySubclassFormulaEdit();
                    TrySubclassSheetWindow(null);
                }
            }
            catch { }
        }
   
    }

}
