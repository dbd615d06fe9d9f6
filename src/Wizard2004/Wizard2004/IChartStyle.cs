/*
 * Reads the current chart style and changes it either through a call with an undo flag or through
 * a plain setter.
 */
namespace Wizard2004
{
    public interface IChartStyle
    {
        FormatChartStyleEnum ChartStyle { get; }
        void ChangeChartStyle(FormatChartStyleEnum style, bool enableUndo);
        void SetChartStyle(FormatChartStyleEnum style);
    }
}
