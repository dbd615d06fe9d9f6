using System.Drawing.Drawing2D;
using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// Line settings of series drawn as lines, in the line types the chart file keeps.
    /// </summary>
    internal static class ScatterInLine
    {
        /// <summary>
        /// The series' line as a LineStyleEnum value: None when no line is shown, otherwise the
        /// type of its dash style.
        /// </summary>
        internal static int WzLineStyleToChartFactory(SeriesLineStyle style)
        {
            if (!style.ShowLine)
                return (int)LineStyleEnum.None;
            switch (style.LineDashStyle)
            {
                case DashStyle.Dash:
                    return (int)LineStyleEnum.Dashed;
                case DashStyle.Dot:
                    return (int)LineStyleEnum.Dot;
                case DashStyle.DashDot:
                    return (int)LineStyleEnum.DashDot;
                case DashStyle.DashDotDot:
                    return (int)LineStyleEnum.DashDotDot;
                default:
                    return (int)LineStyleEnum.Solid;
            }
        }
    }
}
