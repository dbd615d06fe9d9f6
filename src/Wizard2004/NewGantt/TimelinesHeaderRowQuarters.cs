/*
 * Builds a Gantt timeline header row with one cell per calendar quarter. It counts the quarters
 * spanned by Range, starts at the first quarter's first day and steps three months per cell.
 * Format turns each cell's date into a label by rewriting percent tokens into a string.Format
 * pattern.
 */
using System;
using Wizard2004;

namespace NewGantt
{
    public class TimelinesHeaderRowQuarters : TimelinesHeaderRow
    {
        public TimelinesHeaderRowQuarters(TimelinesHeader parent, StyleController styleController)
            : base(parent, styleController)
        {
        }

        /// <summary>
        /// Copying constructor used by Clone; the base constructor receives src along with the new
        /// parent.
        /// </summary>
        public TimelinesHeaderRowQuarters(TimelinesHeader parent, TimelinesHeaderRowQuarters src, StyleController styleController) 
            : base(parent, src, styleController)
        {
        }

        public override TimelinesHeaderRow Clone(TimelinesHeader parent, StyleController styleController)
        {
            return new TimelinesHeaderRowQuarters(parent, this, styleController);
        }

        public override string[] GetAvailableFormats()
        {
            return new string[] { "%QF %Y", "(%Q%qF) %Y", "Qtr %Q", "(%Q%qF) %F, %Y", "%J (%K) %Y", "%J (%K) %d-%m", "%Q%qF", "Нулирай до дефолт" };
        }

        protected override string GetDefaultFormat()
        {
            return "%QF %Y";
        }

        public override string Format(DateTime dt, string format)
        {
            string formatResult;
            // The quarter value becomes argument {0} and dt becomes {1} of the final
            // string.Format, so every token is rewritten to one of those placeholders.
            int quarter = Ext.Quarter(dt);
            string replacement = quarter.ToString();

            // Branches are tried in this order and Contains is case-sensitive. Only the tokens a
            // branch handles are rewritten, except "%Y", which is replaced in every case at the
            // end.
            if (format.Contains("%qF"))
            {
                string bg = WizDictionary.Translate("st_Q_ord2bg", this.StyleController.CultureID);
                // Example: "(%Q%qF) %Y" becomes "({0}<translated text>) {1:yyyy}", giving the
                // quarter number, the text and the four-digit year.
                formatResult = format.Replace("%qF", bg).Replace("%Q", "{0}").Replace("%F", "{1:MMMM}");
            }
            else if (format.Contains("%QF"))
            {
                string bg = WizDictionary.Translate("st_Q_ord2Bg", this.StyleController.CultureID);
                formatResult = format.Replace("%QF", "{0}" + bg);
            }
            else if (format.Contains("%QN"))
            {
                string name = WizDictionary.Translate("st_Q_name", this.StyleController.CultureID);
                formatResult = format.Replace("%QN", name);

                // In this branch {0} is the text "Q1" to "Q4" rather than the bare number.
                switch (quarter)
                {
                    case 1:
                        replacement = "Q1";
                        break;
                    case 2:
                        replacement = "Q2";
                        break;
                    case 3:
                        replacement = "Q3";
                        break;
                    case 4:
                        replacement = "Q4";
                        break;
                }
            }
            else
            {
                // Example: "Qtr %Q" for a date in quarter 2 becomes "Qtr {0}" and yields "Qtr 2".
                formatResult = format.Replace("%Q", "{0}").Replace("%COQ", "{0}").Replace("%F", "{1:MMMM}").Replace("%J", "{1:MMM}").Replace("%K", "{1:MMMM}").Replace("%d", "{1:dd}").Replace("%m", "{1:MM}");
            }

            return string.Format(formatResult.Replace("%Y", "{1:yyyy}"), replacement, dt);
        }

        protected override DateTime GetID(DateTime dt)
        {
            return Ext.FirstDayOfQuarter(dt);
        }

        protected override int GetNumberOfIntervals()
        {
            // Counts quarters including both ends. A start in quarter 4 of 2023 and an end in
            // quarter 1 of 2025 give 2*4 + 1 - 4 + 1 = 6.
            return (Range.EndDate.Year - Range.StartDate.Year) * 4 + Ext.Quarter(Range.EndDate) - Ext.Quarter(Range.StartDate) + 1;
        }

        protected override DateTime GetFirstDateOfFirstInterval()
        {
            return Ext.FirstDayOfQuarter(Range.StartDate);
        }

        protected override DateTime GetFirstDateOfNextInterval(DateTime dt)
        {
            // Stepping three months from a quarter's first day lands on the next quarter's first
            // day.
            return dt.AddMonths(3);
        }

        public override DateTime GetNextInterval(DateTime dt, int offset)
        {
            DateTime dateTime;
            if (offset < 0)
            {
                // Only the sign of offset is used. Going back, a date inside a quarter snaps to
                // that quarter's first day, and a date already on that day moves one quarter
                // earlier.
                dateTime = Ext.FirstDayOfQuarter(dt);
                if (dateTime == dt)
                    dateTime = dateTime.AddMonths(-3);
            }
            else
            {
                dateTime = Ext.FirstDayOfQuarter(dt).AddMonths(3);
                if (dateTime == dt)
                    dateTime = dt.AddMonths(3);
            }
            return dateTime;
        }

        public override DateTime Offset(DateTime dt, int offset)
        {
            // Moves by whole quarters without snapping to a boundary, and AddMonths clamps the
            // day, so 31 January plus one quarter gives 30 April.
            return dt.AddMonths(3 * offset);
        }
    }
}
