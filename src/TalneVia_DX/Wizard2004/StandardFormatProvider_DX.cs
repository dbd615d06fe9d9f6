/*
 * Builds a table of sample rows that pairs spreadsheet number formats with .NET format strings and
 * preview text, lays out date formats in the culture's order, and names format categories.
 * Samples2 keeps one running sequence number per category. Callers call
 * CreateNumberFormatAndSample or CreateCurrencyFormatAndSample to set the shared pattern fields
 * that AddNumber reads, add rows with the Add methods, and look rows up by Excel format with
 * GetMatching. ExcelToNet and NetToExcel convert date and time codes between the two syntaxes.
 * FmtDateTime2 collects date format strings in the order of the culture's short date pattern, and
 * extt2 maps each category to a resource text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq;
using DevExpress.Spreadsheet;
using System.Globalization;
using System.Data;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using Category2 = Wizard2004.Category;

namespace Wizard2004
{
    internal class Samples2
    {
        public CultureInfo CultureInfo = CultureInfo.CurrentCulture;
        /// <summary>
        /// Next sequence number per category. The constructor seeds every enum value with 0 so the
        /// Add methods never miss a key, and Clear resets it.
        /// </summary>
        Dictionary<Category2, int> seqNo = new Dictionary<Category2, int>();
        public string netNumberPattern;
        public string excelNumberPattern;
        public string excelDecimalAlignmentPattern;
        public decimal patternVal;
        SheetControl_GearControl.FormatInfo2.SamplesDataTable dtSamples =
            new SheetControl_GearControl.FormatInfo2.SamplesDataTable();
        /// <summary>
        /// Every date sample is formatted from this one value, 4 March 2001 09:01:02, so all date
        /// previews show the same moment.
        /// </summary>
        DateTime sampleDate = new DateTime(2001, 3, 4, 9, 1, 2);

        public Samples2()
        {
            foreach (Category2 c in Enum.GetValues(typeof(Category2)))
                seqNo.Add(c, 0);
        }

        public SheetControl_GearControl.FormatInfo2.SamplesDataTable DataTable
        {
            get { return dtSamples; }
        }
        public void Clear(Category2 category)
        {
            // Select takes a DataTable filter on the integer category value. AcceptChanges then
            // removes the deleted rows, so Count and DefaultView no longer include them.
            foreach (DataRow r in dtSamples.Select("Category=" + (int)category))
                r.Delete();
            dtSamples.AcceptChanges();
            seqNo[category] = 0;
        }

        public void CreateNumberFormatAndSample(bool useGroupSeparator,
            decimal decimalPlaces)
        {
            CreateFormatAndSample(useGroupSeparator, decimalPlaces,
                CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
                CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        public void CreateCurrencyFormatAndSample(bool useGroupSeparator,
            decimal decimalPlaces)
        {
            CreateFormatAndSample(useGroupSeparator, decimalPlaces,
                CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator,
                CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
        }

        private void CreateFormatAndSample(bool useGroupSeparator,
            decimal decimalPlaces, string groupSeparator, string decimalSeparator)
        {
            // The separators passed in are replaced here, so the Excel pattern uses "." and ","
            // whatever the culture values were.
            decimalSeparator = ".";
            groupSeparator = ",";

            patternVal = 1234;

            StringBuilder netPattern = new StringBuilder();
            StringBuilder excelPattern = new StringBuilder();

            if (useGroupSeparator)
            {
                netPattern.Append("#,##0");
                excelPattern.Append("#");
                excelPattern.Append(groupSeparator);
                excelPattern.Append("##0");
            }
            else
            {
                netPattern.Append("0");
                excelPattern.Append("0");
            }

            double v = 0;
            excelDecimalAlignmentPattern = "";
            if (decimalPlaces > 0)
            {
                excelPattern.Append(decimalSeparator);
                netPattern.Append(".");
                for (int i = 0; i < decimalPlaces; i++)
                {
                    netPattern.Append("0");
                    excelPattern.Append("0");
                    // Adds one "?" per decimal place.
                    excelDecimalAlignmentPattern += "?";
                    // Builds a fraction with the digits 1, 2, 3 after the point. For two places v
                    // is 0+10=10 and patternVal becomes 1234 + 10/100 = 1234.1. For three places v
                    // is 210 and patternVal becomes 1234.21.
                    v += Math.Pow(10, i) * i;
                }
                patternVal += (decimal)(v / Math.Pow(10, (double)decimalPlaces));
            }

            netNumberPattern = netPattern.ToString();
            excelNumberPattern = excelPattern.ToString();
        }

        public void AddDate(Category2 category, string symb, string netFormat)
        {
            string templ = "{0:" + netFormat + "}";
            // A symb of "*" puts "* " in front of the preview text instead of the Excel format.
            // Any other symb is prefixed to the Excel format only.
            if (symb == "*")
            {
                templ = "* {0:" + netFormat + "}";
                symb = "";
            }

            // Columns are category, sequence number, Excel format, preview text and .NET format.
            // seqNo is read and then incremented, so rows in a category are numbered 0, 1, 2 from
            // the last Clear.
            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                symb + NetToExcel(netFormat),
                string.Format(CultureInfo, templ, sampleDate),
                netFormat);
        }

        public void AddExcelFormat(Category2 category, string netFormat)
        {
            // The format serves as its own preview, and its .NET form comes from ExcelToNet.
            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                netFormat,
                netFormat,
                ExcelToNet(netFormat));
        }

        public void Add(Category2 category, string netFormat)
        {
            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                netFormat,
                netFormat,
                netFormat);
        }

        public void Add(Category2 category, string netFormat, string sample)
        {
            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                netFormat, sample, netFormat);
        }

        public void Add(Category2 category, string template,
            string pattern, string fmtSample, decimal valueSample)
        {
            string excelFormat = string.Format(template, pattern);
            // Wraps the .NET format as a composite item, so "0.00" becomes "{0:0.00}", and this
            // wrapped form is what gets stored.
            fmtSample = "{0:" + fmtSample + "}";

            // GetAfterSquares drops a leading bracketed section from the formatted preview.
            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                excelFormat,
                GetAfterSquares(string.Format(CultureInfo, fmtSample, valueSample)),
                fmtSample);
        }

        public void AddNumber(Category2 category, 
            string excelTemplate, string netTemplate, decimal val)
        {
            // Reads the patterns set by the last CreateNumberFormatAndSample or
            // CreateCurrencyFormatAndSample call, so one of those must run first. Each template
            // receives its pattern at {0}.
            string excelFormat = string.Format(excelTemplate, excelNumberPattern);
            string netFormat = "{0:" + string.Format(netTemplate, netNumberPattern) + "}";

            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                excelFormat,
                GetAfterSquares(string.Format(CultureInfo, netFormat, val)),
                netFormat);
        }

        public void Add(Category2 category, string template,
            string pattern, decimal valueSample)
        {
            string excelFormat = string.Format(template, pattern);

            // The Excel format itself is used as the composite format string, with the current
            // culture rather than the CultureInfo field. Text without placeholders comes back
            // unchanged.
            dtSamples.AddSamplesRow((int)category, seqNo[category]++,
                excelFormat,
                string.Format(excelFormat, valueSample), 
                excelFormat);
        }
        private string GetAfterSquares(string fmt)
        {
            // Returns the text after the first "]" when fmt starts with "[", so "[Red]-5" gives
            // "-5". A "]" at the end gives an empty string through Substring, and a missing "]"
            // keeps fmt whole.
            if (!fmt.StartsWith("["))
                return fmt;
            int ip = fmt.IndexOf(']');
            if (ip == -1)
                return fmt;
            if (ip == fmt.Length)
                return "";
            return fmt.Substring(ip + 1);
        }

        public SheetControl_GearControl.FormatInfo2.SamplesRow GetMatching(string format)
        {
            // Returns the first row in view order whose Excel format equals format, either exactly
            // or after all double quotes are removed from both, so 0 "kg" matches 0 kg. Returns
            // null when no row matches.
            string noQ = format.Replace("\"", "");
            for (int i = 0; i < dtSamples.Count; i++)
                if (dtSamples.DefaultView[i]["ExcelFormat"].ToString() == format ||
                    dtSamples.DefaultView[i]["ExcelFormat"].ToString().Replace("\"", "") == noQ)
                    return dtSamples.DefaultView[i].Row as SheetControl_GearControl.FormatInfo2.SamplesRow;
            return null;
        }

        /// <summary>
        /// Excel uses "m" for both months and minutes, while .NET uses "M" for months. Each run of
        /// one or two "m" becomes "M" unless the nearest letter before it is "h" or "s" or the
        /// nearest letter after it is "s". Runs of three or more are left as they are. For example
        /// "dd/mm/yyyy" gives "dd/MM/yyyy", while "h:mm" and "mm:ss" keep their minutes.
        /// </summary>
        public static string ExcelToNet(string format)
        {
            StringBuilder sb = new StringBuilder(format);
            for (int ix = 0; ix < format.Length; )
            {
                ix = format.IndexOf('m', ix);
                if (ix == -1)
                    return sb.ToString();

                // Skip overs
                int ixLast = ix + 1;
                // Moves ixLast to the last "m" of the run that starts at ix.
                for (; ; ixLast++)
                    if (ixLast >= format.Length || format[ixLast] != 'm')
                    {
                        ixLast--;
                        break;
                    }
                if (ixLast - ix < 2)
                {
                    // Backward search
                    bool islower = false;
                    // Only the closest letter counts, so in "h d m" the "d" decides and the run
                    // becomes "M".
                    for (int k = ix - 1; k >= 0; k--)
                        if (Char.IsLetter(format[k]))
                        {
                            if (format[k] == 'h' || format[k] == 's')
                                islower = true;
                            break;
                        }
                    if (!islower)
                    {
                        // forward search
                        for (int k = ixLast + 1; k < format.Length; k++)
                            if (Char.IsLetter(format[k]))
                            {
                                if (format[k] == 's')
                                    islower = true;
                                break;
                            }
                    }
                    if (!islower)
                        for (int k = ix; k <= ixLast; k++)
                            sb[k] = 'M';
                }
                // Continues after the run so its letters are not checked again.
                ix = ixLast + 1;
            }
            return sb.ToString();
        }

        public static string NetToExcel(string format)
        {
            // Lowercases every letter, turning month "MM" into "mm" and "HH" into "hh". When the
            // format has "H" or "t", "tt" then becomes "AM/PM" and a single "t" becomes "A/P", so
            // "h:mm tt" gives "h:mm AM/PM".
            if (format.Contains("H") || format.Contains("t"))
            {
                format = format.ToLower();
                format = format.Replace("tt", "AM/PM").Replace("t", "A/P");
            }
            else
                format = format.ToLower();
            return format;
        }
    }

    class FmtDateTime2
    {
        /// <summary>
        /// Maps the position of m, d and y in the lowercased short date pattern to that letter, so
        /// key order gives the culture's order of month, day and year.
        /// </summary>
        SortedList<int, string> sort = new SortedList<int, string>(3);
        List<string> lst = new List<string>();
        string[] dmyPatterns = { "d{0}MMM", "d{0}MMM{0}yy", "dd{0}MMM{0}yy",
                                     "MMM{0}yy", "d{0}MMM{0}yyyy"};

        string dateSeparator;

        List<string> standardPatterns = new List<string>();

        public FmtDateTime2(CultureInfo ci)
        {
            dateSeparator = ci.DateTimeFormat.DateSeparator;

            string shd = ci.DateTimeFormat.ShortDatePattern.ToLower();
            int mp = shd.IndexOf('m');
            int dp = shd.IndexOf('d');
            // A letter missing from the pattern has key -1. If two letters are missing, the second
            // Add throws ArgumentException for the duplicate key.
            int yp = shd.IndexOf('y');
            sort.Add(mp, "m");
            sort.Add(dp, "d");
            sort.Add(yp, "y");
        }

        public string[] List
        {
            // Returns a copy, so changes to the array do not reach the list.
            get { return lst.ToArray(); }
        }

        public string CreateDate(string dd, string mm, string yy)
        {
            // Places the three parts in culture order and joins them with the date separator,
            // skipping an empty second or third part. With "M/d/yyyy" the call CreateDate("d",
            // "M", "yy") gives "M/d/yy". If anything throws, "??" is kept and still added to the
            // list.
            string res = "??";
            try
            {
                string[] parts = new string[] { "", "", "" };
                parts[sort.IndexOfValue("m")] = mm;
                parts[sort.IndexOfValue("d")] = dd;
                parts[sort.IndexOfValue("y")] = yy;
                res = parts[0];
                if (parts[1].Length > 0)
                    res += dateSeparator + parts[1];
                if (parts[2].Length > 0)
                    res += dateSeparator + parts[2];
            }
            catch
            {
            }
            AddToList(res);
            return res;
        }

        public void AddToList(params string[] fmts)
        {
            // Adds each format that is not already present, keeping first-seen order.
            foreach (string fmt in fmts)
                if (!lst.Contains(fmt))
                    lst.Add(fmt);
        }
        public List<string> StandardPatterns
        {
            // Callers get the list itself, so patterns they add are what AddDmmmYYY checks.
            get { return standardPatterns; }
        }
        public void AddDmmmYYY()
        {
            // Uses "-" when any dashed day-month-year form is among the standard patterns, and a
            // space otherwise. The five filled templates go straight into lst without the
            // duplicate check that AddToList does.
            string sep = "-";
            if (
                !StandardPatterns.Contains("d-MMM-yyyy") &&
                !StandardPatterns.Contains("d-MMM-yy") &&
                !StandardPatterns.Contains("dd-MMM-yyyy") &&
                !StandardPatterns.Contains("dd-MMM-yy"))
                sep = " ";

            foreach (string template in dmyPatterns)
                lst.Add(string.Format(template, sep));
        }
    }

    static class extt2
    {
        internal static string GetDescription(this Category2 category)
        {
            // Maps each category to its localized name and falls back to the General text for any
            // value not listed.
            switch (category)
            {
                case Category2.General: return Resources.General;
                case Category2.Number: return Resources.Number;
                case Category2.Currency: return Resources.Currency;
                case Category2.Accounting: return Resources.Accounting;
                case Category2.Date: return Resources.Date;
                case Category2.Time: return Resources.Time;
                case Category2.Percentage: return Resources.Percentage;
                case Category2.Scientific: return Resources.Scientific;
                case Category2.Fraction: return Resources.Fraction;
                // Text is looked up by key through the resource manager in Resources.Culture.
                case Category2.Text: return Resources.ResourceManager.GetString("Text", Resources.Culture);
                case Category2.Custom: return Resources.Custom1;
                default: return Resources.General;
            }
        }
    }
}
