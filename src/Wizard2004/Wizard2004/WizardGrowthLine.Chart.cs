namespace Wizard2004
{
	public partial class WizardGrowthLine
	{
		/// <summary>
		/// A new line of the chart: the chart's line style, a label, and its place between the
		/// chart's first and last usable bars.
		/// </summary>
		public WizardGrowthLine(IChartPolicy chart)
		{
			DefaultLineAppearance(chart);
			valueLabel = DefaultLabel(LabelTypeEnum.Growth_Line_Label, string.Empty);
			Initialize(chart);
		}
	}
}
