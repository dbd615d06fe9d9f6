/*
 * Ribbon callbacks that insert a chart built from the current selection, switch the add-in on and
 * off, pick where charts are placed, and fill and act on the "cmbrng" dropdown of named ranges.
 * Inserting runs GetSelectedRange (which may widen the selection to a whole pivot table or table
 * and name the source), wraps the result with PriravioRange.CreatePriravioRange, adds a centered
 * picture, and hands that shape to the chart editor, which builds and opens the chart. State is
 * shared through Globals.MainExcelAddIn: the creatingchart flag, PlaceChartInPP and PriravioOn.
 * The dropdown callbacks keep index 0 for a prompt item, so counts are one higher than the number
 * of ranges and ids and labels are shifted by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System.IO;
using SYROREL.Utils.Debugging;
using SYROREL.Utils;
using System.Reflection;
using Wizard2004.Properties;
using WizardAddIn.Properties;

namespace WizardAddin
{
    #region Ribbon

    public partial class PriravioExcelRibbon : IRibbonExtensibility
    {
        public void InsertPriravioShapeWithDataInExcel(Microsoft.Office.Core.IRibbonControl control)
        {
            // The wait cursor is restored in the finally block, so it resets on every return path,
            // including the early returns inside the try.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // creatingchart is set for the length of one insert so a second call returns at
                // once; the finally block clears it again on every exit.
                if (Globals.MainExcelAddIn.creatingchart)
                    return;
                Globals.MainExcelAddIn.creatingchart = true;

                // An editor that is already open is saved and closed before a new chart is
                // created, so only one chart is being edited at a time.
                if (Globals.MainExcelAddIn.chartEditor != null && Globals.MainExcelAddIn.chartEditor.IsFormOpened())
                {
                    Globals.MainExcelAddIn.chartEditor.SaveAndClose(false, false);
                }

                // control.Tag picks the sample XML file path; a tag with no entry ends the call
                // without doing anything.
                if (!SampleChartXmls.ContainsKey(control.Tag))
                    return;
                string ChartImage = Wizard2004.Settings.Current.ChartImageFileName;
                string XmlString = System.IO.File.ReadAllText(SampleChartXmls[control.Tag]);
                // Strips line breaks followed by four-space indentation, so "<a>\r\n    <b>"
                // becomes "<a><b>".
                XmlString = XmlString.Replace("\r\n    ", "");

                Microsoft.Office.Interop.Excel.Application xlApp = Globals.MainExcelAddIn.apEx;
                Microsoft.Office.Interop.Excel.Window xlWindow = xlApp.ActiveWindow;
                string NamedSource;
                // NamedSource comes back as "Pivot_<name>" or "Table_<name>" when the selection
                // touched one of those, otherwise null; a null range, for example when a shape is
                // selected, stops the insert.
                Range rng =  GetSelectedRange(out NamedSource);
                if (rng == null)
                    return;
                PriravioRange PriravioRng = PriravioRange.CreatePriravioRange(rng, NamedSource);
                if (PriravioRng == null)
                    return;               

                // Invalidating the control makes Office query its callbacks again, so the dropdown
                // reflects the range just created.
                ribbon.InvalidateControl("cmbrng");

                Workbook xlBook = xlApp.ActiveWorkbook;
                Microsoft.Office.Interop.Excel.Shape oShape = null;

                Worksheet xlSheet = null;
                // For pivot sources the chart goes on a newly added and activated sheet; in every
                // other case it goes on the active sheet.
                if (NamedSource != null && NamedSource.StartsWith("Pivot_"))
                {
                    xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlBook.Worksheets.Add();
                    xlSheet.Activate();
                }
                else
                    xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.ActiveSheet;

                float top, left;
                float Width = GRAPH_WIDTH;
                float Height = GRAPH_HEIGHT;
                // Centers the chart in the window: a window 1000 points wide and a GRAPH_WIDTH of
                // 400 give left = (1000 - 400) / 2 = 300.
                left = ( (float)xlWindow.Width - GRAPH_WIDTH) / 2;
                top = ((float)xlWindow.Height - GRAPH_HEIGHT) / 2;

                Microsoft.Office.Interop.Excel.Shape oNewShape = null;
                // The picture from ChartImageFileName is the starting shape that CreateChart
                // receives, which returns the shape that is used from here on.
                oShape = ChartEditor.AddPicture(xlSheet, ChartImage, left, top, Width, Height);
                oShape.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
                oShape.BlackWhiteMode = MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;

                // Links the chart to its data by workbook path, range name, range GUID, update
                // time as text, and the absolute A1 address, such as "$A$1:$D$10".
                Wizard2004.ExcelData dt = new Wizard2004.ExcelData(xlBook.FullName, PriravioRng.RangeName, PriravioRng.RangeGuid,
                    PriravioRng.UpdatedTime.ToString(), PriravioRng.Rng.get_Address(System.Type.Missing, System.Type.Missing, XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing));
                // The new data link starts with auto-update off and with neither the outdated nor
                // the overwritten flag set.
                dt.ExcelAutoUpdate = false;
                dt.ExcelDataOutdated = false;
                dt.ExcelDataOverwritten = false;


                oNewShape = Globals.MainExcelAddIn.chartEditor.CreateChart(oShape, xlBook, xlSheet, rng, XmlString, dt);
                oNewShape.Select(System.Type.Missing);
                // The new shape is selected first and then opened in the editor, together with the
                // same book, sheet and source range.
                Globals.MainExcelAddIn.chartEditor.OpenChart(oNewShape, xlBook, xlSheet, rng, false, false, false);

                Globals.MainExcelAddIn.TrySubclassSheetWindow(null);

            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the ribbon never sees an exception.
                Logger.LogError("Add Chart With Data", ex);
            }
            finally
            {
                Globals.MainExcelAddIn.creatingchart = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the active window's selection, replaced by the full pivot range when it
        /// intersects a pivot table's data body, or else by the table range when it intersects a
        /// table; the first match wins. Any exception returns whatever rng holds at that point.
        /// </summary>
        public Range GetSelectedRange(out string NamedSource)
        {
            NamedSource = null;
            Range rng = null;
            Worksheet ExcelWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.MainExcelAddIn.apEx.ActiveSheet;
            try
            {
                Window CurWindow = Globals.MainExcelAddIn.apEx.ActiveWindow;
                // If the selection is not a Range, the cast throws, the outer catch absorbs it,
                // and null is returned.
                rng = (Range)CurWindow.Selection;
                if (rng == null)
                    return rng;
                foreach (PivotTable pt in (PivotTables)ExcelWorkSheet.PivotTables())
                {
                    if (Globals.MainExcelAddIn.apEx.Intersect(rng, pt.DataBodyRange) != null)
                    {
                        // bRestructingPivot stays true only while the headers collapse; it is
                        // cleared after the surrounding try/catch, so even a failure inside leaves
                        // it false.
                        MainExcelAddIn.bRestructingPivot = true;
                        try
                        {
                            Range rowHeaders = pt.RowRange;
                            Range colHeaders = pt.ColumnRange;
                            foreach (Range r in rowHeaders.Rows)
                            {
                                try
                                {
                                    // Collapses each row header item; an item that refuses is
                                    // skipped so the rest still collapse.
                                    r.ShowDetail = false;
                                }
                                catch
                                {
                                }
                            }
                            foreach (Range c in colHeaders.Columns)
                            {
                                try
                                {
                                    c.ShowDetail = false;
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        MainExcelAddIn.bRestructingPivot = false;

                        // The range is taken after collapsing, so it reflects the collapsed
                        // layout.
                        rng = MainExcelAddIn.GetPriravioPivotTableRange(pt);
                        NamedSource = "Pivot_" + pt.Name;
                        break;
                    }
                }
                // Tables are checked only when no pivot table matched.
                if (NamedSource == null)
                {
                    foreach (ListObject lo in ExcelWorkSheet.ListObjects)
                    {
                        if (Globals.MainExcelAddIn.apEx.Intersect(rng, lo.Range) != null)
                        {
                            rng = MainExcelAddIn.GetPriravioTableRange(lo);
                            NamedSource = "Table_" + lo.Name;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return rng;
        }

        public void PriravioOnOff(Microsoft.Office.Core.IRibbonControl control)
        {
            // Flips the flag first, then applies the new state.
            Globals.MainExcelAddIn.PriravioOn = !Globals.MainExcelAddIn.PriravioOn;
            Globals.MainExcelAddIn.PriravioOnOff(true);
        }

        public void SetRibbonEnabled(bool PriravioIsON)
        {
            // The enabled state is read back through GetPriravioEnabled when the ribbon refreshes.
            RefreshRibbon();
        }

        public bool GetPriravioEnabled(Microsoft.Office.Core.IRibbonControl control)
        {
            return Globals.MainExcelAddIn.PriravioOn;
        }

        public void MyChartDestination(Microsoft.Office.Core.IRibbonControl control, bool pressed)
        {
            // Two toggle buttons share this handler: pressing "ChartDestinationExcel" sets
            // PlaceChartInPP to false; pressing the other button sets it to true. Releasing either
            // one sets the opposite value.
            if (control.Id == "ChartDestinationExcel")
                Globals.MainExcelAddIn.PlaceChartInPP = !pressed;
            else
                Globals.MainExcelAddIn.PlaceChartInPP = pressed;
            RefreshRibbon();
        }

        public bool getDestinationControlPressed(Microsoft.Office.Core.IRibbonControl control)
        {
            if (control.Id == "ChartDestinationExcel")
                return !Globals.MainExcelAddIn.PlaceChartInPP;
            return Globals.MainExcelAddIn.PlaceChartInPP;
        }

        public System.Drawing.Bitmap getPPExeclImage(Microsoft.Office.Core.IRibbonControl control)
        {
            // Returns a new Bitmap on each call, so the icon follows the current destination.
            if (Globals.MainExcelAddIn.PlaceChartInPP)
                return new System.Drawing.Bitmap(WizardAddIn.Properties.Resources.InsertChartIntoPPT);
            return new System.Drawing.Bitmap(WizardAddIn.Properties.Resources.InsertChartIntoExcel);
        }

        public void setChartDestination(Microsoft.Office.Core.IRibbonControl control, string ID, int index)
        {
            // Dropdown index 1 means PlaceChartInPP and any other index means Excel, matching
            // getChartDestination.
            Globals.MainExcelAddIn.PlaceChartInPP = (index == 1);
        }

        public int getChartDestination(Microsoft.Office.Core.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.PlaceChartInPP)
                return 1;
            return 0;
        }

        /****************************Priravio Ranges******************************/
        public void MyNameManager(Microsoft.Office.Core.IRibbonControl control, ref bool cancelDefault)
        {
            // Shows Excel's Name Manager dialog and sets cancelDefault so the built-in command
            // does not also run. It then rescans the workbook's names and passes any added or
            // removed ranges on. If Show throws, cancelDefault stays false and the error is
            // ignored.
            try
            {
                Globals.MainExcelAddIn.Application.Dialogs[XlBuiltInDialog.xlDialogNameManager].Show();
                cancelDefault = true;
               

                List<string> newPriravioRanges;
                List<string> removedPriravioRanges;
                PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkNamesAndLocation,
                  Globals.MainExcelAddIn.Application.ActiveWorkbook, null, null, out newPriravioRanges, out removedPriravioRanges, false, true);

               
                bool hasWrote = false;
                if (newPriravioRanges != null && newPriravioRanges.Count > 0 || removedPriravioRanges != null && removedPriravioRanges.Count > 0)
                {
                    if (newPriravioRanges != null && newPriravioRanges.Count > 0)
                        Globals.MainExcelAddIn.ExecutePriravioRangesChanges(newPriravioRanges);
                    if (removedPriravioRanges != null && removedPriravioRanges.Count > 0)
                        Globals.MainExcelAddIn.ExecutePriravioRangesChanges(removedPriravioRanges);

                    // When hasWrote is true, only the timer list is updated; otherwise each
                    // non-empty list goes to the late-bound add-in's ExcelUpdateRangeNames,
                    // provided an add-in was returned.
                    dynamic pPPriravioAddIn = PowerPointConnector.getPPPriravioAddIn(false, out hasWrote);
                    if (hasWrote)
                        Globals.MainExcelAddIn.updateTimerList(newPriravioRanges, removedPriravioRanges);
                    else
                    {
                        if (pPPriravioAddIn != null && newPriravioRanges != null && newPriravioRanges.Count > 0)
                            pPPriravioAddIn.ExcelUpdateRangeNames(newPriravioRanges);
                        if (pPPriravioAddIn != null && (removedPriravioRanges != null && removedPriravioRanges.Count > 0))
                            pPPriravioAddIn.ExcelUpdateRangeNames(removedPriravioRanges);
                    }
                }

                ribbon.InvalidateControl("cmbrng");
                cancelDefault = true;
            }
            catch
            {
            }
        }

        public int getPriravioRangesCount(Microsoft.Office.Core.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.Application.ActiveWorkbook == null)
                return 0;
            int retVal = 0;

            // The range manager is refilled on each call.
            retVal = PriravioRangeManager.FillPriravioRangeManager(Globals.MainExcelAddIn.Application.ActiveWorkbook, false).PriravioRanges.Count;

            // Adds the prompt item: 3 ranges give 4 items, but 0 ranges give 0, so an empty list
            // shows no prompt either.
            if (retVal > 0)
                retVal += 1;
            return retVal;
        }

        public string getPriravioRangeId(Microsoft.Office.Core.IRibbonControl control, int index)
        {
            if (index == 0)
            {
                return "";
            }
            // Item n maps to the (n-1)th key in the dictionary's enumeration order, matching
            // getPriravioRangeLabel, so ids and labels line up.
            return PriravioRangeManager.FillPriravioRangeManager(Globals.MainExcelAddIn.Application.ActiveWorkbook, false).PriravioRanges.ElementAt(index - 1).Key;
        }

        public string getPriravioRangeLabel(Microsoft.Office.Core.IRibbonControl control, int index)
        {
            if (index == 0)
            {
                return WizardAddIn.Properties.Resources.Select_Priravio_Range;
            }
            return PriravioRangeManager.FillPriravioRangeManager(Globals.MainExcelAddIn.Application.ActiveWorkbook, false).PriravioRanges.ElementAt(index - 1).Key;
        }

        public void SelectPriravioRange(Microsoft.Office.Core.IRibbonControl control, string strId, int index)
        {
            // Index 0 is the prompt item and selects nothing.
            if (index == 0)
                return;
            try
            {
                PriravioRangeManager rangeManager = PriravioRangeManager.getPriravioRangeManager(Globals.MainExcelAddIn.Application.ActiveWorkbook);
                // The range's sheet is selected before the range, because Excel fails to select a
                // range on a sheet that is not active; any error is ignored.
                rangeManager.PriravioRanges[strId].Rng.Worksheet.Select();
                rangeManager.PriravioRanges[strId].Rng.Select();
            }
            catch
            {
            }
        }
        public int GetSelectedPriravioRange(Microsoft.Office.Core.IRibbonControl control)
        {
            // Always reports index 0, so the dropdown shows the prompt item.
            return 0;
        }

    }
    #endregion
}
