using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Wizard2004
{
    /// <summary>
    /// The program's user-interface texts and icons. The texts are in the string table that ships
    /// with the assembly (WizardResourceManager.resx); a key the table does not hold is returned
    /// as it is.
    /// </summary>
    public static class WizardResourceManager
    {
        private static ResourceManager table;

        private static ResourceManager Table
        {
            get { return table ?? (table = new ResourceManager(typeof(WizardResourceManager).FullName, typeof(WizardResourceManager).Assembly)); }
        }

        private static string Lookup(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            try
            {
                return Table.GetString(key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        public static string String(string key)
        {
            return Lookup(key) ?? key;
        }

        /// <summary>
        /// Texts the code names by number are hidden texts: a placeholder, "h" and the number, is returned.
        /// </summary>
        public static string String(int id)
        {
            return "h" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string ChartName(ChartSubTypeEnum chartSubType)
        {
            return Lookup("chartSubType" + chartSubType + "Name") ?? chartSubType.ToString();
        }

        public static string ChartDescription(ChartSubTypeEnum chartSubType)
        {
            return Lookup("chartSubType" + chartSubType + "Desc") ?? ChartName(chartSubType);
        }

        /// <summary>
        /// The icon of the program's dialogs.
        /// </summary>
        public static Icon FormIcon
        {
            get { return AppIcon; }
        }

        public static Icon AppIcon
        {
            get { return SystemIcons.Application; }
        }

        /// <summary>
        /// Names of the menu items that show or hide chart elements.
        /// </summary>
        public static class NameTable
        {
            public const string XAxis = "XAxis";
            public const string YAxis = "YAxis";
            public const string Y2Axis = "Y2Axis";
            public const string AxisOn = "AxisOn";
            public const string AxisPcnt = "AxisPcnt";
            public const string AxisTitle = "AxisTitle";
            public const string AxisTitleOn = "AxisTitleOn";
            public const string AxisLineOn = "AxisLineOn";
            public const string AxisWeight = "AxisWeight";
            public const string Labels = "Labels";
            public const string Legend = "Legend";
            public const string Percent = "Percent";
            public const string Show = "Show";
            public const string Ticks = "Ticks";
        }
    }
}
