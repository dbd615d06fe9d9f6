/*
 * Exposes a bar display order list and a keyed list of cluster bars.
 */
using System.Collections;

namespace Wizard2004
{
    public interface IClusterBars
    {
        ArrayList BarsDisplayOrder { get; }
        SortedList ClusterBars { get; }
    }
}
