/*
 * Orders IStackedBar objects for a sort, and treats any pair that is not two IStackedBar objects
 * as equal. Custom mode orders by DisplayOrder alone. In every other mode, bars with IncludeInSort
 * false are placed through their ExcludedFromSortPosition. Included bars compare by Total, or by
 * AbsoluteTotal when sortAbs is set, or by their own CompareTo for NoSort and ReverseOrder. Ties
 * fall back to CompareTo.
 */
using System;
using System.Collections;

namespace Wizard2004
{
    public class BarTotalComparer : IComparer
    {
        public BarTotalComparer(SortTypeEnum sortType, bool sortAbs)
        {
            myOperator = sortType;
            this.sortAbs = sortAbs;
        }

        private      SortTypeEnum myOperator;
        private      bool         sortAbs;

        public int Compare(object obj1, object obj2)
        {
            var num = 0;
            if (!(obj1 is IStackedBar) || !(obj2 is IStackedBar))
                return 0;

            var stackedBar = (IStackedBar) obj1;
            var stackedBar2 = (IStackedBar) obj2;
            // Custom ignores IncludeInSort entirely, so excluded bars get no special placement
            // here.
            if (myOperator == SortTypeEnum.Custom)
                return stackedBar.DisplayOrder.CompareTo(stackedBar2.DisplayOrder);
            // Only the first bar is excluded, so its position is returned as the result. A
            // position of 1 sorts it after the included bar, and -1 sorts it before.
            if (!stackedBar.IncludeInSort && stackedBar2.IncludeInSort)
                return stackedBar.ExcludedFromSortPosition;
            // This mirrors the case above: the second bar's position is negated, so a position of
            // 1 still places the excluded bar after the included one.
            if (stackedBar.IncludeInSort && !stackedBar2.IncludeInSort)
                return stackedBar2.ExcludedFromSortPosition * -1;
            if (!stackedBar.IncludeInSort && !stackedBar2.IncludeInSort)
            {
                if (stackedBar.ExcludedFromSortPosition == stackedBar2.ExcludedFromSortPosition)
                    return stackedBar.CompareTo(stackedBar2);
                return stackedBar.ExcludedFromSortPosition.CompareTo(stackedBar2.ExcludedFromSortPosition);
            }

            if (myOperator == SortTypeEnum.NoSort)
                return stackedBar.CompareTo(stackedBar2);

            if (myOperator == SortTypeEnum.ReverseOrder)
                num = stackedBar.CompareTo(stackedBar2);
            else if (!sortAbs)
                num = stackedBar.Total.CompareTo(stackedBar2.Total);
            else
                num = stackedBar.AbsoluteTotal.CompareTo(stackedBar2.AbsoluteTotal);

            // Equal totals return the natural CompareTo before the negation below, so ties keep
            // that order in either direction.
            if (num == 0)
                return stackedBar.CompareTo(stackedBar2);

            // Negating gives descending order. For example, totals 5 and 3 compare as 1, which
            // becomes -1, so 5 comes first. For ReverseOrder, negating flips the natural CompareTo
            // order.
            if (myOperator == SortTypeEnum.BiggestOnLeftBottom ||
                myOperator == SortTypeEnum.ReverseOrder)
                num *= -1;

            return num;
        }
    }
}
