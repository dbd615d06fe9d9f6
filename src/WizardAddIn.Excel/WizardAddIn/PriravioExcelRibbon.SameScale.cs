/*
 * Ribbon callbacks for the chart add-in. One decides whether the label-placement buttons are
 * enabled while the chart editor form is visible, and the others copy one chart's axis scale onto
 * the other selected charts. SetScale hands SetScaleDo to UndoEntry.ExecuteMethod. SetScaleDo
 * first checks that the editor form is closed, that no run is in progress, and that the selection
 * holds only marked charts, at least two of them. It then validates every chart against the first,
 * copies the scale and adds an Excel undo line. A static flag shared by all instances blocks
 * re-entry while a run is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Wizard2004;

using Microsoft.Office.Core;
using System.Resources;
using SYROREL.Utils.Debugging;
using System.Windows.Forms;

using Microsoft.Office.Tools;
using System.Runtime.CompilerServices;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Excel;
using Shape = Microsoft.Office.Interop.Excel.Shape;



namespace WizardAddin
{
    public partial class PriravioExcelRibbon : IRibbonExtensibility

    {
        private static string EDIT_CHART_TAB_NAME = Resources.Edit_Chart;
        private static string PRIRAVIO_GRAPHICS_TAB_NAME = Resources.label_deact_tabPriravioDeact;
        /// <summary>
        /// Set during SetScaleDo's main work and cleared in its finally block, so a second call
        /// arriving meanwhile returns at once without doing anything.
        /// </summary>
        private static bool bRunAlready = false;

        /// <summary>
        /// Returns false when the chart form is missing or hidden, or when there is no chart
        /// policy, so the buttons stay disabled. Otherwise the control's Tag picks which
        /// LabelManager check decides, and an unknown tag gives false.
        /// </summary>
        public bool EnableDisableLabelItems(Microsoft.Office.Core.IRibbonControl control)
        {
            if(Globals.MainExcelAddIn.chartEditor.ChartForm == null || Globals.MainExcelAddIn.chartEditor.ChartForm.Visible == false)
            {
                return false;
            }
            IChartPolicy cp = Session.ChartPolicy;
            if(cp == null)
            {
                return false;
            }
            switch(control.Tag)
            {
                case "SmartPlaceAllUnplaced":
                    return cp.LabelManager.EnableSmartPlaceAll();
                case "AnnotateAllUnplaced":
                    return cp.LabelManager.EnableAnnotateAll();
                case "PlaceAllManual":
                    return cp.LabelManager.EnablePlaceAllManual();
                default:
                    return false;
            }
        }

        /// <summary>
        /// True only when at least two selected shapes carry the marker text and every selected
        /// shape carries it. For example, three selected shapes with two marked gives false. Any
        /// exception, such as a selection that has no ShapeRange, yields false.
        /// </summary>
        public bool IsPriravioChartMultiselect()
        {
            Microsoft.Office.Interop.Excel.Application apEx = Globals.MainExcelAddIn.apEx;
            Microsoft.Office.Interop.Excel.Window activeWindow = apEx.ActiveWindow;

            int iPriravioCount = 0;
            try
            {
                // ShapeRange is indexed from 1, hence the loop runs from 1 to Count inclusive.
                for (int i = 1; i <= apEx.Selection.ShapeRange.Count; i++)
                {
                    if (apEx.Selection.ShapeRange[i].AlternativeText.Contains("mkkoexcel"))
                        iPriravioCount++;
                }
                return iPriravioCount >= 2 && iPriravioCount == apEx.Selection.ShapeRange.Count;
            }
            catch
            {
                return false;
            }
        }


        public void SetScale(Microsoft.Office.Core.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(SetScaleDo), control);
        }
        public void SetScaleDo(Microsoft.Office.Core.IRibbonControl control)
        {
            if (Globals.MainExcelAddIn.chartEditor.IsFormOpened())
                return;

            if (bRunAlready)
                return;

            if (!IsPriravioChartMultiselect())
            {
                MessageBox.Show(Resources.Select_Multiple_Charts, Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                bRunAlready = true;

                Microsoft.Office.Interop.Excel.Application apEx = Globals.MainExcelAddIn.apEx;
                Microsoft.Office.Interop.Excel.Window activeWindow = apEx.ActiveWindow;

                // Collects the marked shapes again so that the list matches the current selection.
                List<Shape> shChartShapes = new List<Shape>(apEx.Selection.ShapeRange.Count);

                for (int i = 1; i <= apEx.Selection.ShapeRange.Count; i++)
                {
                    Shape shChartShape = apEx.Selection.ShapeRange[i];
                    if (shChartShape.AlternativeText.Contains("mkkoexcel"))
                        shChartShapes.Add(shChartShape);
                }

                if (shChartShapes.Count>=2)
                {
                    //1. validate scale is confirm.
                    Shape shBasic = shChartShapes[0];
                    // Each other chart is checked against the first. A single failure warns and
                    // returns before anything changes, and the finally block still clears the
                    // flag.
                    for (int iCheckNo = 1; iCheckNo <= shChartShapes.Count-1 ; iCheckNo++)
                    {
                        if (!Globals.MainExcelAddIn.chartEditor.IsScaleConversionPossible(shBasic, shChartShapes[iCheckNo]))
                        {
                            MessageBox.Show(Resources.Invalid_Axis_Scale_Conversion, Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    
                    //2. Remove basic member
                    shChartShapes.RemoveAt(0);
                    // The first chart was removed above, so it is only the source and CopyScale
                    // receives just the targets. Each non-null returned shape is then added to the
                    // selection, because msoFalse extends the selection rather than replacing it.
                    List<Shape> shModifiedShapeList = Globals.MainExcelAddIn.chartEditor.CopyScale(shBasic, shChartShapes);
                    foreach (Shape shTmp in shModifiedShapeList)
                    {
                        if (shTmp != null) shTmp.Select(MsoTriState.msoFalse);
                    }
                }

                // Skipped when validation returns early, and not reached when an exception is
                // logged.
                Globals.MainExcelAddIn.AddExcelUndoLine();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the ribbon click does not surface an
                // exception.
                Logger.LogError("Set Scale", ex);
            }
            finally
            {
                // Clearing the flag here means an early return or an exception cannot leave the
                // re-entry guard set.
                bRunAlready = false;
            }
        }
    }
}
