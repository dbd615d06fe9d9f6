/*
 * Builds the heading periods of a timeline laid out on real calendar dates. CreateTimePeriod
 * shifts a base date by an offset in day, week, month, quarter or year steps, and then fills in
 * the period's start, end and display text. It relies on GetDayInWeek for week bounds, on the
 * quarter helpers for quarter months and on GetLastDay for the end of each period. GetDateDiff
 * counts how many periods of each unit touch the range from RangeStartDate to RangeEndDate. Weeks
 * run Monday to Sunday for WeeklyMon and Sunday to Saturday otherwise.
 */
using System;
using System.Globalization;

namespace Wizard2004
{
    [Serializable]
    public partial class WizAbsoluteHeader : WizHeader
    {
        public override object Clone()
        {
            // Copying is left to the constructor that takes an existing header.
            WizAbsoluteHeader NewHeader = new WizAbsoluteHeader(this);
            return NewHeader;
        }

        protected override WizTimePeriod CreateTimePeriod(WizTimePeriodFormat format, long date, int offset, bool isFirst, bool isLast)
        {
            TimeHeadingEnum TimeHeading = format.TimeHeading;
            WizTimePeriod Period = null;
            try
            {
                DateTime FullDate = new DateTime(date);
                // Drops the time of day, so that offsets and period starts line up on midnight.
                DateTime DateOnly = new DateTime(FullDate.Year, FullDate.Month, FullDate.Day);
                DateTime AltDate = DateOnly;
                // TheDate is the number handed to the formatter as text. It is ticks for dated
                // displays and a day, weekday, month or quarter number otherwise. For any heading
                // the switch does not handle, it stays 0 and AltDate stays the base day.
                long TheDate = 0;
                switch (TimeHeading)
                {
                    case TimeHeadingEnum.WeeklySun:
                    case TimeHeadingEnum.WeeklyMon:
                        DateOnly = CultureInfo.CurrentCulture.Calendar.AddWeeks(DateOnly, offset);
                        // AltDate is the first day of the shifted week, and the heading shows that
                        // day's day of the month.
                        AltDate = GetDayInWeek(TimeHeading, DateOnly, true);
                        TheDate = (long)AltDate.Day;
                        break;
                    case TimeHeadingEnum.Daily:
                        DateOnly = DateOnly.AddDays(offset);
                        AltDate = new DateTime(DateOnly.Year, DateOnly.Month, DateOnly.Day, 0, 0, 0); // the built-in functions are giving me a day previous, unless I do it this way.
                        if (format.PeriodDisplay == TimePeriodDisplayEnum.AsDate || format.PeriodDisplay == TimePeriodDisplayEnum.AsChartDate)
                            TheDate = DateOnly.Ticks;
                        else
                            TheDate = ConvertDayOfWeek(DateOnly.DayOfWeek);
                        break;
                    case TimeHeadingEnum.Yearly:
                        DateOnly = DateOnly.AddYears(offset);
                        AltDate = new DateTime(DateOnly.Year, 1, 1, 0, 0, 0); // note: must only pass the year into the new date
                        TheDate = DateOnly.Ticks;
                        break;
                    case TimeHeadingEnum.Quarterly:
                        // One quarter step is three months, so offset 2 moves six months forward.
                        DateOnly = DateOnly.AddMonths(offset * 3);
                        AltDate = new DateTime(DateOnly.Year, GetFirstMonthInQuarter(DateOnly.Month), 1, 0, 0, 0);
                        // For a shifted month of 8, the quarter number is (8-1)/3+1 = 3, and
                        // AltDate falls on the first day of month 7.
                        TheDate = GetQuarterNumber(DateOnly.Month);
                        break;
                    case TimeHeadingEnum.Monthly:
                        DateOnly = DateOnly.AddMonths(offset);
                        AltDate = new DateTime(DateOnly.Year, DateOnly.Month, 1, 0, 0, 0);
                        if (format.PeriodDisplay == TimePeriodDisplayEnum.AsDate || format.PeriodDisplay == TimePeriodDisplayEnum.AsChartDate)
                            TheDate = DateOnly.Ticks;
                        else
                            TheDate = DateOnly.Month;
                        break;
                }

                Period = new WizTimePeriod();
                Period.IsFirstPeriod = isFirst;
                Period.IsLastPeriod = isLast;

                // This writes into the caller's format object, so later calls that use the same
                // format see dateDisplayFormat too.
                if (format.PeriodDisplay == TimePeriodDisplayEnum.AsChartDate)
                    format.PeriodDisplayData = dateDisplayFormat;

                Period.Text = format.ApplyFormat(TheDate.ToString(), LanguageID);
                Period.HeadingType = TimeHeading;

                // The start is the later of the raw input date and the aligned period start. A
                // first period that begins mid-week or mid-month therefore starts at the input
                // date, including its time of day, rather than at the boundary.
                if (date > AltDate.Ticks)
                    Period.StartPeriodDate = date;
                else
                    Period.StartPeriodDate = AltDate.Ticks;

                // The end comes from the shifted DateOnly, not from AltDate. GetLastDay aligns it
                // to the end of that same period.
                Period.EndPeriodDate = GetLastDay(TimeHeading, DateOnly.Ticks);

            }
            catch (Exception ex)
            {
                Shell.SysMessage.DisplayErrorMessage(ex);
            }

            return Period;
        }

