using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// Texts of the chart code. The hidden ones are not here: each is given as its number's
    /// text. The named keys hold their own names.
    /// </summary>
    public static class StringTable
    {
        public const string PropertyUseLineStyles = "PropertyUseLineStyles";
        public const string PropertyUseMarkersOnly = "PropertyUseMarkersOnly";
        public const string ConstBarSortOrder = "ConstBarSortOrder";
        public const string ConstIncludeLineValues = "ConstIncludeLineValues";
        public const string ConstStackedBarLineVersion = "ConstStackedBarLineVersion";

        public static string Get(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static class Decoder
        {
            public static string Get(int id)
            {
                return StringTable.Get(id);
            }
        }

        public static class Keys
        {
            public static string Get(StringTableKeysEnum key)
            {
                return key.ToString();
            }
        }
    }
}
