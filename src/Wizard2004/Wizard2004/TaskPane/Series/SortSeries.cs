/*
 * Edits series sort settings on the base class's fb object whenever it implements ISeriesSorting.
 * SetControls loads the saved sort order and the positive-number flag into the radio group and
 * check box, and SaveChanges writes them back. Picking an order in the custom-sort popup selects
 * the fifth radio item and reports a value change. The expander check box resizes the whole
 * control between a collapsed and an expanded height.
 */
namespace Wizard2004.TaskPane.Series
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class SortSeries : BaseValueChangedControl
    {
        /// <summary>
        /// Null when fb does not implement ISeriesSorting; SetControls and SaveChanges then return
        /// false and touch nothing.
        /// </summary>
        private ISeriesSorting seriesSorting
        {
            get { return fb as ISeriesSorting; }
        }

        /// <summary>
        /// Cast separately because only ISeriesChart supplies the series list that the custom-sort
        /// popup is filled from.
        /// </summary>
        private ISeriesChart seriesChart
        {
            get { return fb as ISeriesChart; }
        }

        [DefaultValue("Sort")]
        [Browsable(true)]
        public string Caption
        {
            get { return pnlSort.Text; }
            set { pnlSort.Text = value; }
        }

        public SortSeries()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, so values set while the designer
            // code runs raise no change events.
            uxSeriesSort.EditValueChanged += OnEditValueChanged;
            checkEditPositiveNumbersOrder.EditValueChanged += OnEditValueChanged;
            ucCustomSortSeries.CustomSortChanged += OnCustomSort;
        }

        protected override bool SetControls()
        {
            if (seriesSorting == null) return false;
            // Square charts label the first four sort items left/right, others top/bottom; item 4,
            // which OnCustomSort selects, keeps its resource text.
            if (seriesSorting.Dimension == DimensionEnum.Square)
            {
                uxSeriesSort.Properties.Items[0].Description = Resources.Biggest_on_Right1;
                uxSeriesSort.Properties.Items[1].Description = Resources.Biggest_on_Left1;
                uxSeriesSort.Properties.Items[2].Description = Resources.First_on_Left;
                uxSeriesSort.Properties.Items[3].Description = Resources.First_on_Right;
            }
            else
            {
                uxSeriesSort.Properties.Items[0].Description = Resources.Biggest_on_Top1;
                uxSeriesSort.Properties.Items[1].Description = Resources.Biggest_on_Bottom1;
                uxSeriesSort.Properties.Items[2].Description = Resources.First_on_Bottom;
                uxSeriesSort.Properties.Items[3].Description = Resources.First_on_Top;
            }

            // SaveChanges unboxes this value back to SortTypeEnum, so the radio items' values must
            // be SortTypeEnum values.
            uxSeriesSort.EditValue = seriesSorting.SeriesSortOrder;

            // The check box is shown only for stacked bar charts, but its value is loaded and
            // saved for every sorting policy.
            checkEditPositiveNumbersOrder.Visible = fb is StackedBarChartPolicy;
            checkEditPositiveNumbersOrder.Checked = seriesSorting.PositiveNumbersReversedOrder;
            return true;
        }

        protected override bool SaveChanges()
        {
            if (seriesSorting == null) return false;
            seriesSorting.SeriesSortOrder = (SortTypeEnum) uxSeriesSort.EditValue;
            seriesSorting.PositiveNumbersReversedOrder = checkEditPositiveNumbersOrder.Checked;
            return true;
        }

        private void popupContainerEditSeriesCustomSort_Click(object sender, EventArgs e)
        {
            // The popup is filled with the saved sort order, not the radio group's current
            // selection.
            if (seriesChart != null)
                ucCustomSortSeries.FillDataSet(seriesChart.SeriesToDisplay, seriesSorting.SeriesSortOrder);
        }

        protected void OnCustomSort(object sender, EventArgs e)
        {
            // OnValueChanged is called directly so the change is reported even when item 4 was
            // already selected and EditValue does not change.
            uxSeriesSort.EditValue = uxSeriesSort.Properties.Items[4].Value;
            OnValueChanged(uxSeriesSort, e);
        }

        private void uxExpand_CheckedChanged(object sender, EventArgs e)
        {
            // Copied into a List so that LINQ can run over the non-generic control collection.
            var controls = new List<Control>();
            foreach (Control control in pnlSort.Controls)
            {
                controls.Add(control);
            }
            // Collapsed height ends at the top of the highest visible child other than the
            // expander. Expanded height adds the summed heights of those children, for example top
            // 20 with heights 95 and 20 gives 135. Min throws if no such child is visible, so the
            // height is then left as it is.
            if (!controls.Any(c => c.Visible && c != uxExpand))
                return;
            var maxheight = controls.Where(c => c.Visible && c != uxExpand).Select(c => c.Height).Sum();
            var minTop = controls.Where(c => c.Visible && c != uxExpand).Select(c => c.Top).Min();
            if(!uxExpand.Checked)
                Height = minTop;
            else
                Height = minTop + maxheight;
        }

        public int ExpanderWidth
        {
            get
            {
                return uxExpand.Width;
            }
            set
            {
                uxExpand.Width = value;
            }
        }

        /// <summary>
        /// Setting this raises CheckedChanged when the value differs, which resizes the control.
        /// </summary>
        [DefaultValue(true)]
        public bool Expanded
        {
            get
            {
                return uxExpand.Checked;
            }
            set
            {
                uxExpand.Checked = value;
            }

        }

        /// <summary>
        /// Hiding the expander leaves the height alone, since the height sums exclude the expander
        /// anyway.
        /// </summary>
        [DefaultValue(true)]
        public bool ExpanderVisible
        {
            get
            {
                return uxExpand.Visible;
            }
            set
            {
                uxExpand.Visible = value;
            }

        }
    }
}
