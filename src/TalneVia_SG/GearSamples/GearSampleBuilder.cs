/*
 * Builds an in-memory table of sample rows for number, currency, date and custom formats, each
 * filed under a Category with a per-category running index. Callers set the number or currency
 * options first, because those fill NumberCode and DisplayNumber, which AddNumberSample reads. The
 * Add methods each store a name, a display string and a format string. ClearSamples empties one
 * category and restarts its index, and FindSample looks a row up by name or format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Wizard2004;
using SheetControl_GearControl = Wizard2004.SheetControl_GearControl;

namespace GearSamples
{
    internal class GearSampleBuilder
    {
        #region Private Members

        /// <summary>
        /// Next index per category, used and then incremented by each Add method. The constructor
        /// seeds every Category value with 0, so indexing never misses a defined value.
        /// </summary>
        private Dictionary<Category, int> counters;
        private SheetControl_GearControl.FormatInfo.SamplesDataTable samples;
        /// <summary>
        /// A fixed moment shown by every date sample, so the same pattern always renders the same
        /// text.
        /// </summary>
        private DateTime sampleDate;

        #endregion

        #region Public Members

        public CultureInfo Culture;

        public string NumberCode, DisplayNumber, AccountingCode;
        public decimal SampleValue;

        public SheetControl_GearControl.FormatInfo.SamplesDataTable GetSamplesTable() => samples;

        #endregion

        #region Functions

        public GearSampleBuilder()
        {
            Culture = CultureInfo.CurrentCulture;
            samples = new SheetControl_GearControl.FormatInfo.SamplesDataTable();
            sampleDate = new DateTime(2001, 3, 4, 9, 1, 2);
            counters = new Dictionary<Category, int>();
            foreach (Category c in Enum.GetValues(typeof(Category)))
                counters.Add(c, 0);
        }

        public void ClearSamples(Category category)
        {
            // Filters on the category's integer value, matching what the Add methods store in that
            // column.
            var rows = samples.Select("Category = " + (int)category);

            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Delete();
            }

            // Commits the deletions so the rows leave the table instead of staying as Deleted rows
            // that DefaultView and FindSample would skip anyway.
            samples.AcceptChanges();

            // Restarts numbering so the next sample in this category gets index 0.
            counters[category] = 0;
        }

        public void SetNumberOptions(bool MoreOrLess, decimal DecimalPlaces)
        {
            // Separators come from CultureInfo.CurrentCulture, not from the Culture field.
            this.GenerateDecimals(MoreOrLess,
                DecimalPlaces,
                CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator,
                CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        public void SetCurrencyOptions(bool MoreOrLess, decimal DecimalPlaces)
        {
            this.GenerateDecimals(MoreOrLess,
                DecimalPlaces,
                CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator, 
                CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
        }

        /// <summary>
        /// Builds two patterns: NumberCode, with no group separator (e.g. "0.00" for 2 places),
        /// and DisplayNumber, the readable form using the culture separators (e.g. "#,#.00" when
        /// MoreOrLess is true). It also sets SampleValue, the sample number those patterns are
        /// shown with.
        /// </summary>
        private void GenerateDecimals(bool MoreOrLess, decimal DecimalPlaces, string comma, string dec)
        {
            SampleValue = 1234;

            var sbdecimal = new StringBuilder();
            var sblevel = new StringBuilder();

            if (MoreOrLess)
            {
                sbdecimal.Append("#");

                sblevel.Append("#");
                sblevel.Append(comma);
                sblevel.Append("#");
            }
            else
            {
                sbdecimal.Append("0");
                sblevel.Append("#");
            }

            double num = 0;
            AccountingCode = "";

            // With zero places, AccountingCode stays empty and SampleValue stays 1234. A
            // fractional count such as 1.5 runs the loop twice, because i=0 and i=1 are both below
            // it.
            if (DecimalPlaces > 0)
            {
                sblevel.Append(dec);
                sbdecimal.Append(".");

                for (int i = 0; i < DecimalPlaces; i++)
                {
                    sbdecimal.Append("0");

                    sblevel.Append("0");

                    AccountingCode += "9";
                    // Adds i * 10^i for each place. With 2 places, num = 0 + 10 = 10, so
                    // SampleValue = 1234 + 10/100 = 1234.1. With 3 places, num = 210 and
                    // SampleValue = 1234.21.
                    num += Math.Pow(10, i) * i;
                }

                SampleValue += (decimal)(num / Math.Pow(10, (double)DecimalPlaces));
            }

            // For two places with MoreOrLess false this gives "0.00", and DisplayNumber becomes
            // "#" plus the decimal separator plus "00", while AccountingCode is "99".
            NumberCode = sbdecimal.ToString();
            DisplayNumber = sblevel.ToString();
        }

        public void AddDateSample(Category c, string message, string format)
        {
            // The comment is used as a composite format string with sampleDate, so a date only
            // shows if format holds placeholders such as {0:d}.
            string comment = "(Sample: " + format + ")";

            // A "*" message means the row name carries no prefix, only the normalized format.
            if (message == "*")
            {
                comment = "(Sample: " + format + ")";
                message = "";
            }

            samples.AddSamplesRow((int)c, counters[c]++,
                message + NormalizeSampleName(format),
                string.Format(Culture, comment, sampleDate),
                format);
        }

        public void AddCustomSample(Category c, string message)
        {
            // The name and display columns keep the raw text, while the format column gets single
            // or double 'm' runs turned into months where they are not minutes.
            samples.AddSamplesRow((int)c, counters[c]++, message, message, NormalizeTimeFormat(message));
        }

        public void SetSample(Category c, string message)
        {
            samples.AddSamplesRow((int)c, counters[c]++, message, message, message);
        }

        public void AddFractionSample(Category c, string value, string message)
        {
            samples.AddSamplesRow((int)c, counters[c]++, value, message, value);
        }

        public void AddCurrencySample(Category c, string label, string title, string format, decimal value)
        {
            // The label's {0} placeholder receives the title.
            string name = string.Format(label, title);
            format = "<arg caption=\"" + format + "\" />";

            // The value is formatted through the wrapped pattern with Culture, and the unformatted
            // wrapper is kept as the format column.
            samples.AddSamplesRow((int)c, counters[c]++, name, RemoveTags(string.Format(Culture, format, value)), format);
        }

        public void AddNumberSample(Category c, string label, string format, decimal value)
        {
            // Reads DisplayNumber and NumberCode, so SetNumberOptions or SetCurrencyOptions must
            // run first.
            string name = string.Format(label, DisplayNumber);
            string pattern = "<arg caption=\"" + string.Format(format, NumberCode) + "\" />";

            samples.AddSamplesRow((int)c, counters[c]++, name, RemoveTags(string.Format(Culture, pattern, value)), pattern);
        }

        public void AddFormattedSample(Category c, string name, string title, decimal value)
        {
            var attname = string.Format(name, title);
            // attname serves as both the name and the format for the value, using the current
            // culture. For example, name "{0}" with title "{0:N2}" gives attname "{0:N2}".
            samples.AddSamplesRow((int)c, counters[c]++, attname, string.Format(attname, value), attname);
        }

        /// <summary>
        /// Drops a leading bracketed prefix. "[Red]12" becomes "12", "[Red]" becomes "", and text
        /// not starting with "[" or lacking "]" is returned unchanged.
        /// </summary>
        private string RemoveTags(string msg)
        {
            if (!msg.StartsWith("[")) return msg;
            var start = msg.IndexOf(']');
            if (start == -1) return msg;
            if (start != msg.Length - 1)
                return msg.Substring(start + 1);
            else
                return "";
        }

        public SheetControl_GearControl.FormatInfo.SamplesRow FindSample(string name)
        {
            // Double quotes are ignored only when comparing against the Format column. The Name
            // match stays exact.
            string plain = name.Replace("\"", "");

            // Walks DefaultView order and returns the first match, or null when nothing matches.
            for (int i = 0; i < samples.DefaultView.Count; i++)
            {
                if (samples.DefaultView[i]["Name"].ToString() == name
                    || samples.DefaultView[i]["Format"].ToString().Replace("\"", "") == plain)
                {
                    return samples.DefaultView[i].Row as SheetControl_GearControl.FormatInfo.SamplesRow;
                }
            }

            return null;
        }

        public static string NormalizeTimeFormat(string input)
        {
            var sb = new StringBuilder(input);

            int start = 0;

            while (start < input.Length)
            {
                // Finds the next run of 'm' characters. Once none are left, the built string is
                // returned.
                start = input.IndexOf('m', start);

                if (start == -1)
                {
                    return sb.ToString();
                }

                int end = start + 1;

                while (end < input.Length && input[end] == 'm')
                {
                    end++;
                }

                // end now points at the run's last 'm', so end - start is the run length minus
                // one.
                end--;

                // Only runs of one or two are examined. Three or more are left as they are.
                if (end - start < 2)
                {
                    bool isValid = false;

                    // The nearest letter before the run decides first. An 'h' or 's' there marks
                    // it as minutes.
                    for (int i = start - 1; i >= 0; i--)
                    {
                        if (char.IsLetter(input[i]))
                        {
                            if (input[i] == 'h' || input[i] == 's')
                            {
                                isValid = true;
                            }

                            break;
                        }
                    }

                    if (!isValid)
                    {
                        // Otherwise the nearest letter after the run decides, and only an 's'
                        // counts. So "hh:mm" and "mm:ss" stay, while "d/m/yyyy" becomes
                        // "d/M/yyyy".
                        for (int i = end + 1; i < input.Length; i++)
                        {
                            if (char.IsLetter(input[i]))
                            {
                                if (input[i] == 's')
                                {
                                    isValid = true;
                                }

                                break;
                            }
                        }
                    }

                    if (!isValid)
                    {
                        for (int i = start; i <= end; i++)
                        {
                            sb[i] = 'M';
                        }
                    }
                }

                // Resumes after the run, so each 'm' is examined once.
                start = end + 1;
            }

            return sb.ToString();
        }

        public static string NormalizeSampleName(string input)
        {
            // Both branches lowercase the input. Only patterns containing '/' or '-' also get the
            // two replacements.
            if (input.Contains("/") || input.Contains("-"))
            {
                input = input.ToLower();

                input = input.Replace("j", "k").Replace("dd", "ğğ");
            }
            else
            {
                input = input.ToLower();
            }

            return input;
        }
        #endregion
    }
}