        /// <summary>
        /// Numbers the weekdays from 1 for Sunday to 7 for Saturday. The final return of 1 is only
        /// a fallback for values outside DayOfWeek's named members.
        /// </summary>
        private int ConvertDayOfWeek(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday: return 1;
                case DayOfWeek.Monday: return 2;
                case DayOfWeek.Tuesday: return 3;
                case DayOfWeek.Wednesday: return 4;
                case DayOfWeek.Thursday: return 5;
                case DayOfWeek.Friday: return 6;
                case DayOfWeek.Saturday: return 7;
            }

            return 1;
        }

        protected override void GetDateDiff(TimeHeadingEnum format, out long years, out long quarters, out long months, out long weeks, out long days)
        {
            // A zero-length range counts as one period of every unit.
            if (RangeStartDate == RangeEndDate)
            {
                days = quarters = months = weeks = years = 1;
                return;
            }
            else
            {
                days = quarters = months = weeks = years = 0;
            }

            DateTime StartDate = new DateTime(RangeStartDate);
            DateTime EndDate = new DateTime(RangeEndDate);

            TimeSpan span = EndDate - StartDate;
            // span.Days drops partial days, and adding 1 makes the count inclusive. Ends 3 days
            // apart give 4, and ends on the same day give 1.
            days = span.Days == 0 ? 1 : span.Days + 1; // minimum one day difference
            // The week count is the only one that depends on the heading, because Sunday and
            // Monday weeks split a range differently.
            weeks = CountWeekInstances(format, StartDate, EndDate);
            months = CountMonthInstances(StartDate, EndDate);
            years = CountYearInstances(StartDate, EndDate);
            quarters = CountQuarterInstances(StartDate, EndDate);
        }

        private int GetQuarterNumber(int Month)
        {
            // Integer division groups months into threes: months 1-3 give 1 and months 10-12 give
            // 4.
            return (((Month - 1) / 3) + 1);
        }

        private int GetFirstMonthInQuarter(int Month)
        {
            switch (Month)
            {
                case 1:
                case 2:
                case 3:
                    return 1;
                case 4:
                case 5:
                case 6:
                    return 4;
                case 7:
                case 8:
                case 9:
                    return 7;
                case 10:
                case 11:
                case 12:
                    return 10;
            }

            // Only reached for a month outside 1 to 12, which DateTime.Month never produces.
            return -1;
        }

        /// <summary>
        /// Counts from the first day of the start's quarter and adds three months until it passes
        /// the end, so partial quarters at both ends count. For a start in month 2 and an end in
        /// month 5, the steps land on month 4 (count 1) and then month 7 (count 2, past the end),
        /// which gives 2.
        /// </summary>
        private int CountQuarterInstances(DateTime startDate, DateTime endDate)
        {
            if (endDate < startDate) return 0;
            DateTime TestDate = new DateTime(startDate.Year, GetFirstMonthInQuarter(startDate.Month), 1, 0, 0, 0, 0, CultureInfo.CurrentCulture.Calendar);
            int Count = 0;
            do
            {
                TestDate = CultureInfo.CurrentCulture.Calendar.AddMonths(TestDate, 3);
                Count++;
            } while (TestDate.Ticks <= endDate.Ticks);

            return Count;
        }

        /// <summary>
        /// Counts years the same way, from the first day of the start's year. A range inside one
        /// year gives 1.
        /// </summary>
        private int CountYearInstances(DateTime startDate, DateTime endDate)
        {
            if (endDate < startDate) return 0;
            DateTime TestDate = new DateTime(startDate.Year, 1, 1, 0, 0, 0, 0, CultureInfo.CurrentCulture.Calendar);
            int Count = 0;
            do
            {
                TestDate = CultureInfo.CurrentCulture.Calendar.AddYears(TestDate, 1);
                Count++;
            } while (TestDate.Ticks <= endDate.Ticks);

            return Count;
        }
        
