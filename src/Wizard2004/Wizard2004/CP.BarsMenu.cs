/*
 * Keeps the bar-chart menu and toolbar items in step with the current chart policy and the
 * selected bars. Sorting and totals changes are written into the policy through its optional
 * interfaces, followed by a recalculation that also records an undo step. SetSelectedBarsMenu
 * walks the selected bars to derive check states, then calls SetDataPointBarVisibility, which
 * falls back to the bars behind selected labels when no bar is selected. Items are reached by
 * numeric id through Shell.Window, and each feature's items are touched only when the policy
 * implements the matching interface.
 */
using System;
using Wizard2004;

namespace Wizard2004
{
	/// <summary>
	/// This file contains CP derived functionality. Right now it's just toolbar and menu related.
	/// </summary>
	public partial class CP
	{
		#region Sort bars


        /// <summary>
        /// Method set sort order to bars
        /// </summary>
        /// <param name="newValue">New sort order</param>
		public void BarsFormatSort(SortTypeEnum newValue, bool sortByWidth = false)
		{
			// When the policy does not implement IBarSorting the call does nothing: no
			// recalculation, no undo entry and no menu refresh.
			if (this.chartPolicy is IBarSorting)
			{
			    var barSortedPolicy = this.chartPolicy as IBarSorting;

                if (barSortedPolicy.BarSortOrder != newValue)
                {
                    barSortedPolicy.BarSortOrder = newValue;
                }
			    // SortByWidth is assigned even when the order is unchanged, so calling with the
			    // same order but a different flag still switches the checked item in
			    // UpdateSortBarsMenu.
			    barSortedPolicy.SortByWidth = sortByWidth;

				// The recalculation and undo entry happen even when neither value actually
				// changed.
				RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bars_Sort_Order);
			    this.UpdateSortBarsMenu();
            }
		}


		/// <summary>
		/// Method update sort bar's menu for current policy
		/// </summary>
		private void UpdateSortBarsMenu() 
		{
			// The sorting items and the totals items are handled independently, each only when the
			// policy implements its interface.
			IBarSorting barSortingPolicy = this.chartPolicy as IBarSorting;

			if (barSortingPolicy != null)
			{
				//init bar sort menu captions depends on orientation
				if (this.chartPolicy as IDataTable != null 
				    && ((IDataTable)this.chartPolicy).ChartOrientation == ChartOrientation.Vertical)
				{
					//change captions to bars is horisontal
					Shell.Window[17033].Caption = Resources.Highest_On_Top;
					// Vertical orientation gets top/bottom captions; any other orientation, or a
					// policy without IDataTable, gets the left/right captions.
					Shell.Window[17554].Caption = Resources.Highest_On_Bottom;
					Shell.Window[17046].Caption = Resources.Widest_On_Top;
					Shell.Window[17598].Caption = Resources.First_on_Top;
					Shell.Window[17611].Caption = Resources.First_on_Bottom;
					Shell.Window[17595].Caption = Resources.Widest_On_Bottom;
				}
				else
				{
					//change captions to bars is verticall
					Shell.Window[17036].Caption = Resources.Highest_On_Right;
					Shell.Window[17564].Caption = Resources.Highest_On_Left;
					Shell.Window[17683].Caption = Resources.First_on_Right;
					Shell.Window[17680].Caption = Resources.First_on_Left;
					Shell.Window[17686].Caption = Resources.Widest_On_Right;
					Shell.Window[17570].Caption = Resources.Widest_On_Left;
				}

				//init tag settings
				Shell.Window[17674].Tag = SortTypeEnum.BiggestOnRightTop;
				// The tags store SortTypeEnum values on the items, so the sort order can be read
				// back from the item itself.
				Shell.Window[17677].Tag = SortTypeEnum.BiggestOnLeftBottom;
				Shell.Window[17689].Tag = SortTypeEnum.NoSort;
				Shell.Window[17693].Tag = SortTypeEnum.ReverseOrder;
				Shell.Window[17696].Tag = SortTypeEnum.Custom;
				//Check handling results
				Shell.Window[17065].Checked = !barSortingPolicy.SortByWidth && barSortingPolicy.BarSortOrder == SortTypeEnum.BiggestOnRightTop;
				Shell.Window[17040].Checked = barSortingPolicy.SortByWidth && barSortingPolicy.BarSortOrder == SortTypeEnum.BiggestOnRightTop;
				Shell.Window[17062].Checked = barSortingPolicy.BarSortOrder == SortTypeEnum.Custom;
				Shell.Window[17057].Checked = !(barSortingPolicy.SortByWidth) && barSortingPolicy.BarSortOrder == SortTypeEnum.BiggestOnLeftBottom;
				Shell.Window[17573].Checked = barSortingPolicy.SortByWidth && barSortingPolicy.BarSortOrder == SortTypeEnum.BiggestOnLeftBottom;
				Shell.Window[17688].Checked = (barSortingPolicy.BarSortOrder  == SortTypeEnum.NoSort);
				Shell.Window[17692].Checked = (barSortingPolicy.BarSortOrder == SortTypeEnum.ReverseOrder);
				// Both width-related items are shown only when the policy reports
				// SortByWidthAvailable.
				Shell.Window[17058].Visible = Shell.Window[17578].Visible = barSortingPolicy.SortByWidthAvailable;
			}

			IBarTotals model;
			// Without totals support the totals item is hidden; with it, one item is enabled and
			// another mirrors IncludeBarTotals.
			if ((model = this.chartPolicy as IBarTotals) == null)
				Shell.Window[17588].Visible = false;
			else
			{
                Shell.Window[17589].Enabled = true;
				((UIToolItem)Shell.Window[17572]).Checked = model.IncludeBarTotals;
			}
		}
		#endregion


