using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// The code's hidden texts are not here: each is given as a placeholder, "h" and its number.
    /// </summary>
    public static class EncryptedStrings
    {
        public static string Get(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
