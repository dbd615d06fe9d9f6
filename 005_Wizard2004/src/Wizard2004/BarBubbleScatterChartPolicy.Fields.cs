using System.Collections.Generic;

namespace Wizard2004
{
	public abstract partial class BarBubbleScatterChartPolicy
	{
		/// <summary>
		/// The chart's axes and its linear axes, built on demand (BuildAxesLists); null until then.
		/// </summary>
		private List<Axis> axesList;
		private List<LinearAxis> linearAxesList;
		private WizLineStyle defaultAxisLineStyle;
		private float? axisLineWidth;
		private AverageLine selectedAverageLineField;
		private VerticalLine selectedVerticalLine;
		/// <summary>
		/// Set once the chart has been recalculated.
		/// </summary>
		private bool analyzed;

		/// <summary>
		/// The chart's axis of the given kind; null when it has none.
		/// </summary>
		protected Axis GetAxisFromType(AxisType aType)
		{
			foreach (Axis axis in Axes)
			{
				if (axis != null && axis.Type() == aType)
					return axis;
			}
			return null;
		}
	}
}
