namespace Wizard2004
{
    public partial class HorizontalClusterBarChartPolicy
    {
        public HorizontalClusterBarChartPolicy()
        {
        }
    }
}
