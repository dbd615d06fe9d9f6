using System.Globalization;
using System.Threading;
using Wizard2004;

namespace SYROREL
{
    public partial class DataAccess
    {
        /// <summary>
        /// The registry key of the preferences (set by the static constructor).
        /// </summary>
        private static string settingKey;

        /// <summary>
        /// The thread whose culture parsing switches, and the culture it had first.
        /// </summary>
        private static Thread currentThread;
        private static CultureInfo originalCulture;

        /// <summary>
        /// Registry keys of the Gantt chart's colours, the chart lines' colours and the
        /// "No Shading" colour.
        /// </summary>
        private static string ganttColorsKey
        {
            get { return Settings.WizardPath.REGISTRY_PATH + @"\GanttColors"; }
        }

        private static string chartLinesColorsKey
        {
            get { return Settings.WizardPath.REGISTRY_PATH + @"\ChartLinesColors"; }
        }

        private static string noShadingKey
        {
            get { return Settings.WizardPath.REGISTRY_PATH + @"\NoShading"; }
        }
    }
}
