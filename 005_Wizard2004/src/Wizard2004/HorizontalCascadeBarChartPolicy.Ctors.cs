namespace Wizard2004
{
    public partial class HorizontalCascadeBarChartPolicy
    {
        public HorizontalCascadeBarChartPolicy()
        {
        }
    }
}
