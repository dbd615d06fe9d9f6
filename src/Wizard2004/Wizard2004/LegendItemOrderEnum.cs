/*
 * Names the ways legend items can be ordered.
 */
namespace Wizard2004
{
    /// <summary>
    /// Order in which legend items are listed.
    /// </summary>
    public enum LegendItemOrderEnum
    {
        /// <summary>
        /// No member sets a value, so UserDefined is zero and ByStack is 17. UserDefine (7) and
        /// UserDefinedOrder (12) are values separate from UserDefined.
        /// </summary>
        UserDefined,
        SpreadSheetOrder,
        ReversedSpreadSheetOrder,
        SeriesDisplayInFirstBar,
        SeriesDisplayInLastBar,
        SortedBarOrder,
        Custom,
        UserDefine,
        FirstBar,
        LastBar,
        UserOrder,
        LeftToRight,
        UserDefinedOrder,
        Ascending,
        Descending,
        Default,
        Normal,
        ByStack
    }
}
