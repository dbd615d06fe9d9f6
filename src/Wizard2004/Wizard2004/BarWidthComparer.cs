/*
 * Orders IStackedBar objects by Width, ascending unless the sort type is BiggestOnLeftBottom, and
 * treats other objects as equal. Bars with IncludeInSort false are placed by
 * ExcludedFromSortPosition in the same way as in BarTotalComparer. Equal widths fall back to the
 * bars' own CompareTo.
 */
using System.Collections;

namespace Wizard2004
{
    public class BarWidthComparer : IComparer
    {
        public BarWidthComparer(SortTypeEnum sortType)
        {
            myOperator = sortType;
        }

        private SortTypeEnum myOperator;

        public int Compare(object obj1, object obj2)
        {
            var num = 0;
            if (obj1 is IStackedBar && obj2 is IStackedBar)
            {
                var stackedBar = (IStackedBar) obj1;
                var stackedBar2 = (IStackedBar) obj2;
                // This test is false only when the first bar is excluded and the second is
                // included; that case goes to the return at the end.
                if (stackedBar.IncludeInSort || !stackedBar2.IncludeInSort)
                {
                    if (stackedBar.IncludeInSort && !stackedBar2.IncludeInSort)
                        return stackedBar2.ExcludedFromSortPosition * -1;
                    // Two excluded bars are ordered by position, and the bars' own CompareTo
                    // breaks equal positions.
                    if (!stackedBar.IncludeInSort && !stackedBar2.IncludeInSort)
                    {
                        if (stackedBar.ExcludedFromSortPosition != stackedBar2.ExcludedFromSortPosition)
                            return stackedBar.ExcludedFromSortPosition.CompareTo(stackedBar2.ExcludedFromSortPosition);
                        return stackedBar.CompareTo(stackedBar2);
                    }

                    num = stackedBar.Width.CompareTo(stackedBar2.Width);
                    // Widths 4 and 2 compare as 1. Under BiggestOnLeftBottom that becomes -1, so
                    // the wider bar comes first.
                    if (myOperator == SortTypeEnum.BiggestOnLeftBottom)
                        num *= -1;
                    if (num == 0)
                        num = stackedBar.CompareTo(stackedBar2);

                    return num;
                }

                // For an excluded first bar against an included second bar, the raw position
                // decides which side the excluded bar lands on.
                return stackedBar.ExcludedFromSortPosition;
            }

            return 0;
        }
    }
}
