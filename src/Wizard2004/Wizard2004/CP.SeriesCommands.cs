/*
 * Keeps chart series and the Shell.Window menu and toolbar items (looked up by ID) in step in both
 * directions. The display methods take an AreaStyleMuliselect built from the selection and set the
 * Enabled, Checked and Value of the border items; a null selection disables and clears them. The
 * command methods read the checked state of items, write it into the series of chartPolicy, and
 * finish with RecalculateAndPushIntoUndoStack. The border style write is bracketed by the shared
 * borderStyleUpdating flag.
 */
using System.Collections;

namespace Wizard2004
{
    public partial class CP
    {
        private void displayAreaStyleMuliselect(AreaStyleMuliselect ams)
        {
            // Enabling comes first so that a null selection still disables and clears the border
            // items (EnableAreaSeriesStyleMenuItems(false)) before the early return.
            EnableAreaSeriesStyleMenuItems(ams != null);
            if (ams == null)
                return;

            // Chained assignment: all four items take the single value of
            // Border.AllowPartialBorder.
            Shell.Window[IDs.PARTIAL_BORDER_TOOLBAR].Visible =
            Shell.Window[IDs.PARTIAL_BORDER_MENU].Visible =
            Shell.Window[IDs.PARTIAL_BORDER_SEPARATOR].Visible =
            Shell.Window[IDs.VISIBILITY_TOPLINE].Visible = ams.Border.AllowPartialBorder;
            Shell.Window[IDs.PIE_BORDER_STYLE_ALL].Checked = ams.AllBorderCustom != true;

            // Each side item is checked only when its value equals true; any other value leaves it
            // unchecked.
            Shell.Window[IDs.PIE_BORDER_STYLE_TOP].Checked = ams.AllTopVisible == true;
            Shell.Window[IDs.PIE_BORDER_STYLE_BOTTOM].Checked = ams.AllBottomVisible == true;
            Shell.Window[IDs.PIE_BORDER_STYLE_LEFT].Checked = ams.AllLeftVisible == true;
            Shell.Window[IDs.PIE_BORDER_STYLE_RIGHT].Checked = ams.AllRightVisible == true;
            // borderStyleUpdating is true only while PIE_BORDER_STYLE.Value is written and is
            // reset straight after, so code reading the flag can tell this change came from here.
            borderStyleUpdating = true;
            // When the selected styles differ, the value is set to null so no single style is
            // shown.
            if (ams.BorderStyleTheSame)
                Shell.Window[IDs.PIE_BORDER_STYLE].Value = (int)ams.BorderStyle.Value;
            else
                Shell.Window[IDs.PIE_BORDER_STYLE].Value = null;

            borderStyleUpdating = false;

            // Each flag is set if any visible selected series qualifies, and hidden series are
            // skipped; GraphAndTable sets both. Example: one visible Graph series and one visible
            // Table series check both items; an empty selection leaves both unchecked.
            bool visibilities = false;
            bool tabulars = false;
            foreach (ISeries s in chartPolicy.SelectedSeries)
            {
                if (!s.Visible)
                    continue;

                if (s.DataTableFormat == DataTableFormatEnum.Graph || s.DataTableFormat == DataTableFormatEnum.GraphAndTable)
                    visibilities = true;

                if (s.DataTableFormat == DataTableFormatEnum.Table || s.DataTableFormat == DataTableFormatEnum.GraphAndTable)
                    tabulars = true;
            }
            Shell.Window[IDs.PIE_CHART_VISIBLE_AND_BELOW].Checked = visibilities;
            Shell.Window[IDs.PIE_CHART_TABULAR_VALUES_AND_BELOW].Checked = tabulars;
        }

