using System;
using System.Collections.Generic;
using System.Collections;

namespace Wizard2004
{
    // custom comparer sorting by COLUMN
    public class ColumnComparer : IComparer
    {
        public ColumnComparer(MGSortOrder sortOrder)
        {
            this.sortOrder = sortOrder;
        }


        // record the sort direction
        private MGSortOrder sortOrder;



        // IComparer Method:
        public int Compare(object obj1, object obj2)
        {
            // Either argument not being ICellData makes the pair compare equal instead of
            // throwing.
            if (!(obj1 is ICellData) || !(obj2 is ICellData))
            {
                return 0;
            }

            int result;
            ICellData oData1 = (ICellData)obj1;
            ICellData oData2 = (ICellData)obj2;

            // PRIMARY SORT is by COLUMN Index
            result = oData1.ColumnIndex.CompareTo(oData2.ColumnIndex);

            // No constructor sets sortOrder, so it keeps the enum's default value.
            if (sortOrder == MGSortOrder.Descending)
            {
                result = result * -1;
            }
            // return the compare result
            return result;
        }
    }
}
