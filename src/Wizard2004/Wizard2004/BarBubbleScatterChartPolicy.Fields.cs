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
		/// True when the axis has a set (manual) scale: its data no longer changes it, so its
		/// average lines stay even without plotted data.
		/// </summary>
		private bool DisablelinearAxisDataUpdate(LinearAxis axis)
		{
			return !axis.IsScaleComputed;
		}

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
