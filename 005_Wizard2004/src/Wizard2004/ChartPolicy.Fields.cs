namespace Wizard2004
{
	public abstract partial class ChartPolicy
	{
		private ChartOrientation previousOrientation;
		private bool previousCategoricalIsReversed;
		private ColoringMode coloringMode;
	}
}
