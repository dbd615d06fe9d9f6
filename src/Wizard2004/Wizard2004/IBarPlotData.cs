/*
 * Gives min, max and a line series flag for an axis dimension through out parameters, with a bool
 * result.
 */
namespace Wizard2004
{
    public interface IBarPlotData
    {
        bool GetMinMaxPlotValue(DimensionEnum axisDimension, out double min, out double max, out bool hasLineSeries);
    }
}
