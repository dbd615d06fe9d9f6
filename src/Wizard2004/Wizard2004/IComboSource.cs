/*
 * Backs a combo with a complete object list and a custom SortedList, and finds or adds items by
 * name, returning an int from each call.
 */
using System.Collections.Generic;
using System.Collections;

namespace Wizard2004
{
    public interface IComboSource
    {
        List<object> CompleteList { get; }
        System.Collections.SortedList CustomList { get; }
        int FindItem(string name);
        int AddItem(string name);
    }
}
