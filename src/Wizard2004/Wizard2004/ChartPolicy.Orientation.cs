/*
 * Derives a chart's orientation from its linear Y axis dimension and switches orientation by
 * reassigning axis dimensions. The setter records the prior orientation, lets the overridable
 * SetChartOrientation move the axes, then re-reads the getter. Only a real change clears
 * comparison lines and 45-degree bar segment links.
 */
using System.Linq;

namespace Wizard2004
{
	public abstract partial class ChartPolicy
	{
		public ChartOrientation ChartOrientation
		{
			get
			{
				// Horizontal only when a linear Y axis exists and sits off the Y dimension; every
				// other policy reads as vertical.
				if (this is ILinearYAxis { YAxis: not null } iLinearYAxis && iLinearYAxis.YAxis.Dimension != DimensionEnum.Y)
				{
					return ChartOrientation.Horizontal;
				}
				return ChartOrientation.Vertical;

			}
			set
			{
				PreviousOrientation = ChartOrientation;
				SetChartOrientation(value);
				// Compares against the recomputed getter, so a policy without a linear Y axis
				// still reads Vertical after setting Horizontal and skips the cleanup.
				if (PreviousOrientation != ChartOrientation)
				{
					if (this is ISeriesComparisonLines)
					{
						(this as ISeriesComparisonLines).ShowComparisonLines = false;
					}
					// ToList gathers the matches first so removal does not change SegmentLinks
					// while it is enumerated.
					if (this is BarChartPolicy)
					{
						(this as BarChartPolicy).SegmentLinks.OfType<SegmentLink>().Where((SegmentLink sl) => sl.Angle == 45.0).ToList().ForEach(delegate (SegmentLink sl)
						{
							(this as BarChartPolicy).SegmentLinks.Remove(sl);
						});
					}
				}
			}
		}
		public ChartOrientation PreviousOrientation
		{
			get
			{
				return previousOrientation;
			}
			set
			{
				previousOrientation = value;
			}
		}

		public bool PreviousCategoricalIsReversed
		{
			get
			{
				return previousCategoricalIsReversed;
			}
			set
			{
				previousCategoricalIsReversed = value;
			}
		}

		protected bool chartIsHorizontal => ChartOrientation == ChartOrientation.Horizontal;

		/// <summary>
		/// Vertical maps Y to Y, X to X and Y2 to Y2; horizontal swaps X and Y and moves Y2 to Y2H.
		/// </summary>
		protected virtual void SetChartOrientation(ChartOrientation ChartOrientation)
		{
			if (this is ILinearYAxis iLinearYAxis && iLinearYAxis.YAxis != null)
			{
				// As with the X axis branches, a missing YAxis is skipped here.
				iLinearYAxis.YAxis.Dimension = ((ChartOrientation == ChartOrientation.Vertical) ? DimensionEnum.Y : DimensionEnum.X);
			}
			if (this is ILinearY2Axis iLinearY2Axis)
			{
				iLinearY2Axis.Y2Axis.Dimension = ((ChartOrientation == ChartOrientation.Vertical) ? DimensionEnum.Y2 : DimensionEnum.Y2H);
			}
			if (this is ILinearXAxis iLinearXAxis)
			{
				if (iLinearXAxis.XAxis != null)
				{
					iLinearXAxis.XAxis.Dimension = ((ChartOrientation == ChartOrientation.Vertical) ? DimensionEnum.X : DimensionEnum.Y);
				}
			}
			if (this is ICategoricalXAxis iCategoricalXAxis && iCategoricalXAxis.XAxis != null)
			{
				iCategoricalXAxis.XAxis.Dimension = ((ChartOrientation == ChartOrientation.Vertical) ? DimensionEnum.X : DimensionEnum.Y);
			}
		}

		private bool NeedLeftMarginAdjustment(IWizLabel label)
		{
			return NeedLeftMarginAdjustmentForLabel(label);
		}
	}
}
