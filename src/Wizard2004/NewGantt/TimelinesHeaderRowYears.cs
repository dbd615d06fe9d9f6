/*
 * Builds a Gantt timeline header row with one cell per calendar year. The count covers Range's
 * start year through its end year. The first cell begins at the start year's first day, and each
 * following cell adds one year.
 */
using System;

namespace NewGantt
{
    public class TimelinesHeaderRowYears : TimelinesHeaderRow
    {
        public TimelinesHeaderRowYears(TimelinesHeader parent, StyleController styleController)
            : base(parent, styleController)
        {
        }

        public TimelinesHeaderRowYears(TimelinesHeader parent, TimelinesHeaderRowYears src, StyleController styleController) 
            : base(parent, src, styleController)
        {
        }

        public override TimelinesHeaderRow Clone(TimelinesHeader parent, StyleController styleController)
        {
            return new TimelinesHeaderRowYears(parent, this, styleController);
        }

        public override string[] GetAvailableFormats()
        {
            return new string[] { "%Y", "%COY" };
        }

        protected override string GetDefaultFormat()
        {
           return "%Y";
        }

        protected override DateTime GetID(DateTime dt)
        {
            return Ext.FirstDayOfYear(dt);
        }

        protected override int GetNumberOfIntervals()
        {
            // Counts years including both ends: 2022 to 2024 gives 2024 - 2022 + 1 = 3.
            return (Range.EndDate.Year - Range.StartDate.Year) + 1;
        }

        protected override DateTime GetFirstDateOfFirstInterval()
        {
            return Ext.FirstDayOfYear(Range.StartDate);
        }

        protected override DateTime GetFirstDateOfNextInterval(DateTime dt)
        {
            return dt.AddYears(1);
        }

        /// <summary>
        /// Only the sign of offset matters. A negative offset returns early with the start of dt's
        /// year, or the previous year's start when dt is already that day. Other offsets give the
        /// start of the following year.
        /// </summary>
        public override DateTime GetNextInterval(DateTime dt, int offset)
        {
            DateTime value;


            if (offset < 0)
            {
                DateTime ret = Ext.FirstDayOfYear(dt);
                if (ret == dt)
                    ret = ret.AddYears(-1);
                return ret;
            }
            else 
            {
                value = Ext.FirstDayOfYear(dt).AddYears(1);
            }

            if (value == dt) {
                value = dt.AddYears(1);
            }
            
            return value;
            
        }

        public override DateTime Offset(DateTime dt, int offset)
        {
            // AddYears keeps the month and day but turns 29 February into 28 February when the
            // target year is not a leap year.
            return dt.AddYears(offset);
        }
    }
}
