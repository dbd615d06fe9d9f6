/*
 * Rebuilds a bar chart's adornment lines from another chart policy, and computes the spans of the
 * gaps before, between and after its bars along a categorical X axis. UpdateAdornmentLines clones
 * each growth line, bar comparison line and segment comparison line of the source chart. It then
 * rewires each clone's bar and segment references onto this chart's own bars, found by column and
 * row index, and converts between stacked, clustered and line-chart forms as the clone's
 * recomputed chart type requires. GetGapsLocation walks barsDisplayOrder through CalculateBarGap
 * to refill the X axis's BarGaps list. AddBarGap changes the axis, recalculates the chart and
 * records an undo step. These members share state across the partial class: the three line lists
 * with their selected-line fields, barsDisplayOrder and the axes.
 */
using System;
using System.Drawing;
using Wizard2004.Properties;

namespace Wizard2004 {
  public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent {
    #region ----------------------------------------------------------------------------------------------------------- UpdateAdornmentLines
    /// <summary>
    /// Clears this chart's three line lists and their selections, then rebuilds each list from
    /// originalChart only when both charts support that kind of line. A kind that this chart
    /// supports but originalChart lacks ends up empty. Each clone's bars and segments are looked up
    /// again in this chart, so this chart's bars must already exist for every column index the
    /// source lines use. The base call runs last, after all three lists are rebuilt.
    /// </summary>
    public override void UpdateAdornmentLines(IChartPolicy originalChart) {
      growthLines.Clear();
      selectedGrowthLine = null;
      if(this is IGrowthLines) {

        #region Update growth lines.

        if (originalChart is IGrowthLines) {
          IGrowthLines originalGrowthLinesChart = (IGrowthLines) originalChart;
          WizardGrowthLine newGrowthLine = null;
          BarSegment startSegment;
          BarSegment endSegment;
          foreach (WizardGrowthLine growthLine in originalGrowthLinesChart.GrowthLines) {
            // The clone's chart type is recomputed against this chart, so the branches below
            // compare the source line's kind (growthLine) with the target kind (newGrowthLine) to
            // choose how its endpoints are mapped.
            newGrowthLine = (WizardGrowthLine) growthLine.Clone();
            newGrowthLine.ChartType = newGrowthLine.GetChartType(this);
            // Stacked source to line target: the first valid segment of the clone's
            // still-unchanged start bar supplies the row and column to look up here. The segment
            // is resolved before StartBar is replaced because GetFirstValidSegment is passed the
            // clone's old StartBar. The end follows the same order.
            if (growthLine.IsStacked && newGrowthLine.IsLineChart) {
              startSegment = newGrowthLine.GetFirstValidSegment(newGrowthLine.StartBar);
              newGrowthLine.StartSegment = (DataPointSegment) GetSegment(startSegment.RowIndex, startSegment.ColumnIndex);
              newGrowthLine.StartBar = (DataPointBar) GetBar(newGrowthLine.StartBar.ColumnIndex);
              endSegment = newGrowthLine.GetFirstValidSegment(newGrowthLine.EndBar);
              newGrowthLine.EndSegment = (DataPointSegment) GetSegment(endSegment.RowIndex, endSegment.ColumnIndex);
              newGrowthLine.EndBar = (DataPointBar) GetBar(newGrowthLine.EndBar.ColumnIndex);
            } else if (growthLine.IsStacked && !newGrowthLine.IsStacked) {
              startSegment = newGrowthLine.GetFirstValidSegment(newGrowthLine.StartBar);
              newGrowthLine.StartSegment = (ClusterBarSegment) GetSegment(startSegment.RowIndex, startSegment.ColumnIndex);
              newGrowthLine.StartBar = (ClusterBar) GetBar(newGrowthLine.StartBar.ColumnIndex);
              endSegment = newGrowthLine.GetFirstValidSegment(newGrowthLine.EndBar);
              newGrowthLine.EndSegment = (ClusterBarSegment) GetSegment(endSegment.RowIndex, endSegment.ColumnIndex);
              newGrowthLine.EndBar = (ClusterBar) GetBar(newGrowthLine.EndBar.ColumnIndex);
            } else if (growthLine.IsLineChart && !newGrowthLine.IsStacked || !growthLine.IsStacked && newGrowthLine.IsLineChart) {
              int startSegmentIndex = ((DataPointBar) growthLine.StartBar).VisibleSegments.IndexOf(growthLine.StartSegment);
              newGrowthLine.StartBar = (DataPointBar) GetBar(growthLine.StartBar.ColumnIndex);
              newGrowthLine.StartSegment = (DataPointSegment) ((DataPointBar) newGrowthLine.StartBar).VisibleSegments[startSegmentIndex];
              int endSegmentIndex = ((DataPointBar) growthLine.EndBar).VisibleSegments.IndexOf(growthLine.EndSegment);
              newGrowthLine.EndBar = (DataPointBar) GetBar(growthLine.EndBar.ColumnIndex);
              newGrowthLine.EndSegment = (DataPointSegment) ((DataPointBar) newGrowthLine.EndBar).VisibleSegments[endSegmentIndex];
            }
            growthLines.Add(newGrowthLine);
          }
        }

        #endregion

      }
      // Before the old bar comparison lines are cleared, each one is detached from the objects
      // that hold it: stacked lines from their bars, the others from their segments. Lines whose
      // IsLineChart is set are skipped, as are null endpoints.
      foreach(BarComparisonLine barComparisonLine in barComparisonLines) {
        if(barComparisonLine.IsLineChart) {
          continue;
        }
        if(barComparisonLine.IsStacked) {
          if(barComparisonLine.StartBar != null) {
            ((IBarComparisonLinesContainer) barComparisonLine.StartBar).RemoveLine(barComparisonLine);
          }
          if(barComparisonLine.EndBar != null) {
            ((IBarComparisonLinesContainer) barComparisonLine.EndBar).RemoveLine(barComparisonLine);
          }
        } else {
          if(barComparisonLine.StartSegment != null) {
            ((IBarComparisonLinesContainer) barComparisonLine.StartSegment).RemoveLine(barComparisonLine);
          }
          if(barComparisonLine.EndSegment != null) {
            ((IBarComparisonLinesContainer) barComparisonLine.EndSegment).RemoveLine(barComparisonLine);
          }
        }
      }
      barComparisonLines.Clear();
      selectedBarComparisonLine = null;
      if(this is IBarComparisonLines) {

        #region Update bar comparison lines.

        // Marimekko charts take part on neither side: if either this chart or originalChart is a
        // MarimekkoChartPolicy, the bar comparison lines stay empty.
        if(!(this is MarimekkoChartPolicy) && originalChart is IBarComparisonLines && !(originalChart is MarimekkoChartPolicy)) {
          IBarComparisonLines originalBarComparisonLinesChart = (IBarComparisonLines) originalChart;
          BarComparisonLine newBarComparisonLine = null;
          BarSegment startSegment;
          BarSegment endSegment;
          foreach(BarComparisonLine barComparisonLine in originalBarComparisonLinesChart.BarComparisonLines) {
            newBarComparisonLine = (BarComparisonLine) barComparisonLine.Clone();
            newBarComparisonLine.ChartType = newBarComparisonLine.GetChartType(this);
            // These three branches mirror the growth-line mapping. Stacked to line and stacked to
            // clustered resolve the first valid segment by row and column. Line and clustered
            // pairings carry over each segment's index among visible segments.
            if(barComparisonLine.IsStacked && newBarComparisonLine.IsLineChart) {
              startSegment = newBarComparisonLine.GetFirstValidSegment(newBarComparisonLine.StartBar);
              newBarComparisonLine.StartSegment = (DataPointSegment) GetSegment(startSegment.RowIndex, startSegment.ColumnIndex);
              newBarComparisonLine.StartBar = (DataPointBar) GetBar(newBarComparisonLine.StartBar.ColumnIndex);
              endSegment = newBarComparisonLine.GetFirstValidSegment(newBarComparisonLine.EndBar);
              newBarComparisonLine.EndSegment = (DataPointSegment) GetSegment(endSegment.RowIndex, endSegment.ColumnIndex);
              newBarComparisonLine.EndBar = (DataPointBar) GetBar(newBarComparisonLine.EndBar.ColumnIndex);
            } else if(barComparisonLine.IsStacked && !newBarComparisonLine.IsStacked) {
              startSegment = newBarComparisonLine.GetFirstValidSegment(newBarComparisonLine.StartBar);
              newBarComparisonLine.StartSegment = (ClusterBarSegment) GetSegment(startSegment.RowIndex, startSegment.ColumnIndex);
              newBarComparisonLine.StartBar = (ClusterBar) GetBar(newBarComparisonLine.StartBar.ColumnIndex);
              endSegment = newBarComparisonLine.GetFirstValidSegment(newBarComparisonLine.EndBar);
              newBarComparisonLine.EndSegment = (ClusterBarSegment) GetSegment(endSegment.RowIndex, endSegment.ColumnIndex);
              newBarComparisonLine.EndBar = (ClusterBar) GetBar(newBarComparisonLine.EndBar.ColumnIndex);
            } else if((barComparisonLine.IsLineChart && !newBarComparisonLine.IsStacked)
                || (!barComparisonLine.IsStacked && newBarComparisonLine.IsLineChart)) {
              int startSegmentIndex = ((DataPointBar) barComparisonLine.StartBar).VisibleSegments.IndexOf(barComparisonLine.StartSegment);
              newBarComparisonLine.StartBar = (DataPointBar) GetBar(barComparisonLine.StartBar.ColumnIndex);
              newBarComparisonLine.StartSegment = (DataPointSegment) ((DataPointBar) newBarComparisonLine.StartBar).VisibleSegments[startSegmentIndex];
              int endSegmentIndex = ((DataPointBar) barComparisonLine.EndBar).VisibleSegments.IndexOf(barComparisonLine.EndSegment);
              newBarComparisonLine.EndBar = (DataPointBar) GetBar(barComparisonLine.EndBar.ColumnIndex);
              newBarComparisonLine.EndSegment = (DataPointSegment) ((DataPointBar) newBarComparisonLine.EndBar).VisibleSegments[endSegmentIndex];
            }
            barComparisonLines.Add(newBarComparisonLine);
          }
        }

        #endregion

      }
      segmentComparisonLines.Clear();
      selectedSegmentComparisonLine = null;
      if(this is ISegmentComparisonLines) {

        #region Update segment comparison line.

        if (originalChart is ISegmentComparisonLines) {
          ISegmentComparisonLines originalSegmentComparisonLinesChart = (ISegmentComparisonLines) originalChart;
          SegmentComparisonLine newSegmentComparisonLine = null;
          // Segment comparison lines keep stacked endpoints in StartBarSegment/EndBarSegment and
          // the others in StartSegment/EndSegment. Every branch fills the pair for the target kind
          // and nulls the other pair. An endpoint's index in the source bar's list is reused in
          // the target bar's list: VisibleSegments for line bars, VisibleDataPointSegments for
          // stacked and clustered bars.
          foreach(SegmentComparisonLine segmentComparisonLine in originalSegmentComparisonLinesChart.SegmentComparisonLines) {
            int startBarSegmentIndex = -1;
            int endBarSegmentIndex = -1;
            ISegment startBarSegment = null;
            ISegment endBarSegment = null;
            newSegmentComparisonLine = (SegmentComparisonLine) segmentComparisonLine.Clone();
            newSegmentComparisonLine.ChartType = newSegmentComparisonLine.GetChartType(this);
            // Stacked to line: the source's StartBarSegment/EndBarSegment are located in its bars'
            // VisibleSegments, and the matching entries of the new bars become
            // StartSegment/EndSegment.
            if (segmentComparisonLine.IsStacked && newSegmentComparisonLine.IsLineChart) {
              startBarSegmentIndex = ((DataPointBar) segmentComparisonLine.StartBar).VisibleSegments.IndexOf(segmentComparisonLine.StartBarSegment);
              newSegmentComparisonLine.StartBar = (DataPointBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              newSegmentComparisonLine.StartSegment = (DataPointSegment)(((DataPointBar) newSegmentComparisonLine.StartBar).VisibleSegments)[startBarSegmentIndex];
              endBarSegmentIndex = ((DataPointBar) segmentComparisonLine.EndBar).VisibleSegments.IndexOf(segmentComparisonLine.EndBarSegment);
              newSegmentComparisonLine.EndBar = (DataPointBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              newSegmentComparisonLine.EndSegment = (DataPointSegment)(((DataPointBar) newSegmentComparisonLine.EndBar).VisibleSegments)[endBarSegmentIndex];
              newSegmentComparisonLine.StartBarSegment = null;
              newSegmentComparisonLine.EndBarSegment = null;
            } else if(segmentComparisonLine.IsStacked && !newSegmentComparisonLine.IsStacked) {
              startBarSegmentIndex = ((StackedBar) segmentComparisonLine.StartBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.StartBarSegment);
              newSegmentComparisonLine.StartBar = (ClusterBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              startBarSegment = (ISegment) ((ClusterBar)newSegmentComparisonLine.StartBar).VisibleDataPointSegments[startBarSegmentIndex];
              // The conditional only chooses which cast is applied; the same object is stored
              // either way.
              newSegmentComparisonLine.StartSegment = startBarSegment is BarSegment ? (BarSegment) startBarSegment : (DataPointSegment) startBarSegment;
              endBarSegmentIndex = ((StackedBar) segmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.EndBarSegment);
              newSegmentComparisonLine.EndBar = (ClusterBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              endBarSegment = (ISegment) ((ClusterBar) newSegmentComparisonLine.EndBar).VisibleDataPointSegments[endBarSegmentIndex];
              newSegmentComparisonLine.EndSegment = endBarSegment is BarSegment ? (BarSegment) endBarSegment : (DataPointSegment) endBarSegment;
              newSegmentComparisonLine.StartBarSegment = null;
              newSegmentComparisonLine.EndBarSegment = null;
            } else if(segmentComparisonLine.IsLineChart && newSegmentComparisonLine.IsStacked) {
              startBarSegmentIndex = ((DataPointBar) segmentComparisonLine.StartBar).VisibleSegments.IndexOf(segmentComparisonLine.StartSegment);
              newSegmentComparisonLine.StartBar = (StackedBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              startBarSegment = (ISegment) ((StackedBar) newSegmentComparisonLine.StartBar).VisibleDataPointSegments[startBarSegmentIndex];
              newSegmentComparisonLine.StartBarSegment = startBarSegment is BarSegment ? (BarSegment) startBarSegment : (DataPointSegment) startBarSegment;
              endBarSegmentIndex = ((DataPointBar) segmentComparisonLine.EndBar).VisibleSegments.IndexOf(segmentComparisonLine.EndSegment);
              newSegmentComparisonLine.EndBar = (StackedBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              endBarSegment = (ISegment) ((StackedBar) newSegmentComparisonLine.EndBar).VisibleDataPointSegments[endBarSegmentIndex];
              newSegmentComparisonLine.EndBarSegment = endBarSegment is BarSegment ? (BarSegment) endBarSegment : (DataPointSegment) endBarSegment;
              newSegmentComparisonLine.StartSegment = null;
              newSegmentComparisonLine.EndSegment = null;
            } else if(!segmentComparisonLine.IsStacked && newSegmentComparisonLine.IsStacked) {
              startBarSegmentIndex = ((ClusterBar) segmentComparisonLine.StartBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.StartSegment);
              newSegmentComparisonLine.StartBar = (StackedBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              startBarSegment = (ISegment) ((StackedBar) newSegmentComparisonLine.StartBar).VisibleDataPointSegments[startBarSegmentIndex];
              newSegmentComparisonLine.StartBarSegment = startBarSegment is BarSegment ? (BarSegment) startBarSegment : (DataPointSegment) startBarSegment;
              endBarSegmentIndex = ((ClusterBar) segmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.EndSegment);
              newSegmentComparisonLine.EndBar = (StackedBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              endBarSegment = (ISegment) ((StackedBar) newSegmentComparisonLine.EndBar).VisibleDataPointSegments[endBarSegmentIndex];
              newSegmentComparisonLine.EndBarSegment = endBarSegment is BarSegment ? (BarSegment) endBarSegment : (DataPointSegment) endBarSegment;
              newSegmentComparisonLine.StartSegment = null;
              newSegmentComparisonLine.EndSegment = null;
            } else if(segmentComparisonLine.IsStacked && newSegmentComparisonLine.IsStacked) {
              startBarSegmentIndex = ((StackedBar) segmentComparisonLine.StartBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.StartBarSegment);
              newSegmentComparisonLine.StartBar = (StackedBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              startBarSegment = (ISegment) ((StackedBar) newSegmentComparisonLine.StartBar).VisibleDataPointSegments[startBarSegmentIndex];
              newSegmentComparisonLine.StartBarSegment = startBarSegment is BarSegment ? (BarSegment) startBarSegment : (DataPointSegment) startBarSegment;
              endBarSegmentIndex = ((StackedBar) segmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.EndBarSegment);
              newSegmentComparisonLine.EndBar = (StackedBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              endBarSegment = (ISegment) ((StackedBar) newSegmentComparisonLine.EndBar).VisibleDataPointSegments[endBarSegmentIndex];
              newSegmentComparisonLine.EndBarSegment = endBarSegment is BarSegment ? (BarSegment) endBarSegment : (DataPointSegment) endBarSegment;
              newSegmentComparisonLine.StartSegment = null;
              newSegmentComparisonLine.EndSegment = null;
            } else if((!segmentComparisonLine.IsStacked && newSegmentComparisonLine.IsLineChart)
                || (segmentComparisonLine.IsLineChart && !newSegmentComparisonLine.IsStacked)) {
              startBarSegmentIndex = ((DataPointBar) segmentComparisonLine.StartBar).VisibleSegments.IndexOf(segmentComparisonLine.StartSegment);
              newSegmentComparisonLine.StartBar = (DataPointBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              newSegmentComparisonLine.StartSegment = (DataPointSegment)(((DataPointBar) newSegmentComparisonLine.StartBar).VisibleSegments)[startBarSegmentIndex];
              endBarSegmentIndex = ((DataPointBar) segmentComparisonLine.EndBar).VisibleSegments.IndexOf(segmentComparisonLine.EndSegment);
              newSegmentComparisonLine.EndBar = (DataPointBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              newSegmentComparisonLine.EndSegment = (DataPointSegment)(((DataPointBar) newSegmentComparisonLine.EndBar).VisibleSegments)[endBarSegmentIndex];
              newSegmentComparisonLine.StartBarSegment = null;
              newSegmentComparisonLine.EndBarSegment = null;
            } else if(!segmentComparisonLine.IsStacked && !newSegmentComparisonLine.IsStacked) {
              startBarSegmentIndex = ((ClusterBar) segmentComparisonLine.StartBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.StartSegment);
              newSegmentComparisonLine.StartBar = (ClusterBar) GetBar(segmentComparisonLine.StartBar.ColumnIndex);
              startBarSegment = (ISegment) ((ClusterBar) newSegmentComparisonLine.StartBar).VisibleDataPointSegments[startBarSegmentIndex];
              newSegmentComparisonLine.StartSegment = startBarSegment is BarSegment ? (BarSegment) startBarSegment : (DataPointSegment) startBarSegment;
              endBarSegmentIndex = ((ClusterBar) segmentComparisonLine.EndBar).VisibleDataPointSegments.IndexOf(segmentComparisonLine.EndSegment);
              newSegmentComparisonLine.EndBar = (ClusterBar) GetBar(segmentComparisonLine.EndBar.ColumnIndex);
              endBarSegment = (ISegment) ((ClusterBar) newSegmentComparisonLine.EndBar).VisibleDataPointSegments[endBarSegmentIndex];
              newSegmentComparisonLine.EndSegment = endBarSegment is BarSegment ? (BarSegment) endBarSegment : (DataPointSegment) endBarSegment;
              newSegmentComparisonLine.StartBarSegment = null;
              newSegmentComparisonLine.EndBarSegment = null;
            }
            // The clone is added even when no branch matched; in that case its endpoints were not
            // rewired here.
            SegmentComparisonLines.Add(newSegmentComparisonLine);
          }
        }

        #endregion

      }
      base.UpdateAdornmentLines(originalChart);
    }
    #endregion
    #region ----------------------------------------------------------------------------------------------------------------- CalculateBarGap
    /// <summary>
    /// Returns the span of one gap along the category direction: the leading gap before the first
    /// displayed bar, the trailing gap after the last, or the gap between a bar and its neighbour
    /// in display order. Returns null when there are no bars or no categorical X axis. Assumes the
    /// policy implements ILinearYAxis. The Y2 axis replaces the Y axis when it exists and the Y
    /// axis is swapped to the other side; only the vertical leading gap reads it.
    /// </summary>
    BarGap CalculateBarGap(int index, bool betweenBars = true) {
      if (barsDisplayOrder.Count <= 0) { return null; }
      ICategoricalXAxis chart = (this as ICategoricalXAxis);
      LinearAxis linearAxis = (LinearAxis) (this as ILinearYAxis).YAxis;
      if (this is ILinearY2Axis && linearAxis.SwapSide) {
        linearAxis = ((this as ILinearY2Axis)).Y2Axis;
      }
      DataPointBar dataPointBar;
      DataPointBar nextDataPointBar;
      if(chart != null && chart.XAxis != null) {
        // An X axis of dimension X lays bars out horizontally, so gaps are measured in X using bar
        // widths; otherwise they are measured in Y using bar heights.
        bool isHorizontal = chart.XAxis.Dimension == DimensionEnum.X;
        // The leading gap is returned only when betweenBars is false and index is 0, or the last
        // index on a reversed axis. Horizontal example: an axis starting at X=40 and a first bar
        // with tick at X=70 and width 20 give BarGap(40, 60).
        if ((index == 0 || (chart.XAxis.IsReversed && index == barsDisplayOrder.Count - 1)) && !betweenBars) {
          nextDataPointBar = (DataPointBar) BarsDisplayOrder[index];
          if(isHorizontal) {
            return new BarGap(chart.XAxis.StartPoint.X, nextDataPointBar.BarTickMarkLocation.X - nextDataPointBar.Size.Width / 2);
          } else {
            return new BarGap(linearAxis.StartPoint.Y, nextDataPointBar.BarTickMarkLocation.Y + nextDataPointBar.Size.Height / 2);
          }
        } else if(index == (barsDisplayOrder.Count -1) && !chart.XAxis.IsReversed || (chart.XAxis.IsReversed && index == 0)) {
          dataPointBar = (DataPointBar) BarsDisplayOrder[index];
          if(isHorizontal) {
            return new BarGap(dataPointBar.BarTickMarkLocation.X + dataPointBar.Size.Width / 2, chart.XAxis.EndPoint.X);
          } else {
            return new BarGap(dataPointBar.BarTickMarkLocation.Y - dataPointBar.Size.Height / 2, chart.XAxis.StartPoint.Y);
          }
        } else {
          // Between bars, the neighbour is index + 1, or index - 1 on a reversed axis.
          dataPointBar = (DataPointBar) BarsDisplayOrder[index];
          nextDataPointBar = (!chart.XAxis.IsReversed) ? (DataPointBar) BarsDisplayOrder[index + 1] : (DataPointBar) BarsDisplayOrder[index - 1];
        }
        DataPointBar secondBar = nextDataPointBar;
        if(isHorizontal) {
          // Horizontal example: bar ticks at X=100 and X=150, both 20 wide, give BarGap(110, 140),
          // from the far edge of the first bar to the near edge of the second.
          return new BarGap(dataPointBar.BarTickMarkLocation.X + dataPointBar.Size.Width / 2, secondBar.BarTickMarkLocation.X - secondBar.Size.Width / 2);
        } else {
          // A vertical span runs from this bar's edge at tick Y minus half its height to the
          // neighbour's edge at tick Y plus half its height.
          return new BarGap(dataPointBar.BarTickMarkLocation.Y - dataPointBar.Size.Height / 2, secondBar.BarTickMarkLocation.Y + secondBar.Size.Height / 2);
        }
      } else {
        return null;
      }
    }
    #endregion
    #region ----------------------------------------------------------------------------------------------------------------- GetGapsLocation
    /// <summary>
    /// Refills the X axis's BarGaps in display order: the leading gap, then one CalculateBarGap(i)
    /// per bar, the last of which is the trailing gap, for count + 1 entries. For example, 3 bars
    /// give leading, 0–1, 1–2 and trailing. Nothing is added when the leading gap is null, as with
    /// no bars, but UpdateCategoryGaps still runs on the cleared list.
    /// </summary>
    public void GetGapsLocation() {
      int count = barsDisplayOrder.Count;
      BarGap barGap = null;
      if((this is ICategoricalXAxis) && ((this as ICategoricalXAxis).XAxis != null)) {
        ICategoricalXAxis xAxisChart = (this as ICategoricalXAxis);
        xAxisChart.XAxis.BarGaps.Clear();
        if (!xAxisChart.XAxis.IsReversed) {
          barGap = CalculateBarGap(0, false);
          if(null != barGap) {
            xAxisChart.XAxis.BarGaps.Add(barGap);
            for (int i = 0; i < count; i++) {
              // The leading gap is recomputed at every ClusterByCount-th bar but is only tested
              // for null, never added. ClusterByCount must be non-zero or the modulo throws.
              if ((i + 1) % xAxisChart.XAxis.ClusterByCount == 0) {
                barGap = CalculateBarGap(0, false);
              }
              if (null != barGap) {
                // A freshly computed gap is added rather than barGap, since barGap holds the
                // leading gap.
                xAxisChart.XAxis.BarGaps.Add(CalculateBarGap(i));
              }
            }
          }
        } else {
          // On a reversed axis the leading gap is computed at the last index, and the loop runs
          // from count - 1 down to 0. Each step gives the gap from bar i to bar i - 1, and i = 0
          // gives the trailing gap. Example with 3 bars: leading at 2, then 2–1, 1–0, and trailing
          // at 0.
          barGap = CalculateBarGap(count - 1, false);
          if(null != barGap) {
            xAxisChart.XAxis.BarGaps.Add(barGap);
            for (int i = count - 1; i >= 0; i--) {
              // C#'s % keeps the sign of the dividend, so at i = 0 the test evaluates (-1) %
              // ClusterByCount, which is -1 for counts above 1, not 0. The cast requires the X
              // axis to be a CategoricalAxis.
              if ((i - 1) % ((CategoricalAxis) xAxisChart.XAxis).ClusterByCount == 0) {
                barGap = CalculateBarGap(count - 1, false);
              }
              if (null != barGap) {
                xAxisChart.XAxis.BarGaps.Add(CalculateBarGap(i));
              }
            }
          }
        }
        // Runs only after BarGaps has been rebuilt, in both the normal and the reversed case.
        xAxisChart.XAxis.UpdateCategoryGaps();
      }
    }
    #endregion
    #region ---------------------------------------------------------------------------------------------------------------------- AddBarGap
    /// <summary>
    /// Acts only on a chart with a categorical X axis. The axis adds the gap, the chart is
    /// recalculated after that change, and the change is then merged into or added to the undo
    /// stack as an axes-format operation.
    /// </summary>
    public void AddBarGap() {
      ICategoricalXAxis chart = this as ICategoricalXAxis;
      if (null != chart && null != chart.XAxis) {
        chart.XAxis.AddBarGap();
        RecalculateChart();
        Session.UndoStack.MergeOrAdd(this, UndoOperationEnum.Format_Axes, null);
      }
    }
    #endregion
    #region -------------------------------------------------------------------------------------------------------- IBarChartPolicy Members
    /// <summary>
    /// Exposes the other field for IBarChartPolicy without checks; a null value is stored as given.
    /// </summary>
    public OtherSeries Other {
      get {
        return other;
      }
      set {
        other = value;
      }
    }
    #endregion
  }
}
