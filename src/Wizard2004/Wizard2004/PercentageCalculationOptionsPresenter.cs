/*
 * Lets the user choose what a chart's 100 percent series is based on: a computed value, the grand
 * total, or a chosen row. Present accepts the chart only when it is non-null and reports
 * Series100PercentIsAvailable, and otherwise hides the view. SetViewLayout shows the grand-total
 * option only for charts that also implement IGrandTotal. Each view handler writes
 * Serie100PercentType and the row through SetUserSerie100PercentRow. OnValueChanged then reloads
 * the view from the chart and raises ModelUpdated.
 */
using System;
using System.Linq;

namespace Wizard2004
{
    public class PercentageCalculationOptionsPresenter : PresenterBase<IPercentageCalculationOptionsView>
    {
        public PercentageCalculationOptionsPresenter(IPercentageCalculationOptionsView view)
            : base(view)
        {
            View.OptionAutoIsSet += View_Auto_CheckedChanged;
            View.OptionGrandTotalIsSet += View_GrandTotal_CheckedChanged;
            View.OptionRowIsSet += View_Row_CheckedChanged;
            View.SelectedIndexChanged += View_ItemRow_SelectedIndexChanged;
        }

        // ModelUpdated
        public event EventHandler<EventArgs> ModelUpdated;

        protected void OnValueChanged()
        {
            // Reloading first lets SetViewValues reset the options from the chart's stored type
            // before listeners run.
            this.SetViewValues();
            if (this.ModelUpdated != null)
            {
                this.ModelUpdated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Set by Present and cleared when a chart is rejected; the other members use it without a
        /// null check.
        /// </summary>
        protected ISerie100Percent chart;

        /// <summary>
        /// Loads the values of the selected chart into the view.        
        /// <remarks>When no matching chart is provided the view is hidden.</remarks>
        /// </summary>
        public bool Present(ISerie100Percent chart)
        {
            // A chart that exists but has no 100 percent series available is treated like a null
            // chart: the field is cleared, the view is hidden and false is returned.
            bool presented = chart != null ? chart.Series100PercentIsAvailable : false;
            if (presented)
            {
                // Update the members
                this.chart = chart;

                // Ensure the view is visible
                this.View.Visible = true;

                // Update the view combobox list
                var rows = chart.Series.Values.OfType<ISeries>().Select(s => s.Description).ToList();
                View.Rows = rows;

                // Update the layout
                this.LayoutNeedsUpdate = true;
                this.UpdateView();
            }
            else
            {
                this.chart = null;
                this.View.Visible = false;
            }

            return presented;
        }
        
        #region Event Handling
        protected override void OnViewValueChanged()
        {
        }

        protected override void SetViewLayout()
        {
            this.View.GrandTotalVisible = this.chart is IGrandTotal;
        }

        protected override void SetViewValues()
        {
            this.View.BeginUpdate();

            // Each of the three stored types maps to one option. Only the row type produces a list
            // selection, found from the position of Serie100PercentRowIndex among the Series keys;
            // the other two types clear the selection to -1.
            if (chart.Serie100PercentType == Serie100PercentTypeEnum.Computed)
            {
                View.OptionAuto = true;
                View.OptionGrandTotal = false;
                View.OptionRow = false;
                View.SelectedIndex = -1;
            }
            else if (chart.Serie100PercentType == Serie100PercentTypeEnum.GrandTotal)
            {
                View.OptionAuto = false;
                View.OptionGrandTotal = true;
                View.OptionRow = false;
                View.SelectedIndex = -1;
            }
            else
            {
                View.OptionGrandTotal = false;
                View.OptionRow = false;
                View.OptionRow = true;
                View.SelectedIndex = chart.Series.IndexOfKey(this.chart.Serie100PercentRowIndex);

            }
            this.View.EndUpdate();
        }

        private void View_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.View.OptionAuto && !this.loadingView)
            {
                this.chart.SetUserSerie100PercentRow(0); // select the first row as template
                this.chart.Serie100PercentType = Serie100PercentTypeEnum.Computed;
                this.OnValueChanged();
            }
        }
        private void View_GrandTotal_CheckedChanged(object sender, EventArgs e)
        {
            // Like auto, grand total keeps no list selection; SetViewValues clears it to -1 once
            // OnValueChanged runs.
            if (this.View.OptionGrandTotal && !this.loadingView)
            {
                this.chart.SetUserSerie100PercentRow(0); // select the first row as template
                this.chart.Serie100PercentType = Serie100PercentTypeEnum.GrandTotal;
                this.OnValueChanged();
            }
        }
        private void View_Row_CheckedChanged(object sender, EventArgs e)
        {
            if (View.OptionRow && !this.loadingView)
            {
                // Select the first row.
                var series = (ISeries)this.chart.Series.GetByIndex(0);
                // The row option starts from the series at position 0 and stores that series'
                // RowIndex, not the literal 0 passed by the auto and grand-total handlers.
                this.chart.SetUserSerie100PercentRow(series.RowIndex);
                this.chart.Serie100PercentType = Serie100PercentTypeEnum.UserSpecified;
                this.OnValueChanged();
            }
        }
        private void View_ItemRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real selection is acted on. If the type is already UserSpecified, the flag on
            // the previously chosen series, found by its row key, is cleared before the series at
            // the new list position is stored.
            if (!this.loadingView && this.View.SelectedIndex != -1)
            {
                // deselect the old item
                if (this.chart.Serie100PercentType == Serie100PercentTypeEnum.UserSpecified)
                {
                    ((StackedBarSeries)this.chart.Series[this.chart.Serie100PercentRowIndex]).UseAsSerie100Percent = false;
                }

                // select the new item
                var series = (ISeries)this.chart.Series.GetByIndex(this.View.SelectedIndex);
                this.chart.SetUserSerie100PercentRow(series.RowIndex);
                this.OnValueChanged();
            }
        }

        #endregion
    }
}
