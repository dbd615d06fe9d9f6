using System;
using System.Globalization;

namespace ResourceStrings
{
    /// <summary>
    /// The data sheet's hidden texts are not here: each is given as a placeholder, "h" and its number.
    /// </summary>
    internal static class Strings
    {
        public static string Get(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(int id)
        {
            return Get(id);
        }

        public static string TBTsuX3KLA(int id)
        {
            return Get(id);
        }

        /// <summary>
        /// A hidden Guid text is not here either: the number stands in as the Guid's first field.
        /// </summary>
        public static Guid GetGuid(int id)
        {
            return new Guid(id, 0, 0, new byte[8]);
        }
    }
}
