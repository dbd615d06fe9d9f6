using System.Globalization;

namespace Wizard2004.Native
{
    /// <summary>
    /// Office's culture helpers the chart reader uses.
    /// </summary>
    public static class OfficeServices
    {
        /// <summary>
        /// The culture (LCID) of the given culture name, e.g. "en-US" gives 1033.
        /// </summary>
        public static int CultureIDFromName(string name)
        {
            return CultureInfo.GetCultureInfo(name).LCID;
        }
    }
}
