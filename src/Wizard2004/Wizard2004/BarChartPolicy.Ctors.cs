using System.Collections;

namespace Wizard2004
{
    public abstract partial class BarChartPolicy
    {
        /// <summary>
        /// A new chart: the label manager of bar charts, its number formats (the percentage ones
        /// showing percentages), no segment links or net lines yet, the segment borders and the
        /// segment link line of the chart lines' defaults (as resetting the chart lines sets
        /// them), and its bars in data order (the bar charts' default bar sort order).
        /// </summary>
        protected BarChartPolicy()
        {
            segmentBorderWidth = Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Width;
            drawSegmentBorders = (WizBorder.defaultBorderStyle == -1) == false;
            segmentLinkLineStyle = DefaultSegmentLinkStyle();
            barSorting = SortTypeEnum.NoSort;
            StartUnkeptParts();
            dataTableNumberFormat = new NumberFormat();
            segmentLinks = new ArrayList();
        }

        /// <summary>
        /// A chart read back: its bars, segment links and data table settings; the label manager
        /// and the number formats it does not keep are a new chart's.
        /// </summary>
        protected BarChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            StartUnkeptParts();
            bars = (SortedList)info.GetValue("bars", typeof(SortedList));
            segmentLinks = (ArrayList)info.GetValue("segmentLinks", typeof(ArrayList));
            fixedWidthDataTable = info.GetBoolean("fixedWidthDataTable");
            fixedHeightDataTable = info.GetBoolean("fixedHeightDataTable");
            DataRowsOrderIsReverse = info.GetBoolean("DataRowsOrderIsReverse");
            DisplayOtherSeriesFirst = info.GetBoolean("DisplayOtherSeriesFirst");
            DataTableNumberFormat = (NumberFormat)info.GetValue("DataTableNumberFormat", typeof(NumberFormat));
        }

        /// <summary>
        /// What a chart does not keep when it is read back, and a new chart starts with: the label
        /// manager of bar charts, the lines' number formats (the percentage ones showing
        /// percentages) and no net lines yet.
        /// </summary>
        private void StartUnkeptParts()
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
            netLineSeries = new ArrayList();
        }
    }
}
