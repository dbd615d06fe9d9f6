/*
 * Builds a timeline header row with one cell per week, where weeks start on the header's
 * FirstDayOfTheWeek. Each week's start date is both its first interval date and its ID. Format
 * turns a date into one of three kinds of label: a week number (from the current UI culture's
 * calendar and the header's WeekNumberRule), a localized word followed by that number, or plain
 * date text. GetNextInterval and Offset move dates in whole weeks.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace NewGantt
{
    public class TimelinesHeaderRowWeeks : TimelinesHeaderRow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimelinesHeaderRowWeeks(TimelinesHeader parent, StyleController styleController)
            : base(parent, styleController)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimelinesHeaderRowWeeks(TimelinesHeader parent, TimelinesHeaderRowWeeks src, StyleController styleController)
            : base(parent, src, styleController)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TimelinesHeaderRow Clone(TimelinesHeader parent, StyleController styleController)
        {
            return new TimelinesHeaderRowWeeks(parent, this, styleController);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string[] GetAvailableFormats()
        {
            return new string[] {"WN+#", "WN+0", "D+#-#", "D+dd-dd", "DW+0/0", "DW+0/WN+0", "0", "WD" };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetDefaultFormat()
        {
            return "WD";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Format(DateTime dt, string format)
        {
            // Formats starting "D+", "WD" or "WN" print the week number through String.Format, so
            // the rest of the format must be a composite pattern such as "{0}"; "WN+" takes the
            // number's own pattern.
            bool weekNumber = format.StartsWith("D+") || format.StartsWith("WD") || format.StartsWith("WN");
            // For example, "WN+0" becomes "{0:0}", which prints week 7 as "7".
            if (format.StartsWith("WN+"))
                format = "{0:" + format.Substring(3) + "}";
            if(format.Contains("WD"))
            {
                // The translated text replaces "WD+" or "WD", so the label opens with the localized
                // word from the dictionary before the number.
                string wd = Wizard2004.WizDictionary.Translate("dddd", this.StyleController.CultureID);
                // With format "WD", the result is the translated word followed by " {0}", so week
                // 7 prints as that word, a space and 7.
                format = format.Replace("WD+", wd).Replace("WD", wd + " {0}");
            }
            else  if(format.Contains("HW"))
            {
                string s = Wizard2004.WizDictionary.Translate("WK+#", this.StyleController.CultureID);
                format = format.Replace("HW+#", s);
            }
            if (weekNumber)
            {
                int w = CultureInfo.CurrentUICulture.Calendar.GetWeekOfYear(dt, this.TimelinesHeader.WeekNumberRule, this.TimelinesHeader.FirstDayOfTheWeek);
                // A week numbered 53 whose last day (its start plus six days) falls in the next
                // year is labelled 1 instead, because that week runs into the following year.
                if (w == 53)
                { 
                    DateTime last = Ext.FirstDateOfWeek(dt, this.TimelinesHeader.FirstDayOfTheWeek);
                    last = last.AddDays(6);
                    if (last.Year > dt.Year)
                        w = 1;
                }
                // Any prefixes still left are stripped, so only the composite pattern reaches
                // String.Format.
                format = format.Replace("D+", "").Replace("WD+", "").Replace("WN+", "");
                return String.Format(format, w);
            }
            else  if(format=="0")
            {
                // Format "0" gives dt's day of the month, without padding.
                return dt.Day.ToString();
            }
            return dt.ToString(format, Culture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetID(DateTime dt)
        {
            // Every day of a week maps to the same ID: the date on which that week starts.
            return Ext.FirstDateOfWeek(dt, this.TimelinesHeader.FirstDayOfTheWeek);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetNumberOfIntervals()
        {
            // The end point is the start of the week after the one holding EndDate, so the
            // difference is a whole number of weeks. If EndDate lies in the third week from start,
            // the gap is 21 days and the count is 3. When EndDate is DateTime.MinValue, end stays
            // at MinValue and the count comes out zero or negative.
            DateTime start = Ext.FirstDateOfWeek(this.Range.StartDate, this.TimelinesHeader.FirstDayOfTheWeek);
            DateTime end = this.Range.EndDate > DateTime.MinValue ? Ext.FirstDateOfWeek(this.Range.EndDate, this.TimelinesHeader.FirstDayOfTheWeek).AddDays(7) : DateTime.MinValue;
            TimeSpan diff = end - start;
            return  diff.Days / 7;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetFirstDateOfFirstInterval()
        {
            return Ext.FirstDateOfWeek(this.Range.StartDate, this.TimelinesHeader.FirstDayOfTheWeek);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DateTime GetFirstDateOfNextInterval(DateTime dt)
        {
            return dt.AddDays(7);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime GetNextInterval(DateTime dt, int offset)
        {
            DateTime last;
            // With a negative offset, the result is the start of dt's week, or the start of the
            // previous week when dt already is a week start.
            if(offset<0)
            {
                last = Ext.FirstDateOfWeek(dt, this.TimelinesHeader.FirstDayOfTheWeek);
                if (last == dt)
                    last = last.AddDays(-7);
                return last;
            }
            else
                last = dt.AddDays(7);
            // With any other offset, dt plus seven days is snapped back to its week start, which
            // is the start of the following week.
            last = Ext.FirstDateOfWeek(last, this.TimelinesHeader.FirstDayOfTheWeek);
            if (last == dt) //Para por un bucle infinito
                last = dt.AddDays(7);
            return last;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DateTime Offset(DateTime dt, int offset)
        {
            // Moves by whole weeks, so an offset of -2 gives fourteen days earlier.
            return dt.AddDays(7 * offset);
        }
    }
}
