/*
 * Holds settings for bar totals: an include flag, separate number formats for the Y and Y2 values,
 * zero total display and the bar display order.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IBarTotals
    {
        bool IncludeBarTotals { get; set; }
        NumberFormat BarTotalsNumberFormat { get; set; }
        NumberFormat BarTotalsY2NumberFormat { get; set; }
        ArrayList BarsDisplayOrder { get; }
        bool ShowZeroTotals{get;set;}
    }
}
