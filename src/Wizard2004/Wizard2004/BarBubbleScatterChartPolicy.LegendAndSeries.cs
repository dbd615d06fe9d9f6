/*
 * Keeps the chart legend in step with the series, and handles series visibility, custom colors and
 * patterns, and segment label toggles. RefreshLegendSeries calls
 * CreateSortedLegendItemsByserieslerLegendItemNormal, which calls GetOrderedItemList to build a
 * map from series key to position in the legend's chosen order, keeping only series with visible
 * segments. AssignLegendItemsToSortedList then reuses or creates a legend item for each key, and
 * the result replaces the legend's item list. All of these read the shared series,
 * seriesDisplayOrder, segments and legend fields. The label toggles set flags first, then update
 * labels, recalculate the chart and push an undo entry.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ResourceManager = Wizard2004.WizardResourceManager;

namespace Wizard2004
{
	#region BarBubbleScatterChartPolicy Class

	public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
	{
		#region General Methods
        /// <summary>
        /// Builds the user order: legend items whose series is in seriesDisplayOrder come first,
        /// ordered by DisplayIndex, and the remaining display-order series follow. For example, if
        /// series A has DisplayIndex 2, series B has 0 and seriesDisplayOrder is [A,B,C], the
        /// result is [B,A,C].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ArrayList GetItemsInUserOrder()
		{
			ArrayList ret;
			SortedList sortedLegendItems = new SortedList();

		   //Re-Order Legend Items list
		   foreach (Legend.LegendItem li in legend.GetLegendItems())
           {
               foreach (ILegendItemStyle item in seriesDisplayOrder)
               {

                   // The == on interface types compares references, so a match needs the very same
                   // series object.
                   if (GetObjectForLegend(li.Key) == item)
                   {
                       // SortedList.Add throws on a repeated DisplayIndex; when this runs from
                       // GetOrderedItemList, that catch returns an empty list.
                       sortedLegendItems.Add(li.DisplayIndex, li);
                       break;
                   }      
               }

           }

		   ret = new ArrayList();
		   //Actual Legend Keys Array
		   foreach (Legend.LegendItem li in sortedLegendItems.Values)
		   {
			   ret.Add(GetObjectForLegend(li.Key));
		   }

		   // Series with no legend item keep their seriesDisplayOrder sequence at the end, and
		   // Contains stops them being added twice.
		   foreach (ILegendItemStyle item in seriesDisplayOrder)
		   {
			   if (ret.Contains(item))
				   continue;

			   ret.Add(item);
		   }

           return ret;
        }

        //DISPLAY PRESERVE ORDER
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SortedList GetOrderedItemList(LegendItemOrderEnum itemOrder, SortTypeEnum sortType)
		{
            SortedList ret;
		   
		   try
		   {
	             ArrayList seriesDisplayOrderMode;
		         if (itemOrder == LegendItemOrderEnum.UserDefinedOrder)
		         {
		    	          seriesDisplayOrderMode = GetItemsInUserOrder();
		         }
                 else if(itemOrder == LegendItemOrderEnum.SpreadSheetOrder)
		         {
		    	          // The list is cloned before Reverse so the shared seriesDisplayOrder
		    	          // keeps its own order.
		    	          seriesDisplayOrderMode = (System.Collections.ArrayList) (seriesDisplayOrder.Clone());
		    	          seriesDisplayOrderMode.Reverse();
		         }
                 else
		         {
		    	          // The shared list is used directly; the filter below builds a new list,
		    	          // so it is not changed here.
		    	          seriesDisplayOrderMode = seriesDisplayOrder;
		         }


                 // Series with no segments visible on the chart are dropped, so positions count
                 // only the series that are shown.
                 seriesDisplayOrderMode = UpdateOtherSeriesLegendItems(seriesDisplayOrderMode);

                 ret = new SortedList();
		         //SWITCH POSTIONS in COLLECTION
		         int start = 0;
		         foreach(ILegendItemStyle series in seriesDisplayOrderMode)
		         {
                     // Positions follow iteration order: keys "3" then "1" get 0 and 1. A repeated
                     // ObjectKey throws and ends in the catch below.
                     ret.Add(series.ObjectKey, start);
                     start ++;
		         }
		     	 return ret;
       }
       catch (Exception ex) // General Exception
       {
           // An empty result flows through AssignLegendItemsToSortedList, so a failed sort leaves
           // the legend with no items after a refresh.
           Shell.Logger.LogError("Error Sorting SERIES In Legend  => ", ex);
           return  new SortedList();
       }
        }

    //Create legend from the keys list and assign values from the collection in the input parameter list
    // This adjusts the Legend Item positions in the Collection -- NOT the display order
    [MethodImpl(MethodImplOptions.NoInlining)]
    private SortedList CreateSortedLegendItemsByserieslerLegendItemNormal()
	{
	   try
	   {
            // Order comes from the legend's current LegendItemOrder setting.
            SortedList sortedLegendItems = GetOrderedItemList(legend.LegendItemOrder, SortTypeEnum.NoSort);
            return AssignLegendItemsToSortedList(sortedLegendItems);
      }
      catch (Exception ex) // General Exception
       {
           Shell.Logger.LogError("Error Creating SortedLegendItems List => ", ex);
           return new SortedList();
       }

    }

    /// <summary>
    /// Replaces the legend's item list and re-parents its items; errors are logged and not
    /// rethrown, so the legend can stay as it was.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void RefreshLegendSeries()
		{
		   try
		   {
		    SortedList sl = CreateSortedLegendItemsByserieslerLegendItemNormal();
		    legend.SetLegendItemsList(sl);
            legend.UpdateItemsParent();
    
		    }
        catch (Exception ex) // General Exception
        {
            Shell.Logger.LogError("Error Refreshing Legend => ", ex);
        }
}

    // Get the Object <ISeries> corresponding to the Legend Item KEY
    // CALLER's responsibilty to interpret return in cases
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual ILegendItemStyle GetObjectForLegend(object key)
    {
        // The key is converted to int before lookup, so a string key "3" finds series[3]; a
        // missing key yields null.
        return (ILegendItemStyle)series[Convert.ToInt32(key)];
    }

    //Function assigns set of legend item values from input parameter
    // The legend are to be indexed by series keys
    // And ensures that wedge current properties are applied to items in legended
    [MethodImpl(MethodImplOptions.NoInlining)]
    private SortedList AssignLegendItemsToSortedList(SortedList orderedSortedLegendItems)
    {
        // Turns a key-to-position map into a map from legend item key to LegendItem, with each
        // item's display index and style set.
        SortedList sl;

        sl = new SortedList();

        //Assign already created legend items values to sorted list
        foreach (string key in orderedSortedLegendItems.Keys)
        {
            Legend.LegendItem wedge;
            ILegendItemStyle wedgeWP;

            wedgeWP = GetObjectForLegend(key);
            // The value is the boxed position written by GetOrderedItemList.
            int intDisplayIndex = (int)orderedSortedLegendItems[key];

            // An existing legend item is matched by its key, the series' key the legend list is
            // kept under, so it keeps its place across recalculations.
            wedge = legend.GetLegendItem((string)wedgeWP.ObjectKey);

            // A found item has its index, style and text refreshed from the series; otherwise a
            // new item is created at that index.
            if (wedge != null)
            {
                wedge.DisplayIndex = intDisplayIndex;
                wedge.UpdateLegendItemStyle(wedgeWP);
                wedge.Text = wedgeWP.Name;
            }
            else
            {
                wedge = (Legend.LegendItem)legend.CreateLegendItem(wedgeWP, intDisplayIndex);
            }

            // Both the reused and the new path reset the label's parent to its item.
            wedge.Label.Parent = wedge;

            // Adding a repeated item key throws, and the caller's catch returns an empty list.
            sl.Add(wedge.Key, wedge);
        }

        return sl;
    }

    /// <summary>
    /// Keeps input order but drops series with no segment visible on the chart; every element must
    /// implement ISeries or the loop cast throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual ArrayList UpdateOtherSeriesLegendItems(ArrayList orderedItemList)
    {

        ArrayList updatedItemList;

        //Add all series to list in legendItemNormalOrder
        updatedItemList = new ArrayList();
        foreach (ISeries item in orderedItemList)
         {
            //Add serie's with visible segments
            if (item.HasSegmentsVisibleOnChart())
                updatedItemList.Add(item);

        } // end for

        return updatedItemList;

    }
		#endregion

		//VISIBILITY

		#region Show/Hide Values and Volume Front
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void HideShowSeries(int rowIndex, bool visible)
        {
            ISeries serie;

            // SortedList returns null for an unknown rowIndex, and the check below then ignores
            // the call.
            serie = (ISeries)series[rowIndex];

            if (serie == null)
                return;

            serie.Visible = visible;
        }

        /// <summary>
        /// The legend is re-fitted and the labels updated after hiding, before the undo entry is
        /// added and the chart is repainted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideShowLegendItem()
        {
            legend.HideLegendItems();

            this.labelManager.FitTestLegend(true);
            this.labelManager.UpdateLabelManager(false);

            Session.UndoStack.Add(this, UndoOperationEnum.Hide_Legend_Item);
            this.Invalidate();
        }
		#endregion

		#region customs
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ArrayList GetSelectedLegendItmes()
		{
            ArrayList al;

            al = new ArrayList();
            // Null items are skipped; each selected item's Key is converted to int to find its
            // series, so the list holds series, not legend items.
            foreach (Legend.LegendItem legendItem in legend.GetLegendItems())
            {
                if (legendItem == null)
                    continue;

                if (legendItem.Selected)
                {
                    al.Add(series[Convert.ToInt32(legendItem.Key)]);
                    continue;
                }
            }
            return al;
        }
		#endregion

		#region Chart Style
		#region Colors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomSeriesColor(int rowIndex, int colorIndex)
		{
            WizColor wc;


           // A colorIndex of zero or below leaves the series unchanged.
           if(colorIndex <= 0)
		   {}
           else
	       {
               wc = WizColor.WizardColors.GetByDisplayOrderUI(colorIndex);

               // ICustomStyle is checked before ISeriesLineStyle, so a series with both gets its
               // color through ICustomStyle.
               if (series[rowIndex] is ICustomStyle)
                   (series[rowIndex] as ICustomStyle).SetColor(wc, true);
               else if (series[rowIndex] is ISeriesLineStyle)
                   (series[rowIndex] as ISeriesLineStyle).SetColor(wc, true);
		   }

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomSeriesColor(int rowIndex, WizColor wColor)
		{
            ISeries serie;

            serie = (ISeries)series[rowIndex];

            // The return keeps a series that implements both interfaces from being colored twice.
            if (serie is ICustomStyle)
            {
                (serie as ICustomStyle).SetColor(wColor, true);
                return;

            }

            if (serie is ISeriesLineStyle)
                (serie as ISeriesLineStyle).SetColor(wColor, true);

        }
		#endregion
		#region Patterns
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CustomSeriesPattern(int rowIndex, int patternIndex)
		{
            ICustomStyle wc;

            // Series without ICustomStyle cannot take a pattern and are ignored.
            wc = series[rowIndex] as ICustomStyle;
            if (wc == null)
                return;

            // A patternIndex of zero or below leaves the pattern unchanged.
            if (patternIndex > 0)
            {
                PatternStyle ps = PatternStyle.WizardPatterns.GetByDisplayOrderUI(patternIndex);
                wc.SetPattern(ps, true);
            }
		}
		#endregion
		#endregion

		// BarBubbleScatterChartPolicy Specific Data Variables
	    public SeriesLabelDisplayEnum SeriesLabelDisplay
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => seriesLabelDisplay;

	        [MethodImpl(MethodImplOptions.NoInlining)]
	        set => seriesLabelDisplay = value;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public ISegment GetSegment(int rowIndex, int columnIndex)
	    {
	        string objectKey;

	        // The lookup key is built from row and column; with no such segment the cast returns
	        // null.
	        objectKey = (string)Segment.CreateSegmentKey(rowIndex, columnIndex);
	        return  (ISegment)segments[objectKey];
	    }

	    // Used by SegmentLegend
	    public ICollection SeriesList
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => series.Values;
	    }

	    public ICollection SeriesToDisplay
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => seriesDisplayOrder;
	    }

	    public SortedList Series
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => series;
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        set => series = value;
	    }

	    public SortedList Segments
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => segments;
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        set => segments = value;
	    }

	    public ArrayList SeriesDisplayOrder
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => seriesDisplayOrder;
	    }

	    public bool ShowLineSegmentValues
	    {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get => showLineSegmentValues;
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        set => showLineSegmentValues = value;
	    }

	    /// <summary>
	    /// Flips the line-segment value flag and returns its new state. Turning it on refreshes
	    /// labels, recalculates the chart and records Show_Values. Turning it off reapplies the
	    /// current series-text and value flags, so the undo entry depends on showLabelValues.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public bool ChangeLineSegmentValues()
	    {
	        showLineSegmentValues = !showLineSegmentValues;

	        ILineChart lineChart = this as ILineChart;
	        if (lineChart != null)
	            lineChart.HideShowLineSegmentLabels(showLineSegmentValues);

	        if(showLineSegmentValues)
	        {
	            UpdateLabelDisplay(true);
	            RecalculateChart();
	            Session.UndoStack.Add(this, UndoOperationEnum.Show_Values);
	        }
	        else
	            ChangeSegmentLabelDisplay(showLabelSeriesText, showLabelValues);

	        return showLineSegmentValues;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public void ChangeSegmentLabelPartsDisplay(bool showValuePart, bool showPercentPart, bool includeSeriesName = true)
	    {
	        showLabelValuePart = showValuePart;
	        showLabelPercentPart = showPercentPart;

	        // Values are forced on, so this always records a Show_Values undo entry.
	        ChangeSegmentLabelDisplay(includeSeriesName, true);
	    }

	    /// <summary>
	    /// The flags are stored before UpdateLabelDisplay and RecalculateChart, which run before
	    /// the undo entry is recorded.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    // Mostly obsolete. Some derived classes differentiate, shom percentages
	    public virtual void ChangeSegmentLabelDisplay(bool showSeriesText, bool showValues)
	    {
	        showLabelSeriesText = showSeriesText;
	        showLabelValues = showValues;

	        UpdateLabelDisplay(false);
	        RecalculateChart();

	        if (showLabelValues)
	            Session.UndoStack.Add(this, UndoOperationEnum.Show_Values);
	        else
	            Session.UndoStack.Add(this, UndoOperationEnum.Hide_Values);
	    }
	}

	#endregion

}
