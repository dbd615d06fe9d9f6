/*
 * Shows a tabbed pane for formatting the series of a chart policy, where each tab hosts a
 * sub-control that binds to the policy and reports whether it applies. SetChartPolicy rebuilds the
 * tab set from those results, keeps the previously selected tab index when possible, and preserves
 * grid row focus on a tab that stays selected. Changes from every sub-control are forwarded as
 * this control's own ValueChanged. When the user switches between the visibility, data-set
 * visibility and style tabs, the selected row is carried across by index or by name.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Wizard2004.TaskPane
{
    public partial class FormatSeries : BaseValueChangedControl
    {
        /// <summary>
        /// True when the last SetChartPolicy call received a different policy object from the one
        /// held in fb.
        /// </summary>
        private bool newCp;

        public FormatSeries()
        {
            InitializeComponent();
            // Any edit in a sub-control is reported upward as a change of this whole pane; the
            // sort control's event lives on its inner uxSortSeriesControl.
            ucNormativeBand.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            uxSeriesOptionsSortControl.uxSortSeriesControl.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            ucSeriesVisibilityGrid.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            ucSeriesStyleControl.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            // The other-series control gets its own handler because its changes also need the
            // spreadsheet refreshed.
            ucOtherSeries.ValueChanged += new EventHandler<EventArgs>(ucOtherSeries_ValueChanged);
            ucDataSetVisibilityControl.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            ucScatterLineConnectionOrder.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            ucRegressionLinesControl.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);
            ucGroupStyleControl.ValueChanged += new EventHandler<EventArgs>(RiseValueChanged);

        }

        public override bool SetChartPolicy(IChartPolicy cp)
        {
            int tabIndex = -1;
            // Reference comparison: passing the same policy again skips clearing the tabs and
            // remembering the tab index.
            newCp = (this.fb != cp);
            if (newCp)
            {
                this.fb = cp;
                // Remembers the selected position by index, not by page, since the pages are
                // cleared and rebuilt next.
                if (uxTabControl.TabPages.Count > 0)
                {
                    tabIndex = uxTabControl.SelectedTabPageIndex;
                }
                uxTabControl.TabPages.Clear();
            }

            if (cp is ISeriesChart)
            {
                // On the selected tab, SetSelectedRow re-binds the grid while trying to keep the
                // user's focused row.
                if (uxTabControl.SelectedTabPage == tabVisibility)
                    SetSelectedRow(ucSeriesVisibilityGrid.GridView, ucSeriesVisibilityGrid, cp, tabVisibility);
                else
                    uxTabControl.AddOrRemoveTab(tabVisibility, ucSeriesVisibilityGrid.SetChartPolicy(cp));

                if (uxTabControl.SelectedTabPage == tabDataSetVisibility)
                    SetSelectedRow(ucDataSetVisibilityControl.GridView, ucDataSetVisibilityControl, cp, tabDataSetVisibility);
                else
                    uxTabControl.AddOrRemoveTab(tabDataSetVisibility, ucDataSetVisibilityControl.SetChartPolicy(cp));

                if (uxTabControl.SelectedTabPage == tabStyle)
                    SetSelectedRow(ucSeriesStyleControl.GridView, ucSeriesStyleControl, cp, tabStyle);
                else
                    uxTabControl.AddOrRemoveTab(tabStyle, ucSeriesStyleControl.SetChartPolicy(cp));

                // The group style tab applies only to bubble charts, and is shown only when the
                // policy uses data sets; otherwise it is removed.
                if (cp is BubbleChartPolicy)
                {
                    if (uxTabControl.SelectedTabPage == tabGroupStyle && (((XYChartPolicy)cp) as XYChartPolicy).UseDataSets)
                        SetSelectedRow(ucGroupStyleControl.GridView, ucGroupStyleControl, cp, tabGroupStyle);
                    else if (((XYChartPolicy)(cp as BubbleChartPolicy)).UseDataSets)
                        uxTabControl.AddOrRemoveTab(tabGroupStyle, ucGroupStyleControl.SetChartPolicy(cp));
                    else
                        uxTabControl.AddOrRemoveTab(tabGroupStyle, false);
                }

                uxTabControl.AddOrRemoveTab(tabOptions, InitTabOptions(cp));

                // For example, with index 4 remembered but only three tabs rebuilt, 4 < 3 fails
                // and the selection is left to the tab control.
                if (tabIndex != -1 && tabIndex < uxTabControl.TabPages.Count)
                    uxTabControl.SelectedTabPage = uxTabControl.TabPages[tabIndex];

                return true;
            }

            // Policies that are not series charts get no tabs, and false tells the caller this
            // pane does not apply.
            uxTabControl.TabPages.Clear();
            return false;
        }

        void SetSelectedRow(GridView gridView, BaseValueChangedControl control, IChartPolicy cp, XtraTabPage tabPage)
        {
            // An empty grid leaves both at 0, so a still-empty grid after re-binding is sent to
            // row 0.
            int rowsCount = 0;
            int selectedRow = 0;
            if (gridView.RowCount > 0)
            {
                rowsCount = gridView.RowCount;
                selectedRow = gridView.FocusedRowHandle;
            }
            uxTabControl.AddOrRemoveTab(tabPage, control.SetChartPolicy(cp));

            // Focus is restored only if the row count is unchanged; e.g. 5 rows with row 3
            // focused, still 5 after binding, row 3 is re-selected, but 6 rows resets focus to row
            // 0.
            if (gridView.RowCount == rowsCount)
            {
                gridView.SelectRow(selectedRow);
                gridView.FocusedRowHandle = selectedRow;
            }
            else
            {
                gridView.SelectRow(0);
                gridView.FocusedRowHandle = 0;
            }
        }

        bool InitTabOptions(IChartPolicy cp)
        {
            // Every sub-control is bound and its visibility set before the results are combined,
            // so no call is skipped as a || chain would do.
            bool isUcOtherSeriesSet = ucOtherSeries.SetChartPolicy(cp);
            ucOtherSeries.Visible = isUcOtherSeriesSet;
            bool isucRegressionLinesControlSet = ucRegressionLinesControl.SetChartPolicy(cp);
            ucRegressionLinesControl.Visible = isucRegressionLinesControlSet;
            bool isucScatterLineConnectionOrderSet = ucScatterLineConnectionOrder.SetChartPolicy(cp);
            ucScatterLineConnectionOrder.Visible = isucScatterLineConnectionOrderSet;
            bool isuxSortSeriesControl = uxSeriesOptionsSortControl.uxSortSeriesControl.SetChartPolicy(cp);
            uxSeriesOptionsSortControl.Visible = isuxSortSeriesControl;
            bool isucNormativeBandSet = ucNormativeBand.SetChartPolicy(cp);
            ucNormativeBand.Visible = isucNormativeBandSet;
            // The options tab is kept if at least one of its sub-controls applies to the policy.
            return isUcOtherSeriesSet || isucRegressionLinesControlSet || isucScatterLineConnectionOrderSet || isuxSortSeriesControl || isucNormativeBandSet;
        }

        void ucOtherSeries_ValueChanged(object sender, EventArgs e)
        {
            RiseValueChanged();
            // Raises the change first, then asks the current policy to refresh its spreadsheet.
            fb.UpdateSpreadSheet();
        }

        private void selectedPage_Changed(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Nothing is synchronised unless there is both a page being left and a page being
            // entered.
            if (e.Page == null || e.PrevPage == null) return;
            // Without data sets, rows correspond by series index across the visibility and style
            // grids.
            if (!(fb is IDataSets))
            {
                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabStyle))
                {
                    int activeSeriesIndex = ucSeriesStyleControl.GetSelectedSeriesIndex();
                    ucSeriesVisibilityGrid.SelectRowFromPreviousTabByObjectIndex(activeSeriesIndex);
                }
                if (e.Page.Equals(tabStyle) && e.PrevPage.Equals(tabVisibility))
                {
                    int selectedSeriesIndex = ucSeriesVisibilityGrid.GetSelectedSeriesIndex();
                    ucSeriesStyleControl.SelectRowFromPreviousTabByObjectIndex(selectedSeriesIndex);
                }
            }
            else
            {
                // With data sets, switching between the series visibility and style tabs resets
                // the target grid to its first row.
                if (e.Page.Equals(tabStyle) && e.PrevPage.Equals(tabVisibility))
                    ucSeriesStyleControl.SelectFirstRow();
                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabStyle))
                    ucSeriesVisibilityGrid.SelectFirstRow();
                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabStyle))
                    ucSeriesVisibilityGrid.SelectFirstRow();
                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabDataSetVisibility))
                    ucSeriesVisibilityGrid.SelectFirstRow();
                if (e.Page.Equals(tabDataSetVisibility) && e.PrevPage.Equals(tabVisibility))
                    ucDataSetVisibilityControl.SelectFirstRow();
                // Between the data-set visibility and style tabs, the matching row is found by
                // name rather than index.
                if (e.Page.Equals(tabDataSetVisibility) && e.PrevPage.Equals(tabStyle))
                {
                    string activeSeriesName = ucSeriesStyleControl.GetSelectedSeriesName();
                    ucDataSetVisibilityControl.SelectRowFromPreviousTabByObjectName(activeSeriesName);
                }
                if (e.Page.Equals(tabStyle) && e.PrevPage.Equals(tabDataSetVisibility))
                {
                    string dataSetName = ucDataSetVisibilityControl.GetSelectedSeriesName();
                    ucSeriesStyleControl.SelectRowFromPreviousTabByObjectName(dataSetName);
                }
            }
        }
    }
}
