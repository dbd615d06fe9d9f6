namespace Wizard2004
{
    public partial class HorizontalStackedBarChartPolicy
    {
        public HorizontalStackedBarChartPolicy()
        {
        }
    }
}
