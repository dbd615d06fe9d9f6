/*
 * Keeps the bar chart's series, bars and segments in step with the chart data array, and answers
 * layout questions about them. UpdateChartObjects rebuilds series, then bars, then segments,
 * because each segment links one series row to one bar column and needs both collections already
 * rebuilt. The bar and segment rebuilds fill a new SortedList and reuse existing objects found
 * under the same key, so their earlier settings carry over. Inserting or deleting empty bars
 * shifts every column-keyed collection at the same location and count, then recomputes the growth
 * and comparison lines that depend on them.
 */
using System;

using System.Collections;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
  abstract public partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
  {
    /// <summary>
    /// Reuses the segment stored under this row/column key only while its row is still a series and
    /// its column is still a bar; otherwise CreateSegment builds a new one from the same text and
    /// value.
    /// </summary>
    protected override ISegment GetSegment(int rowIndex, int colIndex, string text, double val)
    {
        ISegment seg = null;
        if( (seg = this.segments[Segment.CreateSegmentKey(rowIndex, colIndex)] as ISegment) != null && this.series.ContainsKey(rowIndex) && this.bars.ContainsKey(colIndex))
        {
            seg.Text = text;
            seg.Value = val;
        }
        else
        {
            seg = this.CreateSegment(rowIndex, colIndex, text, val);
        }
        return seg;
    }

    #region IGetNamedRangedObjects Members

    /// <summary>
    /// Collects a NamedRangeSync for each series, bar and segment that has custom data but no named
    /// range yet; objects that already have a non-empty named range are skipped. The last two flags
    /// are (true, false) for series, (false, true) for bars and (false, false) for segments.
    /// </summary>
    public override ArrayList GetNamedRamgedObjects()
    {
      ArrayList refs = new ArrayList();

      //ISeries
      foreach (ISeries ser in this.series.Values)
      {
        if (ser.HasCustomData)
        {
          if (ser.NamedRange == null || ser.NamedRange.Length == 0)
            refs.Add(new NamedRangeSync(ser.NamedRange, ser.RowIndex, ser.ColumnIndex, ser, true, false));
        }
      }

      //IBar
      foreach (IBar bar in this.bars.Values)
      {
        if (bar.HasCustomData && (bar.NamedRange == null || bar.NamedRange.Length == 0))
          refs.Add(new NamedRangeSync(bar.NamedRange, bar.RowIndex, bar.ColumnIndex, bar, false, true));
      }

      //ISegment
      foreach (ISegment seg in this.segments.Values)
      {
        if (!seg.HasCustomData)
          continue;

        if (seg.NamedRange != null && seg.NamedRange.Length != 0)
        {
          continue;
        }

        refs.Add(new NamedRangeSync(seg.NamedRange, seg.RowIndex, seg.ColumnIndex, seg, false, false));
      }

      return refs;
    }

    #endregion
    #region IHideShowBars Members

    public override void InsertEmptyBar(int location, int count)
    {
      // Bars and segments are shifted first, at the same location and count, so the column keys of
      // both stay aligned before the dependent lines are rebuilt.
      this.InsertDeleteEmptyItem(ref this.bars, location, count, true);
      this.InsertDeleteEmptyItem(ref this.segments, location, count, true, false);

      //OtherSeries_100Percent_StackedBar
      if (this.Other != null)
      {
        // DisplaySegments is a property, which cannot be passed by ref, so it is copied to a
        // local, shifted and written back.
        SortedList segs = this.Other.DisplaySegments;
        this.InsertDeleteEmptyItem(ref segs, location, count, true, false);
        this.Other.DisplaySegments = segs;
      }

      // Only policies that also implement IDataTable have table entries to shift. The last flag is
      // true here and false in DeleteEmptyBar.
      IDataTable idt = this as IDataTable;
      if (idt != null)
      {
        ArrayList col = idt.GetAllTableEntries();
        this.InsertDeleteEmptyItem(col, location, count, false, true);
      }

      // Runs after all the shifts, because the growth and comparison lines are rebuilt from the
      // shifted bars and segments.
      this.UpdateGrowthLines(true, false);

      this.UpdateBarComparisonLines(true, false);
      this.UpdateSegmentComparisonLines(true, false);
    }

    public override void DeleteEmptyBar(int location, int count)
    {
      this.InsertDeleteEmptyItem(ref this.bars, location, count, false);

      this.InsertDeleteEmptyItem(ref this.segments, location, count, false, false);

      //OtherSeries_100Percent_StackedBar
      if (this.Other != null)
      {
        SortedList segs = this.Other.DisplaySegments;
        this.InsertDeleteEmptyItem(ref segs, location, count, false, false);
        this.Other.DisplaySegments = segs;
      }

      IDataTable idt = this as IDataTable;
      if (idt != null)
      {
        ArrayList col = idt.GetAllTableEntries();
        this.InsertDeleteEmptyItem(col, location, count, false, false);
      }

      this.UpdateGrowthLines(true, false);

      this.UpdateBarComparisonLines(true, false);
      this.UpdateSegmentComparisonLines(true, false);
    }
    #endregion

    #region update chart object members

    /// <summary>
    /// UpdateSegments reads this.series and this.bars, so those two must be rebuilt before it. The
    /// display pruning then works on the fresh objects.
    /// </summary>
    public override void UpdateChartObjects()
    {
      // Create Series Objects
      this.UpdateSeries();

      // Create Bar Objects
      this.UpdateBars();

      // Create Segment Objects
      this.UpdateSegments();

      // remove items not being displayed from object hierarchy
      this.GetSeriesForDisplay();

      // remove uneeded Bars from chart
      this.GetBarsForDisplay();

      this.RefreshLegendSeries();
    }

    public override void RefreshLegendSeries()
    {
      base.RefreshLegendSeries();

      // Cleared first, so it ends up null unless a ShowAsCagr entry is found below.
      this.legend.AlignedCAGR = null;

      // Only the first bar in key order is checked. If it is not an IDataTableEntryParent there is
      // no CAGR to align. With no bars the loop does nothing and the table entries are still
      // searched.
      foreach (object obj in this.bars.Values)
      {
        if (!(obj is IDataTableEntryParent))
        {
          return;
        }
        break;
      }

      foreach (DataTableEntry dte in this.GetVerticalTableEntries())
      {
        if (dte.ShowAsCagr)
        {
          legend.AlignedCAGR = dte;
          return;
        }
      }
    }

    /// <summary>
    /// Visits every series × bar pair and reads the cell at [series row, bar column]. The parsed
    /// value is divided by 10^GlobalDataScalePow, while the raw figure is kept as UnscaledValue.
    /// For example, with a power of 3 and a cell of 2500, Value is 2.5 and UnscaledValue is 2500.
    /// Cells with empty or null text produce no segment.
    /// </summary>
    protected void UpdateSegments()
    {
      SortedList newSegments = new SortedList();

      try
      {
        foreach (ISeries ser in this.series.Values)
        {
          // Stays 1 when the series has no axis or the power is 0, so values pass through
          // unchanged.
          double scale = 1;
          ISeriesAxis serAx = ser as ISeriesAxis;
          if (serAx != null && serAx.Axis != null)
            if (serAx.Axis.GlobalDataScalePow != 0)
              scale = Math.Pow(10, serAx.Axis.GlobalDataScalePow);

          foreach (IBar bar in this.bars.Values)
          {
            double segVal = 0;
            DataCell cell = this.chartDataArray[ser.RowIndex, bar.ColumnIndex] as DataCell;
            if (cell != null)
            {
              string text = cell.Text;
              if (cell.Value != null)
              {
                try
                {
                    // Formats the value as invariant text and parses it back, so boxed numbers of
                    // any type and numeric strings are both accepted. A failed parse leaves 0 and
                    // writes a verbose log entry.
                    if (!double.TryParse(string.Format(CultureInfo.InvariantCulture, "{0}", cell.Value), NumberStyles.Any, CultureInfo.InvariantCulture, out segVal))
                    {
                        segVal = 0;

                        Shell.Logger.LogVerbose("UpdateSegments", "Data Cell Value is not a Double: " + cell.Value.ToString());
                    }
                }
                catch (Exception ex)
                {
                  segVal = 0;
                  Shell.Logger.LogVerbose("UpdateSegments", "Segment Value cannot be calculated: " + cell.Value.ToString());
                }
              }

              if (text != null && text != string.Empty)
              {
                if (text == "" && cell.Value != null)
                  text = cell.Value.ToString();  // make copy for current segment
                // The key comes from the cell's indices. An existing segment keeps its other
                // settings and only gets new text and values, while its series and bar links are
                // set again on every rebuild.
                ISegment seg = this.segments[Segment.CreateSegmentKey(cell.RowIndex, cell.ColumnIndex)] as ISegment;
                if (seg != null)
                {
                    seg.Text = text;
                  seg.Value = segVal / scale;
                  seg.UnscaledValue = segVal;
                }
                else
                {
                  seg = this.CreateSegment(cell.RowIndex, cell.ColumnIndex, text, segVal / scale);
                  seg.UnscaledValue = segVal;
                }
                seg.SetSeries(ser);
                seg.SetBar(bar);
                ser.AddSegmentToSeries(seg);
                bar.AddSegmentToBar(seg);
                // SortedList.Add throws on a duplicate key. The outer handler logs that error and
                // rethrows it.
                newSegments.Add(seg.Key, seg);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Shell.Logger.LogError("BarChartPolicy.UpdateSegments", ex.Message);
        throw ex;
      }
      finally
      {
        // Assigned even when an exception escapes, so this.segments then holds only the segments
        // built before the failure.
        this.segments = newSegments;
      }
    }

    /// <summary>
    /// Row 0 of the data array holds the bar names for columns 1 up to the upper bound. Each named
    /// column yields a bar keyed by its column index, either reusing the existing bar or creating a
    /// new one. Unlike UpdateSegments, errors are logged and swallowed. The new list replaces
    /// this.bars in the finally block either way.
    /// </summary>
    protected void UpdateBars()
    {
      SortedList newBars = new SortedList();

      try
      {

        for (int i = 1; i <= this.chartDataArray.Data.GetUpperBound(1); i++)
        {
          DataCell cell = this.chartDataArray[0, i] as DataCell;
          if (cell != null && cell.Text != "")
          {
            string name = cell.Text;
            if (name != "")
            {
              IBar bar = null;
              bar = this.bars[i] as IBar;
              if (bar != null)
              {
                // Emptied because UpdateSegments adds every segment back through AddSegmentToBar.
                bar.ClearSegmentList();
                bar.Name = name;
                bar.PositiveNumbersReversedOrder = this.PositiveNumbersReversedOrder;
                // For a reused bar in a stacked policy, the segment order follows the policy's
                // current SeriesSortOrder.
                if (this is StackedBarChartPolicy)
                {
                  bar.SegmentSort = ((StackedBarChartPolicy)this).SeriesSortOrder;
                }
              }
              else
              {
                bar = this.CreateBar(name, i);
              }
              newBars.Add(bar.ColumnIndex, bar);
            }
          }
          else
          {
            if (this.UseSeriesBarsWithEmptyNames)
            {
              // Scans the rows below the header. The first cell holding a double creates one
              // unnamed bar and stops the scan, so each column gets at most one bar. For example,
              // column 4 with an empty header and 12.0 in row 2 yields a bar keyed 4 named "".
              for (int x = 1; x <= this.chartDataArray.Data.GetUpperBound(0); x++)
              {
                DataCell cell2 = this.chartDataArray[x, i] as DataCell;

                if (cell2 != null)
                {
                  // Only boxed doubles count here; numeric strings do not, unlike the parsing in
                  // UpdateSegments.
                  if (cell2.Value is double)
                  {
                    IBar bar = null;
                    bar = this.CreateBar("", i);

                    newBars.Add(bar.ColumnIndex, bar);

                    break;
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Shell.Logger.LogError("BarChartPolicy.UpdateBars", ex);
      }
      finally
      {
        this.bars = newBars;
      }
    }
    #endregion

    protected override void UpdateLegendMenu()
    {
      base.UpdateLegendMenu();

      // The menu item is shown only when a CAGR column exists. It is checked when the legend is
      // placed automatically at the CAGR default position.
      Shell.Window["legendSmallBarGraph"].Visible = this.CagrColumnExists();
      Shell.Window["legendSmallBarGraph"].Checked = this.legend.AutomaticPosition && this.legend.DefaultPosition == LegendDefaultPositionEnum.CAGR;
    }

    #region IChart members

    public override void InitializeChartData()
    {
      // Links the OtherSeries found among the series and resets it for the current bars before
      // base initialisation. If there are several, the last one found wins.
      if (this is IOtherSeries)
      {
        IOtherSeries ios = (IOtherSeries)this;
        foreach (ISeries series in this.series.Values)
        {
          if (series is OtherSeries)
          {
            ios.Other = (OtherSeries)series;
            ios.Other.ResetOtherSeriesForEachBar(this.bars);
          }
        }
      }

      base.InitializeChartData();

      this.SetBarDimension();
    }

    public override bool ChartHasDrawableData()
    {
      // With no displayed bars there is nothing to draw, whatever the base check says.
      if (barsDisplayOrder.Count == 0)
        return false;

      return base.ChartHasDrawableData ();
    }


    protected virtual void SetBarDimension()
    {
      foreach (IBar bar in bars.Values)
        bar.Horizontal = chartIsHorizontal;
    }

    /// <summary>
    /// Walks the displayed bars from last to first and maps each series to the centre of its
    /// segment label. Because the walk runs backwards and the first location per row is kept, later
    /// bars win. It stops as soon as every displayed series has a point. totalCenter becomes the
    /// LabelTotal rect with the smallest Y among the stacked bars visited, or a NaN rect if there
    /// were none.
    /// </summary>
    public SortedList GetSegmentLocationsForDataColumn(out RectangleF totalCenter)
    {
      totalCenter = new RectangleF(float.NaN, float.NaN, float.NaN, float.NaN);
      SortedList osOut = new SortedList(this.seriesDisplayOrder.Count);

      int index = this.barsDisplayOrder.Count - 1;
      StackedBar lastStackedBar = null;
      IStackedBar lastBarWithSeg = null;
      
      while (index >= 0)
      {
        IBar bar = this.barsDisplayOrder[index] as IBar;
        lastBarWithSeg = bar as IStackedBar;

        if (lastBarWithSeg == null)
        {
          // Area and line charts return from the first non-stacked bar they reach. Other chart
          // types skip that bar and go on to the previous one.
          if (this is IAreaSeries)
          {
            foreach (AreaSeries ser in this.seriesDisplayOrder)
            {
              PointF pos = ser.OuterLabelLocation;

              // Moves from the corner to the centre; for example, a location of (10,20) and a size
              // of (40,8) give (30,24).
              pos.Y += ser.OuterLabelSize.Height / 2;
              pos.X += ser.OuterLabelSize.Width / 2;
              // Area series are keyed by series ObjectKey, line series by RowIndex and bar
              // segments by RowIndex, so callers must know the chart type.
              osOut.Add(ser.ObjectKey, pos);
            }

            return osOut;
          }
          else if (this is ILineChart)
          {
            foreach (LineSeries ser in this.seriesDisplayOrder)
            {
              // Series with no visible segment are skipped, so the result can hold fewer entries
              // than there are series.
              DataPointSegment seg = ser.LastVisibleSegment() as DataPointSegment;
              if (seg == null)
                continue;

              PointF pos = seg.Location;
              osOut.Add(ser.RowIndex, pos);
            }

            return osOut;
          }
        }
        else
        {
          lastStackedBar = bar as StackedBar;

          if (lastStackedBar != null)
          {
            // A NaN X means no total has been taken yet. After that, a smaller Y replaces the
            // rect, which is higher on screen because GDI+ y grows downward.
            if (float.IsNaN(totalCenter.X))
            {
              totalCenter = lastStackedBar.LabelTotal.HomeRect;
            }
            else if (totalCenter.Y > lastStackedBar.LabelTotal.HomeRect.Y)
            {
              totalCenter = lastStackedBar.LabelTotal.HomeRect;
            }
          }

          // get the middle of the legnds for this segment.
          foreach (DataPointSegment seg in lastBarWithSeg.BarsSegmentsDisplayOrder)
          {
            PointF loc = seg.Location;
            loc.Y += (seg.Size.Height / 2);
            loc.X += (seg.Size.Width / 2);

            // Keeps the location already recorded for this row, which came from a later bar.
            if (osOut.ContainsKey(seg.RowIndex))
              continue;

            osOut.Add(seg.RowIndex, loc);

            if (osOut.Count == this.seriesDisplayOrder.Count)
              return osOut;
          }
        }

        index--;
      }

      return osOut;
    }

    #endregion
  }
}
