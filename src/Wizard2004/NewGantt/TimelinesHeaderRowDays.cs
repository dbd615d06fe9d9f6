/*
 * Lays out one timeline header row in which each cell is a single calendar day, starting at
 * Range.StartDate. The overrides set the interval rules for the base row: there are Days
 * intervals, each one begins a day after the one before, and a day's ID is the date itself.
 * GetIntervalsFromRange builds a DateCell for each day and places it in a DayLength-wide slot
 * measured from Rect.Left. CalculateCellsSizes re-places the existing cells in those same slots by
 * index, without rebuilding them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace NewGantt
{
    public class TimelinesHeaderRowDays : TimelinesHeaderRow
    {
        public TimelinesHeaderRowDays(TimelinesHeader parent, StyleController styleController)
            : base(parent, styleController)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimelinesHeaderRowDays(TimelinesHeader parent, TimelinesHeaderRowDays src, StyleController styleController)
            : base(parent, src, styleController)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TimelinesHeaderRow Clone(TimelinesHeader parent, StyleController styleController)
        {
            return new TimelinesHeaderRowDays(parent, this, styleController);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string[] GetAvailableFormats()
        {
            return new string[] { "0", "d", "dd", "ddd", "dddd" };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Format(DateTime dt, string format)
        {
            // Format "0" gives the day of the month with no leading zero, so the 5th reads "5"
            // where "dd" gives "05". Every other format goes to DateTime.ToString with the row's
            // Culture.
            if(format == "0")
                return dt.Day.ToString();
            return dt.ToString(format, Culture);
        }
        protected override string GetDefaultFormat()
        {
            return "dd";
        }
        protected override int GetNumberOfIntervals()
        {
            return this.Days;
        }
        protected override DateTime GetFirstDateOfFirstInterval()
        {
            return this.Range.StartDate;
        }
        protected override DateTime GetFirstDateOfNextInterval(DateTime dt)
        {
            return dt.AddDays(1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetID(DateTime dt)
        {
            return dt;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override List<DateCell> GetIntervalsFromRange()
        {
            List<DateCell> dateCells = new List<DateCell>(this.Days);
            // An empty format is set to the "dd" default before any cell below is formatted.
            if (String.IsNullOrEmpty(this.FormatString))
                this.FormatString = "dd";
            for(int day = 0; day < this.Days; day++)
            {
                // Slot i starts at Rect.Left + i * DayLength and spans the full row height. With
                // Rect.Left 10 and DayLength 20, the fourth day (i = 3) starts at 70 and is 20
                // wide.
                var left = Rect.Left + day * DayLength;
                DateTime dt = Range.StartDate + new TimeSpan(day, 0, 0, 0);
                DateCell dateCell = new DateCell(this, StyleController){Value = dt, FormattedText = this.Format(dt) };
                dateCell.Calculate(new RectangleF(new PointF((float)left, Rect.Top), new SizeF(DayLength, Rect.Height)));
                dateCells.Add(dateCell);
            }
            return dateCells;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalculateCellsSizes()
        {
            for(int day = 0; day<Cells.Count; day++)
            {
                // A cell's index equals its day offset from StartDate, the same as in
                // GetIntervalsFromRange, so each cell keeps its original slot.
                DateCell cell = Cells[day];
                var left = Rect.Left + day * DayLength;
                cell.Calculate(new RectangleF(new PointF((float)left, Rect.Top), new SizeF(DayLength, Rect.Height)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime GetNextInterval(DateTime dt, int offset)
        {
            // Only the sign of offset counts. A negative offset gives one day earlier, and any
            // other offset, including zero, gives one day later.
            return dt.AddDays(offset<0? -1: 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime Offset(DateTime dt, int offset)
        {
            // Unlike GetNextInterval, this moves by the full offset, so -3 gives three days
            // earlier.
            return dt.AddDays(offset);
        }
    }
}
