/*
 * Holds an inclusive span of calendar days, where a one-day range has equal start and end, so
 * Duration counts both ends. The two-date constructor and Normalize put the earlier date first,
 * and Merge widens a range to cover another. Both ends at DateTime.MinValue mark the empty range,
 * and IsEmpty also reports reversed fields as empty. Equality compares both dates, while < and >
 * mean wholly before or after with no shared day.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NewGantt
{
    [DebuggerDisplay("{StartDate.ToShortDateString()} - {EndDate.ToShortDateString()} = {Duration}")]
    public struct DateRange
    {
        public DateTime StartDate;

        public DateTime EndDate;

        public int Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Inclusive count from the whole-day difference: Jan 1 to Jan 3 gives 2 + 1 = 3,
                // and equal dates give 1.
                return (EndDate - StartDate).Days + 1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A positive n puts the end n - 1 days after the start (3 gives start + 2), and a
                // negative value leaves EndDate unchanged.
                if (value > 0)
                {
                    EndDate = StartDate.AddDays(value - 1);
                }
                else if (value == 0)
                {
                    // Zero gives the same dates as a duration of 1, so the getter then returns 1.
                    EndDate = StartDate;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateRange Offset(int days)
        {
            // Both ends move by the same amount, so their order is kept, and a negative count
            // shifts the range earlier.
            return new DateRange(StartDate.AddDays(days), EndDate.AddDays(days));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(DateRange r1, DateRange r2)
        {
            return r1.StartDate == r2.StartDate && r1.EndDate == r2.EndDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(DateRange r1, DateRange r2)
        {
            return !(r1 == r2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator <(DateRange r1, DateRange r2)
        {
            // Strict comparison: ranges that overlap or share a day are neither < nor >.
            return r1.EndDate < r2.StartDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator >(DateRange r1, DateRange r2)
        {
            return r1.StartDate > r2.EndDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            return obj is DateRange && this == (DateRange)obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            int num = 27;
            // Uses only the two fields that == compares, so equal ranges hash alike.
            num = 13 * num + StartDate.GetHashCode();
            num = 13 * num + EndDate.GetHashCode();
            return num;
        }

        public bool IsEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reversed fields also count as empty, so Merge ignores such a range.
                return this.StartDate > this.EndDate || (this.StartDate == DateTime.MinValue && this.EndDate == DateTime.MinValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting false changes nothing.
                if (value)
                {
                    this.StartDate = DateTime.MinValue;
                    this.EndDate = DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// The flag is not read, so either value gives the empty MinValue range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateRange(bool initAsMinMin)
        {
            StartDate = DateTime.MinValue;
            EndDate = DateTime.MinValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateRange(DateTime startDate, DateTime endDate)
        {
            if (startDate <= endDate)
            {
                StartDate = startDate;
                EndDate = endDate;
                return;
            }
            StartDate = endDate;
            EndDate = startDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge(DateRange range)
        {
            // Merging with an empty range is a no-op, and an empty target takes the other range
            // whole. Otherwise both ends widen, including any gap: 1–5 merged with 8–10 gives
            // 1–10.
            if (range.IsEmpty)
            {
                return;
            }
            if (IsEmpty)
            {
                StartDate = range.StartDate;
                EndDate = range.EndDate;
                return;
            }
            if (StartDate > range.StartDate)
            {
                StartDate = range.StartDate;
            }
            if (EndDate < range.EndDate)
            {
                EndDate = range.EndDate;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Normalize()
        {
            // Same reordering as the constructor, for ranges whose public fields were set
            // directly.
            if (StartDate > EndDate)
            {
                DateTime endDate = StartDate;
                StartDate = EndDate;
                EndDate = endDate;
            }
        }
    }
}
