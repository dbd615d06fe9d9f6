/*
 * Lets the user edit a chart's axis layout (orientation, axis side swaps and categorical reverse)
 * on the object held in fb, when that object implements IChartAxesLayout. SetControls copies the
 * policy into the controls, and SaveChanges writes the control states back. The four orientation
 * CheckButtons behave as a radio group through uxOrientation_CheckedChanged, which uses the
 * initializing flag to ignore the events its own changes cause. The designer wires that handler to
 * all four buttons, and the constructor wires the three checkboxes to OnEditValueChanged.
 */
using System;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Chart
{
    public partial class ChartAxesLayout : BaseValueChangedControl
    {
        /// <summary>
        /// This is null when fb is null or does not implement IChartAxesLayout; SetControls and
        /// SaveChanges then return false and change nothing.
        /// </summary>
        IChartAxesLayout chartPolicy { get { return fb as IChartAxesLayout; } }
        public ChartAxesLayout()
        {
            InitializeComponent();
            uxSwapXAxis.EditValueChanged += OnEditValueChanged;
            uxSwapYAxis.EditValueChanged += OnEditValueChanged;
            uxReverseX.EditValueChanged += OnEditValueChanged;
        }

        protected override bool SetControls()
        {
            if (chartPolicy == null)
                return false;

            // SupportedOrientations is tested bit by bit, so Vertical|Horizontal enables only the
            // two unflipped buttons.
            uxVertical.Enabled = (chartPolicy.SupportedOrientations & ChartOrientation.Vertical) != 0;
            uxHorizontal.Enabled = (chartPolicy.SupportedOrientations & ChartOrientation.Horizontal) != 0;
            uxVerticalFlipped.Enabled = (chartPolicy.SupportedOrientations & ChartOrientation.VerticalFlipped) != 0;
            uxHorizontalFlipped.Enabled = (chartPolicy.SupportedOrientations & ChartOrientation.HorizontalFlipped) != 0;


            // Only the button equal to the current orientation ends up checked.
            uxVertical.Checked = chartPolicy.ChartOrientation == ChartOrientation.Vertical;
            uxHorizontal.Checked = chartPolicy.ChartOrientation == ChartOrientation.Horizontal;
            uxVerticalFlipped.Checked = chartPolicy.ChartOrientation == ChartOrientation.VerticalFlipped;
            uxHorizontalFlipped.Checked = chartPolicy.ChartOrientation == ChartOrientation.HorizontalFlipped;

            // swap axis
            uxSwapXAxis.Visible = chartPolicy.SupportXaxisSidesSwap;
            uxSwapYAxis.Visible = chartPolicy.SupportYaxisSidesSwap;
            uxSwapXAxis.Checked = chartPolicy.XaxisSidesSwap;
            uxSwapYAxis.Checked = chartPolicy.YaxisSidesSwap;

            // リバース設定
            uxReverseX.Visible = chartPolicy.SupportCategoricalReverse;
            uxReverseX.Checked = chartPolicy.CategoricalIsReverse;

            return true;
        }

        protected override bool SaveChanges()
        {
            if (chartPolicy == null)
                return false;

            chartPolicy.CategoricalIsReverse = uxReverseX.Checked;
            chartPolicy.XaxisSidesSwap = uxSwapXAxis.Checked;
            chartPolicy.YaxisSidesSwap = uxSwapYAxis.Checked;

            // orientation
            if (uxVertical.Checked)
                chartPolicy.ChartOrientation = ChartOrientation.Vertical;
            else if (uxHorizontal.Checked)
                chartPolicy.ChartOrientation = ChartOrientation.Horizontal;
            else if (uxVerticalFlipped.Checked)
                chartPolicy.ChartOrientation = ChartOrientation.VerticalFlipped;
            else if (uxHorizontalFlipped.Checked)
                chartPolicy.ChartOrientation = ChartOrientation.HorizontalFlipped;

            return true;
        }

        private void uxOrientation_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            CheckButton cb = sender as CheckButton;
            // Clicking the checked button unchecks it, so it is checked again under the guard; the
            // group keeps one selection and no change is reported.
            if (!cb.Checked)
            {
                initializing = true;
                cb.Checked = true;
                initializing = false;
                return;
            }

            // Unchecking each sibling fires this handler again; the flag makes those calls return
            // at once.
            initializing = true;
            if (cb != uxVertical)
                uxVertical.Checked = false;
            if (cb != uxHorizontal)
                uxHorizontal.Checked = false;
            if (cb != uxVerticalFlipped)
                uxVerticalFlipped.Checked = false;
            if (cb != uxHorizontalFlipped)
                uxHorizontalFlipped.Checked = false;
            initializing = false;

            // The change is raised only once the group is consistent, and then the controls are
            // refreshed from the policy.
            OnValueChanged();
            SetControls();
        }

    }
}
