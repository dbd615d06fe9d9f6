/*
 * Keeps a chart's bar-width source and a view's radio options and row list in step. Present stores
 * the chart, fills the list with series descriptions and refreshes the view, or hides the view
 * when the chart is null. A choice made in the view is written to the chart through
 * SetUserBarWidthRow and BarWidthType. OnValueChanged then reloads the view from the chart and
 * raises ModelUpdated.
 */
using System;
using System.Linq;

namespace Wizard2004
{
    public class BarWidthPresenter : PresenterBase<IBarWidthView>
    {
        public BarWidthPresenter(IBarWidthView view)
            : base(view)
        {
            View.OptionAutoIsSet += View_Auto_SelectedValueChanged;
            View.OptionRowIsSet += View_Row_SelectedValueChanged;
            View.SelectedIndexChanged += View_ItemRow_SelectedIndexChanged;
        }

        public event EventHandler<EventArgs> ModelUpdated;

        /// <summary>
        /// Refreshes the view from the chart before notifying listeners, so subscribers to
        /// ModelUpdated see a view that already matches the model.
        /// </summary>
        protected void OnValueChanged()
        {
            this.SetViewValues();
            if (this.ModelUpdated != null)
            {
                this.ModelUpdated(this, new EventArgs());
            }
        }

        /// <summary>
        /// SetViewValues and the handlers read this without a null check, so they depend on Present
        /// having stored a chart first.
        /// </summary>
        protected IBarUserWidths chart;

        /// <summary>
        /// Loads the values of the selected chart into the view.
        /// <remarks>When no matching chart is provided the view is hidden.</remarks>
        /// </summary>
        public bool Present(IBarUserWidths chart)
        {
            // The return value tells the caller whether the view is shown, which is true only for
            // a non-null chart.
            bool presented = chart != null;
            if (chart != null)
            {
                // Update the members
                this.chart = chart;

                // Ensure the view is visible
                this.View.Visible = true;

                // Update the view combobox list
                var rows = chart.Series.Values.OfType<ISeries>().Select(s => s.Description).ToList();
                // List positions follow the order of Series.Values, and they are the positions
                // later passed to GetByIndex when an item is picked.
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
        }

        protected override void SetViewValues()
        {
            View.BeginUpdate();

            // Computed maps to the auto option with no list selection (-1). Any other type selects
            // the row option and turns the stored row key into a list position; for example, a key
            // found at the second position of Series gives index 1.
            if (chart.BarWidthType == BarWidthTypeEnum.Computed)
            {
                View.OptionAuto = true;
                View.OptionRow = false;
                View.SelectedIndex = -1;
            }
            else
            {
                View.OptionAuto = false;
                View.OptionRow = true;
                View.SelectedIndex = chart.Series.IndexOfKey(chart.BarWidthRowIndex);
            }

            View.EndUpdate();
        }

        private void View_Auto_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.loadingView && this.View.OptionAuto)
            {
                this.chart.SetUserBarWidthRow(0); // select the first row as template
                this.chart.BarWidthType = BarWidthTypeEnum.Computed;
                this.OnValueChanged();
            }
        }

        private void View_Row_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.loadingView && this.View.OptionRow)
            {
                // Select the first row.
                var series = (ISeries)this.chart.Series.GetByIndex(0);
                this.chart.SetUserBarWidthRow(series.RowIndex);

                this.chart.BarWidthType = BarWidthTypeEnum.UserSpecified;
                this.OnValueChanged();
            }
        }

        private void View_ItemRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loadingView)
            {
                // -1 means no item is selected, so the chart is left unchanged.
                if (this.View.SelectedIndex != -1)
                {
                    // deselect the old barwidth series
                    if (chart.BarWidthType == BarWidthTypeEnum.UserSpecified)
                    {
                        ((StackedBarSeries)this.chart.Series[chart.BarWidthRowIndex]).UseAsBarWidths = false;
                    }

                    // select the new barwidth series
                    var series = (ISeries)this.chart.Series.GetByIndex(this.View.SelectedIndex);
                    // The new series is found by list position, while the old one above was found
                    // by its row key through the indexer; the new series' RowIndex becomes the
                    // stored key.
                    this.chart.SetUserBarWidthRow(series.RowIndex);
                    this.OnValueChanged();
                }
            }
        }
        #endregion
    }
}
