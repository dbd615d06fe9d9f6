using System.Globalization;

namespace Wizard2004
{
    public partial class WizColor
    {
        /// <summary>
        /// The colour as the settings store it: "red,green,blue".
        /// </summary>
        public string ColorToString
        {
            get { return ToSettingString(Color); }
        }

        /// <summary>
        /// The black-and-white substitute line colour as the settings store it; empty when none.
        /// </summary>
        public string SubLineColorToString
        {
            get { return SubLineColorBW == null ? string.Empty : ToSettingString(SubLineColorBW.Color); }
        }

        private static string ToSettingString(System.Drawing.Color c)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", c.R, c.G, c.B);
        }
    }
}
