/*
 * Builds a list of date format strings for a culture, to offer as choices. The constructor records
 * the culture's date separator and the order of its day, month and year parts. CreateDate joins
 * given parts in that order. GetAvailableDateFormats then adds the culture's own patterns and
 * extra patterns with a chosen delimiter. The formats list keeps growing across calls and is never
 * cleared; StandardPatterns must be filled before AddDmmmYYY runs, because it picks its delimiter
 * from that list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NewGantt
{
    public class FmtDateTime
    {
        /// <summary>
        /// The day, month and year parts are ordered as in the culture's short date pattern and joined
        /// with its date separator; extraPatterns are composite patterns whose {0} is the separator.
        /// </summary>
        public FmtDateTime(CultureInfo ci, string[] extraPatterns)
        {
            this.extraPatterns = extraPatterns ?? new string[0];
            formats = new List<string>();
            standardPatterns = new List<string>();
            separator = ci.DateTimeFormat.DateSeparator;
            partOrder = new SortedList<int, string>();
            // Example: "dd.MM.yyyy" becomes "dd.mm.yyyy", giving positions d=0, m=3, y=6, so the
            // parts are ordered d, m, y.
            string pattern = ci.DateTimeFormat.ShortDatePattern.ToLowerInvariant();
            foreach (string part in new string[] { "d", "m", "y" })
            {
                int position = pattern.IndexOf(part);
                // A letter missing from the pattern gets no entry. The three letters can never
                // share a position, so the keys never collide.
                if (position >= 0)
                    partOrder.Add(position, part);
            }
        }

        /// <summary>
        /// Sorted by position in the pattern, so index 0 is the first part in the date and index 2
        /// the last.
        /// </summary>
        private SortedList<int, string> partOrder;
        private List<string> formats;
        private string separator;
        private string[] extraPatterns;
        private List<string> standardPatterns;

        public static bool HasDateFormattingCharacters(string formatString)
        {
            // True if the string holds at least one letter from the set; letters are listed in
            // both cases, so case does not matter.
            return formatString.IndexOfAny("dDfFkKmMsStThHyYzZ".ToCharArray()) != -1;
        }

        public string[] List
        {
            get
            {
                return formats.ToArray();
            }
        }

        public string CreateDate(string dd, string mm, string yy)
        {
            string date = "";
            try
            {
                string[] parts = new string[] { "", "", "" };
                // IndexOfValue returns -1 for a letter the pattern lacked, which throws here. The
                // catch leaves the date empty, and that empty string is still added to the list.
                parts[partOrder.IndexOfValue(("m"))] = mm;
                parts[partOrder.IndexOfValue(("d"))] = dd;
                parts[partOrder.IndexOfValue(("y"))] = yy;
                date = parts[0];
                // Empty parts add no separator. Example: with order m, d, y and separator "/",
                // CreateDate("10", "8", "") builds "8/10".
                if (parts[1].Length > 0)
                {
                    date += separator + parts[1];
                }
                if (parts[2].Length > 0)
                {
                    date += separator + parts[2];
                }
            }
            catch
            {
            }
            AddToList(date);
            return date;
        }

        public void AddToList(params string[] fmts)
        {
            for (int i = 0; i < fmts.Length; i += 1)
            {
                string fmt = fmts[i];
                // Duplicates are skipped, so the list keeps the order in which each format was
                // first added.
                if (!formats.Contains(fmt))
                {
                    formats.Add(fmt);
                }
            }
        }

        public List<string> StandardPatterns
        {
            get
            {
                return standardPatterns;
            }
        }

        public void AddDmmmYYY()
        {
            string delimiter = "/";
            if (!StandardPatterns.Contains("pattern-placeholder"))
            {
                // The delimiter stays "/" if StandardPatterns holds the first literal pattern or
                // any of the three year-first slash patterns; otherwise it is "-".
                if (!StandardPatterns.Contains("yyyy/MM/dd") && !StandardPatterns.Contains("yyyy/M/d") && !StandardPatterns.Contains("yy/M/d"))
                {
                    delimiter = "-";
                }
            }
            string[] patterns = extraPatterns;
            for (int i = 0; i < patterns.Length; i += 1)
            {
                string pattern = patterns[i];
                if (!formats.Contains(pattern))
                {
                    // Each extra pattern is a composite format string, and its {0} is replaced by
                    // the chosen delimiter.
                    formats.Add(string.Format(pattern, delimiter));
                }
            }
        }

        public List<DateFormat> GetAvailableDateFormats(CultureInfo ci, string dateFormat)
        {
            // The culture's short and long patterns come first, so they head the returned list.
            AddToList(ci.DateTimeFormat.ShortDatePattern);
            AddToList(ci.DateTimeFormat.LongDatePattern);
            CreateDate("5", "", "");
            CreateDate("10", "8", "");
            CreateDate("20", "1", "950");
            CreateDate("1", "10", "3");
            CreateDate("7", "2", "0");
            // These calls run on every call to this method, so StandardPatterns gains another copy
            // of the patterns each time.
            StandardPatterns.AddRange(ci.DateTimeFormat.GetAllDateTimePatterns('M'));
            StandardPatterns.AddRange(ci.DateTimeFormat.GetAllDateTimePatterns('Y'));
            StandardPatterns.AddRange(ci.DateTimeFormat.GetAllDateTimePatterns('d'));
            StandardPatterns.AddRange(ci.DateTimeFormat.GetAllDateTimePatterns('D'));
            AddDmmmYYY();
            AddToList(StandardPatterns.ToArray());
            // Keeps the first occurrence of each format and drops later duplicates without
            // changing the order.
            List<string> distinctFormats = List.GroupBy(f => f).Select(g => g.First()).ToList();
            if (!distinctFormats.Contains(dateFormat))
            {
                // The caller's current format is always offered, even if it matches none of the
                // built formats, and it goes last.
                distinctFormats.Add(dateFormat);
            }
            return distinctFormats.Select(f => new DateFormat
            {
                Format = f,
                Sample = DateTime.Today.ToString(f, ci)
            }).ToList();
        }
    }
}
