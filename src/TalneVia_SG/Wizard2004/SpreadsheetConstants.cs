using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// Lock-reason names of the data sheet. The hidden ones are not here: each is given as its
    /// number's text.
    /// </summary>
    internal static class SpreadsheetConstants
    {
        public static string GetRestrictionName(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
