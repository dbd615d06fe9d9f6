using System;
using System.Drawing;
using System.Collections;
namespace Wizard2004
{
	/// <summary>
	/// BarChartPolicy encapsulates the differences between the types of linear bar chart
	/// (only these chart types are relevant):
	/// Bar
	/// StackedBar
	/// HundredPercentStackedBar
	/// StackedBarWithLine
	/// BarChartWithLine
	/// HundredPercentStackedBarWithLine
	/// Bar mekko
	/// Stacked bar mekko
	/// StackedBarWithLine mekko
	/// 
	/// </summary>
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent 
	{
		#region Methods
		#region Miscellaneous utility methods
		/// <summary>
		/// Returns bars for series that do not form a part of a stack.  Used by several chart
		/// polcies so it's defined in the base class.
		/// </summary>
		public ArrayList GetOtherSeriesBarList()
		{
			ArrayList barList = new ArrayList();
			foreach (IBar bar in this.barsDisplayOrder)
			{
				// Stacked bars are excluded.  Every other type of bar is included.
				if(!(bar is IStackedBar))
				{
					barList.Add(bar);
				}
			}
			return barList;
		}
		#endregion Miscellaneous utility methods

		#region Properties
		#region ISerie100Percent Members

		/// <summary>
		/// Indicates whether the current chart type has the ability to use or can generate
		/// the 100% serie used for 100% charts.
		/// </summary>
		public bool Series100PercentIsAvailable
		{
			get
			{	return IsPercentAvailableForChartType(this.ChartType);
			}
		}

		/// <summary>
		/// Indicates whether a given chart sub-type has the ability to use or can generate
		/// the 100% serie used for 100% charts.
		/// </summary>
		public bool IsPercentAvailableForChartType(ChartSubTypeEnum ChartType)
		{
			bool available = false;

			switch (ChartType)
			{	case ChartSubTypeEnum.Bar:
				case ChartSubTypeEnum.HundredPercentStackedBar:
				case ChartSubTypeEnum.HundredPercentStackedBarWithLine:
				case ChartSubTypeEnum.StackedBar:
				case ChartSubTypeEnum.StackedBarWithLine:
				case ChartSubTypeEnum.Mekko:
				case ChartSubTypeEnum.BarWithLine:
				case ChartSubTypeEnum.StackedBarMekko:
				case ChartSubTypeEnum.StackedBarWithLineMekko:
				case ChartSubTypeEnum.Bubble:
				case ChartSubTypeEnum.ControlChart:
				case ChartSubTypeEnum.Scatter:
				case ChartSubTypeEnum.ScatterWithLine:
				case ChartSubTypeEnum.ProcessControlChart:
					available = true;
					break;
			}
			// Oldstyle step charts do not use the HundredPercentStackedBarBase
			if (ChartType == ChartSubTypeEnum.StepChart)
			{
				available = true;
			}
			return available;
		}

		/// <summary>
		/// Property used to save type of Serie100Percent used--Computed or UserSpecified
		/// </summary>
		public Serie100PercentTypeEnum Serie100PercentType
		{
			get
			{	return this.serie100PercentType;
			}
			set
			{	this.serie100PercentType = value;
			}
		}

		/// <summary>
		/// Property used to save index of Serie100Percent. Used for UserSpecified.  Computed
		/// not saved.
		/// </summary>
		public int Serie100PercentRowIndex
		{
			get
			{
				// Refreshes the cached index from the live series so a row move is seen; with no
				// series attached the last stored index is returned unchanged.
				if (serie100PercentRowSeries != null)
				{
					serie100PercentRowIndex = serie100PercentRowSeries.RowIndex;
				}
				return serie100PercentRowIndex;
			}
		}

		/// <summary>
		/// Property used to save reference to Serie100Percent. Used for both Computed and UserSpecified
		/// </summary>
		public ISeries Serie100PercentSeries
		{
			get
			{	return serie100PercentRowSeries;
			}
			set
			{	if (this.serie100PercentRowSeries != null)
				{
					((StackedBarSeries)serie100PercentRowSeries).UseAsSerie100Percent = false;
				}
				this.serie100PercentRowSeries = value;
			}
		}
		/// <summary>
		/// Sets up serie100PercentSerie based on index passed. Hides selected serie
		/// if it is shown as table only.
		/// </summary>
		/// <param name="rowIndex"></param>
		public void SetUserSerie100PercentRow(int rowIndex)
		{
			StackedBarSeries newSt100PercentSerie = null;
			try
			{	// Set UseAsSerie100Percent of old series to false
				// The lookup and casts here can throw when the stored row index has no series or
				// holds a line; the empty catch leaves newSt100PercentSerie null, which falls
				// through to the Computed reset below.
				StackedBarSeries oldSt100PercentSerie = (StackedBarSeries)this.series[this.serie100PercentRowIndex];
				if (oldSt100PercentSerie != null)
				{
					oldSt100PercentSerie.Visible = true;
					oldSt100PercentSerie.UseAsSerie100Percent = false;
				}
				// And if a line make sure is properly positioned in list
				ISeries lineSerie = (ISeries)this.series[rowIndex];
				if (lineSerie is LineSeries)
				{
					// UpdateOverlayLine may reorder the list, so the series at rowIndex is read
					// again afterwards.
					this.UpdateOverlayLine(lineSerie.RowIndex);
					// Get back new series, may have been moved in list
					lineSerie = (ISeries)this.series[rowIndex];
				}
				// A line series gives null here through "as", so choosing a line as the 100% serie
				// reverts to Computed.
				newSt100PercentSerie = lineSerie as StackedBarSeries;
			}
			catch
			{	// No exception logging here because failure occurs when we set default based on empty
				// chart type
			}
			// Null series, zero index and Computed type are reset together so the three fields
			// never disagree.
			if(newSt100PercentSerie == null)
			{
				serie100PercentType = Serie100PercentTypeEnum.Computed;
				Serie100PercentSeries = null;
				serie100PercentRowIndex = 0;
				return;
			}
			serie100PercentType = Serie100PercentTypeEnum.UserSpecified;
			// Set serie unconditionally Aug 18
			Serie100PercentSeries = newSt100PercentSerie;
			serie100PercentRowIndex = rowIndex;
			newSt100PercentSerie.UseAsSerie100Percent = true;	// unconditional Aug 18
			// A 100% serie shown as graph and table is forced to table only, and the next check
			// then hides it from the plot.
			if (newSt100PercentSerie.DataTableFormat == DataTableFormatEnum.GraphAndTable)
			{
				newSt100PercentSerie.DataTableFormat = DataTableFormatEnum.Table;
			}
			if (newSt100PercentSerie.DataTableFormat == DataTableFormatEnum.Table)
			{
				newSt100PercentSerie.Visible = false;
			}
		}
		/// <summary>
		/// Called when series row indexes have been changed--updates userSerie100PercentRow
		/// If the serie is no longer valid defaults to computed.
		/// </summary>
		public void UpdateUserSerie100Percent()
		{	// Nothing to update for the first row
			// Row 0 means Computed with no user series, so there is nothing to validate.
			if (Serie100PercentRowIndex == 0)
			{ return;
			}
			// User-defined attempt
			StackedBarSeries st100PSerie = null;
			try
			{	// We're here because series sort has executed (for bar charts):
				// get ref to the current serie100PercentSerie
				st100PSerie = (StackedBarSeries)series[serie100PercentRowIndex];
			}
			catch
			{	// Exception occurs if a line is serie100, requested serie100 is no longer valid		
			}
			// Only the cast above is checked; a StackedBarSeries that moved to another row still
			// counts as valid here.
			if (st100PSerie != null)
			{	// All is well
				return;
			}
			Shell.Logger.LogInfo("User Specified 100% Serie Lost", "Resetting to Computed");
			// User previously defined Serie100% is missing.  Revert to computed + update
			// related parameters
			serie100PercentType = Serie100PercentTypeEnum.Computed;
			Serie100PercentSeries = null;
			serie100PercentRowIndex = 0;
		}
		#endregion ISerie100Percent Members
		#endregion Properties
		/// <summary>
		/// Determines whether a given segment is linked to the segment immediately to the left.  Called by the
		/// chartart in DisplayDataTable to help display a visual cue for how a stacked bar mekko is built.
		/// </summary>
		public bool GetSegmentsToLink(int sourceRowIndex, int sourceColIndex, int destRowIndex,
			int destColIndex, out BarSegment sourceSgmt, out BarSegment destSgmt)
		{
			ISegment tmpSgmt = null;
			sourceSgmt = null;
			destSgmt = null;
			// The source segment is always defined by the first four arguements. In practice it will
			// always be the segment before the destination segment.
			tmpSgmt = (ISegment)segments[Segment.CreateSegmentKey(sourceRowIndex, sourceColIndex)];
			// "is" already fails on null, so the null test is redundant but harmless; non-bar
			// segments yield null outputs.
			if (tmpSgmt != null && tmpSgmt is BarSegment)
			{
				sourceSgmt = (BarSegment)tmpSgmt;
			}
			tmpSgmt = (ISegment)this.segments[Segment.CreateSegmentKey(destRowIndex, destColIndex)];
			if (tmpSgmt != null && tmpSgmt is BarSegment)
			{
				destSgmt = (BarSegment)tmpSgmt;
			}
			// The result reflects only the source segment; destSgmt may still be null when true is
			// returned.
			return (sourceSgmt != null ? true : false);
		}
		/// <summary>
		/// Property used to save sorted list of bars.  Bar list is empty
		/// on a wizard restore until first new data is brought in.  This
		/// means that there is no need to serialize the bars sorted list
		/// </summary>
		public SortedList Bars
		{
			get
			{	return this.bars;
			}
			set
			{	this.bars = value;
			}
		}

		/// <summary>
		/// Method that refreshes bar segment list for each bar.  Should be
		/// called after bringing in new data or on a wizard restore.
		/// Method assumes first column defined only for stacked bars.
		/// </summary>
		public void RefreshBarSegmentLists()
		{	string key;
			// Clearing and then matching every series against each bar makes the rebuild
			// repeatable without duplicate segments; any failure shows a message and may leave
			// later bars unfilled.
			try
			{	foreach (IBar bar in bars.Values)
				{
					// Clear bar segment list
					bar.ClearSegmentList();
					// Now match segments to bar
					foreach (ISeries series in this.series.Values)
					{
						// Segments are keyed by row and column, so a bar's segments are those in
						// its column for every series row.
						key = Segment.CreateSegmentKey(series.RowIndex, bar.ColumnIndex);
						ISegment segment = (ISegment)this.segments[key];
						if(segment != null)
						{
							bar.AddSegmentToBar(segment);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Method that refreshes series segment list for each bar.  Should be
		/// called after bringing in new data or on a wizard restore.
		/// Method assumes first column defined only for stacked bars.
		/// </summary>
		public void RefreshSeriesSegmentLists()
		{	string key;
			try
			{
				// Mirror of RefreshBarSegmentLists: each series collects the segment in its row
				// for every bar column.
				foreach (ISeries series in this.series.Values)
				{
					// Clear bar segment list
					series.ClearSegmentList();
					// Now match segments to bar
					foreach (IBar bar in bars.Values)
					{
						key = Segment.CreateSegmentKey(series.RowIndex, bar.ColumnIndex);
						ISegment segment = (ISegment)this.segments[key];
						if(segment != null)
						{
							series.AddSegmentToSeries(segment);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.Message);
			}
		}
		/// <summary>
		/// Method that fits a segment's location and size to the axis scale.  Returns the
		/// segment when its location or size was adjusted, otherwise null.
		/// </summary>
		public IBarSegment UpdateSegmentScale(LinearAxis axis, StackedBar b, ref IBarSegment sgmt,
			ref float loc, ref float size)
		{	double sgmtStackValue;
			bool stackInScale, valueInScale, sizeExceedsScale;
			sgmt.OutOfRange = false;
			sgmtStackValue = sgmt.Value;
			// Positive segments grow upward from StackedValue - value; zero and negative values
			// take the second branch.
			if (sgmtStackValue > 0.0)
			{	// Positive values: the stack base lies below the stacked value
				// In 100% axes the raw value is converted to a percent: mekko uses the absolute
				// total, other bars the net total.
				if (axis.IsHundredPercent)
				{	if (this is BarMekkoChartPolicy)
					{	sgmtStackValue = b.PercentOfAbsTotal(sgmtStackValue);
					}
					else
					{	sgmtStackValue = b.PercentOfNetTotal(sgmtStackValue);
					}
				}
				// Example with scale 0..100, StackedValue 120, value 50: base 70 is in scale but
				// top is not, so the segment is cut at the max position.
				stackInScale = sgmt.StackedValue - sgmtStackValue <= axis.ScaleMaxValue &&
					(sgmt.StackedValue - sgmtStackValue) >= axis.ScaleMinValue;
				valueInScale = sgmt.StackedValue <= axis.ScaleMaxValue && sgmt.StackedValue >= axis.ScaleMinValue;
				// The span of the scale is taken as |(|max| - |min|)|, e.g. scale -20..100 gives
				// 80, not 120.
				sizeExceedsScale = sgmtStackValue >
					System.Math.Abs(System.Math.Abs(axis.ScaleMaxValue) - System.Math.Abs(axis.ScaleMinValue)) &&
					sgmt.StackedValue > axis.ScaleMinValue;
				if (stackInScale && valueInScale)
				{	return null;
				}
				if (stackInScale)
				{	// Base in scale, value beyond max scale value.  Cut segment at max
					float maxPos = axis.GetLocationOfValue(axis.ScaleMaxValue);
					size = size - System.Math.Abs(maxPos - loc);
					loc = maxPos;
					return sgmt;
				}
				if (valueInScale)
				{	// Value in scale, base below min scale value
					// Only the size shrinks to reach the min position; null is returned even
					// though the segment changed.
					size = System.Math.Abs(loc - axis.GetPositionOfValue(axis.ScaleMinValue, false));
					return null;
				}
				if (sizeExceedsScale && sgmt.StackedValue - sgmtStackValue < axis.ScaleMinValue)
				{	// Segment spans the whole scale
					loc = axis.GetLocationOfValue(axis.ScaleMaxValue);
					size = System.Math.Abs(loc - axis.GetPositionOfValue(axis.ScaleMinValue, false));
					return sgmt;
				}
				// Segment can't fit across scale.  Blank it
				sgmt.OutOfRange = true;
				return null;
			}
			if (axis.IsHundredPercent)
			{	if (this is BarMekkoChartPolicy)
				{	sgmtStackValue = -b.PercentOfAbsTotal(sgmtStackValue);
				}
				else
				{	sgmtStackValue = -b.PercentOfNetTotal(sgmtStackValue);
				}
			}
			// True when the stack top is above zero while this segment's own value is negative.
			bool stackValueIsPositive = sgmt.StackedValue > 0.0 && sgmtStackValue < 0.0;
			stackInScale = sgmt.StackedValue - sgmtStackValue >= axis.ScaleMinValue &&
				(sgmt.StackedValue - sgmtStackValue) <= axis.ScaleMaxValue;
			valueInScale = sgmt.StackedValue >= axis.ScaleMinValue && sgmt.StackedValue <= axis.ScaleMaxValue;
			sizeExceedsScale = System.Math.Abs(sgmtStackValue) >
				System.Math.Abs(System.Math.Abs(axis.ScaleMaxValue) - System.Math.Abs(axis.ScaleMinValue));
			if (stackInScale && valueInScale)
			{	return null;
			}
			if(valueInScale)
			{	// The actual valuable wholly in Scale
				sgmt.OutOfRange = false;	// Must be in scale
				loc = axis.GetLocationOfValue(sgmt.StackedValue);
				if (stackValueIsPositive) // Bars grow in opposite direction for negative values
				{
					loc = axis.GetLocationOfValue(sgmt.StackedValue);
				}
				size = System.Math.Abs(loc - axis.GetPositionOfValue(axis.ScaleMaxValue, false));
				return sgmt;
			}
			if (stackInScale)
			{	// stackValue of segment is in scale, but value is out.  Size and loc
				// are both at min scale value
				sgmt.OutOfRange = false;
				float minPos = axis.GetLocationOfValue(axis.ScaleMinValue);
				size = size - System.Math.Abs(minPos - loc);
				loc = minPos;
				return null;
			}
			else if (sizeExceedsScale && sgmt.StackedValue - sgmtStackValue > axis.ScaleMaxValue)
			{	//Size = Scale, Location = min scale value
				sgmt.OutOfRange = false;
				loc = axis.GetLocationOfValue(axis.ScaleMinValue);
				size = System.Math.Abs(loc - axis.GetPositionOfValue(axis.ScaleMaxValue, false));
				return sgmt;
			}
			else
			{	// Segment can't fit across scale.  Blank it
				sgmt.OutOfRange = true;
			}
			return null;
		}

		/// <summary>
		/// Used to resolve related serie with SelectSeries command's historical
		/// behavior.
		/// </summary>
		public void GetSeriesStyles(out ArrayList seriesStyles, out ArrayList seriesLineStyles)
		{	seriesStyles = new ArrayList();
			seriesLineStyles = new ArrayList();
			foreach (ISeries serie in series.Values)
			{
				seriesStyles.Add(serie);
				if (serie is ISeriesLineStyle)
				{
					seriesLineStyles.Add(serie);
				}
			}
		}
		#region ChartDisplay related
		/// <summary>
		/// Returns object to sort bars
		/// </summary>
		protected virtual IComparer GetBarComparer(SortTypeEnum sortOrder)
		{
			// Ignores sortOrder and always sorts ascending by column; subclasses override for
			// other orders.
			return new ColumnComparer(MGSortOrder.Ascending);
		}
		/// <summary>
		/// Called to sort bars for display.
		/// This uses the default bar sort order
		/// </summary>
		public virtual void SortBarsForDisplay()
		{	SortBarsForDisplay(this.BarSortOrder, GetBarComparer(this.BarSortOrder));
		}

		/// <summary>
		/// Called to sort bars for display.
		/// </summary>
		protected void SortBarsForDisplay(SortTypeEnum sortOrder, IComparer barComparer)
		{	// Base class code to avoid repeating common line
			// in subclass implementations.
			// Sort for display
			this.barsDisplayOrder.Sort(barComparer);
			// Assign display orders
			this.AssignBarDisplayOrders();
		}

		#endregion
		#region Data Array related
		/// <summary>
		/// Creates a data array consistent with what exists in an already drawn chart
		/// This should always reflect the existing chart state (subject to rounding)
		/// </summary>
		/// <returns>ChartData object containing a DataCell array with the relevant chart information</returns>
		protected override ChartData CreateDataArrayFromExistingChart()
		{	ChartData results = new ChartData();
			DataCell[,] dataCells = null;
			long rowIdx, colIdx;
			try
			{
				// Figure out max rows and cols
				ChartPolicy.GetMaxRowColumnIndex(this.series.Values,
					this.segments.Values,
					this.bars.Values,
					out rowIdx, out colIdx);
				// Indexes are zero based, so the array needs max index + 1 in each dimension.
				dataCells = new Wizard2004.DataCell[rowIdx + 1, colIdx + 1]; // Max index = # - 1
				foreach (ICellData cd in this.series.Values)
				{
					// Series cells use AdjustRowIndex for the row argument while keeping their
					// own column for placement in the grid.
					dataCells[cd.RowIndex, cd.ColumnIndex] = new DataCell(this.AdjustRowIndex(cd),
						cd.ColumnIndex, "", cd.Text);
				}
				foreach (ICellData cd in this.bars.Values)
				{
					// Bars are written after series, so a series and bar at the same cell leave
					// the bar's text.
					dataCells[cd.RowIndex, cd.ColumnIndex] = new DataCell(cd.RowIndex,
					    cd.ColumnIndex, "", cd.Text);
				}
				// Segments are written last and overwrite any series or bar cell sharing their row
				// and column.
				foreach (ISegment sgmt in this.segments.Values)
				{
					dataCells[sgmt.RowIndex, sgmt.ColumnIndex] = new DataCell(AdjustRowIndex(sgmt),
					    sgmt.ColumnIndex, sgmt.Text, sgmt.Value);
				}
			}
			catch (Exception ex)
			{	Shell.Logger.LogError("BarChartPolicy.CreateDataArrayFromExistingChart", ex.Message);
				// On failure the partly filled array, or null if the array was never created, is
				// returned rather than an exception.
				results.Data = dataCells;
				return results;
			}
			results.Data = dataCells;
			return results;
		}
		#endregion Data Array related
		#endregion Methods
	}
}
