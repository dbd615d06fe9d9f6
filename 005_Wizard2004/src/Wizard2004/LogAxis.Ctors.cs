namespace Wizard2004
{
    public partial class LogAxis
    {
        public LogAxis(DimensionEnum dimension, bool isHundredPercent, AxisType type)
            : base(dimension, isHundredPercent, type)
        {
        }

        public LogAxis()
        {
        }

        public LogAxis(LogAxis axis)
            : base(axis)
        {
        }
    }
}
