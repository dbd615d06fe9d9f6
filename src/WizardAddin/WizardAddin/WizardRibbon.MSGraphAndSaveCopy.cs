using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;
using Wizard2004;
using Graph = Microsoft.Office.Interop.Graph;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace WizardAddin
{
    public partial class WizardRibbon
    {
        // XlChartType values of the MS Graph chart types that can be imported.
        private const int xlArea = 1, xlLine = 4, xlPie = 5, xlBubble = 15, xlColumnClustered = 51, xlColumnStacked = 52,
            xlColumnStacked100 = 53, xlBarClustered = 57, xlBarStacked = 58, xlBarStacked100 = 59, xlLineStacked = 63,
            xlLineMarkersStacked100 = 67, xlAreaStacked100 = 77, xlXYScatter = -4169;

        /// <summary>
        /// Imports an MS Graph chart: its data sheet (series in rows), series types and axes,
        /// legend and place become a new chart, which replaces the MS Graph object. Returns the
        /// new chart shape, or null when the object cannot be read or its type has no match.
        /// </summary>
        public PPT.Shape MGFromMSGraph(PPT.Shape shape)
        {
            try
            {
                Graph.Chart chart = (Graph.Chart)shape.OLEFormat.Object;
                MSGrapInfo info = new MSGrapInfo();
                info.ChartLeft = (int)shape.Left;
                info.ChartTop = (int)shape.Top;
                info.ChartWidth = (int)shape.Width;
                info.ChartHeight = (int)shape.Height;
                info.IsLegendVisible = chart.HasLegend;
                info.seriesInfo = new List<SeriesInfo>();
                int categories = 0;
                foreach (Graph.Series series in (Graph.SeriesCollection)chart.SeriesCollection(Type.Missing))
                {
                    SeriesInfo seriesInfo = new SeriesInfo();
                    seriesInfo.Index = info.seriesInfo.Count + 1;
                    seriesInfo.SeriesType = series.ChartType;
                    seriesInfo.PlottedInAxis = series.AxisGroup == Graph.XlAxisGroup.xlSecondary ? AxisType.Y2Axis : AxisType.YAxis;
                    int type = (int)series.ChartType;
                    seriesInfo.PlottedAsLine = type == xlLine || (type >= xlLineStacked && type <= xlLineMarkersStacked100);
                    seriesInfo.SeriesPoints = (Graph.Points)series.Points(Type.Missing);
                    categories = Math.Max(categories, seriesInfo.SeriesPoints.Count);
                    info.seriesInfo.Add(seriesInfo);
                }
                if (info.seriesInfo.Count == 0)
                    return null;
                info.IsCustomChart = info.seriesInfo.Exists(s => s.SeriesType != info.seriesInfo[0].SeriesType);

                bool xyChart = false;
                if (info.IsCustomLinesChart)
                    info.ChartType = ChartSubTypeEnum.Line;
                else if (info.chartHasBarsAndLines)
                    info.ChartType = info.chartHasSeriesPlottedasCluster ? ChartSubTypeEnum.TwoYClusterBarLine : ChartSubTypeEnum.TwoYBarLine;
                else
                {
                    switch ((int)chart.ChartType)
                    {
                        case xlColumnClustered: info.ChartType = ChartSubTypeEnum.TwoYClusteredColumn; break;
                        case xlBarClustered: info.ChartType = ChartSubTypeEnum.TwoYClusteredBar; break;
                        case xlColumnStacked: info.ChartType = ChartSubTypeEnum.TwoYStackedColumn; break;
                        case xlBarStacked: info.ChartType = ChartSubTypeEnum.TwoYStackedBar; break;
                        case xlColumnStacked100:
                        case xlBarStacked100: info.ChartType = ChartSubTypeEnum.PctStackedBar; break;
                        case xlArea: info.ChartType = ChartSubTypeEnum.Area; break;
                        case xlAreaStacked100: info.ChartType = ChartSubTypeEnum.HundredPctArea; break;
                        case xlPie: info.ChartType = ChartSubTypeEnum.Pie; break;
                        case xlXYScatter: info.ChartType = ChartSubTypeEnum.Scatter; xyChart = true; break;
                        case xlBubble: info.ChartType = ChartSubTypeEnum.XLinearYLinearBubble; xyChart = true; break;
                        default:
                            Logger.LogInfo("Import MSGraph", "Chart type not supported: " + chart.ChartType);
                            return null;
                    }
                }

                if (info.ChartType != ChartSubTypeEnum.Pie)
                {
                    info.XAxis = GetAxisProperties((Graph.Axis)chart.Axes(Graph.XlAxisType.xlCategory, Graph.XlAxisGroup.xlPrimary), !xyChart);
                    info.YAxis = GetAxisProperties((Graph.Axis)chart.Axes(Graph.XlAxisType.xlValue, Graph.XlAxisGroup.xlPrimary));
                    if (info.seriesInfo.Exists(s => s.PlottedInAxis == AxisType.Y2Axis))
                        info.Y2Axis = GetAxisProperties((Graph.Axis)chart.Axes(Graph.XlAxisType.xlValue, Graph.XlAxisGroup.xlSecondary));
                }

                // The data sheet holds the category names in its first row and each series in a
                // row below, its name first.
                Graph.DataSheet dataSheet = ((dynamic)chart.Application).DataSheet;
                Graph.Range cells = dataSheet.Cells;
                int rows = info.seriesInfo.Count + 1;
                int columns = categories + 1;
                info.DataArray = new DataCell[rows, columns];
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        object value = ((dynamic)cells[r + 1, c + 1]).Value;
                        info.DataArray[r, c] = new DataCell(r, c, string.Empty, GetValue(value));
                    }
                }

                PPT.Shape chartShape = CreateChartShapeFromData((PPT.Slide)shape.Parent, info);
                if (chartShape != null)
                    shape.Delete();
                return chartShape;
            }
            catch (Exception ex)
            {
                Logger.LogError("Import MSGraph", ex);
                return null;
            }
        }

        /// <summary>
        /// Saves a copy of the presentation under a name the user picks, after the open chart is
        /// saved into it. Charts in the copy keep their data in their tags and, where the settings
        /// ask for it, in their alternative text, as saved.
        /// </summary>
        public void SaveCopyAsMG5Do(Microsoft.Office.Core.IRibbonControl control)
        {
            PPT.Presentation presentation = ppt.ActivePresentation;
            if (presentation == null)
                return;
            if (MainAddIn.chartEditor != null && MainAddIn.chartEditor.IsFormOpened())
                MainAddIn.chartEditor.SaveAndClose(false, false);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PowerPoint presentations (*.pptx)|*.pptx";
                dialog.DefaultExt = "pptx";
                dialog.OverwritePrompt = true;
                dialog.FileName = Path.GetFileNameWithoutExtension(presentation.Name) + "_MG5.pptx";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    presentation.SaveCopyAs(dialog.FileName);
                }
                catch (Exception ex)
                {
                    Logger.LogError("Save Copy As MG5", ex);
                }
            }
        }
    }
}
