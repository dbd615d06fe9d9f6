/*
 * Partial BarChartPolicy members for the data table, axis breaks and growth lines. Data rows come
 * from the series entries and data columns from the bar entries; each entry is drawn and then gets
 * a separator line. Axis break shapes are built in two stages: every bar segment and every
 * drawable line series adds intervals to its axis, and then the Y axis (and Y2 when present) turns
 * those intervals into items. Growth lines are checked against the current bar list, and lines to
 * drop are gathered before removal; CheckGrowthLinesUI runs afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Wizard2004;
using System.Linq;

namespace Wizard2004
{
	/****************************************************************************************/
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		/// <summary>
		/// Vertical charts search the bars and other orientations search the series, stopping at
		/// the first entry whose DataTableFormat is CAGR. The result is false when the collection
		/// is empty or no entry implements IDataTableEntryParent.
		/// </summary>
		public bool CagrColumnExists()
		{											
			bool res = false;

			if(this.ChartOrientation == ChartOrientation.Vertical)
				foreach (object o in this.bars.Values)
				{
					if ((o is IDataTableEntryParent) && ((o as IDataTableEntryParent).DataTableFormat == DataTableFormatEnum.CAGR))
					{
						res = true;
						break;
					}
				}
			else
				foreach (object o in series.Values)
					if ((o is IDataTableEntryParent) && ((o as IDataTableEntryParent).DataTableFormat == DataTableFormatEnum.CAGR))
					{
						res = true;
						break;
					}

			return res;
		}

		protected void DrawDataRows(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{			
			// Each row's separator is drawn right after its entry, so it is painted on top of that
			// entry using the LineBelowDataColumn style.
			foreach(DataTableEntry st in GetTableEntriesSeries())
			{
				st.Draw(g, labelsToDraw);
				st.DrawSeparatorLine(g, ChartAppearance.ChartLines.LineBelowDataColumn.GetDarkColorSubstituteWizLineStyle());
			}
		}

		protected void DrawDataCols(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{			
			foreach (DataTableEntry sit in GetTableEntriesBars())
			{
				sit.Draw(g, labelsToDraw);				
				sit.DrawSeparatorLine(g, this.ChartAppearance.ChartLines.LineBelowDataColumn.GetDarkColorSubstituteWizLineStyle());
			}            
		}

		/// <summary>
        /// This method gets the bar at a given column index from the Bars Collection
        /// </summary>
        /// <param name="colIndex">Column Index where we suppose to find the Bar</param>
        /// <returns>Bar at the Index or null</returns>
        public IDataPointBar GetBar(int colIndex)
        {
            object item ;
            // Keys in bars are column indices, not positions. The method returns null when the key
            // is absent or the stored item is not an IDataPointBar.
            if(bars.ContainsKey(colIndex))
                return (item = bars[colIndex])is IDataPointBar ? item as IDataPointBar : null;

            return null;
        }

		public void SetAsDataRow(int seriesRowIndex, DataTableFormatEnum tableType, NumberFormat nf)
		{
			// The row setting only takes effect when the concrete policy implements IDataTable;
			// otherwise the call does nothing.
			IDataTable it = null;
			if(this is IDataTable)
				it = this as IDataTable;

			if(it != null)
				BarChartUtilities.SetSeriesAsDataRow(it, seriesRowIndex, tableType, nf);	
		}

		public void SetAsDataColumn(int barColIndex, DataTableFormatEnum tableType, NumberFormat nf, string total)
		{
			IDataTable it= null;
			if(this is IDataTable)
				it = this as IDataTable;

			if(it != null)
				BarChartUtilities.SetBarAsDataColumn(it, barColIndex, tableType, nf, total);
		}

        public bool FixedWidthDataTable
		{
			get { return fixedWidthDataTable; }
			set { fixedWidthDataTable = value;}
		}

        public bool FixedHeightDataTable
		{
			get { return fixedHeightDataTable; }
			set { fixedHeightDataTable = value;}
		}

		public bool DataRowsOrderIsReverse
		{
			get { return dataRowsOrderIsReverse; }
			set { dataRowsOrderIsReverse = value;}
		}

		/// <summary>
		/// Only series that are BarChartSeries have their border flag changed; other series types
		/// are skipped.
		/// </summary>
		protected void AllowParialBorders(bool allow)
		{
			foreach(ISeries serie in this.Series.Values)
				if(serie is BarChartSeries)			
					(serie as BarChartSeries).Style.Border.AllowPartialBorder = allow;
		}

		public NumberFormat DataTableNumberFormat
		{
			get {return dataTableNumberFormat;}
			set {dataTableNumberFormat = value;}
		}

		
		protected void CorrectAxisBreaksStyle()
		{
			// The axis break style is reset to the default only when this policy does not support
			// styles. If the policy implements ILinearYAxis, only the Y axis is reset and Y2 is
			// left alone. Exceptions are swallowed so that validation can continue.
			if(!this.SupportsAxisBreakStyles())
				try
				{
					if(this is ILinearYAxis)
						(this as ILinearYAxis).YAxis.AxisBreaks.Style = GetDefaultAxisBreakStyle();
					else if (this is ILinearY2Axis)
						(this as ILinearY2Axis).Y2Axis.AxisBreaks.Style = GetDefaultAxisBreakStyle();
				}
				catch{}				
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ValidateChartConversion(out string msg)
		{						
			// The style is corrected before base validation so that the base check sees the
			// default style.
			this.CorrectAxisBreaksStyle();
			return base.ValidateChartConversion (out msg);
		}

		public virtual void CalculateAxisBreaksShapes()
		{
			// BarChartSeries of bars							
			for (int colIndex = 0; colIndex < barsDisplayOrder.Count; colIndex++)
			{
				IStackedBar stackedBar = barsDisplayOrder[colIndex] as IStackedBar;
				double prevBarsTotal = 0;

				// Cascade bars that are not total bars start from the running total of the earlier
				// bars. Every other bar starts from 0.
				if(stackedBar is CascadeBar && !(stackedBar as CascadeBar).IsTotalCascadeBar)
					prevBarsTotal = (stackedBar as CascadeBar).PrevBarsTotals;

                int barsSegmentsDisplayOrderCount = stackedBar.BarsSegmentsDisplayOrder.Count ;
				for (int rowIndex = 0; rowIndex < barsSegmentsDisplayOrderCount; rowIndex++)
				{
					IBarSegment barSegment = stackedBar.BarsSegmentsDisplayOrder[rowIndex] as IBarSegment;										
					// In non-cluster policies each segment's offset is replaced by its own
					// StackedValue. Cluster policies pass the same starting offset for every
					// segment of the bar.
					if(!(this is ClusterBarChartPolicy))
                        prevBarsTotal = barSegment.StackedValue ;					
                    (barSegment.Series as ISeriesAxis)?.Axis?.AxisBreaks?.AddToIntervals(barSegment, prevBarsTotal);
                }
			}	
			
			// BarChartSeries of a LineSeries
			foreach (ISeries serie in series.Values)						
				if( (serie.HasDrawableData()) && (serie is LineSeries))
					(serie as LineSeries).CalculateAxisBreaksShapes();
						
			(this as ILinearYAxis).YAxis.AxisBreaks.CreateItemsFromIntervals();

			// Y2 items are built only when the policy has a secondary linear axis; the Y axis
			// items are always built.
			if(this is ILinearY2Axis)
				(this as ILinearY2Axis).Y2Axis.AxisBreaks.CreateItemsFromIntervals();
		}
		/****************************************************************************************/
		#region IGrowthLineContainer Members
		public ArrayList GrowthLines
		{
			get {return growthLines;}
			set {growthLines = value;}
		}

		public WizardGrowthLine SelectedGrowthLine
		{
			get {return selectedGrowthLine;}
			set { selectedGrowthLine = value;}
		}

		public NumberFormat GrowthLinesFormatNumber
		{
			get {return growthLinesNumberFormat;}
			set {growthLinesNumberFormat = value;}
		}

		public NumberFormat GrowthLinesPercentNumberFormat
		{
			get {return growthLinesPctNumberFormat;}
			set {growthLinesPctNumberFormat = value;}
		}

		public bool? GrowthLinesNumberFormatNeedsConversion
		{
			get {return growthLinesNFNeedsConversion;}
			set {growthLinesNFNeedsConversion = value;}
		}
		
		public AreaStyle GetBackgroundByLocationForGrwLineLabels(PointF location, IWizLabel label)
		{
			// The label is cast to WizLabel before it is passed to the shared background lookup.
			return this.GetBackgroundByLocation(location, (WizLabel)label);
		}

		/// <summary>
		/// Growth lines that no longer fit the bars are dropped. With removeModified, lines whose
		/// status is not Automatic are dropped too. Removal is collected first because the list
		/// cannot change while it is being enumerated.
		/// </summary>
		public void UpdateGrowthLines(bool InsOrDelEmptyBar, bool removeModified)
		{						
			ArrayList toRemove = new ArrayList();

			foreach (WizardGrowthLine wgl in growthLines)
			{
				// Lines that follow the defaults get a Clone of the chart format on every update,
				// instead of the chart's own NumberFormat instance.
				if(wgl.NumberFormatFollowsDefaults)
					wgl.ValueNumberFormat = this.GrowthLinesFormatNumber.Clone() as NumberFormat;

				if(wgl.PercentNumberFormatFollowsDefaults)
					wgl.PercentNumberFormat = this.GrowthLinesPercentNumberFormat.Clone() as NumberFormat;

				// Charts with an "other series" bar list match growth lines against that list
				// instead of barsDisplayOrder. Both branches apply the same removal rules.
				if( (this is IOtherSeries) && (((this as IOtherSeries)).GetOtherSeriesBarList() != null))
				{
					IOtherSeries iou= this as IOtherSeries;
					if(!wgl.UpdateLine(this, iou.GetOtherSeriesBarList(), InsOrDelEmptyBar))
						toRemove.Add(wgl);
					else
						if(removeModified && (wgl.LineStatus != AdornmentLineStatus.Automatic))
							toRemove.Add(wgl);
				}
				else
					if(!wgl.UpdateLine(this,this.barsDisplayOrder,InsOrDelEmptyBar))
						toRemove.Add(wgl);
					else
						if(removeModified && (wgl.LineStatus != AdornmentLineStatus.Automatic))
							toRemove.Add(wgl);
			}

			foreach (WizardGrowthLine wgl in toRemove)			
				growthLines.Remove(wgl);						
			// CheckGrowthLinesUI runs after removal, even when nothing was dropped.
			toRemove.Clear();
			CheckGrowthLinesUI();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]		
		public bool RemoveGrowthLines(bool clearCollection, bool selectLabelsOnly = false)
		{
			bool changed = false;
			// With clearCollection, every line is removed and the result is true, even if the list
			// was already empty.
			if (clearCollection)
			{
				growthLines.Clear();
				changed = true;
			}
			else
			{
				ArrayList toRemove = new ArrayList();

				foreach (WizardGrowthLine gl in growthLines)
				{
					// Unless selectLabelsOnly is set, a line selected in any way, such as by one
					// of its labels, is marked Selected and therefore removed. With
					// selectLabelsOnly, only lines already marked Selected are removed.
					if (gl.IsSelectedInAnyWay && !selectLabelsOnly)
						gl.Selected = true;										

					if (!gl.Selected)
						continue;

					toRemove.Add(gl);
					changed = true;
				}

				foreach (WizardGrowthLine gl in toRemove)				
					growthLines.Remove(gl);				

				toRemove.Clear();
			}

			// The selected line reference is cleared in both branches, whether or not anything was
			// removed.
			selectedGrowthLine = null;
			CheckGrowthLinesUI();

			// True means at least one line was removed, or that the collection was cleared.
			return changed;
		}

		#endregion
	}
}
