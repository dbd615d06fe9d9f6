/*
 * Builds a timeline header row whose cells are calendar months, covering every month from the one
 * holding Range.StartDate through the one holding Range.EndDate. Each interval begins on the first
 * day of a month and advances with AddMonths(1). The first-of-month date is also the cell's ID, so
 * any day maps to its own month. GetNextInterval and Offset move dates month by month for
 * navigation.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace NewGantt
{
    public class TimelinesHeaderRowMonths : TimelinesHeaderRow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimelinesHeaderRowMonths(TimelinesHeader parent, StyleController styleController)
            : base(parent, styleController)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimelinesHeaderRowMonths(TimelinesHeader parent, TimelinesHeaderRowMonths src, StyleController styleController)
            : base(parent, src, styleController)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TimelinesHeaderRow Clone(TimelinesHeader parent, StyleController styleController)
        {
            return new TimelinesHeaderRowMonths(parent, this, styleController);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string[] GetAvailableFormats()
        {
            return new string[] { "MMM","MMMM","MMMM/yyyy","yyyy MMMM","yyyy" };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetDefaultFormat()
        {
            return "MMMM/yyyy";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetID(DateTime dt)
        {
            return Ext.FirstDayOfMonth(dt);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetNumberOfIntervals()
        {
            // Counts months inclusively. A range starting in month 11 of one year and ending in
            // month 2 of the next gives 1 * 12 + 2 - 11 + 1 = 4 intervals.
            return (this.Range.EndDate.Year - this.Range.StartDate.Year) * 12 + this.Range.EndDate.Month - this.Range.StartDate.Month + 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetFirstDateOfFirstInterval()
        {
            return Ext.FirstDayOfMonth(this.Range.StartDate);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetFirstDateOfNextInterval(DateTime dt)
        {
            return dt.AddMonths(1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime GetNextInterval(DateTime dt, int offset)
        {
            DateTime last;
            // With a negative offset, the result is the first day of dt's own month, or the first
            // day of the previous month when dt already is that first day. With any other offset,
            // the result is the first day of the following month.
            if(offset<0)
            {
                last = Ext.FirstDayOfMonth(dt);
                if (last == dt)
                    last = last.AddMonths(-1);
                return last;
            }
            else
                last = Ext.FirstDayOfMonth(dt).AddMonths(1);
            if (last == dt) //Para por un bucle infinito
                last = dt.AddMonths(1);
            return last;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime Offset(DateTime dt, int offset)
        {
            return dt.AddMonths(offset);
        }
    }
}
