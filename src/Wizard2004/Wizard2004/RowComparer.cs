/*
 * Orders cell data by row index for non-generic sorts, ascending unless built with Descending,
 * which negates each result.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Wizard2004
{
    public class RowComparer : IComparer
    {
        private MGSortOrder sortOrder;

        public RowComparer(MGSortOrder type)
        {
            sortOrder = type;
        }
        public int Compare(object obj1, object obj2)
        {
            // An object that is not ICellData counts as equal to the other one, so such items are
            // not ordered by row.
            if (!(obj1 is ICellData) || !(obj2 is ICellData))
            {
                return 0;
            }

            int result;
            ICellData oData1 = (ICellData)obj1;
            ICellData oData2 = (ICellData)obj2;

            // PRIMARY SORT is by ROW Index
            result = oData1.RowIndex.CompareTo(oData2.RowIndex);

            if (sortOrder == MGSortOrder.Descending)
            {
                result = result * -1;
            }
            // return the compare result
            return result;
        }
    }
}
