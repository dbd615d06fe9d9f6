using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// The code's hidden texts are not here: each is given as a placeholder, "h" and its number.
    /// </summary>
    public static class EncodedStrings
    {
        public static string Get(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The same texts as a table.
        /// </summary>
        public static class Table
        {
            public static string GetString(int id)
            {
                return Get(id);
            }
        }
    }
}
