// Stand-in helper shared by the spreadsheet stand-ins: a cell's formatted text, the kind of a number format and the reading of typed entries, on NPOI.
using System;
using System.Globalization;
using System.Text;
using NPOI.SS.UserModel;

namespace SheetGrid
{
    /// <summary>What a number format shows.</summary>
    public enum FormatKind { General, Number, Currency, Date, Time, DateTime, Percent, Scientific, Fraction, Text }

    /// <summary>
    /// Format(cell): the text Excel shows for a cell (formula cells show their cached result).
    /// FormatNumber(value, format): a number shown in a number format.
    /// Kind(format): what the format shows (date, percent ...).
    /// ParseEntry(text, out value, out format): what a person typed, as Excel reads it: double, bool, DateTime or string, and the
    /// number format Excel would give the cell (null: keep the cell's format).
    /// </summary>
    public static class CellText
    {
        [ThreadStatic] static DataFormatter formatter;
        [ThreadStatic] static CultureInfo formatterCulture;

        static DataFormatter Formatter
        {
            get
            {
                if (formatter == null || !Equals(formatterCulture, CultureInfo.CurrentCulture)) {
                    formatterCulture = CultureInfo.CurrentCulture;
                    formatter = new DataFormatter(formatterCulture);
                }
                return formatter;
            }
        }

        public static string Format(ICell cell)
        {
            if (cell == null) return "";
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type) {
                case CellType.Numeric:
                    return FormatNumber(cell.NumericCellValue, cell.CellStyle);
                case CellType.String:
                    return cell.StringCellValue ?? "";
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return "";
            }
        }

        public static string FormatNumber(double value, ICellStyle style)
        {
            string format = style?.GetDataFormatString();
            if (IsGeneral(format)) return General(value);
            return Formatter.FormatRawCellContents(value, style.DataFormat, format);
        }

        public static string FormatNumber(double value, string format)
        {
            if (IsGeneral(format)) return General(value);
            int index = BuiltinFormats.GetBuiltinFormat(format);
            // Any index above the built-in ones: the formatter then goes by the format text.
            return Formatter.FormatRawCellContents(value, index < 0 ? 200 : index, format);
        }

        static bool IsGeneral(string format)
        {
            return string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A number in the General format: at most 11 characters, scientific when too big or too small.</summary>
        static string General(double value)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            double abs = Math.Abs(value);
            if (abs == 0) return "0";
            if (abs >= 1e11 || abs < 1e-9) {
                string e = value.ToString("0.#####E+00", culture);
                return e;
            }
            int whole = abs < 1 ? 1 : (int)Math.Floor(Math.Log10(abs)) + 1;
            int decimals = Math.Max(0, Math.Min(10, 11 - whole - 1 - (value < 0 ? 1 : 0)));
            double rounded = Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            return rounded.ToString(decimals == 0 ? "0" : "0." + new string('#', decimals), culture);
        }

        public static FormatKind Kind(string format)
        {
            if (IsGeneral(format)) return FormatKind.General;
            if (format == "@") return FormatKind.Text;
            bool currency = false, elapsed = false;
            var s = new StringBuilder();
            for (int i = 0; i < format.Length; i++) {
                char c = format[i];
                if (c == ';') break;
                if (c == '"') {
                    int end = format.IndexOf('"', i + 1);
                    string lit = end < 0 ? format.Substring(i + 1) : format.Substring(i + 1, end - i - 1);
                    if (IsCurrencyText(lit)) currency = true;
                    i = end < 0 ? format.Length : end;
                } else if (c == '[') {
                    int end = format.IndexOf(']', i + 1);
                    string tag = end < 0 ? format.Substring(i + 1) : format.Substring(i + 1, end - i - 1);
                    if (tag.StartsWith("$")) currency = true;
                    else if (tag.Length > 0 && "hHmMsS".IndexOf(tag[0]) >= 0) elapsed = true;
                    i = end < 0 ? format.Length : end;
                } else if (c == '\\' || c == '_' || c == '*') {
                    if (i + 1 < format.Length && IsCurrencyText(format[i + 1].ToString()) && c == '\\') currency = true;
                    i++;
                } else if (IsCurrencyText(c.ToString())) {
                    currency = true;
                } else {
                    s.Append(char.ToLowerInvariant(c));
                }
            }
            string f = s.ToString();
            bool date = f.IndexOf('y') >= 0 || f.IndexOf('d') >= 0;
            bool time = elapsed || f.IndexOf('h') >= 0 || f.IndexOf('s') >= 0 || f.Contains("am/pm") || f.Contains("a/p");
            if (!date && !time && f.IndexOf('m') >= 0) date = true;
            if (date && time) return FormatKind.DateTime;
            if (date) return FormatKind.Date;
            if (time) return FormatKind.Time;
            if (f.IndexOf('%') >= 0) return FormatKind.Percent;
            if (f.Contains("e+") || f.Contains("e-")) return FormatKind.Scientific;
            if (f.IndexOf('/') >= 0 && (f.IndexOf('?') >= 0 || f.IndexOf('#') >= 0 || f.IndexOf('0') >= 0)) return FormatKind.Fraction;
            if (currency) return FormatKind.Currency;
            if (f.IndexOf('0') >= 0 || f.IndexOf('#') >= 0) return FormatKind.Number;
            return FormatKind.General;
        }