        /// <summary>
        /// Disabling also blanks the width values and unchecks the frame item; enabling leaves
        /// their current values alone.
        /// </summary>
        private void enableBorderMenuItems(bool enable)
        {
            Shell.Window[IDs.AREA_BORDER_STYLE].Enabled =
            Shell.Window[IDs.AREA_BORDER_LEVEL].Enabled =
                Shell.Window[IDs.AREA_BORDER_WIDTH_TOOLBAR].Enabled =
                Shell.Window[IDs.AREA_BORDER_STYLE_TOP].Enabled =
                Shell.Window[IDs.AREA_BORDER_STYLE_BOTTOM].Enabled =
                Shell.Window[IDs.AREA_BORDER_STYLE_LEFT].Enabled =
                Shell.Window[IDs.AREA_BORDER_STYLE_RIGHT].Enabled = enable;
            if (!enable)
            {
                Shell.Window[IDs.AREA_BORDER_WIDTH_1].Value =
                Shell.Window[IDs.AREA_BORDER_WIDTH_2].Value =
                Shell.Window[IDs.AREA_BORDER_WIDTH_7].Value =
                Shell.Window[IDs.AREA_BORDER_WIDTH_COLOR].Value = null;
                Shell.Window[IDs.AREA_BORDER_WIDTH_FRAME].Checked = false;
            }
        }

        public void EnableAreaSeriesStyleMenuItems(bool enable)
        {
            Shell.Window[IDs.PIE_BORDER_STYLE].Enabled =
            Shell.Window[IDs.PIE_BORDER_LEVEL].Enabled =
                Shell.Window[IDs.PIE_BORDER_WIDTH_TOOLBAR].Enabled =
                Shell.Window[IDs.PIE_BORDER_WIDTH_COLOR].Enabled =
                Shell.Window[IDs.PIE_BORDER_WIDTH_FRAME].Enabled =
                Shell.Window[IDs.PIE_BORDER_SIDES].Enabled = enable;
            // Disabling clears every side check, the frame check and the style value, so no stale
            // state shows while the items are off.
            if (!enable)
            {
                Shell.Window[IDs.PIE_BORDER_STYLE_TOP].Checked =
                Shell.Window[IDs.PIE_BORDER_STYLE_BOTTOM].Checked =
                Shell.Window[IDs.PIE_BORDER_STYLE_LEFT].Checked =
                Shell.Window[IDs.PIE_BORDER_STYLE_ALL].Checked =
                Shell.Window[IDs.PIE_BORDER_STYLE_RIGHT].Checked =
                Shell.Window[IDs.PIE_BORDER_WIDTH_FRAME].Checked = false;
                Shell.Window[IDs.PIE_BORDER_STYLE].Value = null;
            }
        }
        private void displayAreaBarStyleMuliselect(AreaStyleMuliselect ams)
        {
            // Only the separation colour and border width items depend on whether a selection
            // exists.
            EnableAreaBarStyleMenuItems(ams != null);
        }
        public void EnableAreaBarStyleMenuItems(bool enable)
        {
            Shell.Window[IDs.SEPARATION_COLOR].Enabled = enable;
            Shell.Window[IDs.BORDER_WIDTH].Enabled = enable;
        }

        public void SeriesShowOn()
        {
            bool showHideOnGraph;
            // A series counts as shown when either the graph item or the text item is checked.
            if (Shell.Window[IDs.SHOW_HIDE_ON_GRAPH].Checked) showHideOnGraph = true;
            else showHideOnGraph = Shell.Window[IDs.SHOW_HIDE_ON_TEXT].Checked;
            // Both position items checked gives GraphAndTable, only bottom-or-left gives Table,
            // and any other case, including only top-or-right, keeps Graph.
            DataTableFormatEnum dataTableFormat = DataTableFormatEnum.Graph;
            if (Shell.Window[IDs.SHOW_ON_TOP_OR_RIGHT].Checked
                && Shell.Window[IDs.SHOW_ON_BOTTOM_OR_LEFT].Checked)
            {
                dataTableFormat = DataTableFormatEnum.GraphAndTable;
            }
            else if (Shell.Window[IDs.SHOW_ON_BOTTOM_OR_LEFT].Checked)
            {
                dataTableFormat = DataTableFormatEnum.Table;
            }

            // Applies to every series in SeriesList, not only the selected ones.
            foreach (ISeries series in ((ISeriesChart)chartPolicy).SeriesList)
            {
                series.Visible = showHideOnGraph;
                series.DataTableFormat = dataTableFormat;
                if (!series.Visible ||
                    series.DataTableFormat == DataTableFormatEnum.Graph)
                    MarkPotentiallyAffected(series.Name);
            }

            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_Visibility);

