using System.Collections;

namespace Wizard2004
{
    public abstract partial class BarChartPolicy
    {
        /// <summary>
        /// A new chart: the label manager of bar charts, its number formats (the percentage ones
        /// showing percentages), no segment links or net lines yet, and the segment links' line
        /// style of the chart lines.
        /// </summary>
        protected BarChartPolicy()
        {
            labelManager = new BarChartLabelManager(this);
            growthLinesNumberFormat = new NumberFormat();
            growthLinesPctNumberFormat = new NumberFormat(true);
            bcLinesNumberFormat = new NumberFormat();
            bcLinesPctNumberFormat = new NumberFormat(true);
            segCompLinesNumberFormat = new NumberFormat();
            segCompLinesPctNumberFormat = new NumberFormat(true);
            netLineFormat = new NumberFormat();
            netLineY2Format = new NumberFormat();
            lineSeriesNumberFormat = new NumberFormat();
            lineSeriesY2NumberFormat = new NumberFormat();
            dataTableNumberFormat = new NumberFormat();
            segmentLinks = new ArrayList();
            netLineSeries = new ArrayList();
            segmentLinkLineStyle = DefaultSegmentLinkStyle();
        }
    }
}
