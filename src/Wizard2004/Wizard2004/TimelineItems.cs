/*
 * Flag bits for timeline parts; for example, StartMarker | EndMarker | Line gives 7.
 */
using System;

namespace Wizard2004
{
    [Flags]
    public enum TimelineItems
    {
        None = 0x00,
        StartMarker = 0x01,
        EndMarker = 0x02,
        Line = 0x04
    }
}
