using System.Globalization;

namespace ResourceStrings
{
    /// <summary>
    /// The data sheet's hidden texts are not here: each is given as its number's text.
    /// </summary>
    internal static class Strings
    {
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(int id)
        {
            return Get(id);
        }

        public static string TBTsuX3KLA(int id)
        {
            return Get(id);
        }
    }
}
