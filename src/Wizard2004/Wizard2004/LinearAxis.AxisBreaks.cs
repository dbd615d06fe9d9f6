/*
 * Fits the value range of each axis break on a linear axis to the plotted bar segments, so that
 * the break covers a stretch that segments only cross through. The general entry sorts stacked
 * segment values and picks the widest gap inside the requested range, or hands cluster bars to the
 * cluster or right-axis routines. The cluster routine pulls the break to the nearest segment tops
 * and starts around it, trims it to neighbouring breaks and the scale range, and fails when a
 * segment ends inside it or only partly crosses it. The helpers skip segments that are in the
 * "other" group or whose series sits on another axis dimension, except GetBreakSegments, which
 * applies only the dimension rule. ValidateBreakSizes drops breaks too short for their scaled
 * default height or with Min not below Max.
 */
namespace Wizard2004
{
	#region Using

	using System;
	using System.Collections.Generic;

	#endregion

	public partial class LinearAxis : Axis
	{
		/// <summary>
		/// Clears the break's items first. It returns false only when a cluster routine does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected bool RecalculateAxisBreak(AxisBreak brk, IBarPlotData[] bars)
		{
			List<double> values;

			int min, max;

			brk.ClearItems();

			// With no bars the break bounds stay as they are and this counts as success.
			if (bars.Length == 0) return true;

			// Only the first bar's type is checked. Cluster bars without line series go to the
			// right-axis column routine or to the cluster overload.
			if ((bars[0] is ClusterBar) && !hasLineSeries)
			{
				if (brk.Axis.Type() == AxisType.Right)
				{
					return RecalculateBarPriravioXAxisBreak(brk, (ClusterBar[])bars);
				}
				else
				{
					return RecalculateAxisBreak(brk, (ClusterBar[])bars);
				}
			}

			values = new List<double>();

			foreach (IBarPlotData bar in bars)
			{
				foreach (DataPointSegment segment in ((DataPointBar)bar).VisibleSegments)
				{
					if ((segment is BarSegment) && (((BarSegment)segment).IsInOther)) continue;

					ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;

					if (seriesAxis != null && seriesAxis.Axis.Dimension != Dimension) continue;

					if (Double.IsNaN(segment.StackedValue)) continue;

					values.Add(segment.StackedValue);
				}
			}

			// A scale minimum of zero or below is added as a value, so the gap from it up to the
			// first segment value can be chosen.
			if (!(ScaleMinValue > 0))
				values.Add(ScaleMinValue);

			values.Sort();

			min = 0;

			max = -1;

			// min ends as the index of the last value at or below brk.Min, and stays 0 when even
			// the first value is above it.
			for (int i = 0; i < values.Count; i++)
			{
				if (values[i] <= brk.Min)
				{
					min = i;
					continue;
				}
				break;
			}

			// max becomes the lowest index of the top run of values at or above brk.Max, always
			// above min. It stays -1 when the top value is below brk.Max.
			for (int i = values.Count - 1; i > min; i--)
			{
				if (values[i] >= brk.Max)
				{
					max = i;
					continue;
				}
				break;
			}

			if (max == -1) max = values.Count - 1;

			// Adjacent or equal indices leave no gap to choose, so the break snaps to those two
			// values.
			if (max - min <= 1)
			{
				brk.Min = values[min];

				brk.Max = values[max];

				return true;
			}

			double valueMax, durMax;

			valueMax = durMax = 0;

			// Pick the widest gap between neighbouring values up to max. For values 0, 5, 6, 40
			// with min 0 and max 3, the gaps 5, 1 and 34 are checked and the break becomes 6..40.
			for (int i = min; i < max; i++)
			{
				double dur;

				dur = values[i + 1] - values[i];

				if (dur > durMax)
				{
					durMax = dur;

					valueMax = values[i];
				}
			}

			// The comparison is strict, so on equal gaps the lowest one wins.
			brk.Min = valueMax;

			brk.Max = valueMax + durMax;

			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected bool RecalculateAxisBreak(AxisBreak brk, ClusterBar[] barsDisplayOrder)
		{
			double scaleMax, scaleMin;

			List<IBarSegment> segments;

			AxisBreak nextBrk;

			ISeries breakSeries;

			brk.ClearItems();

			if (barsDisplayOrder.Length == 0) return true;

			segments = null;

			// The series is searched across all bars. A match in a later bar overwrites an earlier
			// one.
			if (brk.SeriesRowIndex.HasValue)
			{
				breakSeries = null;

				foreach (ClusterBar bar in barsDisplayOrder)
				{
					foreach (IBarSegment breakSegment in bar.BarsSegmentsDisplayOrder)
					{
						if (breakSegment.Series.RowIndex != brk.SeriesRowIndex.Value)
							continue;

						ISeriesAxis breakSegmentSeriesAxis = breakSegment.Series as ISeriesAxis;

						if (breakSegmentSeriesAxis == null || breakSegmentSeriesAxis.Axis.Dimension == Dimension)
						{
							breakSeries = breakSegment.Series;
							break;
						}
					}
				}

				if (breakSeries != null)
				{
					if (IsScaleComputed)
					{
						scaleMax = (maxValue < 0 ? 0 : maxValue);
						scaleMin = (minValue > 0 ? 0 : minValue);
					}
					else
					{
						scaleMax = scaleMaxValue;
						scaleMin = scaleMinValue;
					}

					double maxMin = 0;

					// scaleMax drops to the lowest top of the series' segments, and scaleMin rises
					// to the highest stack level below the series in any bar. For tops 50 and 80
					// over levels 10 and 20, the candidate is 20..50.
					foreach (IBarSegment segment in breakSeries.VisibleSegments)
					{
						double value;

						value = segment.StackedValue;

						// Read before the bounds are updated, so each segment is compared against
						// the stack level below it in its own bar.
						maxMin = ((ClusterBar)segment.Bar).GetStackedValueMaxMin(segment.Series);

						double maxMin2 = maxMin;

						if (value < scaleMax) scaleMax = value;
						if (maxMin2 > scaleMin) scaleMin = maxMin2;
					}

					if (scaleMax > scaleMin)
					{
						segments = GetBreakSegments(scaleMin, scaleMax, barsDisplayOrder);

						if (segments != null)
						{
							brk.Min = scaleMin;

							brk.Max = scaleMax;
						}
					}
				}
			}

			// Moves whichever break bound is nearer to any segment top lying strictly inside the
			// break.
			CheckSegments(brk, barsDisplayOrder);

			if (segments == null)
				segments = GetBreakSegments(brk.Min, brk.Max, barsDisplayOrder);

			if (segments == null)
				return false;

			// These start values are the limits for the search of the nearest bounds below. A
			// break starting below zero caps scaleMax at 0. One starting above zero raises
			// scaleMin to 0.
			if (IsScaleComputed)
			{
				scaleMax = ((brk.Min < 0 || maxValue < 0) ? 0 : maxValue);
				scaleMin = ((brk.Min > 0 || minValue > 0) ? 0 : minValue);
			}
			else
			{
				scaleMax = scaleMaxValue;
				scaleMin = scaleMinValue;
			}

			foreach (ClusterBar bar in barsDisplayOrder)
			{
				if (!bar.IsPlaceholderBar && bar.Visible)
				{
					foreach (DataPointSegment segment in bar.VisibleSegments)
					{
						double stackedFrom;

						if ((segment is BarSegment) && (((BarSegment)segment).IsInOther)) continue;

						if ((segment.Series is ISeriesAxis x) && x.Axis.Dimension != Dimension)
							continue;

						if (double.IsNaN(segment.StackedValue)) continue;

						// In a 100% bar the segment's share is used, so segmentStart is where the
						// segment begins on the axis.
						stackedFrom = segment.Value;

						if (isHundredPercent)
						{
							StackedBar stackedBar = segment.Bar as StackedBar;

							if (stackedBar != null)
								stackedFrom = stackedBar.PercentOfNetTotal(segment.Value);
						}

						double segmentStart = (segment.StackedValue - stackedFrom);

						// Either end of a segment can bound the break: the highest end at or below
						// brk.Min becomes the minimum, and the lowest end at or above brk.Max
						// becomes the maximum.
						if (segment.StackedValue <= brk.Min && segment.StackedValue > scaleMin)
							scaleMin = segment.StackedValue;

						if (segment.StackedValue >= brk.Max && segment.StackedValue < scaleMax)
							scaleMax = segment.StackedValue;

						if (segmentStart <= brk.Min && segmentStart > scaleMin)
							scaleMin = segmentStart;

						if (segmentStart >= brk.Max && segmentStart < scaleMax)
							scaleMax = segmentStart;
					}
				}
			}

			// Bounds on opposite sides of zero move the one nearer zero onto it. For example,
			// -3..40 becomes 0..40.
			if ((scaleMin < 0 && scaleMax > 0) || (scaleMin > 0 && scaleMax < 0))
			{
				if (Math.Abs(scaleMin) < Math.Abs(scaleMax))
					scaleMin = 0;
				else
					scaleMax = 0;
			}

			brk.Min = scaleMin;

			brk.Max = scaleMax;

			// If a bound falls inside another break, it is cut back to that break's edge, so
			// breaks don't overlap.
			nextBrk = AxisBreaks.GetBreakByValue(brk.Max);

			if (nextBrk != null && nextBrk != brk)
			{
				brk.Max = nextBrk.Min;
			}

			nextBrk = AxisBreaks.GetBreakByValue(brk.Min);

			if (nextBrk != null && nextBrk != brk)
			{
				brk.Min = nextBrk.Max;
			}

			CheckSegments(brk, barsDisplayOrder);

			if (IsScaleComputed)
			{
				scaleMax = (maxValue < 0 ? 0 : maxValue);
				scaleMin = (minValue > 0 ? 0 : minValue);
			}
			else
			{
				scaleMax = scaleMaxValue;
				scaleMin = scaleMinValue;
			}

			// A break wholly outside the scale fails. Otherwise it is clipped to the scale.
			if (brk.Min >= scaleMax || brk.Max <= scaleMin)
			{
				return false;
			}

			if (brk.Max > scaleMax) brk.Max = scaleMax;
			if (brk.Min < scaleMin) brk.Min = scaleMin;

			segments = GetBreakSegments(brk.Min, brk.Max, barsDisplayOrder);

			if (segments == null)
				return false;

			if (!ValidateBreak(brk, barsDisplayOrder))
				return false;

			List<ISeries> breakSeriesList = new List<ISeries>();

			foreach (IBarSegment breakSegment in segments)
			{
				if (!breakSeriesList.Contains(breakSegment.Series))
					breakSeriesList.Add(breakSegment.Series);
			}

			// The series row is kept only when one series is crossed and the number of crossed
			// segments equals the number of bars.
			if (breakSeriesList.Count == 1 && barsDisplayOrder.Length == segments.Count)
			{
				brk.SeriesRowIndex = breakSeriesList[0].RowIndex;
			}
			else
			{
				brk.SeriesRowIndex = null;
			}

			return true;
		}

		/// <summary>
		/// Sums the totals of visible, non-placeholder bars in display order, and makes the break
		/// span the bar whose column is BarColumnIndex. Totals 10, 30, 5 with the second bar as
		/// target give 10..40. If no bar matches, scaleMin ends equal to scaleMax and the break
		/// fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected bool RecalculateBarPriravioXAxisBreak(AxisBreak brk, ClusterBar[] barsDisplayOrder)
		{
			double scaleMax, scaleMin;

			brk.ClearItems();

			if (barsDisplayOrder.Length == 0) return true;

			if (!brk.BarColumnIndex.HasValue)
				return false;

			scaleMax = 0;

			scaleMin = 0;

			foreach (StackedBar bar in barsDisplayOrder)
			{
				if (!bar.IsPlaceholderBar && bar.Visible)
				{
					scaleMax += bar.Total;

					if (bar.ColumnIndex == brk.BarColumnIndex) break;

					scaleMin = scaleMax;
				}
			}

			if (scaleMin >= scaleMax)
			{
				return false;
			}

			brk.SeriesRowIndex = null;

			brk.Max = scaleMax;

			brk.Min = scaleMin;

			return true;
		}

		/// <summary>
		/// Each counted segment top is passed to CheckMinMax, so the break shrinks until no top
		/// lies strictly inside it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckSegments(AxisBreak brk, ClusterBar[] barsDisplayOrder)
		{
			double max, min;

			min = brk.Min;

			max = brk.Max;

			foreach (ClusterBar bar in barsDisplayOrder)
			{
				if (!bar.IsPlaceholderBar && bar.Visible)
				{
					foreach (DataPointSegment segment in bar.VisibleSegments)
					{
						if (segment is BarSegment && (segment as BarSegment).IsInOther) continue;

						ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;

						if (seriesAxis == null || seriesAxis.Axis.Dimension == Dimension)
							CheckMinMax(segment.StackedValue, ref min, ref max);
					}
				}
			}

			brk.Min = min;

			brk.Max = max;
		}

		/// <summary>
		/// A value strictly between the bounds replaces the nearer bound, and on a tie the max. For
		/// bounds 10..50 and value 20, min becomes 20.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckMinMax(double val, ref double min, ref double max)
		{
			if (max > val && val > min)
			{
				if (Math.Abs(max - val) > Math.Abs(min - val))
				{
					min = val;
				}
				else
				{
					max = val;
				}
			}
		}

		/// <summary>
		/// Fails as soon as any counted segment top lies strictly between the break bounds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ValidateBreak(AxisBreak brk, ClusterBar[] barsDisplayOrder)
		{
			for (int i = 0; i < barsDisplayOrder.Length; i++)
			{
				ClusterBar bar = barsDisplayOrder[i];

				if (bar.IsPlaceholderBar) continue;

				if (bar.Visible)
				{
					foreach (DataPointSegment segment in bar.VisibleSegments)
					{
						if ((segment is BarSegment && (segment as BarSegment).IsInOther) ||
							((segment.Series is ISeriesAxis) && (segment.Series as ISeriesAxis).Axis.Dimension != Dimension)) continue;

						if (brk.Max > segment.StackedValue && segment.StackedValue > brk.Min)
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Returns the segments that fully contain the break. If any segment only partly overlaps
		/// it, or none contains it, the result is null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<IBarSegment> GetBreakSegments(double Min, double Max, ClusterBar[] barsDisplayOrder)
		{
			var segments = new List<IBarSegment>();
			foreach (ClusterBar bar in barsDisplayOrder)
			{
				if (bar.IsPlaceholderBar || !bar.Visible)
					continue;

				double prevSum = 0;

				// A non-total cascade bar starts stacking at the totals of the bars before it
				// rather than at zero.
				if (bar is CascadeBar && (bar as CascadeBar).IsTotalCascadeBar == false)
					prevSum = bar.PrevBarsTotals;

				foreach (IBarSegment segment in bar.BarsSegmentsDisplayOrder)
				{
					if ((segment.Series is ISeriesAxis x) && x.Axis.Dimension != Dimension)
						continue;

					double smin = segment.StackedValue;
					double smax = prevSum;

					// Whatever the names say, smin holds the segment's top and smax its base. Both
					// are swapped for negative values.
					if (segment.StackedValue < 0)
					{
						smin = prevSum;
						smax = segment.StackedValue;
					}

					// b1 means the break's top falls within the segment, and b2 means its bottom
					// does. For segment 10..50, break 20..40 sets both and is collected, while
					// 30..60 sets only b2 and gives null.
					bool b1 = Max <= smin && (Min < smax ? Max > smax : Max >= smax);
					bool b2 = Min >= smax && (Max > smin ? Min < smin : Min <= smin);

					if (b1 && b2)
					{
						segments.Add(segment);
					}
					else if (b1 || b2)
					{
						return null;
					}

					prevSum = segment.StackedValue;
				}
			}

			if (segments.Count == 0)
				return null;

			return segments;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ValidateBreakSizes()
		{
			List<AxisBreak> invalidBreaks = new List<AxisBreak>();
			foreach (AxisBreak brk in AxisBreaks)
			{
				// A break fails when its Size is below DefaultHeight divided by scaleFactor (taken
				// as 0 when scaleFactor is 0), or when Min is not below Max. Failed breaks are
				// removed after the loop, and the result tells whether none failed.
				if (((scaleFactor == 0 ? 0 : brk.DefaultHeight / scaleFactor) > brk.Size) || (brk.Min >= brk.Max))
				{
					invalidBreaks.Add(brk);
				}
			}
			foreach (AxisBreak brk in invalidBreaks)
			{
				AxisBreaks.Remove(brk);
			}
			return invalidBreaks.Count == 0;
		}
	}
}
