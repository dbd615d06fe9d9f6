namespace Wizard2004
{
    public partial class BarComparisonLine
    {
        /// <summary>
        /// A new line of the chart: the chart's line style, a label, and its default place.
        /// </summary>
        public BarComparisonLine(IChartPolicy chart)
        {
            DefaultLineAppearance(chart);
            valueLabel = DefaultLabel(LabelTypeEnum.Bar_Comparison_Line_Label, string.Empty);
            Initialize(chart);
        }
    }
}
