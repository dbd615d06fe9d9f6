using System.Drawing;

namespace Wizard2004
{
    public partial class SegmentComparisonLine
    {
        /// <summary>
        /// A new line of the chart: the chart's line style, a label, and its default place.
        /// </summary>
        public SegmentComparisonLine(IChartPolicy chart)
        {
            DefaultLineAppearance(chart);
            valueLabel = DefaultLabel(LabelTypeEnum.Segment_Comparison_Line_Label, string.Empty);
            Initialize(chart);
        }

        /// <summary>
        /// True when one end of the line lies in the given rectangle (a connection point it covers).
        /// </summary>
        public bool IsMatch(RectangleF rect)
        {
            return rect.Contains(DrawingStartPoint) || rect.Contains(DrawingEndPoint);
        }
    }
}
