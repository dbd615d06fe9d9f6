/*
 * Extension predicates sort undo operations and chart dimensions into categories, and a helper
 * copies a sorted list by cloning its values.
 */
using System;
using System.Collections;

namespace Wizard2004
{
    public static class Ext2
    {
        /// <summary>
        /// Edit_In_Excel counts as a data change, but Remove_Link_To_Excel does not, so this
        /// overlaps IsExcelLinkOp only on linking and refreshing.
        /// </summary>
        public static bool IsSheetDataChangeOp(this UndoOperationEnum op)
        {
            return  op == UndoOperationEnum.Sheet_Data_Format_Changed ||
                    op == UndoOperationEnum.Link_To_Excel ||
                    op == UndoOperationEnum.Refresh_Link_To_Excel ||
                    op == UndoOperationEnum.Sheet_Data_Changed_On_Spell_Check ||
                    op == UndoOperationEnum.Sheet_Data_Changed ||
                    op == UndoOperationEnum.Edit_In_Excel;
        }
        public static bool IsExcelLinkOp(this UndoOperationEnum op)
        {
            return  op == UndoOperationEnum.Link_To_Excel ||
                    op == UndoOperationEnum.Refresh_Link_To_Excel ||
                    op == UndoOperationEnum.Remove_Link_To_Excel;
        }
        public static bool IsXorX2(this DimensionEnum dm) { return dm == DimensionEnum.X || dm == DimensionEnum.X2; }
        public static bool IsYorY2(this DimensionEnum dm) { return dm == DimensionEnum.Y || dm == DimensionEnum.Y2; }
        /// <summary>
        /// X2 and Y2 give false here; the test is the same as IsX1orY1.
        /// </summary>
        public static bool IsXorY(this DimensionEnum dm) { return dm == DimensionEnum.X || dm == DimensionEnum.Y; }
        public static bool IsX2orY2(this DimensionEnum dm) { return dm == DimensionEnum.X2 || dm == DimensionEnum.Y2; }
        public static bool IsX1orY1(this DimensionEnum dm) { return dm == DimensionEnum.X || dm == DimensionEnum.Y; }
        
        /// <summary>
        /// Keys are reused as they are and only values are cloned. Entries whose value is null or
        /// not ICloneable are skipped, so the copy can have fewer entries than the source.
        /// </summary>
        public static SortedList CloneWithItems(this SortedList list)
        {
            SortedList r = new SortedList(list.Count);

            foreach (object o in list.Keys)
            {
                ICloneable cloneable = list[o] as ICloneable;
                if (cloneable != null) r.Add(o, cloneable.Clone());
            }
            return r;
        }
    }
}