        static bool IsCurrencyText(string s)
        {
            foreach (char c in s)
                if (char.GetUnicodeCategory(c) == UnicodeCategory.CurrencySymbol) return true;
            return false;
        }

        /// <summary>Reads typed text. A leading apostrophe keeps the rest as text. Formulas (leading '=') are the caller's.</summary>
        public static void ParseEntry(string text, out object value, out string format)
        {
            format = null;
            value = null;
            if (string.IsNullOrEmpty(text)) return;
            if (text[0] == '\'') { value = text.Substring(1); return; }
            string t = text.Trim();
            if (t.Equals("TRUE", StringComparison.OrdinalIgnoreCase)) { value = true; return; }
            if (t.Equals("FALSE", StringComparison.OrdinalIgnoreCase)) { value = false; return; }
            double number;
            if (TryParseNumber(t, out number, out format)) { value = number; return; }
            DateTime date;
            if (LooksLikeDate(t) && DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out date)) {
                bool hasTime = t.IndexOf(':') >= 0;
                bool hasDate = date.Date != DateTime.MinValue.Date || !hasTime;
                string timeFormat = t.IndexOf(':') != t.LastIndexOf(':') ? "h:mm:ss" : "h:mm";
                if (t.EndsWith("AM", StringComparison.OrdinalIgnoreCase) || t.EndsWith("PM", StringComparison.OrdinalIgnoreCase)) timeFormat += " AM/PM";
                if (!hasDate) {
                    value = date.TimeOfDay.TotalDays;
                    format = timeFormat;
                } else {
                    value = date;
                    format = hasTime ? ShortDateFormat() + " " + timeFormat : ShortDateFormat();
                }
                return;
            }
            value = text;
        }

        /// <summary>The culture's short date pattern as an Excel number format (e.g. m/d/yyyy).</summary>
        public static string ShortDateFormat()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace('M', 'm');
        }

        static bool LooksLikeDate(string t)
        {
            if (t.IndexOf('/') > 0 || t.IndexOf(':') > 0 || t.IndexOf('-') > 0) return true;
            foreach (string month in CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames)
                if (month.Length > 0 && t.IndexOf(month, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
            return false;
        }

        static bool TryParseNumber(string t, out double number, out string format)
        {
            format = null;
            number = 0;
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            bool negative = false, percent = false, currency = false;
            if (t.Length > 2 && t[0] == '(' && t[t.Length - 1] == ')') { negative = true; t = t.Substring(1, t.Length - 2).Trim(); }
            if (t.StartsWith("-")) { negative = !negative; t = t.Substring(1).TrimStart(); }
            if (t.EndsWith("%")) { percent = true; t = t.Substring(0, t.Length - 1).TrimEnd(); }
            string symbol = null;
            foreach (string sym in new[] { nfi.CurrencySymbol, "$" }) {
                if (sym.Length == 0) continue;
                if (t.StartsWith(sym)) { symbol = sym; t = t.Substring(sym.Length).Trim(); break; }
                if (t.EndsWith(sym)) { symbol = sym; t = t.Substring(0, t.Length - sym.Length).Trim(); break; }
            }
            currency = symbol != null;
            if (t.StartsWith("-") && !negative) { negative = true; t = t.Substring(1); }
            if (t.Length == 0 || !(char.IsDigit(t[0]) || t.StartsWith(nfi.NumberDecimalSeparator))) return false;
            bool thousands = t.Contains(nfi.NumberGroupSeparator) && nfi.NumberGroupSeparator.Length > 0;
            if (thousands && !GroupsAreValid(t, nfi)) return false;
            if (!double.TryParse(t, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, nfi, out number)) return false;
            if (negative) number = -number;
            int dec = t.IndexOf(nfi.NumberDecimalSeparator, StringComparison.Ordinal);
            bool decimals = dec >= 0 && dec < t.Length - 1 && t.IndexOfAny(new[] { 'e', 'E' }) < 0;
            if (percent) {
                number /= 100;
                format = decimals ? "0.00%" : "0%";
            } else if (t.IndexOfAny(new[] { 'e', 'E' }) >= 0) {
                format = "0.00E+00";
            } else if (currency) {
                string sym = symbol == "$" ? "\"$\"" : "\"" + symbol + "\"";
                format = sym + (decimals ? "#,##0.00" : "#,##0") + ";-" + sym + (decimals ? "#,##0.00" : "#,##0");
            } else if (thousands) {
                format = decimals ? "#,##0.00" : "#,##0";
            }
            return true;
        }

        static bool GroupsAreValid(string t, NumberFormatInfo nfi)
        {
            int dec = t.IndexOf(nfi.NumberDecimalSeparator, StringComparison.Ordinal);
            string whole = dec >= 0 ? t.Substring(0, dec) : t;
            string[] groups = whole.Split(new[] { nfi.NumberGroupSeparator }, StringSplitOptions.None);
            for (int i = 1; i < groups.Length; i++)
                if (groups[i].Length != 3) return false;
            return groups[0].Length > 0;
        }
    }
}
