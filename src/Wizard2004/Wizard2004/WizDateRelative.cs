using System;
using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// A date given as the number of a period (relative Gantt charts).
    /// </summary>
    [Serializable]
    public class WizDateRelative : WizDate
    {
        public WizDateRelative(long period)
            : base(period)
        {
        }

        public override string ToString()
        {
            return Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
