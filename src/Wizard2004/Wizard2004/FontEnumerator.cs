using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Text.RegularExpressions;

namespace Wizard2004
{
    /// <summary>
    /// Lists the installed font families for the font pickers: every family for western text,
    /// and the families made for Chinese, Japanese or Korean text for Asian text.
    /// </summary>
    public static class FontEnumerator
    {
        private static readonly Regex asianName = new Regex(
            @"[\u3000-\u9fff\uac00-\ud7af]|CJK|Gothic|Mincho|Meiryo|Ming|MingLiU|Song|Hei|Kai|YaHei|JhengHei|Batang|Gulim|Dotum|Gungsuh|Malgun|Yu |SimSun|NSimSun|FangSong|KaiTi|Osaka|Hiragino|WenQuanYi|Droid Sans Fallback",
            RegexOptions.IgnoreCase);

        private static IEnumerable<string> Families()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                {
                    if (!family.Name.StartsWith("@"))
                        yield return family.Name;
                }
            }
        }

        public static List<string> GetAnsiFonts(Graphics g)
        {
            return new List<string>(Families());
        }

        public static List<string> GetAsianFonts(Graphics g)
        {
            List<string> list = new List<string>();
            foreach (string name in Families())
            {
                if (asianName.IsMatch(name))
                    list.Add(name);
            }
            return list;
        }
    }
}
