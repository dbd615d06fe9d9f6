/*
 * Holds the shared state and behaviour of bar-style chart policies: bars keyed by column index,
 * segment links, comparison and growth lines, and data table settings. GetObjectData and EqualsTo
 * each cover a subset of these fields on top of the base policy. RefreshSegmentReferences rebuilds
 * the links between segments, series and bars from their row and column indices, then refreshes
 * bar data and series data in that order. UpdateLabelDisplay applies the current
 * seriesLabelDisplay mode to bar segment labels, then to line labels and line segment labels.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Runtime.Serialization;

	[Serializable]
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		
		#region Fields

		#region unserialized
		/// <summary>
		/// Not written by GetObjectData or compared by EqualsTo here; it is only read and set
		/// through ShowTotalAsSumWithNegative.
		/// </summary>
		private bool showTotalAsSumWithNegative;
		private bool showNegativeTotalAbove;
		#endregion

		/// <summary>
		/// Keyed by bar ColumnIndex, as CloneBars stores it and RefreshSegmentReferences looks it
		/// up, so Values enumerate in ascending column index.
		/// </summary>
		protected SortedList bars = new SortedList();

		protected bool fixedWidthDataTable;
		protected bool fixedHeightDataTable;

		protected NumberFormat growthLinesNumberFormat;
		protected NumberFormat growthLinesPctNumberFormat;
		protected ArrayList growthLines = new ArrayList();
		protected WizardGrowthLine selectedGrowthLine;

		protected NumberFormat bcLinesNumberFormat;
		protected NumberFormat bcLinesPctNumberFormat;
		protected ArrayList barComparisonLines = new ArrayList();
		protected BarComparisonLine selectedBarComparisonLine;

		protected NumberFormat segCompLinesNumberFormat;
		protected NumberFormat segCompLinesPctNumberFormat;
		protected ArrayList segmentComparisonLines = new ArrayList();
		protected SegmentComparisonLine selectedSegmentComparisonLine;

		protected int serie100PercentRowIndex = 0;
		protected OtherSeries other;

		private bool transposeData = false;
		
		/// <summary>
		/// Separate from the key order of bars; UpdateLabelDisplay uses it to pick the first and
		/// last bar and casts every item to IStackedBar.
		/// </summary>
		protected ArrayList barsDisplayOrder = new ArrayList();

		//####### Segment Links ##############
		protected ArrayList linesDrawOrder = new ArrayList();
		protected ArrayList segmentLinks;
		private PointF segmentLinkDestinationPoint;
		private ConnectionPoint segmentLinkOrigin;

		protected bool? growthLinesNFNeedsConversion = null;
		protected bool? barComparisonLinesNFNeedsConversion = null;

		//####### Serie 100 Percent Mode ###########
		protected Serie100PercentTypeEnum serie100PercentType;
		protected ISeries serie100PercentRowSeries;

		//####### Other Series ###########
		private bool displayOtherSeriesFirst;

		#region stuff actually used in serialization
		//NOTE:do not use the NumberFormats for serialization,
		//we need these to be shareable for unit testing, also
		// DataRectColumn UPDATES the number formats of the DTPolicy


		#region line series formatting

		private NumberFormat netLineFormat;
		private NumberFormat netLineY2Format;
		private NumberFormat lineSeriesNumberFormat;
		private NumberFormat lineSeriesY2NumberFormat;

		#endregion
		#endregion
		#region unserialized but used in weirdo ways for serialization

		private bool positiveNumbersReversedOrder = false;
		protected bool showZeroTotals = false;
		private float topPercentage;
		private bool useOtherRow;

		
		//####### Segment Links ##############
		protected WizLineStyle segmentLinkLineStyle;

		//####### Custom Data Table ##########
		private bool customDataTable;
		/// <summary>
		/// Defaults to true and is written through the DataRowsOrderIsReverse property in
		/// GetObjectData.
		/// </summary>
		private bool dataRowsOrderIsReverse = true;
		private NumberFormat dataTableNumberFormat = null;
		#endregion
		#region more serialized stuff mixed in, see serialize methods


		protected bool includeNetLineValues;
		protected ArrayList netLineSeries;

		#endregion

		#region methodLocalVariables

		private bool categoricalIsReversed;

		#pragma warning disable CC0052 // Remove unused private members
		private SortTypeEnum barSorting;
		#pragma warning restore CC0052 // Remove unused private members
		private bool sortByAbs;
		private bool sortByWidth;

		#endregion
		#endregion

		/// <summary>
		/// Implemented by each concrete policy to build its own kind of IBar for the given column.
		/// </summary>
		public abstract IBar CreateBar(string name, int columnIndex);

		public bool ShowTotalAsSumWithNegative
		{
			get { return showTotalAsSumWithNegative; }
			set { showTotalAsSumWithNegative = value; }
		}

		public bool ShowNegativeTotalAbove
		{
			get { return showNegativeTotalAbove; }
			set { showNegativeTotalAbove = value; }
		}

		public bool DisplayOtherSeriesFirst
		{
			get { return displayOtherSeriesFirst; }
			set { displayOtherSeriesFirst = value; }
		}

		public NumberFormat NetLineFormat
		{
			get { return netLineFormat; }
			set{ netLineFormat = value;}
		}
		public NumberFormat NetLineY2Format
		{
			get { return netLineY2Format; }
			set{ netLineY2Format = value;}
		}

		public NumberFormat LineSeriesNumberFormat
		{
			get { return lineSeriesNumberFormat; }
			set{ lineSeriesNumberFormat = value;}
		}

		public NumberFormat LineSeriesY2NumberFormat
		{
			get { return lineSeriesY2NumberFormat; }
			set{ lineSeriesY2NumberFormat = value;}
		}

		public bool PositiveNumbersReversedOrder
		{
			get { return positiveNumbersReversedOrder; }
			set { positiveNumbersReversedOrder = value; }
		}

		
		/// <summary>
		/// Setting this does not touch existing bars; RefreshSegmentReferences copies it onto each
		/// IStackedBar before refreshing bar data.
		/// </summary>
		public bool ShowZeroTotals
		{
			get { return showZeroTotals; }
			set { showZeroTotals = value; }
		}

		/// <summary>
		/// Base state is written first, then a version entry and this class's entries; keys come
		/// from nameof, so renaming any of these members changes the stored key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				#region common2deffects

				base.GetObjectData(info, content);
				#endregion

				#region barstuff
				info.AddValue("version", 2);
				info.AddValue(nameof (bars), bars);
				#endregion
				#region segmentLinks
				info.AddValue(nameof (segmentLinks), segmentLinks);
				#endregion

				info.AddValue(nameof (fixedWidthDataTable), fixedWidthDataTable);
				info.AddValue(nameof (fixedHeightDataTable), fixedHeightDataTable);
				info.AddValue(nameof (DataRowsOrderIsReverse), DataRowsOrderIsReverse);
				info.AddValue(nameof (DisplayOtherSeriesFirst), DisplayOtherSeriesFirst);
				info.AddValue(nameof (DataTableNumberFormat), DataTableNumberFormat);
				
			}
			catch(SerializationException ex)
			{
				throw ex;
			}
		}



		/// <summary>
		/// Only bars, segmentLinks and the two fixed data table flags are compared here, together
		/// with the base result; other fields such as the line lists do not affect equality at this
		/// level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EqualsTo(object obj)
		{
			// If obj is not a BarChartPolicy, otherChartPolicy is null and the policies are not equal.
			BarChartPolicy otherChartPolicy = obj as BarChartPolicy;
			if (otherChartPolicy == null)
				return false;

			using(EqLogger context = new EqLogger(typeof(BarChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);

				EqLogger.Log(nameof (bars), bars, otherChartPolicy.bars);
				//####### Segment Links ##############
				EqLogger.Log(nameof (segmentLinks), segmentLinks, otherChartPolicy.segmentLinks);

				EqLogger.Log(nameof (fixedWidthDataTable), fixedWidthDataTable, otherChartPolicy.fixedWidthDataTable);
				EqLogger.Log(nameof (fixedHeightDataTable), fixedHeightDataTable, otherChartPolicy.fixedHeightDataTable);
			}
			// The result is read after the using block has disposed the logger context.
			return EqLogger.LastResult;
		}

		/// <summary>
		/// Replaces bars with a new list of clones, each keyed by its source's ColumnIndex; two
		/// bars with the same ColumnIndex make SortedList.Add throw ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CloneBars(SortedList barList)
		{
			bars = new SortedList ();
			foreach (IBar bar in barList.Values)
				bars.Add (bar.ColumnIndex, (IBar) bar.Clone ());
		}
		

		/// <summary>
		/// Order matters: all series and bar segment lists are cleared and every segment detached
		/// before any relinking, so no stale link survives, and bars are refreshed only after every
		/// segment is attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RefreshSegmentReferences ()
		{
			foreach (ISeries targetSeries in series.Values)
			{
				targetSeries.ClearSegmentList ();
			}

			foreach (IBar bar in bars.Values)
				bar.ClearSegmentList ();
			
			foreach (ISegment segment in segments.Values)
			{
				segment.SetSeries (null);
				segment.SetBar (null);

				// For bars, a SortedList, a missing key yields null instead of throwing; e.g. a
				// segment with ColumnIndex 5 when no bar has key 5 stays detached with null series
				// and bar and is left out of both lists.
				ISeries linkedSeries = ( ISeries ) series[segment.RowIndex];
				IBar linkedBar = ( IBar ) bars[segment.ColumnIndex];
				if (linkedSeries == null || linkedBar == null)
					continue;

				linkedSeries.AddSegmentToSeries (segment);
				linkedBar.AddSegmentToBar (segment);
			}

			foreach (IBar bar in bars.Values)
			{
				// Only stacked bars carry the zero-total flag; other bars are just refreshed.
				if (bar is IStackedBar)
					((IStackedBar) bar).ShowZeroTotalValue = ShowZeroTotals;
				bar.RefreshBarData ();
			}

			foreach (ISeries linkedSeries in series.Values)
			{
				linkedSeries.RefreshSeriesData ();
			}
		}

		#region segment and lines approach

		#region private HideShowSegmentLabels
		/// <summary>
		/// This function shows or hides line labels. HideAllSeriesLabels or ShowAllSeriesLabels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateLineLabelDisplay(bool refresh)
		{
			// Does nothing unless this policy also implements ILineChart; every mode other than
			// HideAll shows line labels.
			ILineChart lChartDest = this as ILineChart;
			if(lChartDest == null)
				return;

			switch(seriesLabelDisplay)
			{
				case SeriesLabelDisplayEnum.HideAll:
					lChartDest.HideShowLineLabels(false, refresh);
					break;

				default:
					lChartDest.HideShowLineLabels(true, refresh);
					break;
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateLineSegmentLabelDisplay(bool refresh)
		{
			// Only ClusterBar items of BarsDisplayOrder are processed, and every item must be an
			// IStackedBar for the loop cast; if this policy is not ISegmentValues, every segment
			// is skipped.
			ISegmentValues sValues = this as ISegmentValues;
			foreach (IStackedBar bar in BarsDisplayOrder)
			{
				ClusterBar oCBar = bar as ClusterBar;
				if(oCBar == null)
					continue;
			
				foreach (DataPointSegment segment in oCBar.VisibleLineSegments)
				{
					if(sValues == null)
						continue;
					
					//make sure net line series do not respond to values on/of
					if(segment.Series is NetLineSeries)
						continue;
					
					// Nothing will force this to update, it may already be false
					// thus we do not use a refresh flag for this property.
					if(segment.Label.Status == LabelStatusEnum.Hidden)
					{
						// A label with Hidden status stays invisible whatever
						// ShowLineSegmentValues says.
						segment.Label.Visible = false;
						continue;
					}

					segment.Label.Visible = sValues.ShowLineSegmentValues;
				}
			}
		}


		/// <summary>
		/// This function shows or hides line labels in a particular collection
		/// </summary>
		/// <param name="lines">the collection of lines to manipulate</param>
		/// <param name="show">if true shows the lines if false hides them</param>
		/// <param name="refresh">if true need to call refreshData for the refreshing to take effect</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void HideShowLineLabels(ArrayList lines, bool show, bool refresh)
		{
			// Showing without refresh does nothing, e.g. show true and refresh false returns at
			// once, while hiding is always applied; every item in lines must implement
			// ISeriesLabel.
			if(!refresh && show)
				return;
			
			for(int i = 0;i < lines.Count;i++)
			{
				((ISeriesLabel)lines[i]).HideShowLabel(show);
			}			
		}

		#endregion
		#region UpdateLabelDisplay methods


		//===========================================================================
		/// <summary> UpdateLabelDisplay.
		/// </summary>
		///	<param name="refresh">if set to true then will call Refreh data when necessary</param>
		//===========================================================================	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateLabelDisplay(bool refresh)
		{
			IStackedBar lastBar;
			int i;
			IStackedBar currentBar;
			switch(seriesLabelDisplay)
			{
				case SeriesLabelDisplayEnum.HideAll:
					foreach(IStackedBar bar in bars.Values)
						bar.ShowBarSegmentLabels = false;
					break;

				case SeriesLabelDisplayEnum.ShowAll:
					// Without refresh the bars keep their current flags, but the line label
					// updates after the switch still run.
					if(!refresh)
						break;

					foreach (IStackedBar bar in bars.Values)
						bar.ShowBarSegmentLabels = true;
					break;

				case SeriesLabelDisplayEnum.ShowFirstBarOnly:
					// With three bars in display order, index 0 gets labels and indexes 1 and 2
					// have them turned off; an empty display order changes nothing.
					for(i=0; i < barsDisplayOrder.Count; i++)
					{
						currentBar = (IStackedBar) barsDisplayOrder[i];
						if(i == 0)
						{
							if(!currentBar.ShowBarSegmentLabels || refresh)
								currentBar.ShowBarSegmentLabels = true;
						}
						else
						{
							(currentBar).ShowBarSegmentLabels = false;
						}
					}
					break;

				case SeriesLabelDisplayEnum.ShowLastBarOnly:

					for(i=0; i < barsDisplayOrder.Count; i++)
					{
						lastBar = (IStackedBar) barsDisplayOrder[i];
						// With three bars, only index 2 (Count - 1) gets labels.
						if(i == (barsDisplayOrder.Count - 1))
						{
							if(!lastBar.ShowBarSegmentLabels || refresh)
								lastBar.ShowBarSegmentLabels = true;
						}
						else
						{
							(lastBar).ShowBarSegmentLabels = false;
						}
					}
					break;

				default:
					// Relies on SetDefaultLabelDisplay leaving seriesLabelDisplay at one of the
					// handled modes, otherwise this would recurse again; the return skips the line
					// updates because the recursive call already did them.
					SetDefaultLabelDisplay();
					UpdateLabelDisplay(true);
					return;
			}

            UpdateLineLabelDisplay(refresh);
			UpdateLineSegmentLabelDisplay(refresh);
		}

		#endregion
		#endregion 	Database Approach.

		public void DrawDataTable(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			// Columns are drawn before rows, both filtered by the same labelsToDraw.
			DrawDataCols(g, labelsToDraw);
			DrawDataRows(g, labelsToDraw);
		}

		#region Public Virtual methods

		#region ISerie100Percent
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SortedList GetOrderedItemList(
			LegendItemOrderEnum itemOrder,
			SortTypeEnum sortType)
		{
			// ByBar lists bars, BySegment lists segments, and any other coloring mode falls
			// through to the series list.
			if(ColoringMode == ColoringMode.ByBar)
				return GetOrderedBarsList(itemOrder, sortType);
			
			if(ColoringMode == ColoringMode.BySegment)
				return GetOrderedSegmentsList(itemOrder, sortType);
			
			return GetOrderedSeriesList(itemOrder, sortType);
		}
		#endregion 

		#endregion

	}
}
