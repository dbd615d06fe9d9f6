using System;
using System.Runtime.Serialization;
using Wizard2004.Properties;

namespace Wizard2004
{
	/// <summary>
	/// A series of segments whose data sums together to form the 'Other' category in percent-stacked bar charts.
	/// Remember that this assembly means multiple data series when using the term 'series'.
	/// In the above context, the term 'series' refers to different segments within a bar itself when using a stacked bar chart.
	/// </summary>
	[Serializable]
	public partial class OtherSeries : StackedBarSeries
	{
		/// <summary>
		/// Keyed by segment key built from RowIndex and the bar's ColumnIndex, so this series holds
		/// at most one display segment per bar.
		/// </summary>
		private System.Collections.SortedList displaySegments;

        /// <inheritdoc />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
            try
            {
                base.GetObjectData(info, content);
                // A version value of 0 is written alongside the segments.
                info.AddValue(Resources.Version, 0);
                info.AddValue(Resources.DisplaySegments, displaySegments);
            }catch (SerializationException e)
            {
                throw e;
            }
        }

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(OtherSeries)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				OtherSeries otherSeries = obj as OtherSeries;
				if (otherSeries == null)
					return false;
				EqLogger.Log(Resources.DisplaySegments, displaySegments, otherSeries.displaySegments);
				return EqLogger.LastResult;
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override object Clone()
		{
			return new OtherSeries(this);
		}
		
		/// <summary>
		/// Returns true if the series has any data marked <see cref="IBarSegment.CanDraw">drawable</see>.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override bool HasDrawableData()
		{
			// A hidden series has no drawable data even when some of its segments would be
			// counted.
			return Visible && VisibleSegmentsCount > 0;
		}

