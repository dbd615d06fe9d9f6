using System;
using System.Globalization;

namespace Wizard2004
{
    /// <summary>
    /// The length of a Gantt item: ticks between calendar dates, or a number of periods.
    /// </summary>
    [Serializable]
    public class WizDuration
    {
        private readonly long value;
        private readonly bool isTime;

        public WizDuration(long value, bool isTime)
        {
            this.value = value;
            this.isTime = isTime;
        }

        public override string ToString()
        {
            long count = isTime ? (long)TimeSpan.FromTicks(value).TotalDays : value;
            return count.ToString(CultureInfo.CurrentCulture);
        }
    }
}
