/*
 * Exposes bar chart layout data to other code: dimension, orientation, bar and series display
 * orders, the keyed bar and series lists, the layout, and checks for drawable data and a Cagr
 * column.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IBarChartPolicy : IHideShowBars
    {
        DimensionEnum Dimension { get; }
        /// <summary>
        /// Current chart orientation
        /// </summary>
        ChartOrientation ChartOrientation { get; }
        ArrayList BarsDisplayOrder { get; }
        ArrayList SeriesDisplayOrder { get; }
        SortedList Bars { get; }
        SortedList Series { get; }
        bool ChartHasDrawableData();
        ChartLayout ChartLayout { get; }
        bool CagrColumnExists();
    }
}
