using System.Collections;

namespace Wizard2004
{
    public abstract partial class BarBubbleScatterChartPolicy
    {
        /// <summary>
        /// A new chart: no series or segments yet, the segment number formats (the percentage
        /// ones showing percentages), the default axis line style, a legend with its default
        /// settings, the settings' default chart style, and the default segment labels (the new
        /// chart defaults of the chart factory) shown as the chart type shows them by default.
        /// </summary>
        protected BarBubbleScatterChartPolicy()
        {
            chartStyle = Settings.Current.DefaultChartStyle;
            StartNewParts();
        }

        /// <summary>
        /// A chart read back: its segment labels, series, segments and legend are not kept with
        /// it, so they start as a new chart's do and are built again from its data.
        /// </summary>
        protected BarBubbleScatterChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            StartNewParts();
        }

        /// <summary>
        /// The parts a new chart and a chart read back both start with: the default segment labels
        /// shown as the chart type shows them, no series or segments yet, new number formats, the
        /// axis line style and the legend.
        /// </summary>
        private void StartNewParts()
        {
            segmentLabelsFormat = DefaultSegmentLabelsFormat;
            showLabelValues = ChartPolicyFactory.DefaultShowLabelValues;
            showLabelSeriesText = ChartPolicyFactory.DefaultShowLabelSeriesText;
            showLabelValuePart = ChartPolicyFactory.DefaultShowLabelValuePart;
            showLabelPercentPart = ChartPolicyFactory.DefaultShowLabelPercentPart;
            showLineSegmentValues = ChartPolicyFactory.DefaultShowLineSegmentValues;
            SetDefaultLabelDisplay();
            series = new SortedList();
            segments = new SortedList();
            seriesDisplayOrder = new ArrayList();
            segmentNumberFormat = new NumberFormat();
            segmentPercentFormat = new NumberFormat(true);
            SegmentY2NumberFormat = new NumberFormat();
            SegmentY2PercentFormat = new NumberFormat(true);
            defaultAxisLineStyle = new WizLineStyle();
            InitializeLegend();
        }
    }
}
