using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// The code's hidden texts are not here: each is given as its number's text.
    /// </summary>
    public static class ObfuscatedString
    {
        public static string Get(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
