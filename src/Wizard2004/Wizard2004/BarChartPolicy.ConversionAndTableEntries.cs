using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
	#region BarChartPolicy class

	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		#region Properties

		public DimensionEnum Dimension
		{
			get
			{
			    // Charts that do not implement ILinearYAxis report the Y dimension.
			    return (this as ILinearYAxis)?.YAxis.Dimension ?? DimensionEnum.Y;
			}
		}

		public override bool TransposeData
		{
			get
			{
				return transposeData;
			}
			set
			{
			    // Setting the same value again does nothing, so the reset below runs only on a
			    // real swap of rows and columns.
			    if (transposeData == value)
			        return;

			    // Undo legend changes before the swap, because they refer to the current
			    // row/column layout.
			    ILegend ilegend = this as ILegend;
			    if (ilegend != null && ilegend.Legend != null)
			        ilegend.Legend.Restore();

			    // This reset runs only when series exist. transposeData is stored in every case.
			    if (this.Series != null)
			    {
			        if (this is IOtherSeries)
			            (this as IOtherSeries).RemoveOtherSeries((this as IOtherSeries).Other);
			        this.LabelManager.RestoreEditedLabels();
			        // A row used as the 100% basis means something different after a swap. It is
			        // unmarked and made visible again, and the user's basis row is reset to 0.
			        foreach (ISeries serie in this.Series.Values)
			            if (serie is StackedBarSeries && (serie as StackedBarSeries).UseAsSerie100Percent)
			            {
			                (serie as StackedBarSeries).UseAsSerie100Percent = false;
			                (serie as StackedBarSeries).Visible = true;
			            }

			        (this as ISerie100Percent).SetUserSerie100PercentRow(0);

			        // Table display that hangs off a parent entry is set back to Graph, so no
			        // table entry keeps pointing at a row that no longer exists after the swap.
			        foreach (IDataTableEntryParent entry in this.Series.Values)
			            if (entry.DataTableFormat == DataTableFormatEnum.Table && entry.DataTableEntry != null)
			                entry.DataTableFormat = DataTableFormatEnum.Graph;
			    }

			    // Assigned last, so every reset above still sees the old orientation.
			    transposeData = value;
			}
		}
		#endregion

		#region Methods

		// Public Methods

		/// <summary>
		/// Converts a series graphic to a line series graphic.
		/// </summary>
		/// <param name="rowIndex">The index of the 
		/// <see cref="Dataset.DataRows">DataRow</see> that needs to be converted.</param>
		/// <param name="useMarkersOnly">if set to <c>true</c> [use markers only].</param>
		public void ConvertToLineSeries(int rowIndex, bool useMarkersOnly)
		{
			ISeries currentSeries = null;
			LinearAxis ResultingAxis = null;
			ISegment segment = null;

			currentSeries = (ISeries)series[rowIndex];
			if (currentSeries == null)
				return;
			// A plain line series stays as it is. A net line is a LineSeries too, so it must get
			// through to be turned back into a plain line.
			if (currentSeries is LineSeries && !(currentSeries is NetLineSeries))
				return;
			if (currentSeries is NetLineSeries)
				series[currentSeries.RowIndex] = new LineSeries(currentSeries as LineSeries);
			else if (currentSeries is StackedBarSeries)
			{
				ResultingAxis = (LinearAxis)(this as ILinearYAxis).YAxis;
				// A line cannot be drawn on a 100% Y axis. It moves to the Y2 axis, and if there
				// is no Y2 axis the series and its segments are left unchanged.
				if (ResultingAxis.IsHundredPercent == true)
				{
					ResultingAxis = (this as ILinearY2Axis)?.Y2Axis;
					if (ResultingAxis != null)
						series[currentSeries.RowIndex] = new LineSeries(currentSeries, ResultingAxis, useMarkersOnly);
					else
						return;
				}
				else
					series[currentSeries.RowIndex] = new LineSeries(currentSeries as StackedBarSeries, useMarkersOnly);
			}
			else if (currentSeries is ISeriesAxis)
			{
				LinearAxis lin = (this as ILinearYAxis).YAxis;
				if (lin.IsHundredPercent == true)
				{
					ILinearY2Axis liny2 = this as ILinearY2Axis;
					// Without a Y2 axis the series and its segments are left unchanged.
					if (this is ILinearY2Axis && liny2.Y2Axis != null)
						series[GetSeriesRowIndex(currentSeries)] = new LineSeries(currentSeries, liny2.Y2Axis, useMarkersOnly);
					else
						return;
				}
				else
					series[GetSeriesRowIndex(currentSeries)] = new LineSeries(currentSeries, (currentSeries as ISeriesAxis).Axis, useMarkersOnly);
			}
			else
				return;
			// Column 0 is skipped, as in the other conversions. Every existing segment in the row
			// becomes a DataPointSegment so that it matches the new series type.
			for (int colIndex = 1; colIndex < chartDataArray.ColumnCount; colIndex++)
			{
				segment = GetSegment(currentSeries.RowIndex, colIndex);
				if (segment != null)
				{
					segments[segment.Key] = new DataPointSegment(segment);
					segment = null;
				}
			}
			currentSeries = null;
			// Called after the series and segments are replaced, so objects are rebuilt from the
			// new types.
			UpdateChartObjects();
		}

		/// <summary>
		/// Converts a series graphic to a net line series graphic. 
		/// </summary>
		/// <param name="rowIndex">The index of the 
		/// <see cref="Dataset.DataRows">DataRow</see> that needs to be converted.</param>
		public void ConvertToNetLineSeries(int rowIndex)
		{
			ISeries currentSeries = null;
			currentSeries = (ISeries) series[rowIndex];
			if (currentSeries == null)
				return;
			// A series that is already a net line is returned early, so the segments and links
			// below are left alone.
			if (currentSeries is NetLineSeries)
				return;

			// The net-line style comes from the chart appearance, with its dark-colour substitute
			// applied.
			ChartLineStyle dlStyle = this.ChartAppearance.ChartLines.NetLineSeries.GetDarkColorSubstitute();

			if (currentSeries is LineSeries)
				series[currentSeries.RowIndex] = new NetLineSeries(currentSeries as LineSeries, dlStyle);
			else if (currentSeries is StackedBarSeries)
				series[currentSeries.RowIndex] = new NetLineSeries(currentSeries as StackedBarSeries, dlStyle);
			else if (currentSeries is ISeriesAxis)
				series[currentSeries.RowIndex] = new NetLineSeries(currentSeries, (currentSeries as ISeriesAxis).Axis, dlStyle);
			else
				return;

			for (int colIndex = 1; colIndex < chartDataArray.ColumnCount; colIndex++)
			{
				ISegment segment = GetSegment(currentSeries.RowIndex, colIndex);
				if (segment == null)
					continue;
				// Links attached to the old segment are dropped before the segment is replaced by
				// a line segment.
				RemoveSegmentLink(currentSeries.RowIndex, colIndex);
				LineSegment lineSegment = new LineSegment(segment);
				// Net-line value labels follow includeNetLineValues. When values are excluded, the
				// visibility is also locked.
				lineSegment.Label.IsVisibilityLocked = !includeNetLineValues;
				lineSegment.Label.Visible = includeNetLineValues;
				segments[segment.Key] = lineSegment;
			}
			currentSeries = null;
			UpdateChartObjects();
		}

		/// <summary>
		/// Removes every segment link whose source or destination segment lies at the given row and
		/// column.
		/// </summary>
		public void RemoveSegmentLink(int rowIndex, int colIndex)
		{
			// Any exception, including a failed ConnectionPoint cast, is swallowed. The links stay
			// as they were, or only some are removed.
			try
			{
				// Matches are gathered first and removed afterwards, because segmentLinks cannot
				// be changed while it is being enumerated.
				ArrayList al = new ArrayList();
				foreach (SegmentLink sl in segmentLinks)
				{
					if (((ConnectionPoint)sl.SourcePoint).ParentSegment.RowIndex == rowIndex
						&& ((ConnectionPoint)sl.SourcePoint).ParentSegment.ColumnIndex == colIndex)
					{
						al.Add(sl);
						continue;
					}
					if (sl.DestinationPoint.ParentSegment.RowIndex != rowIndex)
						continue;
					if (((ConnectionPoint)sl.DestinationPoint).ParentSegment.ColumnIndex != colIndex)
						continue;
					al.Add(sl);
				}
				if (al.Count > 0)
				{
					foreach (SegmentLink sl in al)
						segmentLinks.Remove(sl);
					al.Clear();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Converts a line series graphic to a stacked bar series graphic.
		/// </summary>
		/// <param name="rowIndex">The index of the 
		/// <see cref="Dataset.DataRows">DataRow</see> that needs to be converted.</param>
		public virtual void ConvertToStackedBarSeries(int rowIndex)
		{
			ISeries currentSeries = null;
			currentSeries = (ISeries) series[rowIndex];
			if (currentSeries == null)
				return;
			if (currentSeries is StackedBarSeries)
				return;
			// Only line series (net lines included) can be turned into stacked bars.
			if (!(currentSeries is LineSeries))
				return;
			// If Y2 is limited to line series, or the chart has no Y2 axis, the series goes back
			// to the Y axis before it becomes a bar. The axis is null when there is no
			// ILinearYAxis.
			if ((this as ILinearY2Axis)?.RestrictY2AxisToLineSeries ?? true)
				(currentSeries as LineSeries).Axis = (this as ILinearYAxis == null ? null : (this as ILinearYAxis).YAxis as LinearAxis);
			series[currentSeries.RowIndex] = new StackedBarSeries(currentSeries as LineSeries);

			for (int colIndex = 1; colIndex < chartDataArray.ColumnCount; colIndex++)
			{
				ISegment segment = GetSegment(currentSeries.RowIndex, colIndex);
				if (segment == null)
					continue;
				// A chart that is neither IClusterBars nor IStackedBars keeps its old segments.
				if (this is IClusterBars)
					segments[segment.Key] = new ClusterBarSegment(segment);
				else if (this is IStackedBars)
					segments[segment.Key] = new BarSegment(segment);
			}
			currentSeries = null;
			UpdateChartObjects();
		}
		/// <summary>
		/// Gets all table entries.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetAllTableEntries()
		{
			ArrayList tableEntries = null;
			IEnumerator idicEnumerator;

			tableEntries = new ArrayList();
			idicEnumerator = series.Values.GetEnumerator();
			try
			{
				while (idicEnumerator.MoveNext())
				{
					IDataTableEntryParent entryParent = (IDataTableEntryParent)idicEnumerator.Current;
					if (entryParent.DataTableEntry != null)
						tableEntries.Add(entryParent.DataTableEntry);
				}
			}
			finally
			{
				if (idicEnumerator as IDisposable != null)
					(idicEnumerator as IDisposable).Dispose();
				idicEnumerator = null;
			}
			idicEnumerator = bars.Values.GetEnumerator();
			try
			{
				while (idicEnumerator.MoveNext())
				{
					IDataTableEntryParent entryParent = (IDataTableEntryParent)idicEnumerator.Current;
					if (entryParent.DataTableEntry != null)
						tableEntries.Add(entryParent.DataTableEntry);
				}
			}
			finally
			{
				if (idicEnumerator as IDisposable != null)
					(idicEnumerator as IDisposable).Dispose();
				idicEnumerator = null;
			}
			return tableEntries;
		}		/// <summary>
		/// Gets the 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the table entries.
		/// </summary>
		/// <returns>The 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the table entries.</returns>
		public ArrayList GetHorizontalTableEntries()
		{
			// In a vertical chart the series run horizontally in the table. Otherwise the bars do.
			if (ChartOrientation == ChartOrientation.Vertical)
				return GetTableEntriesSeries();
			else
				return GetTableEntriesBars();
		}
		
		/// <summary>
		/// Gets the 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the series.
		/// </summary>
		/// <returns>The 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the series.</returns>
		public ArrayList GetTableEntriesSeries()
		{
			ArrayList tableEntries = null;
			IDataTableEntryParent entryParent = null;
			IEnumerator idicEnumerator = null;

			tableEntries = new ArrayList();
			idicEnumerator = series.Values.GetEnumerator();
			try
			{
				while (idicEnumerator.MoveNext())
				{
					entryParent = (IDataTableEntryParent)idicEnumerator.Current;
					// Entries with format None are left out of the table.
					if (entryParent.DataTableFormat == DataTableFormatEnum.None || entryParent.DataTableEntry == null)
						continue;
					tableEntries.Add(entryParent.DataTableEntry);
				}
			}
			finally
			{
				if (idicEnumerator as IDisposable != null)
					(idicEnumerator as IDisposable).Dispose();
			}
			// Series entries follow the row order, reversed when DataRowsOrderIsReverse is set.
			tableEntries.Sort(new RowComparer(DataRowsOrderIsReverse ? MGSortOrder.Descending:MGSortOrder.Ascending));
			return tableEntries;
		}
		/// <summary>
		/// Gets the 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the bars.
		/// </summary>
		/// <returns>The 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the bars.</returns>
		public ArrayList GetTableEntriesBars()
		{
			ArrayList tableEntries = null;
			IDataTableEntryParent entryParent = null;
			IEnumerator idicEnumerator = null;

			tableEntries = new ArrayList();
			idicEnumerator = bars.Values.GetEnumerator();
			try
			{
				while (idicEnumerator.MoveNext())
				{
					entryParent = (IDataTableEntryParent)idicEnumerator.Current;
					if (entryParent.DataTableFormat == DataTableFormatEnum.None || entryParent.DataTableEntry == null)
						continue;
					tableEntries.Add(entryParent.DataTableEntry);
				}
			}
			finally
			{
				if (idicEnumerator as IDisposable != null)
					(idicEnumerator as IDisposable).Dispose();
			}
			// Bar entries are always in ascending column order.
			tableEntries.Sort(new ColumnComparer(MGSortOrder.Ascending));
			return tableEntries;
		}
		/// <summary>
		/// Gets the 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the vertical placement in the table.
		/// </summary>
		/// <returns>The 
		/// <see cref="Dataset.DataRows">DataRows</see> and
		/// <see cref="Dataset.DataColumns">DataColumns</see> for the vertical placement in the table.</returns>
		public ArrayList GetVerticalTableEntries()
		{
			// This is the mirror of GetHorizontalTableEntries, so each orientation has one axis of
			// series and one of bars.
			if (ChartOrientation == Wizard2004.ChartOrientation.Vertical)
				return GetTableEntriesBars();
			else
				return GetTableEntriesSeries();
		}

		/// <summary>
		/// Determines whether any of the table entries is shown as a CAGR column.
		/// </summary>
		/// <param name="entries">The table entries.</param>
		/// <returns><c>true</c> if a CAGR column exists; otherwise <c>false</c>.</returns>
		public bool CagrColumnExists(ArrayList entries)
		{
			// Every element must be a DataTableEntry, or the foreach cast throws. An empty list
			// gives false.
			foreach (DataTableEntry entry in entries)
			{
				if (entry.ShowAsCagr)
					return true;
			}
			return false;
		}

		// Protected Methods

		/// <summary>
		/// Returns the background <see cref="AreaStyle"/> for the location.
		/// </summary>
		/// <param name="location">The location.</param>
		/// <param name="label">The label.</param>
		/// <returns>AreaStyle.</returns>
		protected override AreaStyle GetBackgroundByLocation(PointF location, WizLabel label)
		{
			// Only background labels, series labels and labels of adornment lines look for a bar
			// underneath them. All other labels get null.
			if (label.LabelType == LabelTypeEnum.Background || label.LabelType == LabelTypeEnum.Series_Label
                || (label.Parent is WizardAdornmentLine) == true)
			{
				// Bars are checked in display order, and the first visible segment that contains
				// the point decides the style.
				for (int i = 0; i < barsDisplayOrder.Count; i++)
				{
					if (!(barsDisplayOrder[i] is IStackedBar bar))
						continue;
					if (bar.VisibleSegmentsCount == 0)
						continue;
					// Placeholder bars draw nothing, so they are never used as the background.
					if (bar.IsPlaceholderBar) {
						continue;
					}
					ISelectable selectable = bar.HitTestBarSegments(location, false);
					if (selectable == null)
						continue;
					IBarSegment barSegment = (IBarSegment)selectable;
					RectangleF rectangle = new RectangleF(barSegment.Location, barSegment.Size);
					// The hit test is confirmed against the segment's own rectangle, and hidden
					// segments are ignored.
					if (selectable.Visible && rectangle.Contains(location))
						return barSegment.Style;
				}
			}
			return null;
		}

		#endregion
	}
	#endregion
}
