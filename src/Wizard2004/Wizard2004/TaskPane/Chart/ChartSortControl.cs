/*
 * Shows the series and bars sort sub-controls, each given the same fb, and forwards their
 * ValueChanged events.
 */
namespace Wizard2004.TaskPane.Chart
{
    public partial class ChartSortControl : BaseValueChangedControl
    {
        public ChartSortControl()
        {
            InitializeComponent();

            uxSortSeriesControl.ValueChanged += RiseValueChanged;
            uxSortBarsControl.ValueChanged += RiseValueChanged;
        }

        protected override bool SetControls()
        {
            // Both calls run before combining, so each group is shown only if its control accepts
            // the policy.
            bool r1 = uxSortSeriesControl.SetChartPolicy(fb);
            bool r2 = uxSortBarsControl.SetChartPolicy(fb);

            uxSeriesGroup.Visible = r1;
            uxBarsGroup.Visible = r2;
            return r1 || r2;
        }
    }
}
