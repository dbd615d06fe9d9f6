/*
 * Extension helpers that move a timeline item by whole days and flag how it lies relative to a
 * visible date range.
 */
using System;
using System.Runtime.CompilerServices;

namespace NewGantt
{
    public static class ITimeLinesAreaItemExt
    {
        /// <summary>
        /// Moves the item to start on date, keeping its duration.
        /// </summary>
        public static void SetStartDate(this ITimeLinesAreaItem item, DateTime date)
        {
            // The TimeSpan's Days part is truncated, so a gap of 2 days 20 hours shifts the range
            // by 2.
            item.Range = item.Range.Offset((date - item.Range.StartDate).Days);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetOutsideFlags(this ITimeLinesAreaItem item, DateRange range)
        {
            item.StartDateOutside = item.Range.StartDate < range.StartDate;
            item.EndDateOutside = item.Range.EndDate > range.EndDate;
            // This test uses DisplayRange's end but Range's start.
            item.CompletelyOutside = item.DisplayRange.EndDate < range.StartDate || item.Range.StartDate > range.EndDate;
        }
    }
}
