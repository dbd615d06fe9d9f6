/*
 * Syncs the chart toolbar and menu items with the current series selection, and applies the "show
 * series as" data table formats that those items control. `SetSelectedSeriesMenu` is the main
 * entry: it loads the shared style of the selected series, calls `SetAllLineStyleValues` and
 * `SetDataTableSeriesVisibility`, and then sets check and visibility states for line, axis,
 * highlight, total and sort items. `ShowSeriesAs` runs each selected series through
 * `UpdateSeriesDataTableStatus`, and also any series reached from a selected data table label
 * through `CheckSelectedLabelApplicationToSeries`, before it recalculates and pushes an undo step.
 * Several methods read the policy's non-public `SeriesCollection` property by reflection as an
 * `ArrayList`, so they cover every series, not only the selected ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Wizard2004;
using System.Reflection;
namespace Wizard2004
{
    public partial class CP
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedSeriesMenu()
        {

            object selectedSeriesStyle = null;

            // This is cleared before any early return, so a policy without custom series styles or
            // an empty selection leaves no area style from an earlier selection.
            this.selectedAreaSeriesStyle = null;

            if (!(this.chartPolicy is ICustomSeriesStyle))
            {
                return;
            }

            // With no selected segments, both style groups are disabled and every later toolbar
            // state is left as it was.
            if (this.ChartPolicy.SelectedSegments.Count == 0)
            {
                EnableAreaSeriesStyleMenuItems(false);
                EnableLineSeriesStyleMenuItems(false);
                return;
            }

            selectedSeriesStyle = this.chartPolicy.GetSelectedSeriesStyle();

            if (selectedSeriesStyle == null)
            {
                return;
            }


            // The `as` cast yields null when the shared style is not an area style. The display
            // call still gets that null, just as the line style path below passes null to
            // `SetAllLineStyleValues`, which then disables the line items.
            this.selectedAreaSeriesStyle = (selectedSeriesStyle as AreaStyleMuliselect);

            displayAreaStyleMuliselect(this.selectedAreaSeriesStyle);

            this.selectedLineSeriesStyle = (selectedSeriesStyle as SeriesLineStyleMultiselect);

            SetAllLineStyleValues(selectedSeriesStyle as SeriesLineStyleMultiselect);

            SetDataTableSeriesVisibility();

            bool enabled;
            // For series display policies, the line series toolbar shows when the policy clusters
            // bars or when every selected series is a plain line series. Other policies show it
            // only when they support a Y2 axis.
            if (this.chartPolicy is ISeriesDisplay)
            {
                bool? allLineSeries = null;
                foreach (ISeries current in this.chartPolicy.SelectedSeries)
                {
                    // A series that is a `LineSeries` but also a `NetLineSeries` does not count as
                    // a line series here.
                    bool isLineSeries = current is LineSeries && !(current is NetLineSeries);
                    // `allLineSeries` starts null and takes the first series' value. Any later
                    // mismatch sets it to false, and a false value can't go back to true. Example:
                    // a line series then a bar series gives true, then false. An empty selection
                    // leaves it null, so only `IClusterBars` can enable the item.
                    if (allLineSeries == null)
                    {
                        allLineSeries = new bool?(isLineSeries);
                    }
                    else if (allLineSeries.Value != isLineSeries)
                    {
                        allLineSeries = new bool?(false);
                    }
                }
                enabled = this.chartPolicy is IClusterBars || (allLineSeries != null && allLineSeries.Value);
            }
            else
            {
                enabled = this.chartPolicy is ILinearY2Axis;
            }
            // The null-conditional chain gives null when the policy has no linear Y axis or that
            // axis is null. Only a true result hides the line series toolbar.
            bool? isHundredPercent = (this.chartPolicy as ILinearYAxis)?.YAxis?.IsHundredPercent;

            if ((isHundredPercent.HasValue == true && isHundredPercent.GetValueOrDefault() == true))
            {
                enabled = false;
            }
            Shell.Window[CP.Constants_Toolbar_Line_Series].Visible = enabled;

            ILinearY2Axis y2AxisPolicy = this.chartPolicy as ILinearY2Axis;

            if (y2AxisPolicy != null)
            {
                bool? allOnSecondaryAxis = null;
                // Each selected series is cast to `ISeriesAxis` as the loop runs.
                foreach (ISeriesAxis seriesAxis in this.chartPolicy.SelectedSeries)
                {
                    // Once a mismatch or a primary axis series has set the result to false, the
                    // remaining series are skipped, because the result can no longer become true.
                    if (allOnSecondaryAxis.GetValueOrDefault() == false && allOnSecondaryAxis != null)
                    {
                        continue;
                    }
                    bool onSecondaryAxis;
                    // With RestrictY2AxisToLineSeries set, a non-line series always counts as being
                    // on the primary axis. Both Y2 and X2 count as secondary, so horizontal charts
                    // are covered too.
                    if (y2AxisPolicy.RestrictY2AxisToLineSeries)
                    {
                        onSecondaryAxis = false;
                        if (seriesAxis is LineSeries)
                        {
                            onSecondaryAxis = (seriesAxis.Axis.Dimension == DimensionEnum.Y2 || seriesAxis.Axis.Dimension == DimensionEnum.X2);
                        }
                    }
                    else
                    {
                        onSecondaryAxis = (seriesAxis.Axis.Dimension == DimensionEnum.Y2 || seriesAxis.Axis.Dimension == DimensionEnum.X2);
                    }

                    if (allOnSecondaryAxis == null)
                    {
                        allOnSecondaryAxis = new bool?(onSecondaryAxis);
                    }
                    else if (!allOnSecondaryAxis.Equals(onSecondaryAxis))
                    {
                        allOnSecondaryAxis = new bool?(false);
                    }
                }
                // The axis item is checked only when every visited series counts as being on a
                // secondary axis.
                Shell.Window[CP.Constants_Line_Series_Axis].Checked = allOnSecondaryAxis.Value;
            }

            // Only the first selected series decides whether the pie highlight logic runs. The
            // loop then casts every selected series to `PieSeries`.
            if (this.chartPolicy.SelectedSeries[0] is PieSeries)
            {
                bool? allHighlighted = null;
                foreach (PieSeries pieSeries in this.chartPolicy.SelectedSeries)
                {
                    if (allHighlighted == null)
                    {
                        allHighlighted = new bool?(pieSeries.IsHighlighted);
                    }
                    else if (!allHighlighted.Equals(pieSeries.IsHighlighted))
                    {
                        allHighlighted = new bool?(false);
                    }
                }

                UIToolItem item = Shell.Window[CP.Constants_Toolbar_Highlight];
                bool flag2 = true;
                // `bool.Equals(object)` is true only when `allHighlighted` holds true. So the item
                // is checked only when all selected pies are highlighted, and it is cleared for a
                // mixed or all-off selection.
                item.Checked = (flag2.Equals(allHighlighted) && allHighlighted != null);
            }
            // For Mekko bar charts the include-in-total item reflects every series in the
            // collection, not just the selection, and one excluded series clears it.
            if (this.chartPolicy is BarMekkoChartPolicy)
            {
                bool allIncludedInTotal = true;
                foreach (ISeries series2 in (ArrayList)this.chartPolicy.GetType().GetProperty("SeriesCollection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.chartPolicy, null))
                {
                    if (!series2.IncludeInTotal)
                    {
                        allIncludedInTotal = false;
                    }
                }
                Shell.Window[CP.Constants_Include_Total].Checked = allIncludedInTotal;
            }
            // The rest of the method only sets sort options, so policies without series sorting
            // stop here after the other states are set.
            if (!(this.chartPolicy is ISeriesSorting))
            {
                return;
            }
            // The paired captions follow orientation: top and bottom for vertical charts, right
            // and left otherwise.
            if (this.chartPolicy.ChartOrientation == ChartOrientation.Vertical)
            {
                CP.SetText(Shell.Window[CP.Constants_Above_Below_Tab], Resources.On_the_Top);
                Shell.Window[CP.Constants_Above_Below].Caption = Resources.On_the_Bottom;
            }
            else
            {
                CP.SetText(Shell.Window[CP.Constants_Above_Below_Tab], Resources.On_the_Right);
                Shell.Window[CP.Constants_Above_Below].Caption = Resources.On_the_Left;
            }


            // includeInSort is the shared IncludeInSort value and excludedPosition is the shared excluded position.
            // stackedSeriesSeen marks that a stacked series has been seen, and mixedSelection marks a mixed selection.
            // Series that are not stacked bars are ignored.
            bool includeInSort = true;
            bool mixedSelection = false;
            int excludedPosition = 0;
            bool stackedSeriesSeen = false;

            // Each selected series is cast to `Series`, and only stacked bar series affect the
            // sort state.
            foreach (Series series in this.chartPolicy.SelectedSeries)
            {
                StackedBarSeries stackedBarSeries = series as StackedBarSeries;
                if ((stackedBarSeries != null))
                {
                    // Comparison starts from the second stacked series. The first one only seeds
                    // includeInSort and excludedPosition.
                    if (stackedSeriesSeen)
                    {
                        if (includeInSort != stackedBarSeries.IncludeInSort)
                        {
                            mixedSelection = true;
                            break;
                        }
                        if (excludedPosition != stackedBarSeries.ExcludedFromSortPosition)
                        {
                            mixedSelection = true;
                            break;
                        }
                    }
                    // Example: a first stacked series excluded at position -1 sets `includeInSort`
                    // to false and `excludedPosition` to -1. A second series that is also excluded
                    // at -1 matches, so "exclude above" ends up checked.
                    if (!stackedBarSeries.IncludeInSort)
                    {
                        includeInSort = false;
                    }
                    // excludedPosition is only taken from excluded series. It stays 0 while every series is
                    // included.
                    if (!includeInSort)
                    {
                        excludedPosition = stackedBarSeries.ExcludedFromSortPosition;
                    }
                    stackedSeriesSeen = true;
                }
            }
            // For a mixed selection, the include-sort, exclude-above and exclude-below items are
            // all unchecked rather than showing one series' state.
            if (mixedSelection)
            {
                (Shell.Window.GetTool(CP.Constants_Include_Sort) as UIToolItem).Checked = false;
                Shell.Window[CP.Constants_Exclude_Above].Checked = false;
                Shell.Window[CP.Constants_Exclude_Below].Checked = false;
                return;
            }

            ((EngineToolbarManager)CP.Controller.GetLinksBarManager())[CP.Constants_Include_Sort].Checked = includeInSort;
            if (!includeInSort)
            {
                // A negative position means excluded above. A positive position means excluded
                // below. Zero changes neither item.
                if (excludedPosition < 0)
                {
                    Shell.Window[CP.Constants_Exclude_Above].Checked = true;
                    Shell.Window[CP.Constants_Exclude_Below].Checked = false;
                }
                if (excludedPosition > 0)
                {
                    Shell.Window[CP.Constants_Exclude_Above].Checked = false;
                    Shell.Window[CP.Constants_Exclude_Below].Checked = true;
                }
                return;
            }
            // When every stacked series is included in the sort, neither exclusion item stays
            // checked.
            Shell.Window[CP.Constants_Exclude_Above].Checked = false;
            Shell.Window[CP.Constants_Exclude_Below].Checked = false;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedBarMenu()
        {
            // This is cleared first so an empty collection or a missing shared style leaves no
            // stale bar style.
            this.selectedBarStyle = null;
            // An empty series collection disables the bar style items. Non-bar policies with
            // series set nothing.
            if (((ArrayList)this.ChartPolicy.GetType().GetProperty("SeriesCollection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.ChartPolicy, null)).Count == 0)
            {
                EnableAreaBarStyleMenuItems(false);
                return;
            }
            BarChartPolicy barChartPolicy = this.chartPolicy as BarChartPolicy;
            if (barChartPolicy != null)
            {
                object selectedBarsStyle = barChartPolicy.GetSelectedBarsStyle();
                if (selectedBarsStyle == null)
                {
                    return;
                }
                this.selectedBarStyle = (selectedBarsStyle as AreaStyleMuliselect);
                displayAreaBarStyleMuliselect(this.selectedBarStyle);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataTableSeriesVisibility()
        {
            if (!(this.chartPolicy is ISeriesChart))
            {
                return;
            }
            // `isTablePrimary` picks the "data row" captions below for vertical data table charts
            // and the "data column" captions otherwise.
            bool isTablePrimary = (this.chartPolicy is IDataTable && (this.chartPolicy as IDataTable).ChartOrientation == ChartOrientation.Vertical);
            bool anySeriesAsTableOnly = false;
            bool anySeriesAsTableAndGraph = false;
            ArrayList seriesCollection = (ArrayList)this.chartPolicy.GetType().GetProperty("SeriesCollection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.chartPolicy, null);

            // Any series in the collection decides the flags. Only when the collection is null or
            // empty are the series behind the selected data table labels used instead.
            if ((seriesCollection != null && seriesCollection.Count > 0))
            {
                foreach (ISeries current in seriesCollection)
                {
                    CP.UpdateDataTableStatus(ref anySeriesAsTableOnly, ref anySeriesAsTableAndGraph, current);
                }
            }
            else
            {
                foreach (IWizLabel current2 in Wizard2004.LabelManager.SelectedLabels)
                {
                    ISeries series = this.CheckSelectedLabelApplicationToSeries(current2);
                    if (series != null)
                    {
                        CP.UpdateDataTableStatus(ref anySeriesAsTableOnly, ref anySeriesAsTableAndGraph, series);
                    }
                }
            }
            // "Show as both" is checked only when no series is set to table only or to graph and
            // table. "Graph only" follows the table-only flag.
            Shell.Window[CP.Constants_Show_As_Both].Checked = (!anySeriesAsTableOnly && !anySeriesAsTableAndGraph);
            Shell.Window[CP.Constants_Show_As_Graph_Only].Checked = anySeriesAsTableOnly;
            CP.SetText(Shell.Window[CP.Constants_Show_As_Table_Only], isTablePrimary ? Resources.Show_Series_as_Data_Row_Only : Resources.Show_Series_as_Data_Column_Onl);
            // The table-only item is enabled only when some series is shown as graph and table.
            CP.SetEnabled(Shell.Window[CP.Constants_Show_As_Table_Only], anySeriesAsTableAndGraph);
            Shell.Window[CP.Constants_Link_Show_As_Table].Caption = (isTablePrimary ? Resources.Show_Series_on_Chart_and_as_Da : Resources.Show_Series_on_Chart_and_as_Da0);
            Shell.Window[CP.Constants_Link_Show_As].SetLinksVisible(true);
            // "On chart" stays checked unless table-only series exist and no series is graph and
            // table. "In table" is checked when either table format is in use.
            Shell.Window[CP.Constants_Show_On_Chart].Checked = anySeriesAsTableAndGraph || !anySeriesAsTableOnly;
            Shell.Window[CP.Constants_Show_In_Table].Checked = anySeriesAsTableAndGraph | anySeriesAsTableOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSeriesDataTableStatus(ISeries series, DataTableFormatEnum? format)
        {
            if (series == null)
            {
                return;
            }
            // A format makes the series visible and sets that format. A null format hides the
            // series and resets its format to `Graph`.
            if (format.HasValue)
            {
                series.Visible = true;
                series.DataTableFormat = format.Value;
                StackedBarSeries stackedBarSeries = series as StackedBarSeries;
                // A stacked bar series that was the 100% reference series loses that role when set
                // to `None` or `GraphAndTable`. If the policy uses a user-specified 100% series,
                // its user row is reset to 0.
                if ((format.Value == DataTableFormatEnum.None || format.Value == DataTableFormatEnum.GraphAndTable) && (stackedBarSeries != null && stackedBarSeries.UseAsSerie100Percent))
                {
                    stackedBarSeries.UseAsSerie100Percent = false;
                    ISerie100Percent serie100Percent = this.chartPolicy as ISerie100Percent;
                    if (serie100Percent != null && serie100Percent.Serie100PercentType == Serie100PercentTypeEnum.UserSpecified)
                    {
                        serie100Percent.SetUserSerie100PercentRow(0);
                        return;
                    }
                }
            }
            else
            {
                series.DataTableFormat = DataTableFormatEnum.Graph;
                series.Visible = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowSeriesAs(DataTableFormatEnum? format)
        {
            // Any exception while updating series is swallowed, so the number format, chart object
            // update and undo step below run even after a partial update.
            try
            {
                foreach (ISeries series in this.chartPolicy.SelectedSeries)
                {
                    this.UpdateSeriesDataTableStatus(series, format);
                    // A series that ends up hidden or set to `None` has its data table entry
                    // reset.
                    if (!series.Visible || series.DataTableFormat == DataTableFormatEnum.None)
                    {
                        series.DataTableEntry.Reset();
                    }
                }
                foreach (IWizLabel current in Wizard2004.LabelManager.SelectedLabels)
                {
                    ISeries series = this.CheckSelectedLabelApplicationToSeries(current);
                    if (series != null)
                    {
                        this.UpdateSeriesDataTableStatus(series, format);
                    }
                }
            }
            catch
            {
            }
            BarChartPolicy barChartPolicy = this.chartPolicy as BarChartPolicy;
            barChartPolicy?.ApplyDataTableNumberFormat();
            chartPolicy.UpdateChartObjects();
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Series);
            // After hiding series (null format) or switching them to table only, the session is
            // told the selected object changed, with null as the argument.
            if (!format.HasValue || format.Value == DataTableFormatEnum.Table)
            {
                Session.SelectedObjectChanged(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ISeries CheckSelectedLabelApplicationToSeries(IWizLabel label)
        {
            ISeries result = null;

            // Data row labels always qualify. Data column labels qualify only on data table
            // policies whose orientation is horizontal. Any other label yields null.
            if (label.LabelType != LabelTypeEnum.Data_Row_Label)
            {
                if (label.LabelType != LabelTypeEnum.Data_Column_Label || !(chartPolicy is IDataTable))
                {
                    return result;
                }
                IDataTable dataTable = (this.chartPolicy as IDataTable);
                if (dataTable.ChartOrientation != ChartOrientation.Horizontal)
                {
                    return result;
                }
            }
            // The label is cast to `WizLabel` to reach its parent. A label on a table entry maps
            // to that entry's parent, and a label on a value entry maps to the parent of the value
            // entry's parent. Any other parent yields null.
            WizLabel wizLabel = (WizLabel)label;
            if (wizLabel.Parent is DataTableEntry)
            {
                result = ((DataTableEntry)wizLabel.Parent).Parent as ISeries;
            }
            else if (wizLabel.Parent is DataTableEntry.DataTableValueEntry)
            {
                result = ((DataTableEntry.DataTableValueEntry)wizLabel.Parent).Parent.Parent as ISeries;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateDataTableStatus(ref bool anySeriesAsTableOnly, ref bool anySeriesAsTableAndGraph, ISeries series)
        {

            // The flags are only ever raised, never cleared, so they act as "any series" results
            // across calls. A `Table` series sets only the table-only flag, and formats other than
            // `Table` and `GraphAndTable` change nothing.
            if ((series != null))
            {
                if (series.DataTableFormat == DataTableFormatEnum.Table)
                {
                    anySeriesAsTableOnly = true;
                    return;
                }
                if (series.DataTableFormat == DataTableFormatEnum.GraphAndTable)
                {
                    anySeriesAsTableAndGraph = true;
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAllLineStyleValues(SeriesLineStyleMultiselect style)
        {
            // The line style items are enabled only when the selection has a shared line style.
            // With a null style the tool values are left unchanged.
            EnableLineSeriesStyleMenuItems(style != null);
            if (style != null)
            {
                Controller.SetTLStyleValue(Shell.Window[CP.Constants_LineStyle], style.Line.Style);
                ((CP)Controller).SetTLStyleValue(Shell.Window[CP.Constants_MarkerStyle], style.Marker.Style);
                Controller.SetTLWeightValue(((EngineToolbarManager)CP.Controller.GetLinksBarManager())[CP.Constants_Line_Marker_Link], style.Line.Width, 2);
                // The marker size is converted from HiMetric units to pixels, and a null size is
                // passed through as null.
                Controller.SetTLWeightValue((UIToolItem)Shell.Window.GetTool(CP.Constants_Marker_Size), (style.Marker.Size != null ? (float?)Conv.HiMetricsToPixel((float)style.Marker.Size) : null), 1);
            }
        }
    }
}
