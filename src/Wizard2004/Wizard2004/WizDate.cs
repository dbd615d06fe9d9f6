using System;

namespace Wizard2004
{
    /// <summary>
    /// A date of the Gantt chart: a point in time (ticks) or a period number, by its Value.
    /// </summary>
    [Serializable]
    public abstract partial class WizDate
    {
        protected WizDate(long value)
        {
            Value = value;
        }

        public long Value { get; set; }

        /// <summary>
        /// The time between two dates (days between calendar dates, periods otherwise).
        /// </summary>
        public static WizDuration operator -(WizDate end, WizDate start)
        {
            return new WizDuration(end.Value - start.Value, end is WizDateAbsolute && start is WizDateAbsolute);
        }
    }
}
