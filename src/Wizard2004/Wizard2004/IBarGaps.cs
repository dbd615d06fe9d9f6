/*
 * Exposes the gap type and value, the bar list and the categorical X axis, plus calls that locate
 * and add bar gaps.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IBarGaps
    {
        BarWidthTypeEnum BarGapType { get; set; }
        SortedList Bars { get; set; }
        float BarGapValue { get; set; }
        CategoricalAxis XAxis { get; }
        void GetGapsLocation();
        void AddBarGap();
    }
}
