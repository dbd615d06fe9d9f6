/*
 * Enumerates ten border kinds, explicitly int-backed, with SegmentBorder at 0 and each later
 * member one higher.
 */
namespace Wizard2004
{
	public enum WizBorderType : int
	{
		SegmentBorder =0,
			MariMekkoChartBorder,
			StackedBarChartBorder,
			BarMekkoChartBorder,
			BubbleScatterChartBorder,
			Pie3DChart,
			MariPriravioChartBorder,
			BarPriravioChartBorder,
			BarChart3D,
			/// <summary>
			/// As the last member, LineChart3D has the value 9.
			/// </summary>
			LineChart3D
	}
}