		#region Menu handling

		public void BarsFormatTotalsShow()
		{
			// The cast result is used without a null check, so this must only be called while the
			// policy implements IBarTotals.
			IBarTotals barTotalsPolicy = this.chartPolicy as IBarTotals;

			// The policy is changed, and an undo step recorded under the sort-order operation,
			// only when the menu state and IncludeBarTotals disagree.
			if (Shell.Window[17672].Checked != barTotalsPolicy.IncludeBarTotals)
			{
				barTotalsPolicy.IncludeBarTotals = Shell.Window[17665].Checked;
				this.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bars_Sort_Order);
			}
		}


        /// <summary>
        /// Init selected bars menu
        /// </summary>
		public void InitSelectedBarsMenu()
		{
			IDataTable dataTablePolicy = this.chartPolicy as IDataTable;
			// A policy without IDataTable counts as not vertical.
			bool isVertical = dataTablePolicy != null && dataTablePolicy.ChartOrientation == ChartOrientation.Vertical;
			Shell.Window[17030].Visible = Shell.Window[17031].Visible = isVertical;
			Shell.Window[17040].Visible = this.chartPolicy as IBarSorting != null;
			Shell.Window[17078].Visible = Shell.Window[17088].Visible = this.chartPolicy as ICascadeBars != null;

			Shell.Window[17036].Visible = this.chartPolicy as IBarChartPolicy != null;
			// The event is raised last, so subscribers see the visibility already set and can
			// adjust it.
			if (OnInitSelectedBarsMenu != null)
			{
				OnInitSelectedBarsMenu();
			}
		}


        /// <summary>
        /// Set selected bars menu
        /// </summary>
		public void SetSelectedBarsMenu()
		{
			//If there is no item selected
			if( this.ChartPolicy.SelectedBars.Count == 0)
			{
				// With nothing selected the items are disabled and two check states cleared, and
				// the method returns before any other check state is touched.
				this.EnableSelectedBarsMenu(false);
				return;
			}

			// The items are also disabled when a line series style is selected but no area series
			// style is.
			if (selectedAreaSeriesStyle == null && selectedLineSeriesStyle != null)
			{
				this.EnableSelectedBarsMenu(false);
				return;
			}

			this.EnableSelectedBarsMenu(true);
			bool hasTable = false;
			bool hasCagr = false;
			bool allLabelsVisible = true;
			bool includedInSort = true;
			bool mixedSortSettings = false;
			bool stackedBarFound = false;
			// Null means no cascade bar has been seen yet; true survives only if every cascade bar
			// is a total bar.
			bool? allTotalCascadeBars = null;
			int excludedPosition = 0;
			foreach (IBar iBar in this.chartPolicy.SelectedBars)
			{
				IDataPointBar dataPointBar = iBar as IDataPointBar;
				if (dataPointBar != null)
				{
					if (dataPointBar.DataTableFormat == DataTableFormatEnum.CAGR)
					{
						hasCagr = true;
					}
					if (dataPointBar.DataTableFormat == DataTableFormatEnum.Table || dataPointBar.DataTableFormat == DataTableFormatEnum.GraphAndTable)
					{
						hasTable = true;
					}
				}
				if (iBar is IBarLabel && !((IBarLabel)iBar).Label.Visible)
				{
					allLabelsVisible = false;
				}

				IStackedBar stackedBar = iBar as IStackedBar;
				if (stackedBar != null)
				{
					// A stacked bar whose sort settings differ from an earlier one sets
					// mixedSortSettings and ends the loop, so the table, CAGR and label flags then
					// cover only the bars visited up to that point.
					excludedPosition = stackedBar.ExcludedFromSortPosition;
					if (stackedBarFound)
					{
						if (includedInSort != stackedBar.IncludeInSort || excludedPosition != stackedBar.ExcludedFromSortPosition)
						{
							mixedSortSettings = true;
							break;
						}
					}
					if (!stackedBar.IncludeInSort)
					{
						includedInSort = false;
					}
					if (!includedInSort)
					{
						excludedPosition = stackedBar.ExcludedFromSortPosition;
					}
					stackedBarFound = true;
				}

				CascadeBar cascadeBar = iBar as CascadeBar;
				if (cascadeBar != null)
				{
					if (allTotalCascadeBars == null)
					{
						// Trace for total flags true, false, true: null becomes true, then false,
						// and stays false on the third bar.
						allTotalCascadeBars = new bool?(cascadeBar.IsTotalCascadeBar);
					}
					if (!cascadeBar.IsTotalCascadeBar)
					{
						allTotalCascadeBars = new bool?(false);
					}
				}
			}

			// true.Equals(null) is false, so a selection with no cascade bars leaves this item
			// unchecked.
			Shell.Window[17053].Checked = true.Equals(allTotalCascadeBars);
			if (this.chartPolicy is IBarSorting)
			{
				if (mixedSortSettings)
				{
					Shell.Window[17107].Checked = false;
					Shell.Window[17047].Checked = false;
					Shell.Window[17099].Checked = false;
				}
				else if (includedInSort)
				{
					Shell.Window[17041].Checked = true;
					Shell.Window[17066].Checked = false;
					Shell.Window[17042].Checked = false;
				}
				else
				{
					// A position of zero changes neither pair; negative and positive positions
					// each set their own pair.
					if (excludedPosition < 0)
					{
						Shell.Window[17640].Checked = true;
						Shell.Window[17043].Checked = false;
					}
					if (excludedPosition > 0)
					{
						Shell.Window[17044].Checked = false;
						Shell.Window[17056].Checked = true;
					}
				}
			}
			Shell.Window[17110].Checked = hasTable;
			Shell.Window[17113].Checked = hasCagr;
			Shell.Window[17116].Checked = allLabelsVisible;
			// The data-table format items are recomputed separately, including the label fallback
			// used there.
			this.SetDataPointBarVisibility();
		}


		public void SetDataPointBarVisibility()
		{
			bool hasTable = false;
			bool hasTableOnly = false;
			bool hasGraphAndTable = false;
			bool hasCagr = false;

			// With no selected bars, the flags are gathered from bars reached through the selected
			// labels instead.
			if(this.chartPolicy.SelectedBars != null && this.chartPolicy.SelectedBars.Count >0)
			{
				foreach (IBar bar in this.chartPolicy.SelectedBars)
				{
					IDataPointBar model = bar as IDataPointBar;
					if (model != null)
					{
						CollectDataTableFormats(ref hasTable, ref hasTableOnly, ref hasGraphAndTable, ref hasCagr, model);
					}
				}
			}
			else
			{
				foreach (IWizLabel wizLabel in Wizard2004.LabelManager.SelectedLabels)
				{
					IBar bar;
					IDataPointBar dataPointBar;
					if ((bar = this.GetBarFromSelectedLabel(wizLabel)) != null && (dataPointBar = bar as IDataPointBar) != null)
					{
						CollectDataTableFormats(ref hasTable, ref hasTableOnly, ref hasGraphAndTable, ref hasCagr, dataPointBar);
					}
				}
			}
			// Trace for one Table bar and one GraphAndTable bar: hasTable, hasTableOnly and
			// hasGraphAndTable are true, hasCagr false, so the first item is unchecked and the
			// next two and the two after the CAGR item are checked.
			Shell.Window[17140].Checked = !hasTable && !hasCagr && !hasGraphAndTable;
			((UIToolItem)Shell.Window[17182]).Checked = hasTableOnly;
			Shell.Window[17195].Checked = hasGraphAndTable;
			Shell.Window[17268].Checked = hasCagr;
			Shell.Window[17290].Checked = !hasCagr && (hasGraphAndTable || !hasTableOnly);
			Shell.Window[17304].Checked = !hasCagr && (hasGraphAndTable | hasTable);
			Shell.Window[17319].Checked = hasCagr;
			// The data-table items are shown only for a vertical IDataTable policy that is not an
			// AreaChartPolicy.
			bool visible = this.chartPolicy as IDataTable != null && !(this.chartPolicy is AreaChartPolicy) && this.chartPolicy as IDataTable != null && ((IDataTable)this.chartPolicy).ChartOrientation == ChartOrientation.Vertical;

			Shell.Window[17366].SetLinksVisible(visible);
			Shell.Window[17369].Visible = visible;
		}

        /// <summary>
        /// Flags are only ever set to true, so the results accumulate across all bars passed in;
        /// Table and GraphAndTable both set hasTable, and only Table sets hasTableOnly.
        /// </summary>
        private static void CollectDataTableFormats(ref bool hasTable, ref bool hasTableOnly, ref bool hasGraphAndTable, ref bool hasCagr, IDataPointBar dataPointBar)
        {
            if (dataPointBar == null)
            {
                return;
            }
            if (dataPointBar.DataTableFormat == DataTableFormatEnum.CAGR)
            {
                hasCagr = true;
            }
            if (dataPointBar.DataTableFormat == DataTableFormatEnum.Table)
            {
                hasTable = true;
                hasTableOnly = true;
            }
            else if (dataPointBar.DataTableFormat == DataTableFormatEnum.GraphAndTable)
            {
                hasTable = true;
                hasGraphAndTable = true;
            }
        }


        /// <summary>
        /// Enable or disable the selected bars menu items
        /// </summary>
        private void EnableSelectedBarsMenu(bool enabled)
        {
            // Disabling also clears two check states; enabling leaves all check states as they
            // are.
            if (!enabled)
            {
                Shell.Window[17120].Checked = Shell.Window[17123].Checked = false;
            }
            Shell.Window[17126].Enabled = Shell.Window[17129].Enabled = Shell.Window[17132].Enabled = Shell.Window[17135].Enabled = enabled;
        }


        /// <summary>
        /// Change visibility of SelectedBars
        /// </summary>
        private void ApplyDataTableFormatToSelectedBars()
        {
            foreach (IBar bar in this.chartPolicy.SelectedBars)
            {
                IDataPointBar dataPointBar = bar as IDataPointBar;
                if (dataPointBar != null)
                {
                    // Each data-point bar is made visible first; CAGR wins when both items are
                    // checked, and when neither is checked the bar is hidden with its format left
                    // unchanged.
                    dataPointBar.Visible = true;

                    if(Shell.Window[17360].Checked)
                        dataPointBar.DataTableFormat = DataTableFormatEnum.CAGR;
                    else if(Shell.Window[17333].Checked)
                        dataPointBar.DataTableFormat = DataTableFormatEnum.Table;
                    else
                        dataPointBar.Visible = false;
                }
            }
            // One undo step covers the whole batch and is recorded even when no selected bar is a
            // data-point bar.
            this.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Bar_Set_Visibility);
        }


		#endregion
	}
}
