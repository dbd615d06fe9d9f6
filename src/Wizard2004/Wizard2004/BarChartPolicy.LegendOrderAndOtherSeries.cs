using System;
using System.Collections;
using System.Collections.Generic;

namespace Wizard2004
{
	/// <summary>
	/// This class implements most part of the logic used in the Bar and Cluster chart.
	/// </summary>
	public abstract partial class BarChartPolicy :BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars
		, ISerie100Percent
	{
		/// <summary>
		/// This process is called by the legend to draw the legend items
		/// </summary>
		/// <param name="itemOrder">Legend order</param>
		/// <param name="sortType">0-Any order 1-Descending 2-Ascending</param>
		/// <returns>Ordered list</returns>
		private SortedList GetOrderedSeriesList(LegendItemOrderEnum itemOrder, SortTypeEnum sortType)
		{
			ArrayList arlst;
			SortedList lst ;
			try
			{
				switch (itemOrder)
				{
					case LegendItemOrderEnum.SpreadSheetOrder:
						// Cloned so that UpdateOtherSeriesLegendItems below works on a copy; the
						// first/last bar branches and the default pass seriesDisplayOrder itself.
						arlst = (ArrayList) seriesDisplayOrder.Clone();
						break;
					case LegendItemOrderEnum.SeriesDisplayInFirstBar:
						if (this.barsDisplayOrder.Count > 0)
							arlst = this.GetSeriesOrderForBar((Bar) this.barsDisplayOrder[0], sortType);
						else
							arlst = seriesDisplayOrder;
						break;
					case LegendItemOrderEnum.SeriesDisplayInLastBar:
						if (this.barsDisplayOrder.Count > 0)
							arlst = this.GetSeriesOrderForBar((Bar) this.barsDisplayOrder[this.barsDisplayOrder.Count - 1], sortType);
						else
							arlst = seriesDisplayOrder;
						break;
					case LegendItemOrderEnum.UserDefined :
						arlst = (ArrayList) SeriesDisplayOrder.Clone();
						break;
					default:
						arlst = seriesDisplayOrder;
						break;
				} 
				// Runs for every ordering mode, so the other-series legend entry is adjusted after
				// the base order has been chosen.
				arlst = this.UpdateOtherSeriesLegendItems(arlst);

				// Positions are counted from 0 in list order; for three series A, B, C the map
				// becomes A→0, B→1, C→2.
				int res = 0;

				lst = new SortedList();
            for (int i = 0; i < arlst.Count;i++)
				{
					ILegendItemStyle obj = arlst[i] as ILegendItemStyle;
					if (obj == null)
					{
						// A single entry that is not a legend item discards every entry already
						// collected; the legend then gets an empty ordering rather than a partial
						// one.
						return new SortedList();
					}
					else
					{
						// SortedList.Add throws on a duplicate key, so two legend items sharing an
						// ObjectKey send the whole call to the catch block and an empty list is
						// returned.
						lst.Add(obj.ObjectKey, res);
						res++;
					}
				}
			}
			catch(Exception e)
			{
				Shell.Logger.LogError(Resources.ResourceManager.GetString("LID_SA_122430"), e);
				lst = new SortedList();
			}
			return lst;
		}


		/// <summary>
		/// Used for the segment legend
		/// This process is called by the legend to draw the legend items
		/// </summary>
		/// <param name="itemOrder">Legend order</param>
		/// <param name="sortType">Not used in this case</param>
		/// <returns>Ordered list</returns>
		private SortedList GetOrderedSegmentsList(LegendItemOrderEnum itemOrder, SortTypeEnum sortType)
		{
			ArrayList segments;
			SortedList lst = new SortedList();
			// Segment order is taken from the first displayed bar only; with no bars the result is
			// an empty list.
			if (this.barsDisplayOrder.Count > 0)
			{
				segments = new ArrayList();
				segments.AddRange((this.barsDisplayOrder[0] as IBar).SegmentList.Values);
				try
				{
					switch(itemOrder)
					{
						case LegendItemOrderEnum.SpreadSheetOrder :
							ArrayList displayOrder;
							// A cluster bar keeps its own segment display order; any other bar
							// falls back to the order of its SegmentList values.
							if (this.barsDisplayOrder[0] is ClusterBar)
								displayOrder = (this.barsDisplayOrder[0] as ClusterBar).BarsSegmentsDisplayOrder;
							else
								displayOrder = segments;
							segments = this.GetElementsInUserOrder(displayOrder);
							break;
						case LegendItemOrderEnum.ReversedSpreadSheetOrder :
							segments.Reverse();
							break;
						default :
							break;
					}


					for (int i = 0; i < segments.Count; i ++)
					{
						ILegendItemStyle obj = segments[i] as ILegendItemStyle;
						if (obj == null)
						{
							return new SortedList();
						}
						else
						{
							// The loop index is used directly as the position because no entries
							// are skipped before a failure returns.
							lst.Add(obj.ObjectKey, i);
						}
					}
				}
				catch (Exception e)
				{
					Shell.Logger.LogError(Resources.ResourceManager.GetString("LID_SA_126744"),e);
					return new SortedList();
				}
			}
			return lst;
		}

		/// <summary>
		/// This process is called by the legend to draw the legend items -for bar legend
		/// </summary>
		/// <param name="itemOrder">Legend order</param>
		/// <param name="sortType">0-Any order 1-Descending 2-Ascending</param>
		/// <returns>Ordered list</returns>
		private SortedList GetOrderedBarsList(LegendItemOrderEnum itemOrder, SortTypeEnum sortType)
		{
			ArrayList arlst;
			SortedList lst = new SortedList();
			try
			{
				switch (itemOrder)
				{
					case LegendItemOrderEnum.SpreadSheetOrder:
						arlst = new ArrayList();
						arlst.AddRange(this.bars.Values);
						break;
					case LegendItemOrderEnum.ReversedSpreadSheetOrder :
						arlst = new ArrayList();
						arlst.AddRange(this.bars.Values);
						arlst.Reverse();
						break;
					case LegendItemOrderEnum.UserDefined :
						arlst = this.GetElementsInUserOrder(this.BarsDisplayOrder);
						break;
					default:
						// Other modes use BarsDisplayOrder as is, without a copy.
						arlst = this.BarsDisplayOrder;
						break;
				} 

				int res = 0;
				
				for (int i = 0; i < arlst.Count; i++)
				{
					// A direct cast is used here, so an element that is not a legend item throws
					// and is handled by the catch block instead of returning through the null
					// check.
					ILegendItemStyle obj = (ILegendItemStyle)arlst[i];
					if (obj == null)
					{
						return new SortedList();
					}
					else
					{
						lst.Add(obj.ObjectKey, res);
						res++;
					}
				}
			}
			catch(Exception e)
			{
				Shell.Logger.LogError(Resources.ResourceManager.GetString("LID_SA_122431"), e);
				lst = new SortedList();
			}
			return lst;
		}

		/// <summary>
		/// This method returns an element array in the order specified by the legend
		/// </summary>
		/// <param name="elements">Array list of elements</param>
		/// <returns>Array list of elements ordered by the legend</returns>
		private ArrayList GetElementsInUserOrder(ArrayList elements)
		{
			ArrayList res = new ArrayList();
			SortedList orderedSeries = new SortedList();

			// Elements that appear in the legend are collected by their DisplayIndex;
			// SortedList.Add throws if two items share a DisplayIndex.
			foreach (Legend.LegendItem item in this.legend.GetLegendItems())
			{
				foreach (ILegendItemStyle style in elements)
				{
					if (this.GetObjectForLegend(item.Key) == style)
						orderedSeries.Add(item.DisplayIndex, item);
				}
			}

			// Enumerating SortedList values yields the matched elements in ascending DisplayIndex
			// order.
			foreach (Legend.LegendItem item in orderedSeries.Values)
			{
                res.Add(GetObjectForLegend(item.Key));
            }

			// Elements without a legend item are appended after the ordered ones, keeping their
			// input order, so nothing passed in is lost.
			foreach (ILegendItemStyle item in elements)
			{
				if (!res.Contains(item))
					res.Add(item);
			}
			return res;
		}

		/// <summary>
		/// This method returns an object of a certain type via its key
		/// It must be overriden in the derived classes
		/// </summary>
		/// <param name="key">Key of the object we're looking for</param>
		/// <returns>Object whose Key is 'key'</returns>
		protected override ILegendItemStyle GetObjectForLegend(object key)
		{
			switch (this.ColoringMode)
			{
				case ColoringMode.ByBar :
					// In bar coloring mode the legend key is converted to an int to look up the
					// bar.
					return (ILegendItemStyle) bars[Convert.ToInt32(key)];
				case ColoringMode.BySegment :
					return (ILegendItemStyle) this.Segments[key];
				default :
					return base.GetObjectForLegend(key);
			}
		}

		/// <summary>
		/// This method updates the other series of a stacked bar chart instance.
		/// If there is no other series, the other series is removed from the bars and the segments are no longer marked as being in the other.
		/// </summary>
		/// <param name="other">Other series that needs to be updated</param>
		protected void UpdateOtherSeries(OtherSeries other)
		{
			if (other != null)
			{
				// With an other series present, only its per-bar state is reset; segment flags are
				// left untouched.
				other.ResetOtherSeriesForEachBar(this.bars);
				return;
			}
			// Removing other series from the bars
			foreach (IStackedBar bar in this.bars.Values)
				bar.Other = null;
			// Removing the other tag for all segments
			for (int i = 0 ; i < this.segments.Count ; i++)
			{
				// Only bar segments carry the IsInOther flag; other segment types are skipped.
				if (this.segments.GetByIndex(i) is IBarSegment)
				{
					IBarSegment tmpSegment = this.segments.GetByIndex(i) as IBarSegment;
					tmpSegment.IsInOther = false;
					tmpSegment.Label.IsInOther = false;
				}
			}
		}

		public void RemoveOtherSeries(OtherSeries other)
		{
			try
			{
				if (other != null)
				{
					// Clear all bars and series
					foreach (ISeries serie in this.series.Values)
						serie.ClearSegmentList();
					
					foreach (IBar bar in this.bars.Values)
						bar.ClearSegmentList();

					// The other series is copied as an ordinary stacked series and put back at its
					// own row index, replacing the other series entry there.
					StackedBarSeries ser = new StackedBarSeries((StackedBarSeries)other);
					ser.IsOtherSeries = false;
					this.series[ser.RowIndex] = ser;
					this.other = null;
				}

				for (int i = 0; i < this.segments.Count; i++)
				{
					ISegment segment = (ISegment)this.segments.GetByIndex(i);
					if (segment is IBarSegment)
					{
						(segment as IBarSegment).IsInOther = false;
						(segment as IBarSegment).Label.IsInOther = false;
					}
					// Putting back the correct segments in their correct bars and series
					ISeries series = (ISeries)this.series[segment.RowIndex];
					IStackedBar ibar = (IStackedBar) this.bars[segment.ColumnIndex];
					if (series == null || ibar == null)
						continue;

					ibar.Other = null;
					segment.SetBar(ibar);
					segment.SetSeries(series);
					ibar.AddSegmentToBar(segment);
					series.AddSegmentToSeries(segment);
				}
				// Runs only if the rebuild completes; an exception skips the recalculation and is
				// only logged.
				this.RecalculateChart();
			}
			catch(Exception e)
			{
				Shell.Logger.LogError(Resources.ResourceManager.GetString("LID_SA_123054"), e);
			}
		}

		/// <summary>
		/// Creates a new otherSeries in conjonction with a StackedBarSeries. This method should be called only in the case of a stacked bar chart
		/// </summary>
		/// <param name="name">Name of the stacked bar series that will be used in this method to create an other serie</param>
		public void CreateNewOtherSeries(string name)
		{
			// The linked series is a stacked bar series
			IOtherSeries thisOtherSeries = this as IOtherSeries;
			if (thisOtherSeries != null)
			{
				// Any existing other series is first dissolved back into normal series and bars
				// before a new one is built.
				thisOtherSeries.RemoveOtherSeries(thisOtherSeries.Other);

				// The new series gets a fresh last row in the data array, and its index becomes
				// the series key.
				int thisRowIndex = this.chartDataArray.InsertNewLastRow(name);
				StackedBarSeries linkedSeries = new StackedBarSeries(name, thisRowIndex, ((ILinearYAxis)this).YAxis);
				thisOtherSeries.Other = new OtherSeries(linkedSeries, this.bars);
				// checking if we already have something in the row index for the otherseries
				// in the case of an undo for example, we re-create an other series and there might already be one at the correct index
				if (!this.series.ContainsKey(thisOtherSeries.Other.RowIndex))
				{
					this.series.Add(thisOtherSeries.Other.RowIndex,thisOtherSeries.Other);
					// Only when a new series entry is added is a linked Excel source marked as
					// overwritten and its automatic update turned off.
					if (this.HasLinkToExcel)
					{
						ExcelDataSourceDataOverwritten = true;
						ExcelDataSourceAutoUpdate = false;
					}
				}
			}
		}

		/// <summary>
		/// This method adds a segment to the other series for a stacked bar chart instance.
		/// if a StackedBarSeries instance has never been linked to an OtherSeries, there is no need to send it.
		/// We call ii from within a stacked bar series so that the series can called is associated other serie creation method
		/// </summary>
		/// <param name="rowIndex">row index of the segment to add to the other series</param>
		/// <param name="columnIndex">column index of the segment to add to the other series</param>
		public void AddSegmentToOtherSeries(int rowIndex, int columnIndex)
		{
			// The linked series is a stacked bar series
			IOtherSeries thisOtherSeries = this as IOtherSeries;
			if (thisOtherSeries != null)
			{
				// The row and column are turned into the same segment key used by the segments
				// table.
				this.AddSegmentToOtherSeries(thisOtherSeries.Other, Segment.CreateSegmentKey(rowIndex,columnIndex));
			}
		}
	
		/// <summary>
		/// This method adds a segment to the other series for a stacked bar chart instance.
		/// if a StackedBarSeries instance has never been linked to an OtherSeries, there is no need to send it.
		/// </summary>
		/// <param name="other">other series in which we want to put this segment</param>
		/// <param name="key">unique segment key</param>
		public void AddSegmentToOtherSeries(OtherSeries other, string key)
		{
			// An unknown key or a missing other series is ignored without error.
			if (other != null &&
				this.segments.ContainsKey(key))
			{
				IBarSegment segment = (IBarSegment)this.segments[key];
				other.AddSegmentToOtherSeries(segment);
			}
		}

		/// <summary>
		/// This method removes a segment from the other series for a stacked bar chart instance.
		/// if there is no other serie instance, don't do anything
		/// </summary>
		/// <param name="other">The instance of the other series in which the segment will be removed</param>
		/// <param name="key">ObjectKey of the segment that will be removed from the other series</param>
		public void RemoveSegmentFromOtherSeries(OtherSeries other, string key)
		{
			if (other != null &&
				this.segments.ContainsKey(key))
			{
				IBarSegment segment = (IBarSegment)this.segments[key];
				other.RemoveSegmentFromOtherSeries(segment);
			}
		}

		/// <summary>
		/// Returns the segments of the visible bars and into the Series in order to get an ordered array list for the other serie
		/// </summary>
		/// <returns>bar segments and other segments (index by a celtain position)</returns>
		public ArrayList GetBarSegments()
		{
			ArrayList barSegments = new ArrayList();
			// Segments follow bar display order; bars that are not stacked bars add nothing.
			for (int i=0; i<this.barsDisplayOrder.Count; i++)
			{
				IStackedBar ibar = this.barsDisplayOrder[i] as IStackedBar;
				if (ibar != null)
					barSegments.AddRange(ibar.VisibleBarSegmentsAndOtherSegments);
			}
			return barSegments;
		}

		/// <summary>
		/// This method returns an arrayList that return a collection of series without the other series
		/// this method doesn't return other serie cause it will be managed like an other series and hte other series legend item will
		///  be another entry for the legend in stack bar charts
		/// </summary>
		/// <returns></returns>
		public ArrayList GetOtherSeriesList()
		{
			ArrayList otherList = new ArrayList();
			IEnumerator myEnumerator = this.series.Values.GetEnumerator();
			while (myEnumerator.MoveNext())
			{
				ISeries ser = (ISeries) myEnumerator.Current;
				// The is-check keeps only StackedBarSeries; other series types in this.series are
				// left out.
				if (ser is StackedBarSeries)
				otherList.Add(ser);
			}
			return otherList;
		}
	}
}
