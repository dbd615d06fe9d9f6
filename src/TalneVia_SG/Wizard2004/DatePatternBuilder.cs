using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NewGantt;

namespace Wizard2004
{
    /// <summary>
    /// The date pattern list of FmtDateTime under the names the Format Cells dialog uses.
    /// </summary>
    internal class DatePatternBuilder : FmtDateTime
    {
        public DatePatternBuilder(CultureInfo culture) : base(culture, null)
        {
        }

        public void AddReplacement(string dd, string mm, string yy)
        {
            CreateDate(dd, mm, yy);
        }

        public List<string> GetPatterns()
        {
            return StandardPatterns;
        }

        public void RemoveDuplicates()
        {
            List<string> distinct = StandardPatterns.Distinct().ToList();
            StandardPatterns.Clear();
            StandardPatterns.AddRange(distinct);
        }

        public void SetPatterns(string[] patterns)
        {
            AddToList(patterns);
        }

        public string[] GetResult()
        {
            return List;
        }
    }
}
