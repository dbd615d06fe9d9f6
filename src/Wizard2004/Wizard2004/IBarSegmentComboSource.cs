/*
 * Gives the complete object list for a bar segment combo and finds an item's index by object.
 */
using System.Collections.Generic;

namespace Wizard2004
{
    public interface IBarSegmentComboSource
    {
        List<object> CompleteList { get; }
        int FindItem(object item);
    }
}
