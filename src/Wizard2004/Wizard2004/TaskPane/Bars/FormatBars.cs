/*
 * Hosts a tabbed editor for bar formatting: a visibility grid, a style grid, and an options tab
 * that stacks sort, totals, width and gap controls. SetChartPolicy hands the chart policy to each
 * child and keeps a tab only when its child reports that it applies. A policy that isn't
 * IFormatBars clears every tab and returns false. Change events from the children and from the
 * bar-width presenter all surface as this control's single value-changed notification. Switching
 * between the visibility and style tabs either carries the selected bar across or resets to the
 * first row, depending on whether fb is IDataSets.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Bars {
    public partial class FormatBars : BaseValueChangedControl {
        /// <summary>
        /// Drives ucBarWidth; its Present result decides whether the width control is shown.
        /// </summary>
        private BarWidthPresenter barWidthPresenter;
        
        public FormatBars() {
            InitializeComponent();
            
            // One subscription on FormatBars then sees edits from any tab; for sorting, the inner
            // ucSortBarsControl is hooked rather than its wrapper.
            ucBarsVisibilityGrid.ValueChanged += RiseValueChanged;
            uxBarsOptionsSortControl.ucSortBarsControl.ValueChanged += RiseValueChanged;
            ucBarGaps.ValueChanged += RiseValueChanged;
            ucBarTotals.ValueChanged += RiseValueChanged;
            ucBarStyleControl.ValueChanged += RiseValueChanged;
            
            barWidthPresenter = new BarWidthPresenter(ucBarWidth);
            // Width edits come back as presenter model updates, not as a ValueChanged event, so
            // they get their own handler.
            barWidthPresenter.ModelUpdated += BarWidthPresenter_ModelUpdated;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            tabVisibility.Dispose();
            tabBarOptions.Dispose();
            base.Dispose(disposing);
        }

        public override bool SetChartPolicy(IChartPolicy cp) {
            if (cp is IFormatBars) {
                // Tab Visibility
                if (uxTabControl.SelectedTabPage == tabVisibility) {
                    // Rebinding the tab the user is looking at would otherwise lose the focused
                    // row, so SetSelectedRow restores it.
                    SetSelectedRow(ucBarsVisibilityGrid.GridView, ucBarsVisibilityGrid, cp, tabVisibility);
                } else {
                    uxTabControl.AddOrRemoveTab(tabVisibility, ucBarsVisibilityGrid.SetChartPolicy(cp));
                }
                
                // Bar Options tab
                uxTabControl.AddOrRemoveTab(tabBarOptions, InitTabOptions(cp));
            } else {
                // Any later IFormatBars policy re-adds the needed tabs through AddOrRemoveTab.
                uxTabControl.TabPages.Clear();
                
                return false;
            }

            
            // The style tab depends on IBarTotals, independently of the IFormatBars check above.
            if (cp is IBarTotals) {
                // Tab Style
                if (uxTabControl.SelectedTabPage == tabStyle) {
                    SetSelectedRow(ucBarStyleControl.GridView, ucBarStyleControl, cp, tabStyle);
                } else {
                    uxTabControl.AddOrRemoveTab(tabStyle, ucBarStyleControl.SetChartPolicy(cp));
                }
            } else {
                uxTabControl.AddOrRemoveTab(tabStyle, false);
            }
            
            return true;
        }

        private void SetSelectedRow(DevExpress.XtraGrid.Views.Grid.GridView gridView, BaseValueChangedControl control, IChartPolicy cp, DevExpress.XtraTab.XtraTabPage tabPage) {
            // Example: 5 rows focused on handle 3, still 5 rows after rebinding, so handle 3 is
            // refocused; if rebinding gives 4 rows, focus falls back to row 0.
            int count = 0;
            int focusedRowHandle = 0;
            if (gridView.RowCount > 0) {
                count = gridView.RowCount;
                focusedRowHandle = gridView.FocusedRowHandle;
            }
            
            uxTabControl.AddOrRemoveTab(tabPage, control.SetChartPolicy(cp));

            if (gridView.RowCount == count) {
                gridView.SelectRow(focusedRowHandle);
                gridView.FocusedRowHandle = focusedRowHandle;
            } else {
                gridView.SelectRow(0);
                gridView.FocusedRowHandle = 0;
            }
        }


        /// <summary>
        /// Each child's SetChartPolicy both loads the policy and reports whether it applies, and
        /// that result sets the child's visibility.
        /// </summary>
        private bool InitTabOptions(IChartPolicy chart) {
            bool barsOptionsShown = uxBarsOptionsSortControl.ucSortBarsControl.SetChartPolicy(chart);
            uxBarsOptionsSortControl.Visible = barsOptionsShown;
            uxBarsOptionsSortControl.ucSortBarsControl.Visible = barsOptionsShown;
            
            bool barTotalsShown = ucBarTotals.SetChartPolicy(chart);
            ucBarTotals.Visible = barTotalsShown;

            bool barGapsShown = ucBarGaps.SetChartPolicy(chart);
            ucBarGaps.Visible = barGapsShown;

            // Width counts toward keeping the tab whenever the chart implements IBarUserWidths,
            // while the control's visibility comes from Present.
            bool barWidthShown = chart is IBarUserWidths;
            ucBarWidth.Visible = barWidthPresenter.Present(chart as IBarUserWidths);

            // The options tab is dropped only when none of the four sections applies.
            return barsOptionsShown || barTotalsShown || barGapsShown || barWidthShown;
        }


        private void BarWidthPresenter_ModelUpdated(object sender, EventArgs e) {
            // Updates raised while initializing is set are not reported as value changes.
            if (initializing) {
                return;
            }
            OnValueChanged();
        }


        private void uxTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            // A null page or previous page leaves nothing to sync between the grids.
            if (e.Page == null || e.PrevPage == null) {
                return;
            }
            
            if (!(fb is IDataSets)) {
                // ucStyle --> ucBarsVisibilityGrid
                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabStyle)) {
                    // The selected bar's object index is read from the tab being left and selected
                    // in the tab being entered.
                    int selectedRowIndex = ucBarStyleControl.GetSelectedBarsIndex();
                    ucBarsVisibilityGrid.SelectRowFromPreviousTabByObjectIndex(selectedRowIndex);
                }
                
                // ucBarsVisibilityGrid --> ucStyle
                if (e.Page.Equals(tabStyle) && e.PrevPage.Equals(tabVisibility)) {
                    int selectedRowIndex = ucBarsVisibilityGrid.GetSelectedBarsIndex();
                    ucBarStyleControl.SelectRowFromPreviousTabByObjectIndex(selectedRowIndex);
                }
            } else {
                // ucBarsVisibilityGrid --> ucStyle
                if (e.Page.Equals(tabStyle) && e.PrevPage.Equals(tabVisibility)) {
                    // For IDataSets, selection is not carried across; the entered grid starts at
                    // its first row.
                    ucBarStyleControl.SelectFirstRow();
                }

                // ucStyle --> ucBarsVisibilityGrid
                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabStyle)) {
                    ucBarsVisibilityGrid.SelectFirstRow();
                }

                if (e.Page.Equals(tabVisibility) && e.PrevPage.Equals(tabStyle)) {
                    ucBarsVisibilityGrid.SelectFirstRow();
                }
            }
        }
    }
}
