/*
 * Mutable value type that pairs a numeric language ID with its English name and an enabled flag.
 */
namespace Wizard2004
{
    public struct LanguageInfo
    {
        public int ID;
        public string EnglishName;
        public bool Enabled;
    }
}
