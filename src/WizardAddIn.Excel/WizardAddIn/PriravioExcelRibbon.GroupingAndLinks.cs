/*
 * Ribbon callbacks that turn a selected chart shape into an editable group of shapes and back
 * again. Each handler does nothing while the chart editor form is open. Otherwise it reads the
 * Excel selection, checks its COM type name and the markers in its alternative text, and then has
 * the chart editor open, save and close the chart. COM references taken during the work are
 * released in finally blocks, whether or not the operation succeeds. The ungroup and update entry
 * points run their work through UndoEntry.ExecuteMethod.
 */
namespace WizardAddin
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using SYROREL.Utils.Debugging;
    using Microsoft.Office.Core;
    using Office = Microsoft.Office.Core;
    using Microsoft.VisualBasic;
    using Wizard2004;
    using System.Windows;
    using System.Linq;

    public partial class PriravioExcelRibbon : Office.IRibbonExtensibility
    {
        /// <summary>
        /// Acts only when exactly one group object is selected. Any exception is logged and not
        /// rethrown.
        /// </summary>
        public void RegroupPriravioChartDo(Office.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.IsFormOpened()) return;
            Excel.Shape o = null;
            Excel.Workbook wb = null;
            Excel.Worksheet ws = null;
            dynamic selection = null;
            try
            {
                selection = Globals.MainExcelAddIn.apEx.Selection;
                // A grouped selection reports the COM type name "GroupObject", so other selections
                // fall through untouched.
                if (Information.TypeName(selection) == "GroupObject" && selection.ShapeRange.Count == 1)
                {
                    o = selection.ShapeRange[1];
                    wb = Globals.MainExcelAddIn.apEx.ActiveWorkbook;
                    ws = Globals.MainExcelAddIn.apEx.ActiveSheet;
                    // Only a group marked with both "mkkoexcel" and "UngroupedPriravioChart" in its
                    // alternative text is rebuilt. The editor must open it before it can be saved
                    // back as a chart.
                    if (o.AlternativeText.Contains("mkkoexcel") && o.AlternativeText.Contains("UngroupedPriravioChart") && Globals.MainExcelAddIn.chartEditor.OpenChart(o, wb, ws))
                    {
                        Globals.MainExcelAddIn.chartEditor.ChartForm.SaveAndClose();
                        Globals.MainExcelAddIn.chartEditor.CleanEditorAndSelectShape();
                    }
                }
            }
            catch (Exception e) { Logger.LogError("ChartEditor.UngroupShape. Cannot regroup Chart Shape", e); }
            finally
            {
                // Each of the four references is passed here even when it is still null because an
                // earlier check failed.
                SessionUI.ForceReleaseComObject(ws, false);
                SessionUI.ForceReleaseComObject(wb, false);
                SessionUI.ForceReleaseComObject(o, false);
                SessionUI.ForceReleaseComObject(selection, false);
            }
        }
        /// <summary>
        /// Hands the Do method and the ribbon control to UndoEntry.ExecuteMethod instead of calling
        /// the Do method directly.
        /// </summary>
        public void UngroupPriravioChart(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(UngroupPriravioChartDo), control);
        }
        public void UngroupPriravioChartDo(Office.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.IsFormOpened()) return;
            Excel.Shape o=null;
            Excel.Workbook wb=null;
            Excel.Worksheet ws=null;
            dynamic selection = null;
            try
            {
                selection = Globals.MainExcelAddIn.apEx.Selection;

                // A single ungrouped chart selection reports "Rectangle". Only shapes whose
                // alternative text contains "mkkoexcel" go on to be converted.
                if (Information.TypeName(selection) == "Rectangle" && selection.ShapeRange.Count == 1)
                {
                    o=selection.ShapeRange[1];
                    wb=Globals.MainExcelAddIn.apEx.ActiveWorkbook;
                    ws=Globals.MainExcelAddIn.apEx.ActiveSheet;
                    if (o.AlternativeText.Contains("mkkoexcel"))
                    {
                        OpenAndUngroupPriravioShape(o, wb, ws);
                    }
                }
            }
            catch (Exception e) { Logger.LogError("ChartEditor.UngroupShape. Cannot ungroup Chart Shape", e); }
            finally
            {
                SessionUI.ForceReleaseComObject(ws, false);
                SessionUI.ForceReleaseComObject(wb, false);
                SessionUI.ForceReleaseComObject(o, false);
                SessionUI.ForceReleaseComObject(selection, false);
            }
        }

        /// <summary>
        /// With the FILL save method, the chart is first re-saved through the editor using PICTURE,
        /// and sh is replaced by the editor's ParentShape so the conversion works on the shape the
        /// editor saved to. For any other method, or if OpenChart returns false, the original shape
        /// is converted directly.
        /// </summary>
        private void OpenAndUngroupPriravioShape(Excel.Shape sh, Excel.Workbook wb, Excel.Worksheet ws)
        {
            // ToUpper makes the check case-insensitive, so a stored "fill" also takes this path.
            if (Settings.Current.SaveChartMethod.ToUpper() == "FILL" && Globals.MainExcelAddIn.chartEditor.OpenChart(sh, wb, ws))
            {
                var oldMethod = Settings.Current.SaveChartMethod;

                // The override applies only to the save below. The previous value is put back
                // right after SaveAndClose returns.
                Settings.Current.SaveChartMethod = "PICTURE";

                Globals.MainExcelAddIn.chartEditor.ChartForm.SaveAndClose();

                Settings.Current.SaveChartMethod = oldMethod;

                sh = Globals.MainExcelAddIn.chartEditor.ParentShape;
                Globals.MainExcelAddIn.chartEditor.CleanEditorAndSelectShape();
            }
            ChartEditor.ConvertPriravioShapeToGroup(sh);
        }

        /// <summary>
        /// Wraps UpdateChartFromPPTDo in the same undo helper that the ungroup command uses.
        /// </summary>
        public void UpdateChartFromPPT(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(UpdateChartFromPPTDo), control);
        }

        public void SetAutoExcelUpdated(Office.IRibbonControl control, bool Pressed)
        {
            Globals.MainExcelAddIn.chartEditor.IsFormOpened();
        }

        public bool IsExcelLinked(Office.IRibbonControl control)
        {
            bool result=false;

            Globals.MainExcelAddIn.chartEditor.IsFormOpened();

            return result;
        }

        public bool IsAutoUpdateChecked(Office.IRibbonControl control)
        {
            bool result = false;
            
            Globals.MainExcelAddIn.chartEditor.IsFormOpened();

            return result;
        }
     }
}
