using System.Globalization;

namespace yHTWWbPRg2BvKYJNdxx
{
    /// <summary>
    /// The code's hidden texts are not here: each is given as a placeholder, "h" and its number.
    /// </summary>
    public static class dTxhHePxxV99NhIbhBI
    {
        public static string TP7Ar1B5Wvj(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
