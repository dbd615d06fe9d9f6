/*
 * Exposes the add-in's chart operations to COM callers through IAddInUtilities: inserting a chart
 * picture over a shape, opening, reading, writing, refreshing and converting charts, and syncing
 * linked Excel ranges. Most methods go through the one chart editor held by Globals.MainAddIn and
 * first check whether its form is open. Operations on the open chart need the form open, while
 * operations given a shape need it closed. A chart is recognised by its tags, and embedded OLE
 * charts with two particular ProgIDs are converted before a refresh. Excel range updates arrive as
 * "~~"-separated rows, are merged into the shared LinkedRanges dictionary, pushed into the open
 * chart's policy, then applied to matching charts on the current slide.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.PowerPoint;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Wizard2004;

namespace WizardAddin
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class AddInUtilities : IAddInUtilities
    {
        /// <summary>
        /// Places the chart image over the given shape's bounds on the same slide, tags it as a
        /// chart carrying the XML from the file, then hands it to the chart editor to build the
        /// chart. Any failure is logged rather than thrown to the caller.
        /// </summary>
        public void InsertPriravioChart(Shape shape, string xmlfile)
        {
            try
            {
                // The shape's parent is cast to Slide, so the shape must sit directly on a slide;
                // otherwise the cast throws and the error is logged.
                Slide slCurrent = (Slide)shape.Parent;
                Shape ms = null;

                float top = shape.Top;
                float left = shape.Left;
                float width = shape.Width;
                float height = shape.Height;

                string chartImageFile = Settings.Current.ChartImageFileName;
                // The new picture takes the old shape's position and size, so the chart appears
                // exactly where the placeholder was.
                ms = ChartEditor.AddPicture(slCurrent, chartImageFile, left, top, width, height);
                ms.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
                ms.BlackWhiteMode = Microsoft.Office.Core.MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;

                string xml;
                try
                {
                    xml = File.ReadAllText(xmlfile);
                    // Removes each CRLF followed by four spaces, flattening indented XML; for
                    // example "<a>\r\n    <b/>" becomes "<a><b/>".
                    xml = xml.Replace("\r\n    ", "");
                }
                catch
                {
                    // An unreadable or missing file still yields a tagged chart, just with empty
                    // XML data.
                    xml = "";
                }
                // These tags are what later calls test to recognise a chart: more than two tags,
                // with Priravio set to PriravioChart.
                ms.Tags.Add("PriravioChartImage", "Yes");
                ms.Tags.Add("PriravioShape", "");
                ms.Tags.Add("PriravioXMLTags", "1");
                ms.Tags.Add("PriravioXML1", xml);
                ms.Tags.Add("Priravio", "PriravioChart");
                // CreateChart may return a different shape, so ms is reassigned to the result.
                ms = Globals.MainAddIn.chartEditor.CreateChart(ms, false);
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Add Chart With Data", ex);
            }
        }

        public void EditPriravioChart(Shape sh, bool openTaskPanes)
        {
            // The count check comes before the indexed lookup, so shapes with two or fewer tags
            // are skipped without reading the Priravio tag.
            if (sh.Tags.Count > 2 && sh.Tags["Priravio"] == "PriravioChart")
            {
                Slide ppcSlideAct = (Slide)sh.Parent;

                sh.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
                ChartEditor chartEditor = Globals.MainAddIn.chartEditor;
                // If a chart form is already open, the request does nothing; only one chart is
                // edited at a time.
                if (!chartEditor.IsFormOpened())
                {
                    // The same openTaskPanes flag is passed for two arguments, so task panes are
                    // either both requested or both not.
                    chartEditor.OpenChart(sh, ppcSlideAct, openTaskPanes, openTaskPanes, false);
                }
            }
        }

        public void EditPriravioChart(Shape sh)
        {
            EditPriravioChart(sh, false);
        }

        /// <summary>
        /// Opens the chart for editing with task panes shown; like EditPriravioChart, it has no
        /// effect on a non-chart shape or while a form is open.
        /// </summary>
        public void OpenTaskPanes(Shape sh)
        {
            EditPriravioChart(sh, true);
        }

        public void SaveAndClosePriravioChart()
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (!ce.IsFormOpened())
            {
                return;
            }
            // Runs only when a chart form is open; otherwise the call is silently ignored.
            ce.SaveAndClose(true, false);
        }

        public string[,] GetOpenedChartData()
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (!ce.IsFormOpened())
            {
                // Null signals that no chart is open, so callers must check before reading the
                // array.
                return null;
            }
            string[,] ret = ce.getChartData();
            return ret;
        }
        public string[,] GetChartData(Shape shape)
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            // The inverse condition of GetOpenedChartData: a shape's data is read only while no
            // chart form is open, and null is returned otherwise.
            if (ce.IsFormOpened())
            {
                return null;
            }
            string[,] ret = ce.getChartData(shape);
            return ret;
        }

        public void SetOpenedChartData(string[,] data)
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (!ce.IsFormOpened())
            {
                return;
            }
            ce.setChartData(data);
        }
        public void ReplaceOpenedChartDataArray(string[,] data)
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (!ce.IsFormOpened())
            {
                return;
            }
            ce.replaceChartData(data);
        }
        /// <summary>
        /// Writes data into a closed chart shape and returns the shape the editor produces; null
        /// means a chart form was open and nothing changed.
        /// </summary>
        public Shape SetChartData(Shape shape, string[,] data)
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            Shape ret = null;
            if (!ce.IsFormOpened())
            {
                ret = ce.setChartData(shape, data);
            }
            return ret;
        }
        public Shape ReplaceChartDataArray(Shape shape, string[,] data)
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            Shape ret = null;
            if (!ce.IsFormOpened())
            {
                ret = ce.replaceChartData(shape, data);
            }
            return ret;
        }

        /// <summary>
        /// Returns false at once while a chart form is open. Tagged charts are updated in place;
        /// legacy OLE charts are converted first, and the update runs only if both the check and
        /// the conversion report CanBeConverted. The result is whatever UpdateChart returns; the
        /// replacement shape in newShape is not passed back.
        /// </summary>
        private bool RefreshChart(Shape shape, bool refreshExcelLink, bool refreshSettings = true)
        {
            Shape newShape = null;
            bool ret = false;
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (ce.IsFormOpened())
            {
                return false;
            }
            if (shape.Tags.Count > 2 && shape.Tags["Priravio"] == "PriravioChart")
            {
                ret = ce.UpdateChart(shape, ref newShape, refreshExcelLink, refreshSettings);
            }
            else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject)
            {
                // Any other embedded OLE object, and any shape that is neither, leaves ret false.
                if (shape.OLEFormat.ProgID == "GraphicsWizardChart" || shape.OLEFormat.ProgID == "ChartWizardChart")
                {
                    Shape newShapeConverted = null;
                    if (ChartEditor.OLEDataCanBeConverted(shape) == ChartEditor.OLEConvertResult.CanBeConverted &&
                        ChartEditor.TryConvertShape(shape, ref newShapeConverted) == ChartEditor.OLEConvertResult.CanBeConverted)
                    {
                        ret = ce.UpdateChart(newShapeConverted, ref newShape, refreshExcelLink, refreshSettings);
                    }
                }
            }
            return ret;
        }
        public bool RefreshExcelLink(Shape shape)
        {
            return RefreshChart(shape, true);
        }
        public bool RefreshChart(Shape shape)
        {
            return RefreshChart(shape, false);
        }
        /// <summary>
        /// Converts or refreshes without reapplying settings, since refreshSettings is passed as
        /// false.
        /// </summary>
        public bool ConvertChart(Shape shape)
        {
            return RefreshChart(shape, false, refreshSettings: false);
        }

        public void ShowDataEditor()
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (!ce.IsFormOpened())
            {
                return;
            }
            ce.ChartForm.ActivateDataEditor();
        }
        public void ShowLabelManager()
        {
            MainAddIn main = Globals.MainAddIn;
            if (!main.chartEditor.IsFormOpened())
            {
                return;
            }
            // The label manager pane is shown even if it is not yet visible, because onlyIfVisible
            // is false.
            main.ShowTaskPane(TaskPaneEnum.LabelManager, onlyIfVisible: false);
        }

        public void CloseTaskPanes()
        {
            ChartEditor ce = Globals.MainAddIn.chartEditor;
            if (!ce.IsFormOpened())
            {
                return;
            }
            ce.CloseAllTaskPanes();
        }

        public bool IsPriravioChart(Shape sh)
        {
            if (sh.Tags.Count > 2 && sh.Tags["Priravio"] == "PriravioChart")
            {
                return true;
            }
            else if (sh.Type == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject)
            {
                if (sh.OLEFormat.ProgID == "GraphicsWizardChart" || sh.OLEFormat.ProgID == "ChartWizardChart")
                {
                    return true;
                }
            }
            return false;
        }
        public void LogMemoryUsage()
        {
            SYROREL.Utils.Helper.LogMemoryUsage();
        }
        /// <summary>
        /// Forces a full collection and waits for finalizers, but only when the UseGarbageCollector
        /// setting is on; otherwise it does nothing.
        /// </summary>
        public static void CallGC()
        {
            if (Wizard2004.Settings.Current.UseGarbageCollector)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


        public bool SupportExcel()
        {
            return true;
        }

        public string GetNameForNewChart()
        {
            PowerPoint.Application pptApp = Globals.MainAddIn.Application;
            // With no open presentation, ActivePresentation would fail, so "Pres1" is used as the
            // name instead.
            return (pptApp.Presentations.Count > 0) ? pptApp.ActivePresentation.Name : "Pres1";
        }

        /// <summary>
        /// Only stores the range name and XML data and switches the add-in into Excel insert mode
        /// with server mode 1; the chart itself is created later by whatever reads these fields.
        /// Always returns true.
        /// </summary>
        public bool CreateChartFromExcel(string xmlData, string RangeName)
        {
            Globals.MainAddIn.excelRangeName = RangeName;
            Globals.MainAddIn.excelChartFileData = xmlData;

            Globals.MainAddIn.inInserExcelChartMode = true;
            Globals.MainAddIn.excelServerMode = 1;
            return true;
        }
        public bool CreateChartFromExcelImmediately(string chartType, string RangeName)
        {
            return Globals.MainAddIn.CreateChartFromExcelImmediately(chartType, RangeName);
        }

        /// <summary>
        /// Each row holds at least five "~~"-separated fields describing a linked range; rows with
        /// fewer fields are skipped. Only the file and range name of a known range are refreshed,
        /// keyed by its GUID.
        /// </summary>
        public void ExcelUpdateRangeNames(System.Collections.Generic.List<string> rangeNames)
        {
            foreach (string row in rangeNames)
            {
                string[] fields = Ext.SplitSpecial(row, "~~");
                if (fields.Length >= 5)
                {
                    ExcelData newLinkedRangeData = new ExcelData(fields[0], fields[1], fields[2], fields[3], fields[4]);

                    // Sync with excel free form location name
                    if (Globals.MainAddIn.LinkedRanges.ContainsKey(newLinkedRangeData.ExcelRangeGUID))
                    {
                        Globals.MainAddIn.LinkedRanges[newLinkedRangeData.ExcelRangeGUID].ExcelFileName = newLinkedRangeData.ExcelFileName;
                        Globals.MainAddIn.LinkedRanges[newLinkedRangeData.ExcelRangeGUID].ExcelRangeName = newLinkedRangeData.ExcelRangeName;
                    }
                    else
                    {
                        // An unknown GUID adds the whole parsed entry, so later updates for it
                        // take the known-range path.
                        Globals.MainAddIn.LinkedRanges.Add(newLinkedRangeData.ExcelRangeGUID, newLinkedRangeData);
                    }
                    // If the open chart uses this range as its data source, its policy's range and
                    // source name are updated at once so the editor matches the renamed range.
                    if (Globals.MainAddIn.chartEditor.IsFormOpened())
                    {
                        IChartPolicy cp = Wizard2004.Session.ChartPolicy;
                        if ((cp as IChartPolicyBase).ExcelDataSourceRangeGUID == newLinkedRangeData.ExcelRangeGUID)
                        {
                            (cp as IChartPolicyBase).ExcelDataSourceRange = newLinkedRangeData.ExcelRangeName;
                            (cp as IChartPolicyBase).ExcelDataSourceName = newLinkedRangeData.ExcelFileName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges changed-range rows into LinkedRanges by GUID, updating only the time and address
        /// of known ranges, then brings the open chart and the charts on the current slide up to
        /// date.
        /// </summary>
        public void ExcelUpdateRangeData(System.Collections.Generic.List<string> rangeNames)
        {
            foreach (string row in rangeNames)
            {
                string[] fields = Ext.SplitSpecial(row, "~~");
                if (fields.Length >= 5)
                {
                    ExcelData newLinkedRangeData = new ExcelData(fields[0], fields[1], fields[2], fields[3], fields[4]);

                    // Store excel dirty cell range update
                    if (Globals.MainAddIn.LinkedRanges.ContainsKey(newLinkedRangeData.ExcelRangeGUID))
                    {
                        Globals.MainAddIn.LinkedRanges[newLinkedRangeData.ExcelRangeGUID].ExcelRangeTime = newLinkedRangeData.ExcelRangeTime;
                        Globals.MainAddIn.LinkedRanges[newLinkedRangeData.ExcelRangeGUID].ExcelRangeAddress = newLinkedRangeData.ExcelRangeAddress;
                    }
                    else
                    {
                        Globals.MainAddIn.LinkedRanges.Add(newLinkedRangeData.ExcelRangeGUID, newLinkedRangeData);
                    }

                    if (Globals.MainAddIn.chartEditor.IsFormOpened())
                    {
                        IChartPolicy cp = Wizard2004.Session.ChartPolicy;
                        if ((cp as IChartPolicyBase).ExcelDataSourceRangeGUID == newLinkedRangeData.ExcelRangeGUID)
                        {
                            (cp as IChartPolicyBase).ExcelDataSourceRangeTime = newLinkedRangeData.ExcelRangeTime;
                            (cp as IChartPolicyBase).ExcelDataSourceRangeAddress = newLinkedRangeData.ExcelRangeAddress;
                            // With auto-update on, the data editor pane is closed and any
                            // spreadsheet cell edit ended before the link update rewrites the
                            // chart data; otherwise the chart is only flagged as outdated and
                            // repainted.
                            if ((cp as IChartPolicyBase).ExcelDataSourceAutoUpdate)
                            {
                                Globals.MainAddIn.CloseDataEditorPane();
                                if (Wizard2004.SessionUI.SpreadSheet != null)
                                {
                                    Wizard2004.SessionUI.SpreadSheet.EndCellEdit();
                                }
                                cp.UpdateLinkToExcel(new LinkToExcel());
                                (cp as IChartPolicyBase).ExcelDataSourceDataOutdated = false;
                            }
                            else
                            {
                                (cp as IChartPolicyBase).ExcelDataSourceDataOutdated = true;
                                // Invalidate forces a repaint so the outdated state is shown.
                                Globals.MainAddIn.chartEditor.PriravioForm.Invalidate();
                            }
                        }
                    }
                }
            }
            // After all rows are merged, charts on the visible slide are refreshed, but only when
            // no chart form is open and startup has finished.
            try
            {
                if (!Globals.MainAddIn.chartEditor.IsFormOpened() && Globals.MainAddIn.StartupFinished)
                {
                    PowerPoint.DocumentWindow dw = Globals.MainAddIn.Application.ActiveWindow;
                    // Only slide and normal views have a single current slide to scan; other views
                    // are left alone.
                    if (dw.View.Type == PpViewType.ppViewSlide || dw.View.Type == PpViewType.ppViewNormal)
                    {
                        dynamic slideDyn = dw.View.Slide;
                        PowerPoint.Slide doc = (PowerPoint.Slide)slideDyn;
                        // Shapes are indexed from 1. The index advances only when a shape is
                        // skipped or its update returns false; after a successful update the same
                        // position is checked again, since the updated shape may have replaced the
                        // one there.
                        int i = 1;
                        while (i <= doc.Shapes.Count)
                        {
                            dynamic shDy = doc.Shapes[i];
                            PowerPoint.Shape ppsh = (PowerPoint.Shape)shDy;
                            // Tags are indexed only when more than two exist, the same guard used
                            // elsewhere for recognising a chart. Charts with an empty
                            // PriravioExcel3 tag have no linked range and are passed over.
                            if (ppsh.Tags.Count > 2 && ppsh.Tags["Priravio"] == "PriravioChart" && ppsh.Tags["PriravioExcel3"] != "")
                            {
                                string chartIdRange = ppsh.Tags["PriravioExcel3"];
                                // A chart whose linked range id is not in LinkedRanges is skipped.
                                if (Globals.MainAddIn.LinkedRanges.ContainsKey(chartIdRange))
                                {
                                    ExcelData ed = Globals.MainAddIn.LinkedRanges[chartIdRange];
                                    if (!Globals.MainAddIn.chartEditor.UpdateShapeExcelData(ref ppsh, ed))
                                    {
                                        ++i;
                                    }
                                }
                                else
                                {
                                    ++i;
                                }
                            }
                            else
                            {
                                ++i;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while scanning the slide is logged, and the range data merged above
                // is kept.
                SYROREL.Utils.Debugging.Logger.LogError("UpdateCurrentchart", e);
            }
        }
    }
}