            // Runs after the recalculation; when the chart-visible item is unchecked, the
            // selection is dropped.
            if (!Shell.Window[IDs.CHART_VISIBLE_AND_BELOW].Checked)
            {
                chartPolicy.DeselectAll();
            }
        }
        public void SeriesIncludeInTotal()
        {
            // The one checked value is copied to every series in the list.
            bool value = Shell.Window[IDs.ADD_IN_SUM_TOP].Checked;
            foreach (ISeries series in ((ISeriesChart)chartPolicy).SeriesList)
            {
                series.IncludeInTotal = value;
            }

            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_IncludeIn_Total);
        }

        public void SeriesIncludeInSort()
        {
            bool value = Shell.Window[IDs.INCLUDE_IN_SORT].Checked;
            // Checking the include item clears both exclusion items; unchecking it leaves them as
            // they are.
            if (value)
            {
                Shell.Window[IDs.SORT_EXCLUDED_TOP].Checked = false;
                Shell.Window[IDs.SORT_EXCLUDED_BOTTOM].Checked = false;
            }
            // Only StackedBarSeries entries in the selection are changed; other series are passed
            // over.
            foreach (Series series in chartPolicy.SelectedSeries)
            {
                if (series is StackedBarSeries sbs)
                    sbs.IncludeInSort = value;
            }

            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_IncludeIn_Total);
        }

        public void SeriesExcludedFromSortOnTop()
        {
            foreach (Series series in chartPolicy.SelectedSeries)
            {
                if (series is StackedBarSeries sbs)
                {
                    // Nothing changes in a series when the item is unchecked, but the
                    // recalculation and undo push still run.
                    if (Shell.Window[IDs.SORT_EXCLUDED_TOP].Checked)
                    {
                        Shell.Window[IDs.INCLUDE_IN_SORT].Checked = false;
                        Shell.Window[IDs.SORT_EXCLUDED_BOTTOM].Checked = false;
                        sbs.IncludeInSort = false;
                        // -1 marks exclusion at the top; the bottom command uses 1.
                        sbs.ExcludedFromSortPosition = -1;
                    }
                }
            }

            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_IncludeIn_Total);
        }
        public void SeriesExcludedFromSortOnBottom()
        {
            foreach (Series series in chartPolicy.SelectedSeries)
            {
                if (series is StackedBarSeries sbs)
                {
                    if (Shell.Window[IDs.SORT_EXCLUDED_BOTTOM].Checked)
                    {
                        Shell.Window[IDs.INCLUDE_IN_SORT].Checked = false;
                        Shell.Window[IDs.SORT_EXCLUDED_TOP].Checked = false;
                        sbs.IncludeInSort = false;
                        // 1 marks exclusion at the bottom, matching -1 for the top.
                        sbs.ExcludedFromSortPosition = 1;
                    }

                }
            }

            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_IncludeIn_Total);
        }

        private void SeriesUseOwnStartAngle()
        {
            // Every selected series is cast to PieSeries here, and each one's IsHighlighted takes
            // the USE_START_ANGLE checked state.
            foreach (PieSeries series in chartPolicy.SelectedSeries)
            {
                series.IsHighlighted = Shell.Window[IDs.USE_START_ANGLE].Checked;
            }

            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_Highlight);
        }
        public void initFormatBarsMenus()
        {
            // Subscribers run before the visibility of the bar items is set.
            if (OnInitFormatBarsMenu != null)
                OnInitFormatBarsMenu();

            // Manage-codes is shown only when the policy implements IPlaceHolderBars and is also a
            // BarMekkoChartPolicy.
            Shell.Window[IDs.BAR_MANAGE_CODES].Visible = chartPolicy is IPlaceHolderBars && chartPolicy is BarMekkoChartPolicy;
            Shell.Window[IDs.BAR_SORT].Visible = chartPolicy is IBarSorting;
            Shell.Window[IDs.BAR_USER_WIDTHS].Visible = chartPolicy is IBarUserWidths;

            // Called last, after the item visibility above has been set.
            SetSelectedBarsMenu();
        }
    }
}
