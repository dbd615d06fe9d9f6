/*
 * Lets the user choose how chart series are ordered: first-to-last, reversed, by size, or a custom
 * order picked in a popup editor. SetControls reads the current order from fb through
 * ISeriesSorting, relabels the options for the chart's dimension and type, and checks the matching
 * option. The CheckedChanged handlers write a newly chosen order straight to the sorting object
 * and then raise OnValueChanged. SaveChanges copies only the positive-numbers flag.
 */
#region Using directives

using System;
using System.ComponentModel;

using DevExpress.XtraEditors.Repository;

#endregion

namespace Wizard2004.TaskPane.Series {
    public partial class SortSeriesControl : BaseValueChangedControl {

        [DefaultValue("Sort"), Browsable(true)]
        public SortSeriesControl() {
            InitializeComponent();
      
            // Every edit's value change and every change from the custom-sort editor is forwarded
            // through this control's change handlers.
            checkEditPositiveNumbersOrder.EditValueChanged += OnEditValueChanged;
            ucCustomSortSeries.CustomSortChanged += OnCustomSort;

            uxFirstOnBottom.EditValueChanged += OnEditValueChanged;
            uxFirstOnTop.EditValueChanged += OnEditValueChanged;
            uxBiggestOnBottom.EditValueChanged += OnEditValueChanged;
            uxBiggestOnTop.EditValueChanged += OnEditValueChanged;
        }

        /// <summary>
        /// Both views are as-casts of fb, so each is null when fb does not implement that
        /// interface.
        /// </summary>
        private ISeriesSorting seriesSorting { get { return fb as ISeriesSorting; } }
        private ISeriesChart seriesChart { get { return fb as ISeriesChart; } }

        protected override bool SetControls() {
            if (seriesSorting == null) return false;

            // Two-dimensional charts get left/right wording, bubble charts get back/front wording
            // with the biggest-on-top option hidden, and all other charts get bottom/top wording.
            if (seriesSorting.Dimension == DimensionEnum.Two) {
                uxFirstOnBottom.Text = Resources.First_on_Left;
                uxFirstOnTop.Text = Resources.First_on_Right;
                uxBiggestOnBottom.Text = Resources.Biggest_on_Left1;
                uxBiggestOnTop.Text = Resources.Biggest_on_Right1;
                uxBiggestOnTop.Visible = true;
            }
            else if (fb is BubbleChartPolicy) {
                uxFirstOnBottom.Text = Resources.First_in_Back;
                uxFirstOnTop.Text = Resources.First_in_Front;
                uxBiggestOnBottom.Text = Resources.Biggest_in_Back;
                uxBiggestOnTop.Visible = false;
            }
            else {
                uxFirstOnBottom.Text = Resources.First_on_Bottom;
                uxFirstOnTop.Text = Resources.First_on_Top;
                uxBiggestOnBottom.Text = Resources.Biggest_on_Bottom1;
                uxBiggestOnTop.Text = Resources.Biggest_on_Top1;
                uxBiggestOnTop.Visible = true;
            }

            // The five options share RadioGroupIndex 1, so checking the one that matches the
            // stored order clears the others; an order matching none of these leaves the current
            // checks as they are.
            if (seriesSorting.SeriesSortOrder == SortTypeEnum.Decreasing)
                uxBiggestOnBottom.Checked = true;
            if (seriesSorting.SeriesSortOrder == SortTypeEnum.Increasing)
                uxBiggestOnTop.Checked = true;
            if (seriesSorting.SeriesSortOrder == SortTypeEnum.InitialValues)
                uxFirstOnBottom.Checked = true;
            if (seriesSorting.SeriesSortOrder == SortTypeEnum.InversedValues)
                uxFirstOnTop.Checked = true;
            if (seriesSorting.SeriesSortOrder == SortTypeEnum.Custom)
                uxCustom.Checked = true;

            // The flag is loaded for every chart but shown only for stacked bar charts.
            checkEditPositiveNumbersOrder.Visible = fb is StackedBarChartPolicy;
            checkEditPositiveNumbersOrder.Checked = seriesSorting.PositiveNumbersReversedOrder;

            return true;
        }

        /// <summary>
        /// The sort order is not copied here because the option handlers already write it when the
        /// user picks an option.
        /// </summary>
        protected override bool SaveChanges() {
            if (seriesSorting == null) return false;             

            seriesSorting.PositiveNumbersReversedOrder = checkEditPositiveNumbersOrder.Checked;
            return true;
        }


        #region Custom Sort
        /// <summary>
        /// Opening the popup refills the editor with the series to display and the current order;
        /// nothing is filled when fb is not an ISeriesChart.
        /// </summary>
        private void popupContainerEditSeriesCustomSort_Click(object sender, EventArgs e) {
            if (seriesChart != null) {
                ucCustomSortSeries.FillDataSet(seriesChart.SeriesToDisplay, seriesSorting.SeriesSortOrder);
            }
        }

        #region ucCustomSortSeries events

        /// <summary>
        /// A custom order from the editor selects the custom option and stores Custom before the
        /// change is passed on.
        /// </summary>
        protected void OnCustomSort(object sender, EventArgs e) {
            uxCustom.Checked = true;
            seriesSorting.SeriesSortOrder = SortTypeEnum.Custom;
            OnValueChanged(sender, e);
        }

        #endregion

        #region Sort
        private void uxFirstOnBottom_CheckedChanged(object sender, EventArgs e) {
            // IsModified is false when Checked is set from code, as in SetControls, so loading the
            // stored order neither writes it back nor raises a change.
            if (!uxFirstOnBottom.IsModified) return;
            // The option being unchecked by a switch in its radio group leaves the order alone;
            // only the newly checked option sets it.
            if (uxFirstOnBottom.Checked)
                seriesSorting.SeriesSortOrder = SortTypeEnum.InitialValues;
            OnValueChanged();
        }
        private void uxFirstOnTop_CheckedChanged(object sender, EventArgs e) {
            if (!uxFirstOnTop.IsModified) return;
            if(uxFirstOnTop.Checked)
                seriesSorting.SeriesSortOrder = SortTypeEnum.InversedValues;
            OnValueChanged();
        }
        private void uxBiggestOnTop_CheckedChanged(object sender, EventArgs e) {
            if (!uxBiggestOnTop.IsModified) return;
            if(uxBiggestOnTop.Checked)
                seriesSorting.SeriesSortOrder = SortTypeEnum.Increasing;
            OnValueChanged();
        }
        private void uxBiggestOnBottom_CheckedChanged(object sender, EventArgs e) {
            if (!uxBiggestOnBottom.IsModified) return;
            if(uxBiggestOnBottom.Checked)
                seriesSorting.SeriesSortOrder = SortTypeEnum.Decreasing;
            OnValueChanged();
        }
        private void uxCustom_CheckedChanged(object sender, EventArgs e) {
            if (!uxCustom.IsModified) return;
            if (uxCustom.Checked)
                seriesSorting.SeriesSortOrder = SortTypeEnum.Custom;
            OnValueChanged();
        }
        #endregion

        #endregion
    }
}
