/*
 * Combines the series, style, pattern, border, bar hiding and bar policy contracts, and adds an
 * AreaSeries collection and a ShowLabelsInside flag.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IAreaSeries : ISeriesChart, ICustomSeriesStyle, ICustomSeriesPattern, IHideShowBars, IBarChartPolicy, ICustomSeriesBorder
    {
        ICollection AreaSeries { get; }
        bool ShowLabelsInside { get; }
    }
}
