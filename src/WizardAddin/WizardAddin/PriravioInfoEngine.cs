/*
 * Captures a Microsoft Graph chart's settings as plain property bags: its series, three axes, data
 * grid, chart type, and position and size. The computed flags on MSGrapInfo scan seriesInfo on
 * every read, so that list must be assigned before any flag is used; a null list makes them throw.
 * Nothing here fills the objects, so callers set every property.
 */
using System.Collections.Generic;
using Wizard2004;
using Microsoft.Office.Interop.Graph;

namespace WizardAddin
{
    public class MSGrapInfo
    {
        public MSGrapInfo()
        {
        }

        public List<SeriesInfo> seriesInfo { get; set; }
        public AxisInfo YAxis { get; set; }
        public AxisInfo Y2Axis { get; set; }
        public AxisInfo XAxis { get; set; }
        public bool IsCascadeChart
        {
            get
            {
                // Compares ChartType with two subtype values cast from raw integers rather than
                // named enum members.
                return ((ChartType == (ChartSubTypeEnum)2) || (ChartType == (ChartSubTypeEnum)30));
            }
        }
        public bool[] CascadeTotalBars { get; set; }
        public bool IsCustomChart { get; set; }

        public bool IsCustomLinesChart
        {
            get
            {
                // An empty series list passes this loop untouched and yields true, so a chart with
                // no series counts as all lines.
                foreach (SeriesInfo series in seriesInfo)
                {
                    if (series.PlottedAsLine == false) { return false; }
                }
                return true;
            }
        }
        public bool chartHasDataIn2YAxis
        {
            get
            {
                foreach (SeriesInfo series in seriesInfo)
                {
                    if (series.PlottedInAxis == AxisType.secondary) { return true; }
                }
                return false;
            }
        }
        public bool chartHasSeriesPlottedasCluster
        {
            get
            {
                foreach (SeriesInfo series in seriesInfo)
                {
                    // Only the clustered bar and column types count, so stacked or 3-D variants of
                    // those charts return false.
                    if (series.SeriesType == XlChartType.xlBarClustered || series.SeriesType == XlChartType.xlColumnClustered) { return true; }
                }
                return false;
            }
        }
        public bool chartHasBarsAndLines
        {
            get
            {
                // Despite the variable name, the axis a series is plotted on is never checked; any
                // clustered bar or column series sets the flag.
                bool blnHasBarsinY1 = false, blnHasLines = false;
                foreach (SeriesInfo series in seriesInfo)
                {
                    // PlottedAsLine is set separately from SeriesType, so one series can mark both
                    // flags; for example, a single clustered-column series flagged as a line
                    // returns true.
                    if (series.PlottedAsLine) { blnHasLines = true; }
                    if (series.SeriesType == XlChartType.xlBarClustered || series.SeriesType == XlChartType.xlColumnClustered) { blnHasBarsinY1 = true; }
                }
                return blnHasLines & blnHasBarsinY1;
            }
        }
        public bool IsLegendVisible { get; set; }
        public DataCell[,] DataArray { get; set; }
        public ChartSubTypeEnum ChartType { get; set; }
        public int ChartLeft { get; set; }
        public int ChartTop { get; set; }
        public int ChartHeight { get; set; }
        public int ChartWidth { get; set; }
    }

    public class SeriesInfo
    {
        public SeriesInfo()
        {
        }

        public XlChartType SeriesType { get; set; }
        public AxisType PlottedInAxis { get; set; }
        public bool PlottedAsLine { get; set; }
        public int Index { get; set; }
        public Points SeriesPoints { get; set; }
    }

    public class AxisInfo
    {
        public AxisInfo()
        {
        }

        public bool Visible { get; set; }
        public double MaxScale { get; set; }
        public double MinScale { get; set; }
        public double MajorScaleInterval { get; set; }
        public bool ScaleIsAuto { get; set; }
        public bool ScaleIsLogarithmic { get; set; }
        public bool ShowTickMarks { get; set; }
        public bool ShowTickMarksLabels { get; set; }
        public bool IsTitleVisible { get; set; }
        public string Title { get; set; }
    }
}