        /// <summary>
        /// Counts from the first day of the start's month, so a range from the 31st of one month to
        /// the 1st of the next gives 2.
        /// </summary>
        private int CountMonthInstances(DateTime startDate, DateTime endDate)
        {
            if (endDate < startDate) return 0;
            DateTime TestDate = new DateTime(startDate.Year, startDate.Month, 1, 0, 0, 0, 0, CultureInfo.CurrentCulture.Calendar);
            int Count = 0;
            do
            {
                TestDate = CultureInfo.CurrentCulture.Calendar.AddMonths(TestDate, 1);
                Count++;
            } while (TestDate.Ticks <= endDate.Ticks);

            return Count;
        }

        /// <summary>
        /// Unlike the other counters, this has no check for an end before the start. The do-while
        /// loop always returns at least 1.
        /// </summary>
        private int CountWeekInstances(TimeHeadingEnum format, DateTime startDate, DateTime endDate)
        {
            DateTime TestDate = GetDayInWeek(format, startDate, true);
            int Count = 0;
            do
            {
                TestDate = CultureInfo.CurrentCulture.Calendar.AddWeeks(TestDate, 1);
                Count++;
            } while (TestDate.Ticks <= endDate.Ticks);

            return Count;
        }

        /// <summary>
        /// Yearly and daily periods end at 23:59:59. Monthly and quarterly periods end at midnight
        /// on their last day. Weekly periods keep the input's time of day, and None gives 0.
        /// </summary>
        protected override long GetLastDay(TimeHeadingEnum format, long date)
        {
            DateTime TestDate = new DateTime(date);
            long LastInstance = 0;
            switch (format)
            {
                case TimeHeadingEnum.Yearly:
                    LastInstance = new DateTime(TestDate.Year, 12, 31, 23, 59, 59).Ticks;
                    break;
                case TimeHeadingEnum.Quarterly:
                    TestDate = new DateTime(TestDate.Year, GetFirstMonthInQuarter(TestDate.Month), 1);
                    // The last month of a quarter is two months after its first. For month 8 the
                    // quarter starts in month 7, so the end falls on the last day of month 9,
                    // which is its 30th.
                    TestDate = TestDate.AddMonths(2);
                    LastInstance = new DateTime(TestDate.Year, TestDate.Month, CultureInfo.InvariantCulture.Calendar.GetDaysInMonth(TestDate.Year, TestDate.Month)).Ticks;
                    break;
                case TimeHeadingEnum.Monthly:
                    LastInstance = new DateTime(TestDate.Year, TestDate.Month, CultureInfo.InvariantCulture.Calendar.GetDaysInMonth(TestDate.Year, TestDate.Month)).Ticks;
                    break;
                case TimeHeadingEnum.WeeklySun:
                case TimeHeadingEnum.WeeklyMon:
                    LastInstance = GetDayInWeek(format, TestDate, false).Ticks;
                    break;
                case TimeHeadingEnum.None:
                    LastInstance = 0;
                    break;
                case TimeHeadingEnum.Daily:
                    LastInstance = new DateTime(TestDate.Year, TestDate.Month, TestDate.Day, 23, 59, 59).Ticks;
                    break;
            }

            return LastInstance;
        }

        /// <summary>
        /// Returns the date of of the first or last day in an instance of a weekly time period.  First and last are determined by the
        /// weekly format: Monday to Sunday for WeeklyMon, otherwise Sunday to Saturday.  This function assumes that
        /// the TimeHeading value is actually a weekly format, so checks of this variable are not needed inside this function.  The
        /// onus is on the calling routine to make sure this is set correctly.
        /// </summary>
        public static DateTime GetDayInWeek(TimeHeadingEnum format, DateTime date, bool getFirstDay)
        {
            DayOfWeek DayToSearch;
            DayOfWeek DayToFind;
            if (format == TimeHeadingEnum.WeeklyMon)
            {
                DayToSearch = DayOfWeek.Monday;
                DayToFind = DayOfWeek.Sunday;
            }
            else
            {
                DayToSearch = DayOfWeek.Sunday;
                DayToFind = DayOfWeek.Saturday;
            }

            // The invariant calendar decides weekdays here, whatever calendar the current culture
            // uses.
            Calendar Cal = CultureInfo.InvariantCulture.Calendar;
            DateTime TestDate = date;
            // Each loop moves at most six days and keeps the time of day of the date it was given.
            // A date that is already the boundary day comes back unchanged.
            if (getFirstDay)
            {
                // Find the first day of the week
                while (Cal.GetDayOfWeek(TestDate) != DayToSearch) TestDate = TestDate.AddDays(-1);
            }
            else
            {
                // Find the last day of the week
                while (Cal.GetDayOfWeek(TestDate) != DayToFind) TestDate = TestDate.AddDays(1);
            }
            return TestDate;
        }
    }
}