		/// <summary>
		/// Used by the Legend when determining how tall to draw itself, returns the count of all segments tagged visible
		/// </summary>
		public override int VisibleSegmentsCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{
				int num = 0;
				foreach (IBarSegment segment in displaySegments.Values){
					// New display segments start at NaN, so a segment that has never been given a
					// value is not counted.
					if (!double.IsNaN(segment.Value) && segment.Bar.Visible)
					{
						// A zero-valued segment is not counted unless it is a ClusterBarSegment,
						// which is counted even at zero.
						if (!(segment is ClusterBarSegment) && segment.Value == 0) continue;
						num++;
					}
				}
				return num;
			}
		}

		/// <inheritdoc />
		public override AreaStyle Style
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return base.Style;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// After the series style changes, each custom-styled display segment is reset to
				// auto style so it follows the series.
				base.Style = value;
				foreach (ISegment sgmt in displaySegments.Values)
				{
					if(sgmt is ICustomStyle)
                        ((ICustomStyle)sgmt).SetToAutoStyle();
				}
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void UpdateStyleSettings(WizColor color, PatternStyle pattern)
		{
			base.UpdateStyleSettings( color, pattern );
			// The segments get the series' resulting style colour and pattern after the base
			// update, not the raw arguments.
			foreach (ISegment sgmt in displaySegments.Values)
			{
				if (sgmt is ICustomStyle)
					((ICustomStyle)sgmt).UpdateStyleSettings(style.Color, style.Pattern);
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void SetBorderStyle(WizBorder border)
		{
			base.SetBorderStyle(border);
			foreach (ISegment sgmt in displaySegments.Values)
			{
				if (sgmt is ICustomStyle)
					((ICustomStyle)sgmt).Style.Border = (WizBorder)border.Clone();
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void SetPattern(PatternStyle pattern, bool isCustom)
		{
			base.SetPattern(pattern, isCustom);
			foreach (ISegment sgmt in displaySegments.Values)
			{
				// isCustom is false so the segment stays marked as following the series, not as
				// custom-styled.
				if (sgmt is ICustomStyle)
					((ICustomStyle)sgmt).SetPattern(pattern, false);
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void SetToAutoStyle()
		{
			base.SetToAutoStyle();
			foreach (ISegment sgmt in displaySegments.Values)
			{
				if (sgmt is ICustomStyle)
					((ICustomStyle)sgmt).SetToAutoStyle();
			}
		}

		/// <inheritdoc />
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void SetColor(WizColor color, bool isCustom)
		{
			base.SetColor(color, isCustom);
			foreach (ISegment sgmt in displaySegments.Values)
			{
				// isCustom is false so the segment keeps following the series colour instead of
				// being marked custom.
				if (sgmt is ICustomStyle)
					((ICustomStyle)sgmt).SetColor(color, false);
			}
		}

		/// <summary>
		/// Marks all DisplaySegments to have the same reference to the abstract series only used for all stacked bar redundancies
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void RefreshSegmentReferences(System.Collections.SortedList segments)
		{
			foreach (ISegment sgmt	in displaySegments.Values) 
			{
				sgmt.SetSeries(this);
			}
		}

		/// <summary>
		/// Adds the inputted segment to both this other series and the appropriate bar's other segments collection.  Used by StackedBarSeries when it is added to the chart.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void AddSegmentToOtherSeries(IBarSegment sgmt)
		{
			// The flags are set before RefreshBarSegment so they are already in place when the bar
			// total is recomputed.
			sgmt.IsInOther = true;
			// The label is restored before it is marked as part of Other.
			sgmt.Label.Restore();
			sgmt.Label.IsInOther = true;
			RefreshBarSegment(sgmt);
		}

		/// <summary>
		/// Removes the inputted segment from both this other series and the appropriate bar's other segments collection.  Used by StackedBarSeries when it is removed from the chart.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void RemoveSegmentFromOtherSeries(IBarSegment sgmt)
		{
			// Unlike adding, the label is not restored here; only the flags are cleared before the
			// total is recomputed.
			sgmt.IsInOther = false;
			sgmt.Label.IsInOther = false;
			RefreshBarSegment(sgmt);
		}

		/// <summary>
		/// Creates and Updates the inputted bar's display segment to reflect the changes in the self series.
		/// Values are NOT auto updated in the bar hence code this way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void RefreshBarSegment(IBarSegment segment)
		{
			IStackedBar bar = (IStackedBar)segment.Bar;			
			string key = Segment.CreateSegmentKey(RowIndex, bar.ColumnIndex);			
			IBarSegment bs = (IBarSegment)displaySegments[key];			
			if (bs == null) 
			{				
				bs = CreateNewDisplaySegment(bar);				
				displaySegments.Add(bs.Key, bs);
			}
			// The value is recomputed from the bar's total on every add or remove rather than
			// adjusted by the segment's own value. The display segment is kept even when that
			// total falls to zero; VisibleSegmentsCount then skips it.
			bs.Value = bar.OtherSeriesTotal();
		}

		/// <summary>
		/// The other series' ability to create and separate from a series of DataSegments a new DisplaySegment
		/// that is thereby used for the on-screen painting to handle all its own stylistics.
		/// </summary>
		/// <param name="bar">DataSegment to build the new DisplayEntry from.</param>
		/// <returns>The new DisplaySegment.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private IBarSegment CreateNewDisplaySegment(IStackedBar bar)
		{
			BarSegment newSegment;
			if (bar is ClusterBar)
			{
				// Cluster bars need a ClusterBarSegment carrying the bar's orientation; every
				// other bar gets a plain BarSegment. The value starts as NaN until the bar total
				// is assigned.
				newSegment =
						new ClusterBarSegment(RowIndex, bar.ColumnIndex, Name, double.NaN,
						                      bar.Horizontal);
			}
			else
			{
				newSegment = new BarSegment(RowIndex, bar.ColumnIndex, Name, double.NaN);
			}
			newSegment.SetSeries(this);
			newSegment.SetBar(bar);
			// Creating a display segment also points the bar at this series, whether or not the
			// caller stores the segment.
			bar.Other = this;
			return newSegment;
		}

		/// <summary>
		/// The sorted array of displaysegments associated with this OtherSeries.
		/// </summary>
		public System.Collections.SortedList DisplaySegments
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return displaySegments;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				displaySegments = value;
			}
		}

		/// <summary>
		/// Provides the DisplaySegment associated with the provided column,
		/// or null if none found for the inputted column.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public IBarSegment OtherDisplaySegment(int columnIndex)
		{
			IBarSegment result = null;
			// This returns the first segment whose column matches. Keys include RowIndex, so
			// within this series there is at most one per column. Returns null when nothing
			// matches, including when the list is empty.
			foreach (IBarSegment segment in DisplaySegments.Values)
			{
				if (segment.ColumnIndex == columnIndex)
				{
					result = segment;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Resets the state of this OtherSeries, only expected to be used when breaking a series back into multiple series holding OtherSeries
		/// </summary>
		/// <param name="barList"> The collection of bars to remap the MemberBars at this.DisplaySegments[x].ColumnIndex </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void ResetOtherSeriesForEachBar(System.Collections.SortedList barList)
		{
			// A fresh list is built so that display segments for columns not in barList are
			// dropped, while existing segments are reused by key.
			System.Collections.SortedList tempSegments = new System.Collections.SortedList();
			foreach (IStackedBar sgmt	in barList.Values) 
			{
				string key = RowIndex + "-" + sgmt.ColumnIndex;
				IBarSegment other = null;
				if (displaySegments.ContainsKey(key))
					other = (IBarSegment)displaySegments[key];
				else
					other = CreateNewDisplaySegment(sgmt);

				other.SetSeries(this);
				other.SetBar(sgmt);
				sgmt.Other = this;
				// The value is assigned before RefreshBarData so the bar recalculates with the
				// current Other total.
				other.Value = sgmt.OtherSeriesTotal();
                sgmt.RefreshBarData();
				tempSegments.Add(other.Key, other);
			}
			displaySegments = tempSegments;
		}

		/// <summary>
		/// Refreshes all of the DisplaySegments belonging to this OtherSeries to support just changed calculations.
		/// </summary>
		/// <param name="barList">The barlist to use in updating all the information stemming off display segments.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void RefreshOtherSeriesForEachBar(System.Collections.SortedList barList)
		{
		    foreach (IStackedBar bar in barList.Values)
		    {
		        // A new segment is built for each bar but added only when its key is absent; an
		        // existing entry under that key is left in place.
		        IBarSegment displaySegment = CreateNewDisplaySegment(bar);
		        if (!displaySegments.ContainsKey(displaySegment.Key))
		        {
		            displaySegments.Add(displaySegment.Key, displaySegment);
		        }
		    	displaySegment.SetSeries(this);
		        displaySegment.SetBar(bar);
		        bar.Other = this;
		    }
		}

        /// <summary>
        /// Refreshes all of the DisplaySegments belonging to this OtherSeries to support just changed calculations.
        /// </summary>
        /// <param name="bar">The inputted bar to recreate a display segment for.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void RefreshOtherSeriesForBar(IStackedBar bar)
		{
			// The same rule applies for a single bar: the new segment is added only if no segment
			// exists under its key.
			IBarSegment displaySegment = CreateNewDisplaySegment(bar);
			if (!displaySegments.ContainsKey(displaySegment.Key) )
			{
				displaySegments.Add(displaySegment.Key, displaySegment);
			}
			displaySegment.SetSeries(this);
			displaySegment.SetBar(bar);
			bar.Other = this;
		}
	}
}
