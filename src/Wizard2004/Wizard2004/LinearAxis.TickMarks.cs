/*
 * Lays out a linear axis's tick marks, average lines and grid lines, and moves axis breaks to fit
 * the data. CreateTickMarks builds the tick array in one of two ways: by stepping through the
 * axis-break interval, or from division counts. It takes each tick from CreateTickMark, which
 * reuses cloned or existing objects, and then FormatTickMarks sets label colour and text.
 * CalculateTickMarkLocations turns tick values into pixel points, which CreateGridLines reads, so
 * locations must be computed before grid lines. CloneScaleValues stores a snapshot that
 * CreateTickMark restores from while the scale bounds are unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public partial class LinearAxis : Axis
	{
		#region LINEAR AXIS
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateTickMarkLocations()
		{
			//check the axis type
			foreach (TickMark tickMark in tickMarks)
			{
				// X and X2 axes replace X with the value's position and keep startPoint.Y, while
				// other axes keep startPoint.X and take Y from the value.
				tickMark.Location = startPoint;
				if (dimension == DimensionEnum.X || dimension == DimensionEnum.X2)
				{
					tickMark.Location = new PointF(GetXLocationOfValue(tickMark.Value), startPoint.Y);
				}
				else
				{
					tickMark.Location = new PointF(tickMark.Location.X, GetYLocationOfValue(tickMark.Value, false));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateVeritcalAverageLinesLocations(float length)
		{
			for (int i = 0; i < GetAverageLines().Count; i++)
			{
				AverageLine averageLine = (AverageLine)averageLines[i];
				float x = GetXLocationOfValue(Convert.ToSingle(averageLine.Value));
				// The line runs from the axis toward smaller Y (upward) when it belongs to X with
				// SwapSide set, or to X2 without it, and toward larger Y otherwise.
				if ((averageLine.YAxis == DimensionEnum.X && SwapSide) || (averageLine.YAxis == DimensionEnum.X2 && !SwapSide))
				{
					averageLine.StartPoint = new System.Drawing.PointF(x, startPoint.Y);
					averageLine.EndPoint = new System.Drawing.PointF(x, startPoint.Y - length);
				}
				else
				{
					averageLine.StartPoint = new System.Drawing.PointF(x, startPoint.Y);
					averageLine.EndPoint = new System.Drawing.PointF(x, startPoint.Y + length);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateHorizontalAverageLinesLocations(float length, bool hasY2)
		{
			for (int i = 0; i < GetAverageLines().Count; i++)
			{
				AverageLine averageLine = (AverageLine)averageLines[i];
				float y = GetYLocationOfValue(Convert.ToSingle(averageLine.Value), true);
				// Lines on Y extend right by length and other lines extend left only when hasY2 is
				// set; otherwise they become a zero-length segment at the origin.
				if (averageLine.YAxis == DimensionEnum.Y)
				{
					averageLine.StartPoint = new System.Drawing.PointF(startPoint.X, y);
					averageLine.EndPoint = new System.Drawing.PointF(startPoint.X + length, y);
				}
				else if (hasY2)
				{
					averageLine.StartPoint = new System.Drawing.PointF(startPoint.X, y);
					averageLine.EndPoint = new System.Drawing.PointF(startPoint.X - length, y);
				}
				else
				{
					averageLine.StartPoint = new System.Drawing.PointF(0, 0);
					averageLine.EndPoint = new System.Drawing.PointF(0, 0);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CreateTickMarks() 
		{
			// With axis breaks, ticks are stepped by the break interval and thinned to avoid
			// overlap; without breaks, the count comes from the division settings.
			if (AxisBreaks.Count > 0)
			{
				if (!isScaleComputed)
				{
					AxisBreaks.ScaleInterval = majorScaleInterval;
				}

				List<TickMark> ticks = new List<TickMark>();
				int minorRed = 0;

				// Number of intervals; for example, min 0, max 100 and interval 20 give end 5, so
				// candidate values are 0, 20 … 100.
				int end = (int)Math.Round((scaleMaxValue - ScaleMinValue) / AxisBreaks.ScaleInterval);

				//this prevents frequent recreation of TickMarks - because is CreateTickMark too slow
				double deltaValue = AxisBreaks.ScaleInterval * scaleFactor * 0.99f; //difference between two tickmarks in current orientation (and scaling)
				// deltaValue is 99% of one interval in pixels, capped at the label height of the
				// first non-null existing tick; ticks closer than that are dropped.
				if (tickMarks.Length > 0)
				{
					if (TickMarks.FirstOrDefault(x => x != null) is TickMark tickMark && deltaValue > tickMark.Label.Size.Height)
						deltaValue = tickMark.Label.Size.Height;
				}

				//end tickmarks are never duplicated
				double min = GetPositionOfValue(scaleMinValue);
				double max = GetPositionOfValue(scaleMaxValue);
				for (int i = 0; i <= end; i++)
				{
					double val = scaleMinValue + i * AxisBreaks.ScaleInterval;

					//round data just if there is a fractional number - WIZCHART-754
					int limit = (int)Math.Ceiling(-Math.Log(AxisBreaks.ScaleInterval, 10));
					// Rounding digits come from the interval: 0.1 gives limit 1, so
					// 0.30000000000000004 becomes 0.3, while 20 gives limit -1 and leaves values
					// unrounded.
					if (limit >= 0)
						val = Math.Round(val, limit);

					if (val > scaleMaxValue)
						val = scaleMaxValue;

					if (val < scaleMinValue)
						val = scaleMinValue;

					if (val > scaleMaxValue)
						continue;

					if (AxisBreaks.Count > 0)
					{
						// Values that fall inside a break get no tick.
						if (AxisBreaks.GetBreakByValue(val) != null)
							continue;
					}

					double pos = GetPositionOfValue(val);

					// && binds before ||, so a tick is skipped when it is not the first and sits
					// within deltaValue of the last kept tick, or when it is not the last and sits
					// within deltaValue of the maximum.
					if (i > 0 && Math.Abs(pos - min) < deltaValue || i != end && Math.Abs(pos - max) < deltaValue)
						continue; //prevent to overlapping

					// minorRed counts only kept ticks, so reuse in CreateTickMark sees consecutive
					// indexes.
					ticks.Add(CreateTickMark(minorRed++, (float)val));
					min = pos;
				}
				tickMarks = ticks.ToArray();
			}
			else
			{
				int totalSize;
				// A positive plusminusDivision gives that many intervals and one extra tick for
				// the closing end.
				if (plusminusDivision > 0)
				{
					totalSize = plusminusDivision + 1;
				}
				else
				{
					totalSize = minusDivision + plusDivision;

					if (scaleMinValue + majorScaleInterval * minusDivision <= 100000)
						totalSize += 1; // 0% - to have div by 0 and 100

					double zeroPosition = scaleMinValue + majorScaleInterval * minusDivision;
					if (scaleMaxValue - 100000 > (plusDivision * majorScaleInterval - zeroPosition))
						totalSize += 1;
				}
				TickMark[] newTickMarks = new TickMark[totalSize];
				for (int i = 0; i < newTickMarks.Length; i++)
				{
					// Values past the maximum are clamped, so surplus slots repeat the maximum
					// tick.
					double val = (i * majorScaleInterval) + scaleMinValue;
					//shows also first item in a line chart
					if (val > scaleMaxValue)
						val = scaleMaxValue;
					if (val < scaleMinValue)
						val = scaleMinValue;
					newTickMarks[i] = CreateTickMark(i, val);
				}
				tickMarks = newTickMarks;
			}

			FormatTickMarks();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TickMark CreateTickMark(int index, double val)
		{
			TickMark tickMark;

			//restore original properties (because dynamic for GPL)
			if (clonedTickMarks != null && clonedScaleMaxValue == scaleMaxValue &&
				clonedScaleMinValue == scaleMinValue && index < clonedTickMarks.Length && clonedTickMarks[index] != null &&
				clonedTickMarks[index].Value == val)
			{
				tickMark = clonedTickMarks[index];
			}

			//prevent recreating tickmarks just for changed labels (WIZCHART-284) and optimize scroll => reuse already cloned values
			else if (calculationPass == 2 && tickMarks.Length > index && tickMarks[index] != null &&
			         tickMarks[index].Value == val)
			{
				tickMark = tickMarks[index];
			}

			else
			{
				// Otherwise any existing tick with an equal value is reused, and only then is a
				// new one created.
				tickMark =
					tickMarks.FirstOrDefault(tick => tick != null && tick.Value == val);

				if (tickMark == null)
				{
					tickMark = new TickMark(type, val);
					if (areLabelsHidden)
					{
						tickMark.Label.Visible = false;
					}
				}
			}
			// Applied in every branch, so reused ticks pick up the current length.
			tickMark.TickMarkLength = TickMarkLength;

			return tickMark;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreateGridLines(float rectWidth)
		{
			// The list is rebuilt from the current tick locations, one line per tick, so
			// CalculateTickMarkLocations must run first.
			gridLines.Clear();
			for (int i = 0; i < tickMarks.Length; i++)
			{
				WizLine line = new WizLine(true);

				if (dimension == DimensionEnum.X || dimension == DimensionEnum.X2)
				{
					if (!SwapSide)
						line.SetPoints(tickMarks[i].Location, new PointF(tickMarks[i].Location.X, tickMarks[i].Location.Y - rectWidth));
					else
						line.SetPoints(tickMarks[i].Location, new PointF(tickMarks[i].Location.X, tickMarks[i].Location.Y + rectWidth));
				}
				else if (dimension == DimensionEnum.Y)
				{
					// Lines on Y run right by rectWidth and lines on Y2 run left; for any other
					// dimension the line is added without points being set.
					line.SetPoints(tickMarks[i].Location, new PointF(tickMarks[i].Location.X + rectWidth, tickMarks[i].Location.Y));
				}
				else if (dimension == DimensionEnum.Y2)
				{
					line.SetPoints(tickMarks[i].Location, new PointF(tickMarks[i].Location.X - rectWidth, tickMarks[i].Location.Y));
				}
				gridLines.Add(line);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void FormatTickMarks()
		{
			if (tickMarks == null || tickMarks.Length == 0) return;

			// In this mode only the last tick uses SetLabelTextWithFormat, and the others use
			// SetLabelText.
			if (Settings.Current.FeaturesList.FormatOuterTicLabelsOnly)
			{
				// Option in the wizard settings
				TickMark lastMark = tickMarks[tickMarks.Length - 1];
				if (!lastMark.Label.IsColorChanged)
				{
					lastMark.Label.Color = WizColor.FieldColor;
				}

				lastMark.SetLabelTextWithFormat(numberFormat);

				for (int i = 0; i < tickMarks.Length - 1; i++)
				{
					// Inner labels are recoloured only when neither they nor the last tick has a
					// changed colour.
					if (!lastMark.Label.IsColorChanged && !tickMarks[i].Label.IsColorChanged)
					{
						tickMarks[i].Label.Color = WizColor.FieldColor;
					}
					tickMarks[i].SetLabelText(numberFormat);
				}
				return;
			}

			foreach (TickMark tickMark in tickMarks)
			{
				if (!tickMark.Label.IsColorChanged)
				{
					tickMark.Label.Color = WizColor.FieldColor;
				}
				tickMark.SetLabelTextWithFormat(numberFormat);
			}
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloneScaleValues()
		{
			clonedScaleMaxValue = ScaleMaxValue;
			clonedScaleMinValue = ScaleMinValue;
			// Each tick is cloned, so later edits to tickMarks do not alter the snapshot; every
			// entry must be non-null.
			clonedTickMarks = new TickMark[tickMarks.Length];
			for (int i = 0; i < clonedTickMarks.Length; i++)
			{
				clonedTickMarks[i] = (TickMark)tickMarks[i].Clone();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CleanClonedScaleValues()
		{
			// A null array makes CreateTickMark skip the snapshot branch.
			clonedScaleMaxValue = 0;
			clonedScaleMinValue = 0;
			clonedTickMarks = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RecalculateAxisBreaks(ISeriesPlotData[] series)
		{
			///<version>17.3</version>
			///<summary>Automatic axis break if the value ared are outside the security when in the wizsettings is AutomaticalyAdjustScaleForAxisBreaks is 1,
			///then all values are added to AxisBreaks, the bigget space is recalculated to scale inside corresponding axis
			///</summary>
			if (series.Length == 0)
				return;

			AxisBreaks.Axis = this;

			// Collects Y values for a Y axis and X values otherwise, adds the scale minimum when
			// it is at most zero, and sorts in ascending order as RecalculateAxisBreak requires.
			List<double> values = new List<double>();
			foreach (ISeriesPlotData s in series)
				values.Add(dimension == DimensionEnum.Y ? s.YValue : s.XValue);

			if (ScaleMinValue <= 0)
				values.Add(ScaleMinValue);

			values.Sort();

			List<AxisBreak> tempBreaks = new List<AxisBreak>();
			// Breaks are removed after the loop so the collection is not changed while it is
			// enumerated.
			foreach (AxisBreak brk in AxisBreaks)
			{
				if (RecalculateAxisBreak(brk, values))
					continue;
				tempBreaks.Add(brk);
			}

			foreach (AxisBreak brk in tempBreaks)
				AxisBreaks.Remove(brk);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool RecalculateAxisBreak(AxisBreak brk, List<double> values)
		{
			brk.ClearItems();
			int start = 0;
			int end = -1;
			for (int i = 0; i < values.Count; ++i)
			{
				// start becomes the last index whose value is at or below the break minimum, and
				// stays 0 if the first value is already above it.
				if (values[i] <= brk.Min)
				{
					start = i;
					continue;
				}
				break;
			}

			// end becomes the lowest index, above start, of the top run of values at or above the
			// maximum; if there is no such run it becomes the last index.
			for (int i = values.Count - 1; i > start; --i)
			{
				if (values[i] >= brk.Max)
				{
					end = i;
					continue;
				}
				break;
			}

			if (end == -1)
				end = values.Count - 1;

			// For example, with values [0,5,6,50] and a break of 10–40, start is 2 and end is 3,
			// so the break becomes 6–50.
			if (end - start <= 1)
			{
				brk.Min = values[start];
				brk.Max = values[end];
			}
			else
			{
				double biggestHole = 0;
				double biggestHoleStart = 0;
				// Takes the widest gap between start and end, and the first one on a tie; for
				// [0,5,6,30,50,52] with 10–40 the gaps are 24 and 20, so the break becomes 6–30.
				for (int i = start; i < end; ++i)
				{
					if (biggestHole < (values[i + 1] - values[i]))
					{
						biggestHole = (values[i + 1] - values[i]);
						biggestHoleStart = values[i];
					}
				}

				brk.Min = biggestHoleStart;
				brk.Max = biggestHoleStart + biggestHole;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RecalculateAxisBreaks(IBarPlotData[] bars)
		{
			//ultrahigh KIS breaks
			AxisBreaks.Axis = this;

			// Breaks for which the bar overload of RecalculateAxisBreak returns false are
			// collected and removed after the loop.
			List<AxisBreak> tempBreaks = new List<AxisBreak>();
			foreach (AxisBreak brk in AxisBreaks)
			{
				if (RecalculateAxisBreak(brk, bars))
					continue;
				tempBreaks.Add(brk);
			}

			foreach (AxisBreak brk in tempBreaks)
				AxisBreaks.Remove(brk);
		}
	}
}
