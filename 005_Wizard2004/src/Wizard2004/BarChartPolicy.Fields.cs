namespace Wizard2004
{
	public abstract partial class BarChartPolicy
	{
		private float segmentBorderWidth;
		private bool drawSegmentBorders;
		private bool inLinkSegmentMode;
	}
}
