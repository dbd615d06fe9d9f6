/*
 * Keeps a typed table of sample format rows, each tagged with a category and a per-category
 * sequence number taken from nextSeq. The Add methods build each row's strings (formula text, a
 * rendered sample and a format code) in one of three ways: rewriting month and minute letters,
 * stripping a leading [$...] locale tag, or formatting a number or samplesDate with culture.
 * AddCurrency or AddDecimal fill the shared fields sample1500Tab, sampleSheet, numberFormat and
 * samplesNoDecimal, which AddSignedFmla later reads, so one of them must run first. ResetSamples
 * clears a category and restarts its numbering, and FindRow looks up a row by its sheet formula.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using Wizard2004.SheetControl_GearControl.FormatInfo;

namespace Wizard2004
{
    internal class Wizard
    {
        public CultureInfo culture;

        /// <summary>
        /// Removes every row of the given category and restarts its sequence at 0, so the next Add
        /// for that category numbers from 0 again.
        /// </summary>
        public void ResetSamples(Category category)
        {
            // Select returns a snapshot array, so deleting rows inside the loop does not shift the
            // indices being walked.
            DataRow[] rows = samples.Select("Category = " + (int)category);

            for (int x = 0; x < rows.Length; x++)
                rows[x].Delete();

            // Deleted rows stay in the table in the Deleted state until AcceptChanges commits
            // their removal.
            samples.AcceptChanges();
            nextSeq[category] = 0;
        }      

        /// <summary>
        /// Every Add method reads and post-increments this counter; the Dictionary indexer throws
        /// KeyNotFoundException for a category with no entry.
        /// </summary>
        private Dictionary<Category, int> nextSeq;

        private SamplesDataTable samples;

        private DateTime samplesDate;

        public SamplesDataTable Samples
        {
            get { return samples; }
        }

        /// <summary>
        /// Stores f as the first and second string and, as the third, f with its month-style m runs
        /// turned to M by ChangeHoursMinutesInFormatCell.
        /// </summary>
        public void AddFmtFmla(Category j, string f)
        {
            samples.AddSamplesRow((int)j, nextSeq[j]++, f, f, ChangeHoursMinutesInFormatCell(f));
        }

        public void Add1Sample(Category j, string f)
        {
            samples.AddSamplesRow((int)j, nextSeq[j]++, f, f, f);
        }

        public void AddSample(Category j, string f, string s)
        {
            samples.AddSamplesRow((int)j, nextSeq[j]++, f, s, f);
        }

        public void AddCurrency(bool r, decimal precision)
        {
            AddCurrencyDecimalLineFormat(r, precision, CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        public void AddDecimal(bool r, decimal precision)
        {
            AddCurrencyDecimalLineFormat(r, precision, CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator,
                CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
        }

        public string sample1500Tab;

        public decimal samplesNoDecimal;
        public string numberFormat;

        /// <summary>
        /// Builds a positive format and a red negative format, plus a decimal sample value. Example
        /// with precision 2: value = 10^0*0 + 10^1*1 = 10, so samplesNoDecimal = 1234 + 10/100 =
        /// 1234.1, and with addComma the positive format is "#,###.00".
        /// </summary>
        private void AddCurrencyDecimalLineFormat(bool addComma, decimal precision, string groupSeparator, string decimalSeparator)
        {
            samplesNoDecimal = 1234;
            StringBuilder positive = new StringBuilder();
            StringBuilder negative = new StringBuilder();

            if (addComma)
            {
                positive.Append("#,###");
                negative.Append(";[red]");
                negative.Append(groupSeparator);
                negative.Append("###");
            }
            else
            {
                positive.Append("0");
                negative.Append(";[red]0");
            }

            // Add decimal numbers to positive
            double value = 0;
            numberFormat = "";
            if (precision > 0)
            {
                negative.Append(decimalSeparator);
                // The positive part always uses "." while the negative part uses the passed
                // separator.
                positive.Append(".");
                for (int x = 0; x < precision; x++)
                {
                    positive.Append("0");
                    negative.Append("0");

                    value += Math.Pow(10, x) * x;
                    numberFormat += "0";
                }
                samplesNoDecimal += (decimal)(value / Math.Pow(10, (double)precision));
            }

            // AddSignedFmla reads these two fields later.
            sample1500Tab = positive.ToString();
            sampleSheet = negative.ToString();
        }

        public string sampleSheet;

        /// <summary>
        /// Renders samplesDate with culture through fmt; an s of "[$" is dropped rather than put
        /// before the lowercased format.
        /// </summary>
        public void AddSample1500(Category j, string s, string fmt)
        {
            string n = "{0:" + fmt + "}";

            if (s == "[$")
            {
                n = "{0:" + fmt + "}";
                s = "";
            }

            samples.AddSamplesRow((int)j, nextSeq[j]++, s + EliminateMOutsideHourMinute(fmt), string.Format(culture, n, samplesDate), fmt);
        }

        /// <summary>
        /// Strips a leading "[$...]" tag up to the first ']', so "[$-409]0.00" becomes "0.00";
        /// input without the tag or without a ']' comes back unchanged.
        /// </summary>
        private string CleanNumberFormat(string input)
        {
            if (!input.StartsWith("[$"))
                return input;

            int lastBracket = input.IndexOf(']');

            if (lastBracket == -1)
                return input;

            return input.Substring(lastBracket + 1);
        }

        /// <summary>
        /// Returns the first row, in view order, whose SheetFmla equals fmla, or whose SheetFmla
        /// with "£" removed equals fmla with "%C2" removed; returns null if none matches.
        /// </summary>
        public SamplesRow FindRow(string fmla)
        {
            string cleanFmla = fmla.Replace("%C2", "");

            for (int x = 0; x < samples.Count; x++)
                if (samples.DefaultView[x]["SheetFmla"].ToString() == fmla || samples.DefaultView[x]["SheetFmla"].ToString().Replace("£", "") == cleanFmla)
                    return samples.DefaultView[x].Row as SamplesRow;

            return null;
        }        

        /// <summary>
        /// Upper-cases runs of one or two 'm' that read as months. A run counts as minutes if the
        /// nearest earlier letter is 'h' or 's', or failing that the nearest later letter is 's'.
        /// Example: "mm/dd h:mm" becomes "MM/dd h:mm"; runs of three or more stay lowercase.
        /// </summary>
        public static string ChangeHoursMinutesInFormatCell(string fmt)
        {
            StringBuilder stringBuilder = new StringBuilder(fmt);
            int i = 0;

            while (i < fmt.Length)
            {
                int start = fmt.IndexOf('m', i);
                if (start == -1)
                    break;

                int end = start + 1;
                while (end < fmt.Length && fmt[end] == 'm')
                    end++;
                // end now indexes the run's last 'm', so end - start < 2 means a run of one or
                // two.
                end--;

                if (end - start < 2)
                {
                    bool isMinute = false;

                    for (int x = start - 1; x >= 0; x--)
                    {
                        if (char.IsLetter(fmt[x]))
                        {
                            isMinute = fmt[x] == 'h' || fmt[x] == 's';
                            break;
                        }
                    }

                    if (!isMinute)
                    {
                        for (int x = end + 1; x < fmt.Length; x++)
                        {
                            if (char.IsLetter(fmt[x]))
                            {
                                isMinute = fmt[x] == 's';
                                break;
                            }
                        }
                    }

                    if (!isMinute)
                    {
                        for (int x = start; x <= end; x++)
                            stringBuilder[x] = 'M';
                    }
                }

                // Resumes after the run so its letters are not scanned again.
                i = end + 1;
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Lowercases the whole format; only if it contained "mm/dd/yyyy" or "MM/DD/YYYY" is every
        /// "mm" and "dd" raised again, so "MM/DD/YYYY" gives "MM/DD/yyyy".
        /// </summary>
        public static string EliminateMOutsideHourMinute(string fmt)
        {
            bool hasDate = fmt.Contains("mm/dd/yyyy") || fmt.Contains("MM/DD/YYYY");
            string text = fmt.ToLower();
            if (hasDate)
            {
                text = text.Replace("mm", "MM").Replace("dd", "DD");
            }
            return text;
        }

        /// <summary>
        /// The sheet formula is fmt with change_num inserted. new_fmt is wrapped as
        /// "[$-409]...General" and used as a composite format for num, and the shown text has the
        /// locale tag stripped.
        /// </summary>
        public void AddTextFmla(Category j, string fmt, string change_num, string new_fmt, decimal num)
        {
            string sheetFmla = string.Format(fmt, change_num);
            new_fmt = "[$-409]" + new_fmt + "General";
            this.samples.AddSamplesRow((int)j, this.nextSeq[j]++, sheetFmla, CleanNumberFormat(string.Format(this.culture, new_fmt, num)), new_fmt);
        }

        /// <summary>
        /// Depends on sampleSheet and sample1500Tab from an earlier AddCurrency or AddDecimal;
        /// sampleSheet goes into fmt and sample1500Tab into new_fmt.
        /// </summary>
        public void AddSignedFmla(Category j, string fmt, string new_fmt, decimal num)
        {
            string sheetFmla = string.Format(fmt, sampleSheet);
            string numberFmt = "[$-409]" + string.Format(new_fmt, sample1500Tab) + "General";
            this.samples.AddSamplesRow((int)j, this.nextSeq[j]++, sheetFmla, CleanNumberFormat(string.Format(this.culture, numberFmt, num)), numberFmt);
        }

        /// <summary>
        /// The filled-in fmt is itself used as a composite format for num, so any braces left in it
        /// must be valid placeholders or string.Format throws FormatException.
        /// </summary>
        public void AddTextFmla(Category j, string fmt, string change_num, decimal num)
        {
            string sheetFmla = string.Format(fmt, change_num);
            string numberFormat = string.Format(sheetFmla, num);
            this.samples.AddSamplesRow((int)j, this.nextSeq[j]++, sheetFmla, numberFormat, sheetFmla);
        }
    }
}
