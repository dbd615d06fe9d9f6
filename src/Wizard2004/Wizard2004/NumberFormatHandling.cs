using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// Number and date formats that the whole program shares.
    /// </summary>
    public static class NumberFormatHandling
    {
        /// <summary>
        /// The date format of the user's culture, the one the sheet uses for dates.
        /// </summary>
        public static string GetGlobalDateFormat()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }
    }
}
