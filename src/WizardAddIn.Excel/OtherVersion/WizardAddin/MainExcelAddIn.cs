/*
 * Reacts to Excel worksheet edits, recalculations and pivot-table refreshes by finding which
 * tracked ranges have changed and redrawing the shapes linked to them. Sheet_Change and
 * Application_SheetCalculate ask PriravioRangeManager to check values on a sheet, then pass the
 * serialized range lists to ExecutePriravioRangesChanges. That method scans the shapes of every
 * open workbook and recalculates each shape whose stored data carries a matching range GUID.
 * Application_PivotTableUpdate instead re-points names that overlap a refreshed pivot table to the
 * table's new extent and rewrites the location in the name's comment before triggering the same
 * recalculation. The flags undoGates, insideCalc, bRestructingPivot and ChartEditor.RangeEditing
 * suppress handling while other operations run, and datachanging stays raised during each shape
 * update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;

using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Interop.Excel;
using Microsoft.CSharp;

using Wizard2004;
using ChartWizard;
using Excel = Microsoft.Office.Interop.Excel;
using font = System.Drawing.Font;
using FontFamily = System.Drawing.FontFamily;

namespace WizardAddin
{
	public partial class MainExcelAddIn
	{
        #region worksheet events

        private void Sheet_BeforeRightClick(Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel)
        {
            // Leaves Excel's own context menu in place; the handler takes no action of its own.
            Cancel = false;

            return;
        }

        private void Sheet_Change(Excel.Range Target)
        {
            // Edits made while undo is gated, or while the chart editor is letting the user pick a
            // range, are not treated as data changes.
            if (undoGates) return;
            if (chartEditor != null && ChartEditor.RangeEditing) return;

            // The active sheet is checked rather than the sheet that owns Target.
            Excel.Worksheet curSheet = (Excel.Worksheet)apEx.ActiveSheet;
            SheetChangeCommon(curSheet, Target);
        }

        private void SheetChangeCommon(Excel.Worksheet curSheet, Excel.Range Target)
        {
            List<string> RangesWithDataChanges;
            List<string> RangesWithProblems;

            // checkValues mode compares the tracked ranges on this sheet against their current
            // cell values and returns both changed and problem ranges as serialized strings.
            PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkValues, Globals.MainExcelAddIn.Application.ActiveWorkbook, curSheet, null, out RangesWithDataChanges, out RangesWithProblems, false, true);

            // Both lists go through the same shape recalculation, so a range that appears in both
            // is recalculated twice.
            if (RangesWithDataChanges != null && RangesWithDataChanges.Count > 0) Globals.MainExcelAddIn.ExecutePriravioRangesChanges(RangesWithDataChanges);
            if (RangesWithProblems != null && RangesWithProblems.Count > 0) Globals.MainExcelAddIn.ExecutePriravioRangesChanges(RangesWithProblems);
        }

        #endregion worksheet events

        /// <summary>
        /// Each entry is a "~~"-separated string whose first five parts build an ExcelData; entries
        /// with fewer parts are skipped. Only the range GUIDs are kept for matching against shapes.
        /// </summary>
        public void ExecutePriravioRangesChanges(List<string> rangesWithDataChanges)
        {
            List<string> cids = new List<string>();
            foreach (string serData in rangesWithDataChanges)
            {
                string[] sParts = serData.SplitSpecial("~~");
                if (sParts.Length >= 5)
                {
                    ExcelData exData = new ExcelData(sParts[0], sParts[1], sParts[2], sParts[3], sParts[4]); ;
                    cids.Add(exData.ExcelRangeGUID.ToString());
                }
            }

            Excel.Worksheet curSheet = (Excel.Worksheet)apEx.ActiveSheet;
            Excel.Workbook curWorkBook = apEx.ActiveWorkbook;

            foreach (Excel.Workbook book in apEx.Workbooks)
            {
                foreach (Excel.Worksheet sheet in book.Worksheets)
                {
                    // Sheets whose shape count has reached the configured maximum are skipped
                    // entirely, so their shapes are never recalculated here.
                    if (sheet.Shapes.Count >= Wizard2004.Settings.Current.MaxExcelShapesPerWorkSheet) continue;

                    foreach (Excel.Shape shp in sheet.Shapes)
                    {
                        try
                        {
                            {
                                // Only shapes whose alternative text holds the "mkkoexcel" marker
                                // are linked charts; others are ignored. Any failure reading one
                                // shape is swallowed so the scan continues with the next.
                                if (shp.AlternativeText.Contains("mkkoexcel"))
                                {
                                    Wizard2004.ExcelData exData = ChartEditor.getExcelDataFromShape(shp);
                                    // A shape is recalculated only when the range GUID stored in
                                    // it is one of the changed ranges collected above.
                                    if ((exData != null) && cids.Contains(exData.ExcelRangeGUID.ToString()))
                                    {
                                        try
                                        {
                                            this.RecalculateShapeDo(shp, exData, sheet);
                                        }
                                        catch
                                        {
                                            
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Recalculating a shape can change the selected sheet, so the sheet that was active on
            // entry is selected again afterwards.
            if (!curSheet.Equals(apEx.ActiveSheet))
                apEx.Worksheets[curSheet.Name].Select();
        }

        /// <summary>
        /// Raises datachanging for the duration of the update; the finally block lowers it even
        /// when UpdateShapeExcelData throws.
        /// </summary>
        public void RecalculateShapeDo(Excel.Shape shape, ExcelData exData, Excel.Worksheet sheet, bool UpdateExcelLinks = true)
		{
			datachanging = true;
			try
			{
				Globals.MainExcelAddIn.chartEditor.UpdateShapeExcelData(ref shape, exData, sheet, UpdateExcelLinks);
			}
			finally
			{
				datachanging = false;
			}
		}

        /// <summary>
        /// Returns null for a null table. On any exception it returns whatever range was computed
        /// before the failure, which may be null or a partly adjusted range.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Range GetPriravioPivotTableRange(Microsoft.Office.Interop.Excel.PivotTable myTable)
        {
            Microsoft.Office.Interop.Excel.Range reng = null;
            try
            {
                if (myTable != null)
                {
                    // Shifts the data body one row up and one column left, keeping its size, so
                    // the range starts on the header row and label column.
                    reng = myTable.DataBodyRange.get_Offset(-1, -1);
                    if (!myTable.ColumnGrand)
                        reng = reng.get_Resize(reng.Rows.Count + 1, reng.Columns.Count);
                    if (myTable.RowGrand)
                    {
                        int datacnt = 0;
                        // Counts column fields other than the "Values" pseudo-field (compared
                        // case-insensitively); the data-field count minus this result is then
                        // subtracted from the width. Example: a 4-column body, one column field
                        // plus "Values" and 2 data fields gives datacnt 2-1=1, so the width stays
                        // 4+1-1=4.
                        foreach (PivotField fld in myTable.ColumnFields)
                        {
                            if (fld.Name.ToUpper() != "VALUES")
                                ++datacnt;
                        }
                        datacnt = myTable.get_DataFields().Count - datacnt;
                        reng = reng.get_Resize(reng.Rows.Count, reng.Columns.Count + 1 - datacnt);
                    }
                }
            }
            catch { }

            return reng;
        }

        public static Microsoft.Office.Interop.Excel.Range GetPriravioTableRange(Microsoft.Office.Interop.Excel.ListObject myOb)
        {
            return myOb.Range;
        }

        private void Application_PivotTableUpdate(object oWs, Microsoft.Office.Interop.Excel.PivotTable PT)
        {
            // Pivot refreshes caused by the add-in's own restructuring are ignored.
            if (bRestructingPivot) return;

            try
            {
                Microsoft.Office.Interop.Excel.Worksheet sh = (Microsoft.Office.Interop.Excel.Worksheet)oWs;
                Microsoft.Office.Interop.Excel.Workbook swb = sh.Parent;
                Microsoft.Office.Interop.Excel.Range tableRange = GetPriravioPivotTableRange(PT);

                List<string> dataChangedRanges = new List<string>();
                // Every tracked range in the table's workbook is tested for overlap with the
                // refreshed table; Intersect returns null when the two do not overlap.
                foreach (Wizard2004.PriravioRange eachPriravioRange in Wizard2004.PriravioRangeManager.FillPriravioRangeManager(swb, false).PriravioRanges.Values)
                {
                    try
                    {
                        if (Globals.MainExcelAddIn.apEx.Intersect(eachPriravioRange.NameObject.RefersToRange, tableRange, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing) != null)
                        {
                            Microsoft.Office.Interop.Excel.Name nm = eachPriravioRange.NameObject;
                            string Comment = nm.Comment;
                            int idx = Comment.IndexOf("~MGGRH");
                            // The name's comment must hold "~MGGRH" after its first character and
                            // a later "Location" entry; otherwise the name is left unchanged.
                            if (idx > 0)
                            {
                                int idxlocation = Comment.IndexOf("Location", idx);
                                if (idxlocation > 0)
                                {
                                    int idxLastChanged = Comment.IndexOf("Last Changed ", idxlocation);
                                    // The name is widened to the whole table first, so the
                                    // location written into the comment below uses its new local
                                    // address.
                                    nm.RefersTo = tableRange;
                                    // Keeps the comment up to "Location", writes the new address
                                    // followed by "~~\n", then keeps everything from "Last Changed
                                    // " onward.
                                    Comment = Comment.Substring(0, idxlocation) + "Location " + nm.RefersToLocal + "~~\n" + Comment.Substring(idxLastChanged, Comment.Length - idxLastChanged);
                                    nm.Comment = Comment;
                                    dataChangedRanges.Add(eachPriravioRange.ToExtendedString());
                                }
                            }

                        }
                    }
                    catch
                    { }

                }

                // Only ranges whose name was re-pointed have their shapes recalculated.
                if (dataChangedRanges.Count > 0)
                    Globals.MainExcelAddIn.ExecutePriravioRangesChanges(dataChangedRanges);

            }
            catch
            { }
        }
        private void Application_SheetCalculate(object Sh)
        {
            // Guards against disabled tracking, gated undo and range picking. insideCalc stops
            // recalculations triggered by this handler's own shape updates from re-entering it.
            if (!this.PriravioOn) return;
            if (undoGates) return;
            if (chartEditor != null && ChartEditor.RangeEditing) return;
            if (insideCalc) return;

            try
            {
                insideCalc = true;
                if (!passiveMode)
                {
                    if (Sh is Excel.Worksheet)
                    {
                        Excel.Worksheet sh = (Excel.Worksheet)Sh;
                        Excel.Workbook swb = null;
                        try
                        {
                            try
                            {
                                swb = sh.Parent as Excel.Workbook;
                                // Workbooks being edited in place are not processed.
                                if ((swb != null) && !swb.IsInplace)
                                {
                                    List<String> RangesWithDataChanges = null;
                                    List<String> RangesWithProblems = null;

                                    // The data-change list returned here is not used; only the
                                    // problem list is acted upon in this handler.
                                    PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.checkValues, swb, sh, null, out RangesWithDataChanges, out RangesWithProblems, false, true);
                                    try
                                    {
                                        if (RangesWithProblems != null && RangesWithProblems.Count > 0)
                                            Globals.MainExcelAddIn.ExecutePriravioRangesChanges(RangesWithProblems);
                                    }
                                    catch { }
                                    bool isMekkolog = false;

                                    if (RangesWithProblems != null && RangesWithProblems.Count > 0)
                                    {
                                        // Problem ranges are also sent on: to the timer list when
                                        // the connector reports isMekkolog, otherwise to the
                                        // PowerPoint add-in, if one is found, through a dynamic
                                        // call.
                                        dynamic ppAddin = PowerPointConnector.getPPPriravioAddIn(false, out isMekkolog);
                                        if (isMekkolog)
                                        {
                                            updateTimerList(null, RangesWithProblems);
                                        }
                                        else
                                        {
                                            if (ppAddin != null)
                                                ppAddin.ExcelUpdateRangeData(RangesWithProblems);
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        finally
                        {
                            // The workbook COM reference is released in finally so it is freed
                            // even when the refresh throws; the worksheet and the event argument
                            // are released afterwards.
                            Wizard2004.SessionUI.ForceReleaseComObject(swb, true);
                        }

                        Wizard2004.SessionUI.ForceReleaseComObject(sh, false);
                    }
                }
                Wizard2004.SessionUI.ForceReleaseComObject(Sh, false);
            }
            catch { }
            finally
            {
                // Cleared in finally so a failure cannot leave later calculation events
                // permanently ignored.
                insideCalc = false;
            }
        } 
    }
}
